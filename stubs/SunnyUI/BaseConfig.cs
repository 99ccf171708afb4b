// Stand-in for SunnyUI's BaseConfig (SunnyUI is not served here): one instance of T, made on first use.
namespace Sunny.UI
{
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        private static T current;

        public static T Current => current ?? (current = new T());
    }
}
