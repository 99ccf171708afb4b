using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Obsalin
{
    /// <summary>The tool's browser: a WebView2 with navigation that can be awaited.</summary>
    public class UcBrowser : UserControl
    {
        public Microsoft.Web.WebView2.WinForms.WebView2 WebView { get; } = new Microsoft.Web.WebView2.WinForms.WebView2 { Dock = DockStyle.Fill };

        public UcBrowser()
        {
            Controls.Add(WebView);
        }

        /// <summary>Blocks the requests whose URL matches one of the patterns ('*' for any text).</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context)
        {
            // Sent in order, before any later navigation.
            _ = WebView.CoreWebView2.CallDevToolsProtocolMethodAsync("Network.enable", "{}");
            _ = WebView.CoreWebView2.CallDevToolsProtocolMethodAsync("Network.setBlockedURLs", JsonConvert.SerializeObject(new { urls }));
        }

        public Task NavigateAndWaitAsync(string url, int timeoutMs)
        {
            return WaitNavigationAsync(() => WebView.CoreWebView2.Navigate(url), timeoutMs);
        }

        /// <summary>Starts a navigation and waits until it has completed or timeoutMs have passed.</summary>
        public async Task WaitNavigationAsync(Action start, int timeoutMs)
        {
            var completed = new TaskCompletionSource<bool>();
            EventHandler<CoreWebView2NavigationCompletedEventArgs> handler = (s, e) => completed.TrySetResult(e.IsSuccess);
            WebView.CoreWebView2.NavigationCompleted += handler;
            start();
            await Task.WhenAny(completed.Task, Task.Delay(timeoutMs));
            WebView.CoreWebView2.NavigationCompleted -= handler;
        }
    }
}
