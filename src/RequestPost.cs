/*
 * Holds four strings describing a request post (url, id, text and type). Each value sits in a
 * private field and is exposed through a property whose getter and setter only read and write that
 * field. Nothing is validated, so any value, including null or empty, is kept exactly as given.
 */
namespace Obsalin
{
    public class RequestPost
    {
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field from debugger windows, so every value
        /// appears once, under its property, instead of twice.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _url;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _id;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _text;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _type;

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
        public string id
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
        public string text
        {
            get
            {
                return _text;
            }
            set
            {
                _text = value;
            }
        }
        public string type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }
    }
}
