// Stand-in for SunnyUI's UITabControl (SunnyUI is not served here): the plain Windows Forms TabControl.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITabControl : TabControl
    {
    }
}
