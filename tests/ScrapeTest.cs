/*
 * Drives the tool against the local copy of the site and judges it from outside. It checks the
 * items visited, taken from the site's request log, the control states while running, and the
 * saved session afterwards. The three tests cover a full run, a stop during a detail wait, and
 * continuing saved targets.
 */
using System;
using System.Linq;
using Obsalin;
using Sunny.UI;
using Xunit;

namespace BackEnd.Tests
{
    public class ScrapeTest
    {
        private const string Site = "http://www.imyanmarhouse.com/en/property/";

        private static AppSession Saved(int detailSeconds, string filterUrls)
        {
            // No waits between listing pages or items, and a fixed detail wait, since both of its
            // bounds are detailSeconds.
            var cfg = new AppSettings { IntervalListMin = 0, IntervalListMax = 0, IntervalNextPageMin = 0, IntervalNextPageMax = 0, IntervalDetailMin = detailSeconds, IntervalDetailMax = detailSeconds, FilterUrls = filterUrls };
            return new AppSession("imyanmarhouse", "imyanmarhouse.com", cfg);
        }

        private static string[] ItemsVisited()
        {
            // Logged paths carry no host, so items are picked out by their item- part; Distinct
            // drops repeat loads of one item.
            return Ui.Requests.Where(p => p.Contains("item-")).Distinct().ToArray();
        }

        [Fact]
        public void StartReadsTwoPagesIntoTargetsAndVisitsThemWithTheFilterUrlBlocked()
        {
            Ui.Run(() =>
            {
                Ui.SaveSession(Saved(0, "*banner.svg"));
                var tool = Ui.OpenTool();
                var proses = Ui.Find<UISymbolButton>(tool, "BtnProses");
                Ui.Find<UITextBox>(tool, "LimitResults").Text = "4";
                proses.PerformClick();
                // Checked right after the click returns: the run has started and the category is
                // locked.
                Assert.Equal(TranslationStrings.Current.Stop, proses.Text);
                Assert.False(Ui.Find<UIComboBox>(tool, "Category").Enabled);
                Ui.WaitFor(() => proses.Text == TranslationStrings.Current.Start);
                Assert.True(Ui.Find<UIComboBox>(tool, "Category").Enabled);
                Assert.Equal(4, Ui.Find<UIProcessBar>(tool, "Progres").Maximum);
                // With LimitResults at 4, only items 1 to 4 are visited, in order. The *banner.svg
                // filter keeps banner.svg from ever being requested.
                Assert.Equal(new[] { "/en/property/item-1.html", "/en/property/item-2.html", "/en/property/item-3.html", "/en/property/item-4.html" }, ItemsVisited());
                Assert.DoesNotContain("/en/property/banner.svg", Ui.Requests);
                var saved = Ui.LoadSession();
                // Page 2 with no Targets left shows that two listing pages were read and every
                // target was visited.
                Assert.Equal(2, saved.Page);
                Assert.Empty(saved.Targets);
            });
        }

        [Fact]
        public void StopWhileWaitingKeepsTheTargetsNotVisited()
        {
            Ui.Run(() =>
            {
                Ui.SaveSession(Saved(3, ""));
                var tool = Ui.OpenTool();
                var proses = Ui.Find<UISymbolButton>(tool, "BtnProses");
                var waiting = Ui.Find<UILabel>(tool, "Waiting");
                Ui.Find<UITextBox>(tool, "LimitResults").Text = "4";
                proses.PerformClick();
                // The 3 s detail wait lets the test catch the tool after item-1, while Waiting
                // shows text starting with 3.
                Ui.WaitFor(() => ItemsVisited().Length == 1 && waiting.Visible && waiting.Text.StartsWith("3 "));
                proses.PerformClick();
                Assert.Equal(TranslationStrings.Current.Start, proses.Text);
                Assert.True(Ui.Find<UITextBox>(tool, "LimitResults").Enabled);
                // The three unvisited items stay saved as absolute URLs for a later continue.
                Assert.Equal(new[] { "item-2", "item-3", "item-4" }.Select(i => Site + i + ".html"), Ui.LoadSession().Targets.Select(t => t.Url));
                // Waiting for the label to hide, then one more second, shows the stopped wait
                // never goes on to item-2.
                Ui.WaitFor(() => !waiting.Visible, 5);
                var end = DateTime.Now.AddSeconds(1);
                Ui.WaitFor(() => DateTime.Now > end);
                Assert.Equal(new[] { "/en/property/item-1.html" }, ItemsVisited());
                // With no filter URL set, the listing's banner loads.
                Assert.Contains("/en/property/banner.svg", Ui.Requests);
            });
        }

        [Fact]
        public void ContinueVisitsTheSavedTargets()
        {
            Ui.Run(() =>
            {
                var session = Saved(0, "");
                foreach (string item in new[] { "item-1", "item-2" })
                    session.Targets.Add(new LeadTarget { Id = Site + item + ".html", Url = Site + item + ".html", Name = item });
                Ui.SaveSession(session);
                var tool = Ui.OpenTool();
                var proses = Ui.Find<UISymbolButton>(tool, "BtnProses");
                var resume = Ui.Find<UISymbolButton>(tool, "BtnContinue");
                // Saved targets make BtnContinue visible when the tool opens. Clicking it hides
                // it, visits just those two targets and clears them from the session.
                Assert.True(resume.Visible);
                resume.PerformClick();
                Assert.False(resume.Visible);
                Ui.WaitFor(() => proses.Text == TranslationStrings.Current.Start);
                Assert.Equal(new[] { "/en/property/item-1.html", "/en/property/item-2.html" }, ItemsVisited());
                Assert.Empty(Ui.LoadSession().Targets);
            });
        }
    }
}
