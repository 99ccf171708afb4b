using Sunny.UI;

namespace Obsalin
{
    /// <summary>A tool window that reports back to the main menu that opened it.</summary>
    public class FrmWithCallBack : UIForm
    {
        public string ToolName { get; set; }
        public Account Account { get; set; }
        public dynamic FrmMenu { get; set; }
    }
}
