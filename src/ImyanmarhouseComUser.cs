/*
 * Wraps one user record in a data property, for a payload shaped as an object with a data member.
 */
namespace Obsalin
{
    public class ImyanmarhouseComUser
    {
        public ImyanmarhouseComUserData data
        {
            get;
            set;
        }
    }
}
