/*
 * Holds the adjustable settings: login credentials, a phone format, an initial-phone filter, a URL
 * filter, a flag for keeping only entries that have a phone, and three minimum/maximum interval
 * pairs. The constructor gives every property a starting value.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat
        {
            get;
            set;
        }

        public string FilterPhoneInitial
        {
            get;
            set;
        }

        public string Username
        {
            get;
            set;
        }

        public string Password
        {
            get;
            set;
        }

        public bool IsSaveOnlyHasPhone
        {
            get;
            set;
        }

        /// <summary>
        /// Each Interval pair is a lower and upper bound; the constructor sets every pair to 1 and
        /// 5, and no setter here checks that Min stays at or below Max.
        /// </summary>
        public int IntervalListMin
        {
            get;
            set;
        }

        public int IntervalListMax
        {
            get;
            set;
        }

        public int IntervalNextPageMin
        {
            get;
            set;
        }

        public int IntervalNextPageMax
        {
            get;
            set;
        }

        public int IntervalDetailMin
        {
            get;
            set;
        }

        public int IntervalDetailMax
        {
            get;
            set;
        }

        public string FilterUrls
        {
            get;
            set;
        }

        public AppSettings()
        {
            // Credentials start as empty strings rather than null.
            Username = "";
            Password = "";
            // These defaults are produced at run time by Module1.SERT from an encoded literal and
            // a key, so their text is not visible here.
            PhoneFormat = Module1.SERT("ﴁﴵﴭﴢﴡﴭ﴾ﵬﵤﵧﵵﵹﵥ", 1049623884);
            FilterPhoneInitial = Module1.SERT("⭄", 499592061);
            IsSaveOnlyHasPhone = false;
            IntervalListMin = 1;
            IntervalListMax = 5;
            IntervalNextPageMin = 1;
            IntervalNextPageMax = 5;
            IntervalDetailMin = 1;
            IntervalDetailMax = 5;
            FilterUrls = Module1.SERT("", 1630291153);
        }
    }
}
