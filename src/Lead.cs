/*
 * One scraped lead: its page URL, identity, photo, two phones, location, website, the search and
 * category it came from, and an integer progress value.
 */
namespace Obsalin
{
    public class Lead
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string ExtId { get; set; }
        public string Photo { get; set; }
        public string Phone { get; set; }
        public string Phone2 { get; set; }
        public string Address { get; set; }
        public string Postal { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Website { get; set; }
        public string Search { get; set; }
        public string Category { get; set; }
        public int Progres { get; set; }
    }
}
