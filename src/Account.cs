/*
 * A tool's code, used as its menu item's key, and display name.
 */
namespace Obsalin
{
    public class Account
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
