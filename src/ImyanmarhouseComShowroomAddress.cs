/*
 * An empty class with no members or behavior of its own.
 */
namespace Obsalin
{
    public class ImyanmarhouseComShowroomAddress
    {
    }
}
