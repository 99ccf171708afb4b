// Stand-in for SunnyUI's UIForm (SunnyUI is not served here): a plain Form with its success message box.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        public void ShowSuccessDialog(string msg, bool showMask = false)
        {
            MessageBox.Show(this, msg, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
