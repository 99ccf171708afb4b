// Stand-in for SunnyUI's UIEditForm (SunnyUI is not served here): a UIForm used as a dialog.
namespace Sunny.UI
{
    public class UIEditForm : UIForm
    {
    }
}
