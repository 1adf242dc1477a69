/*
 * Wraps a single TsikotUserData in its data property; the value is null until set, and nothing
 * here creates it.
 */
namespace Obsalin
{
    public class TsikotUser
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TsikotUserData _data;
        public TsikotUserData data
        {
            get
            {
                return _data;
            }
            set
            {
                _data = value;
            }
        }
    }
}
