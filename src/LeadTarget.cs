/*
 * A page to visit for a lead, with its id and name.
 */
namespace Obsalin
{
    public class LeadTarget
    {
        public string Id { get; set; }
        public string Url { get; set; }
        public string Name { get; set; }
    }
}
