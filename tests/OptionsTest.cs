/*
 * Checks the options dialog, starting with no saved session. Typed values are in the saved Cfg
 * once the dialog closes and come back when it reopens. BtnReset returns both the fields and the
 * saved Cfg to a new AppSettings.
 */
using Newtonsoft.Json;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace BackEnd.Tests
{
    public class OptionsTest
    {
        private static System.Windows.Forms.Control Field(FrmImyanmarhouseComSetting dialog, string name)
        {
            return Ui.Find<System.Windows.Forms.Control>(dialog, name);
        }

        [Fact]
        public void EveryFieldIsKeptAndResetGivesTheDefaults()
        {
            Ui.Run(() =>
            {
                Ui.SaveSession(null);
                var tool = Ui.OpenTool();
                string info = null;
                Ui.InOptions(tool, dialog =>
                {
                    Field(dialog, "IntervalDetailMax").Text = "9";
                    Field(dialog, "Username").Text = "agent";
                    Field(dialog, "Password").Text = "secret";
                    Field(dialog, "FilterUrls").Text = "*banner.svg";
                    Field(dialog, "FilterPhoneInitial").Text = "8";
                    info = Field(dialog, "FilterPhoneInitialInfo").Text;
                });
                // Read while the dialog is still open; it should start with the prefix just typed.
                Assert.StartsWith("8", info);
                var saved = Ui.LoadSession().Cfg;
                Assert.Equal(9, saved.IntervalDetailMax);
                Assert.Equal("agent", saved.Username);
                // The password is saved in a form that DecryptRSA, with the key from Module1.SERT,
                // must turn back into the typed text.
                Assert.Equal("secret", Extensions.DecryptRSA(saved.Password, Module1.SERT("ˉˋˈ˅ˈ˅ˎˈˍˍ˄", 1657898688)));
                Assert.Equal("*banner.svg", saved.FilterUrls);
                Assert.Equal("8", saved.FilterPhoneInitial);

                string[] shown = null, reset = null;
                Ui.InOptions(tool, dialog =>
                {
                    // Read before the reset, so these show what the reopened dialog loaded.
                    shown = new[] { Field(dialog, "IntervalDetailMax").Text, Field(dialog, "Username").Text, Field(dialog, "Password").Text, Field(dialog, "FilterUrls").Text };
                    ((UISymbolButton)Field(dialog, "BtnReset")).PerformClick();
                    reset = new[] { Field(dialog, "IntervalDetailMax").Text, Field(dialog, "Username").Text, Field(dialog, "Password").Text };
                });
                Assert.Equal(new[] { "9", "agent", "secret", "*banner.svg" }, shown);
                Assert.Equal(new[] { "5", "", "" }, reset);
                // Comparing the whole serialized Cfg shows that every field, not just the three
                // read above, is back to its default in the saved file.
                Assert.Equal(JsonConvert.SerializeObject(new AppSettings()), JsonConvert.SerializeObject(Ui.LoadSession().Cfg));
            });
        }
    }
}
