namespace Obsalin
{
  partial class FrmImyanmarhouseComSetting
  {
    private System.Windows.Forms.FlowLayoutPanel PnlOptions;

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.Tab1 = new Sunny.UI.UITabControl();
      this.TabOptions = new System.Windows.Forms.TabPage();
      this.TabFilters = new System.Windows.Forms.TabPage();
      this.PnlOptions = new System.Windows.Forms.FlowLayoutPanel();
      this.LblLogin = new Sunny.UI.UILabel();
      this.LblUsername = new Sunny.UI.UILabel();
      this.Username = new Sunny.UI.UITextBox();
      this.LblPassword = new Sunny.UI.UILabel();
      this.Password = new Sunny.UI.UITextBox();
      this.LblOptions = new Sunny.UI.UILabel();
      this.IsSaveOnlyHasPhone = new Sunny.UI.UICheckBox();
      this.LblPhoneFormat = new Sunny.UI.UILabel();
      this.PhoneFormat = new Sunny.UI.UIComboBox();
      this.LblFilterPhoneInitial = new Sunny.UI.UILabel();
      this.FilterPhoneInitial = new Sunny.UI.UITextBox();
      this.FilterPhoneInitialInfo = new Sunny.UI.UILabel();
      this.LblInterval = new Sunny.UI.UILabel();
      this.LblIntervalList = new Sunny.UI.UILabel();
      this.IntervalListMin = new Sunny.UI.UITextBox();
      this.uiLabel11 = new Sunny.UI.UILabel();
      this.IntervalListMax = new Sunny.UI.UITextBox();
      this.LblSecond1 = new Sunny.UI.UILabel();
      this.LblIntervalNextPage = new Sunny.UI.UILabel();
      this.IntervalNextPageMin = new Sunny.UI.UITextBox();
      this.uiLabel7 = new Sunny.UI.UILabel();
      this.IntervalNextPageMax = new Sunny.UI.UITextBox();
      this.LblSecond2 = new Sunny.UI.UILabel();
      this.LblIntervalDetail = new Sunny.UI.UILabel();
      this.IntervalDetailMin = new Sunny.UI.UITextBox();
      this.uiLabel1 = new Sunny.UI.UILabel();
      this.IntervalDetailMax = new Sunny.UI.UITextBox();
      this.LblSecond3 = new Sunny.UI.UILabel();
      this.BtnReset = new Sunny.UI.UISymbolButton();
      this.LblFilterUrls = new Sunny.UI.UILabel();
      this.FilterUrls = new Sunny.UI.UITextBox();
      this.SuspendLayout();
      // PnlOptions: a row for each setting
      this.PnlOptions.Dock = System.Windows.Forms.DockStyle.Fill;
      this.PnlOptions.Name = "PnlOptions";
      this.PnlOptions.Controls.AddRange(new System.Windows.Forms.Control[] {
          this.LblLogin, this.LblUsername, this.Username, this.LblPassword, this.Password,
          this.LblOptions, this.IsSaveOnlyHasPhone, this.LblPhoneFormat, this.PhoneFormat, this.LblFilterPhoneInitial,
          this.FilterPhoneInitial, this.FilterPhoneInitialInfo, this.LblInterval, this.LblIntervalList, this.IntervalListMin,
          this.uiLabel11, this.IntervalListMax, this.LblSecond1, this.LblIntervalNextPage, this.IntervalNextPageMin,
          this.uiLabel7, this.IntervalNextPageMax, this.LblSecond2, this.LblIntervalDetail, this.IntervalDetailMin,
          this.uiLabel1, this.IntervalDetailMax, this.LblSecond3, this.BtnReset });
      this.LblLogin.Name = "LblLogin";
      this.PnlOptions.SetFlowBreak(this.LblLogin, true);
      this.LblUsername.Name = "LblUsername";
      this.Username.Name = "Username";
      this.PnlOptions.SetFlowBreak(this.Username, true);
      this.LblPassword.Name = "LblPassword";
      this.Password.Name = "Password";
      this.PnlOptions.SetFlowBreak(this.Password, true);
      this.LblOptions.Name = "LblOptions";
      this.PnlOptions.SetFlowBreak(this.LblOptions, true);
      this.IsSaveOnlyHasPhone.Name = "IsSaveOnlyHasPhone";
      this.PnlOptions.SetFlowBreak(this.IsSaveOnlyHasPhone, true);
      this.LblPhoneFormat.Name = "LblPhoneFormat";
      this.PhoneFormat.Name = "PhoneFormat";
      this.PnlOptions.SetFlowBreak(this.PhoneFormat, true);
      this.LblFilterPhoneInitial.Name = "LblFilterPhoneInitial";
      this.FilterPhoneInitial.Name = "FilterPhoneInitial";
      this.PnlOptions.SetFlowBreak(this.FilterPhoneInitial, true);
      this.FilterPhoneInitialInfo.Name = "FilterPhoneInitialInfo";
      this.PnlOptions.SetFlowBreak(this.FilterPhoneInitialInfo, true);
      this.LblInterval.Name = "LblInterval";
      this.PnlOptions.SetFlowBreak(this.LblInterval, true);
      this.LblIntervalList.Name = "LblIntervalList";
      this.IntervalListMin.Name = "IntervalListMin";
      this.uiLabel11.Name = "uiLabel11";
      this.IntervalListMax.Name = "IntervalListMax";
      this.LblSecond1.Name = "LblSecond1";
      this.PnlOptions.SetFlowBreak(this.LblSecond1, true);
      this.LblIntervalNextPage.Name = "LblIntervalNextPage";
      this.IntervalNextPageMin.Name = "IntervalNextPageMin";
      this.uiLabel7.Name = "uiLabel7";
      this.IntervalNextPageMax.Name = "IntervalNextPageMax";
      this.LblSecond2.Name = "LblSecond2";
      this.PnlOptions.SetFlowBreak(this.LblSecond2, true);
      this.LblIntervalDetail.Name = "LblIntervalDetail";
      this.IntervalDetailMin.Name = "IntervalDetailMin";
      this.uiLabel1.Name = "uiLabel1";
      this.IntervalDetailMax.Name = "IntervalDetailMax";
      this.LblSecond3.Name = "LblSecond3";
      this.PnlOptions.SetFlowBreak(this.LblSecond3, true);
      this.BtnReset.Name = "BtnReset";
      this.PnlOptions.SetFlowBreak(this.BtnReset, true);
      this.IntervalListMin.Width = 50;
      this.IntervalListMin.TextChanged += new System.EventHandler(this.IntervalListMin_TextChanged);
      this.IntervalListMax.Width = 50;
      this.IntervalListMax.TextChanged += new System.EventHandler(this.IntervalListMax_TextChanged);
      this.IntervalNextPageMin.Width = 50;
      this.IntervalNextPageMin.TextChanged += new System.EventHandler(this.IntervalNextPageMin_TextChanged);
      this.IntervalNextPageMax.Width = 50;
      this.IntervalNextPageMax.TextChanged += new System.EventHandler(this.IntervalNextPageMax_TextChanged);
      this.IntervalDetailMin.Width = 50;
      this.IntervalDetailMin.TextChanged += new System.EventHandler(this.IntervalDetailMin_TextChanged);
      this.IntervalDetailMax.Width = 50;
      this.IntervalDetailMax.TextChanged += new System.EventHandler(this.IntervalDetailMax_TextChanged);
      this.uiLabel11.Width = 15;
      this.uiLabel11.Text = "-";
      this.uiLabel7.Width = 15;
      this.uiLabel7.Text = "-";
      this.uiLabel1.Width = 15;
      this.uiLabel1.Text = "-";
      this.LblPhoneFormat.Text = "Phone format";
      this.LblFilterPhoneInitial.Text = "Phone initial";
      this.FilterPhoneInitialInfo.Width = 400;
      this.IsSaveOnlyHasPhone.Width = 300;
      this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
      this.Username.TextChanged += new System.EventHandler(this.Username_TextChanged);
      this.Password.PasswordChar = '*';
      this.Password.TextChanged += new System.EventHandler(this.Password_TextChanged);
      this.PhoneFormat.Width = 200;
      this.PhoneFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.PhoneFormat.Items.AddRange(new object[] { new AppSettings().PhoneFormat });
      this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
      this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
      this.BtnReset.Width = 150;
      this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
      // TabFilters: the blocked URLs
      this.LblFilterUrls.Dock = System.Windows.Forms.DockStyle.Top;
      this.LblFilterUrls.Name = "LblFilterUrls";
      this.FilterUrls.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FilterUrls.Multiline = true;
      this.FilterUrls.Name = "FilterUrls";
      this.FilterUrls.TextChanged += new System.EventHandler(this.FilterUrls_TextChanged);
      this.TabFilters.Controls.Add(this.FilterUrls);
      this.TabFilters.Controls.Add(this.LblFilterUrls);
      this.TabFilters.Name = "TabFilters";
      this.TabOptions.Controls.Add(this.PnlOptions);
      this.TabOptions.Name = "TabOptions";
      // Tab1
      this.Tab1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Tab1.Controls.Add(this.TabOptions);
      this.Tab1.Controls.Add(this.TabFilters);
      this.Tab1.Name = "Tab1";
      // FrmImyanmarhouseComSetting
      this.ClientSize = new System.Drawing.Size(520, 560);
      this.Controls.Add(this.Tab1);
      this.Name = "FrmImyanmarhouseComSetting";
      this.Load += new System.EventHandler(this.FrmImyanmarhouseComSetting_Load);
      this.ResumeLayout(false);
    }
  }
}
