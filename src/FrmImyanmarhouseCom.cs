using System;
using Sunny.UI;
using SharedCode;
using System.Collections.Generic;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;
using WebView2.DevTools.DomExtensions;
using Z.ExtensionMethods;
namespace Obsalin
{
    public partial class FrmImyanmarhouseCom : FrmWithCallBack
    {
        private string GetCategoryId(string Category)
        {
            string CategoryId = "";
            switch (Category)
            {
                case N.HalalRestaurant: break;
                default:
                    if (Category == N.HALAL_CERTIFIED_RESTAURANT)
                    {
                        CategoryId = N.rsHalal; break;
                    }
                    if (Category == N.RESTAURANTS_AROUND_ME)
                    {
                        CategoryId = N.rsAroundMe;
                        break;
                    }
                    break;
            }
            return CategoryId;
        }
        public void ShowWaiting(int inSecond)
        {
            Invoke(new Action(delegate {
            }));
        }
        public void AddLog(string Message, string Category = "Info", bool AddToDebug = true)
        {
            if (Log != null) Log.AddData(ToolName, Message, Category, AddToDebug);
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
        }
        public async Task<List<HtmlElement>> GetList()
        {
            var Els = new List<HtmlElement>();

            return Els;
        }
        public async void GetDetail()
        {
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
