namespace Obsalin
{
    /// <summary>Column widths of the result grid.</summary>
    public class TabResult
    {
        public int Name { get; set; }
        public int Phone { get; set; }
        public int City { get; set; }
        public int Country { get; set; }
        public int Address { get; set; }
    }
}
