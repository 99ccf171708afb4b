// Stand-in for SunnyUI's UITextBox (SunnyUI is not served here): the plain Windows Forms TextBox.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UITextBox : TextBox
    {
    }
}
