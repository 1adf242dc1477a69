/*
 * Describes one user's profile: text fields such as name, about, lang, phone and verification
 * status, a set of boolean flags, a numeric id, an image array, a showroom address and an untyped
 * locations value. Every property reads and writes only its own private field, so setting one
 * never changes another. As a result, pairs like has_phone and phone, or name_provided and name,
 * are stored separately and can disagree. An instance reaches the rest of the program through
 * TsikotUser.data.
 */
namespace Obsalin
{
    public class TsikotUserData
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _about;

        /// <summary>
        /// Until set, each bool flag here is false and each string is null, so an instance that was
        /// never filled in reads as a non-anonymous, non-banned, non-business user with no phone.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _anonymous;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _hasPhone;

        /// <summary>
        /// An int id holds values only up to 2,147,483,647; image ids in TsikotUserImages use long
        /// instead.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private int _id;

        /// <summary>
        /// The images getter returns the stored array reference itself, so changing an element
        /// through it changes this instance's data. The array is null until assigned, so callers
        /// should check for null before iterating.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TsikotUserImages[] _images;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isBanned;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isBusiness;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _isPhoneVisible;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _lang;

        /// <summary>
        /// Typed as object, locations can hold any value, and nothing here fixes its shape; callers
        /// must test its runtime type before using it.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private object _locations;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _name;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private bool _nameProvided;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _phone;

        /// <summary>
        /// showroom_address is null until assigned, so reading its fields without a null check
        /// throws NullReferenceException.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private TsikotShowroomAddress _showroomAddress;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private string _verificationStatus;

        public string about
        {
            get
            {
                return _about;
            }
            set
            {
                _about = value;
            }
        }
        public bool anonymous
        {
            get
            {
                return _anonymous;
            }
            set
            {
                _anonymous = value;
            }
        }
        public bool has_phone
        {
            get
            {
                return _hasPhone;
            }
            set
            {
                _hasPhone = value;
            }
        }
        public int id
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
        public TsikotUserImages[] images
        {
            get
            {
                return _images;
            }
            set
            {
                _images = value;
            }
        }
        public bool is_banned
        {
            get
            {
                return _isBanned;
            }
            set
            {
                _isBanned = value;
            }
        }
        public bool is_business
        {
            get
            {
                return _isBusiness;
            }
            set
            {
                _isBusiness = value;
            }
        }
        /// <summary>
        /// is_phone_visible is only a stored flag; the phone getter returns the number regardless
        /// of it, so hiding the phone is left to callers.
        /// </summary>
        public bool is_phone_visible
        {
            get
            {
                return _isPhoneVisible;
            }
            set
            {
                _isPhoneVisible = value;
            }
        }
        public string lang
        {
            get
            {
                return _lang;
            }
            set
            {
                _lang = value;
            }
        }
        public object locations
        {
            get
            {
                return _locations;
            }
            set
            {
                _locations = value;
            }
        }
        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        public bool name_provided
        {
            get
            {
                return _nameProvided;
            }
            set
            {
                _nameProvided = value;
            }
        }
        public string phone
        {
            get
            {
                return _phone;
            }
            set
            {
                _phone = value;
            }
        }
        public TsikotShowroomAddress showroom_address
        {
            get
            {
                return _showroomAddress;
            }
            set
            {
                _showroomAddress = value;
            }
        }
        public string verification_status
        {
            get
            {
                return _verificationStatus;
            }
            set
            {
                _verificationStatus = value;
            }
        }
    }
}
