/*
 * Switches the form between a running and an idle scrape. UpdateControlStates resumes work when
 * the session's last process matches a set value: it locks the option controls, shows progress,
 * starts both save timers and calls GetDetail. StopScrape undoes this, records the stop time and
 * saves the session. Session.IsProcessing and Session.IsStopScroll hold the running state between
 * the two. ApplyFilterUrls passes the configured filter URLs to the browser.
 */
using Microsoft.Web.WebView2.Core;
using System;

namespace Obsalin
{
    public partial class FrmImyanmarhouseCom : FrmWithCallBack
    {
        private void UpdateControlStates()
        {
            // BtnContinue is hidden on every call, whether or not the resume branch runs.
            BtnContinue.Visible = false;
            // When the value does not match, no other control changes state.
            if (Session.LastProcess == Module1.SERT("", 791677034))
            {
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = false;
                Session.IsProcessing = true;
                Session.IsStopScroll = true;
                BtnProses.Text = TranslationStrings.Current.Stop;
                BtnProses.Enabled = true;
                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;
                // GetDetail runs last, after the flags, the stop text and the timers are already
                // set.
                GetDetail();
            }
        }

        private void HideWaitingIndicator()
        {
            TimerWaiting.Stop();
            Waiting.Visible = false;
        }

        private void ApplyFilterUrls()
        {
            if (!string.IsNullOrEmpty(Session.Cfg.FilterUrls))
            {
                string separator = Module1.SERT("锝", 959944033);
                // StringSplitOptions.None keeps empty entries, so they also reach the browser
                // filter.
                string[] urls = Session.Cfg.FilterUrls.Split(separator, StringSplitOptions.None);
                Browser.InitFilterUrl(urls, CoreWebView2WebResourceContext.All);
            }
        }

        private void StopScrape()
        {
            Session.IsStopScroll = true;
            Session.IsProcessing = false;
            Category.Enabled = true;
            LimitResults.Enabled = true;
            SaveToList.Enabled = true;
            BtnAddList.Enabled = true;
            BtnRefreshList.Enabled = true;
            BtnOtherOptions.Enabled = true;
            BtnActions.Enabled = true;
            BtnProses.Text = TranslationStrings.Current.Start;
            BtnProses.Enabled = true;
            Progres.Visible = false;
            // Export is offered only when at least one result has been collected.
            BtnExportToExcel.Visible = Result.Datas.Count > 0;
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Session.LastUpdate = DateTime.UtcNow;
            // LastUpdate is set first, so the saved session holds the stop time.
            SaveSession(false);
        }

        private void AdjustProgressValue()
        {
            Progres.Value = Progres.Value + 1;
        }
    }
}
