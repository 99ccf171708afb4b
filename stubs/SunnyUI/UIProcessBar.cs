// Stand-in for SunnyUI's UIProcessBar (SunnyUI is not served here): the plain Windows Forms ProgressBar.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIProcessBar : ProgressBar
    {
    }
}
