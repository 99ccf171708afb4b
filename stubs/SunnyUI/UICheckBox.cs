// Stand-in for SunnyUI's UICheckBox (SunnyUI is not served here): the plain Windows Forms CheckBox.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UICheckBox : CheckBox
    {
    }
}
