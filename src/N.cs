/*
 * Constant texts shared by the tools: the three category labels shown in the tool form's combo
 * box, two short slugs, and a list URL whose {0} takes a category.
 */
namespace SharedCode
{
    public static class N
    {
        public const string HalalRestaurant = "Halal Restaurant";
        public const string HALAL_CERTIFIED_RESTAURANT = "Halal Certified Restaurant";
        public const string RESTAURANTS_AROUND_ME = "Restaurants Around Me";
        public const string rsHalal = "halal";
        public const string rsAroundMe = "around-me";
        public const string ImyanmarhouseListUrl = "http://www.imyanmarhouse.com/en/property/?category={0}";
    }
}
