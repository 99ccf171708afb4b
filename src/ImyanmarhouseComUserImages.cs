/*
 * An empty class that declares no members or behavior.
 */
namespace Obsalin
{
    public class ImyanmarhouseComUserImages
    {
    }
}
