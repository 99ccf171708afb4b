using System;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin.Shared
{
    public static class DriverExtensions
    {
        /// <summary>The first element that the XPath or CSS selector finds, or null; it never throws.</summary>
        public static async Task<HtmlElement> FindElementSafe(this WebView2DevToolsContext driver, string selector, bool isXPath)
        {
            if (string.IsNullOrEmpty(selector)) return null;
            try
            {
                return isXPath ? (await driver.XPathAsync(selector)).FirstOrDefault() : await driver.QuerySelectorAsync(selector);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>FindElementSafe, tried again until it finds the element or timeoutMs have passed.</summary>
        public static async Task<HtmlElement> WaitElementSafe(this WebView2DevToolsContext driver, string selector, bool isXPath, int timeoutMs)
        {
            var watch = Stopwatch.StartNew();
            HtmlElement element;
            while ((element = await driver.FindElementSafe(selector, isXPath)) == null && watch.ElapsedMilliseconds < timeoutMs)
                await Task.Delay(200);
            return element;
        }
    }
}
