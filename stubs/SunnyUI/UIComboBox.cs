// Stand-in for SunnyUI's UIComboBox (SunnyUI is not served here): the plain Windows Forms ComboBox.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIComboBox : ComboBox
    {
    }
}
