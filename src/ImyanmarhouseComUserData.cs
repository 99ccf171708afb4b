/*
 * Holds one user's profile fields: id, name, phone with its visibility flags, account status,
 * images and a showroom address.
 */
namespace Obsalin
{
    public class ImyanmarhouseComUserData
    {
        public string about
        {
            get;
            set;
        }

        public bool anonymous
        {
            get;
            set;
        }

        /// <summary>
        /// has_phone and is_phone_visible are separate flags from phone itself; nothing here keeps
        /// them consistent with it.
        /// </summary>
        public bool has_phone
        {
            get;
            set;
        }

        /// <summary>
        /// An unset id stays 0.
        /// </summary>
        public int id
        {
            get;
            set;
        }

        /// <summary>
        /// Unset, this array stays null.
        /// </summary>
        public ImyanmarhouseComUserImages[] images
        {
            get;
            set;
        }

        public bool is_banned
        {
            get;
            set;
        }

        public bool is_business
        {
            get;
            set;
        }

        public bool is_phone_visible
        {
            get;
            set;
        }

        public string lang
        {
            get;
            set;
        }

        /// <summary>
        /// Typed as object, so any value can be stored and its shape is not checked.
        /// </summary>
        public object locations
        {
            get;
            set;
        }

        public string name
        {
            get;
            set;
        }

        public bool name_provided
        {
            get;
            set;
        }

        public string phone
        {
            get;
            set;
        }

        public ImyanmarhouseComShowroomAddress showroom_address
        {
            get;
            set;
        }

        public string verification_status
        {
            get;
            set;
        }
    }
}
