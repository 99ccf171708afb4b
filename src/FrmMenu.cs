/*
 * Builds the main window with a Tools menu holding one item per account. Clicking an item opens a
 * new tool form for that account, and the form is given this window.
 */
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>The program's main window: a menu item for each tool.</summary>
    public class FrmMenu : Form
    {
        private readonly ToolStripMenuItem MnTools = new ToolStripMenuItem("Tools");

        public FrmMenu()
        {
            var account = new Account { Code = "imyanmarhouse", Name = "imyanmarhouse.com" };
            // The item's Name is the account code, so SetMenuTooltip can find it by that key.
            var item = new ToolStripMenuItem(account.Name) { Name = account.Code };
            item.Click += (s, e) => new FrmImyanmarhouseCom(account, this).Show();
            MnTools.DropDownItems.Add(item);
            var menu = new MenuStrip();
            menu.Items.Add(MnTools);
            Controls.Add(menu);
            MainMenuStrip = menu;
            Text = "Lead scraper";
        }

        public void SetMenuTooltip(Account account, string text)
        {
            // An unknown code makes the indexer return null, so setting the tooltip then throws.
            MnTools.DropDownItems[account.Code].ToolTipText = text;
        }
    }
}
