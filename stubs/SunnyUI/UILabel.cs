// Stand-in for SunnyUI's UILabel (SunnyUI is not served here): the plain Windows Forms Label.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UILabel : Label
    {
    }
}
