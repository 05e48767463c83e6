/*
 * Holds user-adjustable settings as a mutable object: phone format and phone filter strings, a
 * flag for saving only entries that have a phone, three Min/Max integer pairs for list, next-page
 * and detail intervals, and a URL filter string. The constructor gives every property a default,
 * so a new instance is usable without further setup.
 */
namespace Obsalin
{
    public class AppSettings
    {
        private string phoneFormat;
        private string filterPhoneInitial;
        private bool isSaveOnlyHasPhone;
        private int intervalListMin;
        private int intervalListMax;
        private int intervalNextPageMin;
        private int intervalNextPageMax;
        private int intervalDetailMin;
        private int intervalDetailMax;
        private string filterUrls;

        public string PhoneFormat
        {
            get => this.phoneFormat;
            set => this.phoneFormat = value;
        }

        public string FilterPhoneInitial
        {
            get => this.filterPhoneInitial;
            set => this.filterPhoneInitial = value;
        }

        public bool IsSaveOnlyHasPhone
        {
            get => this.isSaveOnlyHasPhone;
            set => this.isSaveOnlyHasPhone = value;
        }

        /// <summary>
        /// Each interval is a Min/Max pair. Nothing here checks that Min does not exceed Max, so
        /// code that sets them must keep that order itself.
        /// </summary>
        public int IntervalListMin { get => this.intervalListMin; set => this.intervalListMin = value; }
        public int IntervalListMax { get => this.intervalListMax; set => this.intervalListMax = value; }

        public int IntervalNextPageMin { get => this.intervalNextPageMin; set => this.intervalNextPageMin = value; }
        public int IntervalNextPageMax { get => this.intervalNextPageMax; set => this.intervalNextPageMax = value; }
        public int IntervalDetailMin { get => this.intervalDetailMin; set => this.intervalDetailMin = value; }
        public int IntervalDetailMax { get => this.intervalDetailMax; set => this.intervalDetailMax = value; }
        public string FilterUrls { get => this.filterUrls; set => this.filterUrls = value; }

        /// <summary>
        /// The string defaults come from Module1.SERT, called with a string and an integer. Every
        /// interval pair defaults to 1 through 5, and the flag defaults to false.
        /// </summary>
        public AppSettings()
        {
            this.PhoneFormat = Module1.SERT(string.Empty, 1400347112);
            this.FilterPhoneInitial = Module1.SERT("语", 1364626388);
            this.IsSaveOnlyHasPhone = false;
            this.IntervalListMin = 1;
            this.IntervalListMax = 5;
            this.IntervalNextPageMin = 1;
            this.IntervalNextPageMax = 5;
            this.IntervalDetailMin = 1;
            this.IntervalDetailMax = 5;
            this.FilterUrls = Module1.SERT(string.Empty, 1373786526);
        }
    }
}
