/*
 * A Windows form that collects listing links from a web page shown in an embedded WebView2 browser
 * and keeps its progress in a per-account JSON session file. The constructor restores that file
 * and replays saved results and logs into the grids. The Start button replaces the session, opens
 * the category's list page and starts ScrollAndNextPage. That loop reads the links page by page,
 * with random waits between steps, until the target limit is reached or there is no next page,
 * then saves the session and calls GetDetail.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Obsalin.Shared;
using Sunny.UI;
using SharedCode;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;
namespace Obsalin
{
    public partial class FrmImyanmarhouseCom : FrmWithCallBack
    {
        /// <summary>
        /// Shared state for the whole run: category, limit, collected targets, page counters and
        /// settings; it is what gets written to SessionFile.
        /// </summary>
        private AppSession Session;
        /// <summary>
        /// Created in the Load handler and used for every XPath query, so scraping can only start
        /// once it exists.
        /// </summary>
        private WebView2DevToolsContext Driver;
        /// <summary>
        /// Seconds left on the countdown label, set by ShowWaiting and decreased by
        /// TimerWaiting_Tick.
        /// </summary>
        private int WaitingSecond;

        public FrmImyanmarhouseCom(Account account, System.Windows.Forms.Form menu)
        {
            InitializeComponent();
            Account = account;
            ToolName = account.Name;
            FrmMenu = menu;
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(account.Code, account.Name, new AppSettings());
            // A saved file may come from a run that was stopped mid-way, so the flag is reset to
            // keep the Start button from acting as Stop.
            Session.IsProcessing = false;
            Session.Results?.ForEach(Result.AddData);
            if (Session.Logs != null) Log.Datas.AddRange(Session.Logs);
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        /// <summary>
        /// One file per account code, in a Sessions folder under the application directory.
        /// </summary>
        private string SessionFile => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sessions", Account.Code + ".json");

        private async void FrmImyanmarhouseCom_Load(object sender, EventArgs e)
        {
            // The CoreWebView2 must be initialised before a DevTools context can be created on it.
            await Browser.WebView.EnsureCoreWebView2Async();
            Driver = await Browser.WebView.CoreWebView2.CreateDevToolsContextAsync();
            // Continue is only offered when the restored session already holds targets.
            BtnContinue.Visible = Session.Targets.Count > 0;
            // Start stays disabled until Driver is ready, since the scrape loop needs it.
            BtnProses.Enabled = true;
        }

        private async void BtnProses_Click(object sender, EventArgs e)
        {
            // The same button acts as Stop while a run is in progress.
            if (Session.IsProcessing)
            {
                StopScrape();
                return;
            }
            // If the text doesn't parse, limit stays 0; with TargetLimit 0 no link is added and no
            // next page is looked for, so the loop ends after the first page.
            int.TryParse(LimitResults.Text, out int limit);
            // Only Cfg is carried over from the previous session; the other values are taken from
            // the current form controls.
            Session = new AppSession(Account.Code, Account.Name, Session.Cfg)
            {
                Category = Category.Text,
                TargetLimit = limit,
                IsDebug = IsDebug.Checked,
                IsLoadImage = IsLoadImages.Checked,
                IsProcessing = true
            };
            BtnContinue.Visible = false;
            Category.Enabled = false;
            LimitResults.Enabled = false;
            SaveToList.Enabled = false;
            BtnOtherOptions.Enabled = false;
            BtnActions.Enabled = false;
            Progres.Maximum = limit;
            Progres.Value = 0;
            Progres.Visible = true;
            BtnExportToExcel.Visible = false;
            BtnProses.Text = TranslationStrings.Current.Stop;
            timerSaveSetting.Enabled = true;
            timerSaveToDb.Enabled = true;
            ApplyFilterUrls();
            await Browser.NavigateAndWaitAsync(string.Format(N.ImyanmarhouseListUrl, GetCategoryId(Session.Category)), 30000);
            ScrollAndNextPage();
        }

        private void BtnContinue_Click(object sender, EventArgs e)
        {
            UpdateControlStates();
        }

        private void BtnOtherOptions_Click(object sender, EventArgs e)
        {
            using (var setting = new FrmImyanmarhouseComSetting(Session))
                setting.ShowDialog(this);
            SaveSession(false);
        }

        private void TimerWaiting_Tick(object sender, EventArgs e)
        {
            WaitingSecond--;
            Waiting.Text = WaitingSecond + " " + TranslationStrings.Current.Seconds;
            // At zero or below the countdown stops and the indicator is hidden.
            if (WaitingSecond <= 0) HideWaitingIndicator();
        }

        private void SaveSession(bool indented)
        {
            // Grid results and logs are copied into the session first so the file holds them.
            Session.SetData(Result.Datas, Log.Datas);
            // Creates the Sessions folder on first save; it does nothing if the folder already
            // exists.
            Directory.CreateDirectory(Path.GetDirectoryName(SessionFile));
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, indented ? Formatting.Indented : Formatting.None));
        }

        private void LoadResult(TabResult tabResult)
        {
            // Each named column must exist in the grid, or the indexer returns no column to set.
            Result.Grid.Columns["Name"].Width = tabResult.Name;
            Result.Grid.Columns["Phone"].Width = tabResult.Phone;
            Result.Grid.Columns["City"].Width = tabResult.City;
            Result.Grid.Columns["Country"].Width = tabResult.Country;
            Result.Grid.Columns["Address"].Width = tabResult.Address;
        }

        private string GetCategoryId(string category)
        {
            string categoryId = "";
            // HalalRestaurant and any unrecognised category both give an empty id.
            switch (category)
            {
                case N.HalalRestaurant: break;
                default:
                    if (category == N.HALAL_CERTIFIED_RESTAURANT)
                    {
                        categoryId = N.rsHalal; break;
                    }
                    if (category == N.RESTAURANTS_AROUND_ME)
                    {
                        categoryId = N.rsAroundMe;
                        break;
                    }
                    break;
            }
            return categoryId;
        }
        public void ShowWaiting(int inSecond)
        {
            // The label and timer are updated on the form's thread through Invoke.
            Invoke(new Action(delegate {
                WaitingSecond = inSecond;
                Waiting.Text = inSecond + " " + TranslationStrings.Current.Seconds;
                Waiting.Visible = true;
                TimerWaiting.Start();
            }));
        }
        public void AddLog(string message, string category = "Info", bool addToDebug = true)
        {
            if (Log != null) Log.AddData(ToolName, message, category, addToDebug);
        }
        public void TranslateForm()
        {
            var ct = TranslationStrings.Current;

            LblCategory.Text = ct.Category;

            LblLimitResults.Text = ct.LimitResults;
            LblData.Text = ct.Data;
            LblSaveToList.Text = ct.SaveToList;

            LblOptions.Text = ct.Options;
            IsDebug.Text = ct.IsDebug;
            IsLoadImages.Text = ct.IsLoadImages;

            BtnProses.Text = ct.Start;
            BtnContinue.Text = ct.Continue;
            BtnExportToExcel.Text = ct.ExportToExcel;
            BtnOtherOptions.Text = ct.OtherOptions;
            BtnActions.Text = ct.Actions;

            MnClearCache.Text = ct.ClearCache;
            MnTest.Text = ct.Test;

            TabProcess.Text = ct.Process;
            TabResult.Text = ct.Results;
            TabLogs.Text = ct.Logs;

            Log?.Translate();
            Result?.Translate();
        }
        public async void ScrollAndNextPage()
        {
            async Task Wait(int min, int max)
            {
                // For example, with a range of 3 to 5 that returns 4, the label shows "4" plus the
                // seconds word and the delay is 4000 ms.
                int waitSec = new RandomGenerator().RandomNumber(min, max);
                ShowWaiting(waitSec);
                await Task.Delay(waitSec * 1000);
            }

            while (true)
            {
                var Els = await GetList();
                foreach (var el in Els)
                {
                    // This break only leaves the foreach; the limit check before the next-page
                    // lookup ends the outer loop.
                    if (Session.Targets.Count >= Session.TargetLimit) break;
                    string url = await el.EvaluateFunctionAsync<string>("function () { return this.href; }");
                    // The href is used as the id, so a link already collected on an earlier pass
                    // or page is skipped.
                    if (Session.Targets.Any(x => x.Id == url)) continue;
                    Session.Targets.Add(new LeadTarget { Id = url, Url = url, Name = await el.GetOuterTextAsync() });
                    AdjustProgressValue();
                }
                if (Els.Count > 0)
                {
                    // The last link is scrolled into view and ScrollKe counts how many times this
                    // has happened.
                    await Els.Last().ScrollIntoViewIfNeededAsync();
                    Session.ScrollKe++;
                }
                await Wait(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
                // The session flag is checked after each wait, so Stop takes effect at the next
                // check.
                if (!Session.IsProcessing) return;

                // The pagination link is only searched for while the limit is not yet reached;
                // null ends the loop.
                var next = Session.Targets.Count < Session.TargetLimit
                    ? await Driver.FindElementSafe("//ul[contains(@class,'pagination')]//a[@rel='next']", true)
                    : null;
                if (next == null) break;
                Session.Page++;
                await Wait(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                if (!Session.IsProcessing) return;
                // The click is made inside WaitNavigationAsync, which waits up to 30000 ms for the
                // page to change.
                await Browser.WaitNavigationAsync(() => next.ClickAsync(), 30000);
            }
            // The session is saved with the full target list before the detail step begins.
            SaveSession(false);
            await GetDetail();
        }
        public async Task<List<HtmlElement>> GetList()
        {
            var Els = new List<HtmlElement>();
            // Picks the title links inside the property-list block; an empty page gives an empty
            // list.
            Els.AddRange(await Driver.XPathAsync("//div[contains(@class,'property-list')]//h4/a"));
            return Els;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
