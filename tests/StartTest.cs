/*
 * Opens the tool with no saved session and checks three things: its texts come from
 * TranslationStrings.Current, BtnContinue stays hidden, and the browser answers a DevTools call.
 */
using Microsoft.Web.WebView2.Core;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace BackEnd.Tests
{
    public class StartTest
    {
        [Fact]
        public void MenuOpensTheToolTranslatedWithChromiumConnected()
        {
            Ui.Run(() =>
            {
                Ui.SaveSession(null);
                var tool = Ui.OpenTool();
                var ct = TranslationStrings.Current;
                Assert.Equal(ct.Category, Ui.Find<UILabel>(tool, "LblCategory").Text);
                Assert.Equal(ct.Start, Ui.Find<UISymbolButton>(tool, "BtnProses").Text);
                Assert.Equal(ct.Process, ((System.Windows.Forms.TabPage)Ui.Find<UcBrowser>(tool, "Browser").Parent).Text);
                Assert.False(Ui.Find<UISymbolButton>(tool, "BtnContinue").Visible);
                // WaitFor pumps UI messages until the answer arrives; Chromium's version text
                // contains Chrome.
                var version = Ui.Find<UcBrowser>(tool, "Browser").WebView.CoreWebView2.CallDevToolsProtocolMethodAsync("Browser.getVersion", "{}");
                Ui.WaitFor(() => version.IsCompleted);
                Assert.Contains("Chrome", version.Result);
            });
        }
    }
}
