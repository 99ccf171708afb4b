/*
 * This form edits the session's settings by binding each control directly to Session.Cfg: every
 * change handler writes its control's value into the live config as soon as it changes. SetCfg
 * goes the other way and pushes a settings object into the controls, and the change events it
 * raises copy those values back into Session.Cfg. Load fills the form from Session.Cfg, sets
 * SdhInit and then builds the phone-initial preview once. Reset does the same with a default
 * AppSettings, which overwrites Session.Cfg through the same handlers.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;

namespace Obsalin
{
  public partial class FrmImyanmarhouseComSetting : UIEditForm
  {
    private AppSession Session;
    /// <summary>
    /// Stays false until Load has run, so that the phone-format and phone-initial handlers skip
    /// rebuilding the preview while SetCfg is first filling the controls.
    /// </summary>
    private bool SdhInit;
    private System.ComponentModel.IContainer components;
    private UITabControl Tab1;
    private System.Windows.Forms.TabPage TabOptions;
    private System.Windows.Forms.TabPage TabFilters;
    private UITextBox FilterUrls;
    private UILabel LblFilterUrls;
    private UILabel LblSecond1;
    private UITextBox IntervalListMin;
    private UILabel LblIntervalList;
    private UILabel uiLabel11;
    private UITextBox IntervalListMax;
    private UILabel uiLabel7;
    private UITextBox IntervalNextPageMax;
    private UILabel LblSecond2;
    private UITextBox IntervalNextPageMin;
    private UILabel LblIntervalNextPage;
    private UILabel uiLabel1;
    private UITextBox IntervalDetailMax;
    private UILabel LblSecond3;
    private UITextBox IntervalDetailMin;
    private UILabel LblIntervalDetail;
    private UISymbolButton BtnReset;
    private UITextBox Password;
    private UILabel LblPassword;
    private UITextBox Username;
    private UILabel LblUsername;
    private UILabel LblLogin;
    private UILabel LblInterval;
    private UILabel LblOptions;
    private UICheckBox IsSaveOnlyHasPhone;
    private UILabel FilterPhoneInitialInfo;
    private UITextBox FilterPhoneInitial;
    private UILabel LblPhoneFormat;
    private UILabel LblFilterPhoneInitial;
    private UIComboBox PhoneFormat;

    /// <summary>
    /// Registering in App.TranslateForms and calling TranslateForm right away gives the form its
    /// captions in the current language. The tab pages take the form's background colour so that
    /// they match it.
    /// </summary>
    public FrmImyanmarhouseComSetting(AppSession session)
    {
      InitializeComponent();
      this.Session = session;
      TabOptions.BackColor = base.BackColor;
      TabFilters.BackColor = base.BackColor;
      App.TranslateForms.Add(this);
      this.TranslateForm();
    }

    /// <summary>
    /// The format is saved even before Load finishes, but the preview is only rebuilt once SdhInit
    /// is set.
    /// </summary>
    private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
      Session.Cfg.PhoneFormat = PhoneFormat.Text;
      if (!SdhInit)
        return;
      this.SetFilterPhoneInitial();
    }

    /// <summary>
    /// SetCfg must run while SdhInit is still false, so that its control changes don't each rebuild
    /// the preview. A single explicit rebuild follows once the flag is set.
    /// </summary>
    private void FrmImyanmarhouseComSetting_Load(object sender, EventArgs e)
    {
      this.SetCfg(Session.Cfg);
      this.SdhInit = true;
      this.SetFilterPhoneInitial();
    }

    /// <summary>
    /// The defaults are applied through the controls' change handlers, so Session.Cfg is
    /// overwritten here with no further step.
    /// </summary>
    private void BtnReset_Click(object sender, EventArgs e)
    {
      AppSettings cfg = new AppSettings();
      this.SetCfg(cfg);
    }

    private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
    {
      Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
    }

    private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
    {
      if (!SdhInit)
        return;
      this.SetFilterPhoneInitial();
    }

    private void IntervalListMin_TextChanged(object sender, EventArgs e)
    {
      // Text that fails int.TryParse, such as an empty box or "5s", leaves the previous value in
      // Session.Cfg.
      if (int.TryParse(IntervalListMin.Text, out int value))
        Session.Cfg.IntervalListMin = value;
    }

    private void IntervalListMax_TextChanged(object sender, EventArgs e)
    {
      if (int.TryParse(IntervalListMax.Text, out int value))
        Session.Cfg.IntervalListMax = value;
    }

    private void IntervalNextPageMin_TextChanged(object sender, EventArgs e)
    {
      if (int.TryParse(IntervalNextPageMin.Text, out int value))
        Session.Cfg.IntervalNextPageMin = value;
    }

    private void IntervalNextPageMax_TextChanged(object sender, EventArgs e)
    {
      if (int.TryParse(IntervalNextPageMax.Text, out int value))
        Session.Cfg.IntervalNextPageMax = value;
    }

    private void IntervalDetailMin_TextChanged(object sender, EventArgs e)
    {
      if (int.TryParse(IntervalDetailMin.Text, out int value))
        Session.Cfg.IntervalDetailMin = value;
    }

    private void IntervalDetailMax_TextChanged(object sender, EventArgs e)
    {
      if (int.TryParse(IntervalDetailMax.Text, out int value))
        Session.Cfg.IntervalDetailMax = value;
    }

    private void Username_TextChanged(object sender, EventArgs e)
    {
      Session.Cfg.Username = Username.Text;
    }

    private void Password_TextChanged(object sender, EventArgs e)
    {
      // An empty box stores "". Any other text is stored only as EncryptRSA output, never as the
      // typed text.
      Session.Cfg.Password = string.IsNullOrEmpty(Password.Text) ? "" : Extensions.EncryptRSA(Password.Text, Module1.SERT("ˉˋˈ˅ˈ˅ˎˈˍˍ˄", 1657898688));
    }

    private void FilterUrls_TextChanged(object sender, EventArgs e)
    {
      Session.Cfg.FilterUrls = FilterUrls.Text;
    }

    public void SetCfg(AppSettings cfg)
    {
      Username.Text = cfg.Username;
      // Clearing first means that a config with no password shows an empty box rather than the
      // previous text.
      Password.Text = "";
      FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
      // FindStringExact returns -1 when no item matches, which leaves the combo box with no
      // selection.
      PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
      if (!string.IsNullOrEmpty(cfg.Password))
	  {
		// The stored value is decrypted for display. Writing it to the box re-enters
		// Password_TextChanged, which encrypts it again into Session.Cfg.
		Password.Text = Extensions.DecryptRSA(cfg.Password, Module1.SERT("ˉˋˈ˅ˈ˅ˎˈˍˍ˄", 1657898688));
	  }
      IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
      IntervalListMin.Text = cfg.IntervalListMin.ToString();
      IntervalListMax.Text = cfg.IntervalListMax.ToString();
      IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
      IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
      IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
      IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
      FilterUrls.Text = cfg.FilterUrls;
    }

    /// <summary>
    /// Can be called again after the language changes. The three "seconds" labels share one string.
    /// </summary>
    public void TranslateForm()
    {
      TranslationStrings current = TranslationStrings.Current;
      this.Text = current.Options;
      TabOptions.Text = current.Options;
      TabFilters.Text = current.Filters;
      LblLogin.Text = current.Login;
      LblUsername.Text = current.Username;
      LblPassword.Text = current.Password;
      LblOptions.Text = current.Options;
      IsSaveOnlyHasPhone.Text = current.IsSaveOnlyHasPhone;
      LblInterval.Text = current.Interval;
      LblIntervalList.Text = current.GetList;
      LblIntervalNextPage.Text = current.NextPage;
      LblIntervalDetail.Text = current.GetDetail;
      LblSecond1.Text = current.Seconds;
      LblSecond2.Text = current.Seconds;
      LblSecond3.Text = current.Seconds;
      LblFilterUrls.Text = current.FilterBlockedUrls;
      BtnReset.Text = current.ResetDefault;
    }

    /// <summary>
    /// Builds the preview text under the phone-initial box. It takes the prefix found between two
    /// markers in the selected phone format, splits the entered initials on a separator and joins
    /// prefix + initial + fixed suffix for each one. For example, with prefix P and the initials A
    /// and B, the result is "P A suffix", then the joiner, then "P B suffix".
    /// </summary>
    public void SetFilterPhoneInitial()
    {
      string info = Module1.SERT("", 1752035090);
      try
      {
        // A fixed string is stripped from the input first, and the cleaned text is saved to the
        // config whether or not a format is selected.
        FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("턒", 60936501), "");
        Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
        if (!string.IsNullOrEmpty(PhoneFormat.Text) && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
        {
          string phoneInitial = StringHelper.GetBetween(PhoneFormat.Text, Module1.SERT("ﴷ", 1148124447), Module1.SERT("ဖ", 2084180031));
          if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
          {
            string[] initials = FilterPhoneInitial.Text.Split(new string[1]{ Module1.SERT("䛣", 759318232) }, StringSplitOptions.None);
            List<string> phoneStarts = new List<string>();
            foreach (string initial in initials)
              phoneStarts.Add(phoneInitial + initial + Module1.SERT("ЍЍ", 1992885365));
            info = string.Join(Module1.SERT("\uF096\uF09A", 336064698), phoneStarts);
          }
        }
      }
      catch (Exception ex)
      {
        App.Debug(Module1.SERT("", 510801265) + ex.Message, Module1.SERT("擥擒擒擏擒", 871982240));
      }
      // The translated phone-initial text is always appended after the generated list.
      FilterPhoneInitialInfo.Text = info + Module1.SERT("쁇쁉", 1340129385) + TranslationStrings.Current.PhoneInitial;
    }

    /// <summary>
    /// Releases the components container, then lets the base form dispose its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }
  }
}
