/*
 * Describes one user image by external id, height, numeric id and url, each a plain pass-through
 * property over a debugger-hidden field; TsikotUserData keeps an array of these.
 */
namespace Obsalin
{
    public class TsikotUserImages
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _externalId;

        /// <summary>
        /// Only height is stored, with no width property, and a height of 0 looks the same as an
        /// image whose height was never set.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _height;

        /// <summary>
        /// The id is a long, so it can hold values above the int range, such as 3,000,000,000,
        /// which TsikotUserData.id could not.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private long _id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _url;

        public string external_id
        {
            get
            {
                return _externalId;
            }
            set
            {
                _externalId = value;
            }
        }
        public int height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        public long id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }
        public string url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
            }
        }
    }
}
