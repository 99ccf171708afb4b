namespace Obsalin
{
    partial class FrmImyanmarhouseCom
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PnlOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.Tab1 = new Sunny.UI.UITabControl();
            this.TabProcess = new System.Windows.Forms.TabPage();
            this.TabResult = new System.Windows.Forms.TabPage();
            this.TabLogs = new System.Windows.Forms.TabPage();
            this.Browser = new Obsalin.UcBrowser();
            this.Result = new Obsalin.UcResult();
            this.Log = new Obsalin.UcLog();
            this.CmActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MnClearCache = new System.Windows.Forms.ToolStripMenuItem();
            this.MnTest = new System.Windows.Forms.ToolStripMenuItem();
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            this.LblCategory = new Sunny.UI.UILabel();
            this.Category = new Sunny.UI.UIComboBox();
            this.LblLimitResults = new Sunny.UI.UILabel();
            this.LimitResults = new Sunny.UI.UITextBox();
            this.LblData = new Sunny.UI.UILabel();
            this.LblSaveToList = new Sunny.UI.UILabel();
            this.SaveToList = new Sunny.UI.UIComboBox();
            this.BtnAddList = new Sunny.UI.UISymbolButton();
            this.BtnRefreshList = new Sunny.UI.UISymbolButton();
            this.LblOptions = new Sunny.UI.UILabel();
            this.IsDebug = new Sunny.UI.UICheckBox();
            this.IsLoadImages = new Sunny.UI.UICheckBox();
            this.BtnProses = new Sunny.UI.UISymbolButton();
            this.BtnContinue = new Sunny.UI.UISymbolButton();
            this.BtnOtherOptions = new Sunny.UI.UISymbolButton();
            this.BtnActions = new Sunny.UI.UISymbolButton();
            this.BtnExportToExcel = new Sunny.UI.UISymbolButton();
            this.Progres = new Sunny.UI.UIProcessBar();
            this.Waiting = new Sunny.UI.UILabel();
            this.SuspendLayout();
            // PnlOptions: the options, on the left
            this.PnlOptions.Dock = System.Windows.Forms.DockStyle.Left;
            this.PnlOptions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.PnlOptions.Width = 250;
            this.PnlOptions.Name = "PnlOptions";
            this.PnlOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.LblCategory, this.Category, this.LblLimitResults, this.LimitResults, this.LblData,
                this.LblSaveToList, this.SaveToList, this.BtnAddList, this.BtnRefreshList, this.LblOptions,
                this.IsDebug, this.IsLoadImages, this.BtnProses, this.BtnContinue, this.BtnOtherOptions,
                this.BtnActions, this.BtnExportToExcel, this.Progres, this.Waiting });
            this.LblCategory.Name = "LblCategory";
            this.Category.Name = "Category";
            this.LblLimitResults.Name = "LblLimitResults";
            this.LimitResults.Name = "LimitResults";
            this.LblData.Name = "LblData";
            this.LblSaveToList.Name = "LblSaveToList";
            this.SaveToList.Name = "SaveToList";
            this.BtnAddList.Name = "BtnAddList";
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.LblOptions.Name = "LblOptions";
            this.IsDebug.Name = "IsDebug";
            this.IsLoadImages.Name = "IsLoadImages";
            this.BtnProses.Name = "BtnProses";
            this.BtnContinue.Name = "BtnContinue";
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnActions.Name = "BtnActions";
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.Progres.Name = "Progres";
            this.Waiting.Name = "Waiting";
            this.Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Category.Items.AddRange(new object[] { SharedCode.N.HalalRestaurant, SharedCode.N.HALAL_CERTIFIED_RESTAURANT, SharedCode.N.RESTAURANTS_AROUND_ME });
            this.Category.SelectedIndex = 0;
            this.LimitResults.Text = "10";
            this.BtnAddList.Text = "+";
            this.BtnRefreshList.Text = "↻";
            this.BtnProses.Enabled = false;
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            this.BtnContinue.Visible = false;
            this.BtnContinue.Click += new System.EventHandler(this.BtnContinue_Click);
            this.BtnOtherOptions.Width = 150;
            this.BtnOtherOptions.Click += new System.EventHandler(this.BtnOtherOptions_Click);
            this.BtnExportToExcel.Visible = false;
            this.Progres.Width = 230;
            this.Progres.Visible = false;
            this.Waiting.Visible = false;
            // CmActions
            this.CmActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.MnClearCache, this.MnTest });
            this.MnClearCache.Name = "MnClearCache";
            this.MnTest.Name = "MnTest";
            // TimerWaiting
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            // Tab1: the browser, the results and the logs, on the right
            this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tab1.Name = "Tab1";
            this.Tab1.Controls.Add(this.TabProcess);
            this.Tab1.Controls.Add(this.TabResult);
            this.Tab1.Controls.Add(this.TabLogs);
            this.TabProcess.Name = "TabProcess";
            this.TabProcess.Controls.Add(this.Browser);
            this.TabResult.Name = "TabResult";
            this.TabResult.Controls.Add(this.Result);
            this.TabLogs.Name = "TabLogs";
            this.TabLogs.Controls.Add(this.Log);
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Name = "Browser";
            this.Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Result.Name = "Result";
            this.Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Log.Name = "Log";
            // FrmImyanmarhouseCom
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.Tab1);
            this.Controls.Add(this.PnlOptions);
            this.Name = "FrmImyanmarhouseCom";
            this.Load += new System.EventHandler(this.FrmImyanmarhouseCom_Load);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel PnlOptions;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabProcess;
        private System.Windows.Forms.TabPage TabResult;
        private System.Windows.Forms.TabPage TabLogs;
        private Obsalin.UcBrowser Browser;
        private Obsalin.UcResult Result;
        private Obsalin.UcLog Log;
        private System.Windows.Forms.ContextMenuStrip CmActions;
        private System.Windows.Forms.ToolStripMenuItem MnClearCache;
        private System.Windows.Forms.ToolStripMenuItem MnTest;
        private System.Windows.Forms.Timer timerSaveSetting;
        private System.Windows.Forms.Timer timerSaveToDb;
        private System.Windows.Forms.Timer TimerWaiting;
        private Sunny.UI.UILabel LblCategory;
        private Sunny.UI.UIComboBox Category;
        private Sunny.UI.UILabel LblLimitResults;
        private Sunny.UI.UITextBox LimitResults;
        private Sunny.UI.UILabel LblData;
        private Sunny.UI.UILabel LblSaveToList;
        private Sunny.UI.UIComboBox SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UICheckBox IsDebug;
        private Sunny.UI.UICheckBox IsLoadImages;
        private Sunny.UI.UISymbolButton BtnProses;
        private Sunny.UI.UISymbolButton BtnContinue;
        private Sunny.UI.UISymbolButton BtnOtherOptions;
        private Sunny.UI.UISymbolButton BtnActions;
        private Sunny.UI.UISymbolButton BtnExportToExcel;
        private Sunny.UI.UIProcessBar Progres;
        private Sunny.UI.UILabel Waiting;
    }
}
