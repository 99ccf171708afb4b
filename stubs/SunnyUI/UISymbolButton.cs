// Stand-in for SunnyUI's UISymbolButton (SunnyUI is not served here): the plain Windows Forms Button.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UISymbolButton : Button
    {
    }
}
