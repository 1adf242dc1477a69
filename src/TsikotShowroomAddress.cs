/*
 * Carries a showroom address as eight strings: pincode, two address lines, locality, city, state,
 * latitude and longitude. Each property passes straight through to a private field that is hidden
 * from the debugger. Nothing here checks format, so empty or null values are stored as they
 * arrive. TsikotUserData holds one instance of this class in its showroom_address property.
 */
namespace Obsalin
{
    public class TsikotShowroomAddress
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _pincode;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine1;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _addressLine2;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _locality;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _city;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _state;

        /// <summary>
        /// Coordinates are kept as strings rather than numbers, so no parsing or range check
        /// happens here; code that needs numeric latitude or longitude must convert them itself and
        /// handle text that is not a number.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _latitude;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _longitude;

        /// <summary>
        /// Pincode begins with a capital letter while every other property here is lowercase, so
        /// code that looks properties up by name with case-sensitive matching must use this exact
        /// spelling.
        /// </summary>
        public string Pincode
        {
            get
            {
                return _pincode;
            }
            set
            {
                _pincode = value;
            }
        }
        public string addressLine1
        {
            get
            {
                return _addressLine1;
            }
            set
            {
                _addressLine1 = value;
            }
        }
        public string addressLine2
        {
            get
            {
                return _addressLine2;
            }
            set
            {
                _addressLine2 = value;
            }
        }
        public string locality
        {
            get
            {
                return _locality;
            }
            set
            {
                _locality = value;
            }
        }
        public string city
        {
            get
            {
                return _city;
            }
            set
            {
                _city = value;
            }
        }
        public string state
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }
        public string latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }
        public string longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
    }
}
