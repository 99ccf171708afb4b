// Stand-in for Microsoft.Web.WebView2's WinForms control (the real one needs the Edge runtime on Windows):
// it starts Debian's Chromium headless and drives its page through the DevTools protocol.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json.Linq;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        private Process chromium;
        private string userDataDir;

        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// Unlike the real method, this one takes no CoreWebView2Environment argument. On its first
        /// call it always launches a new headless Chromium with a fresh temporary profile.
        /// </summary>
        public async Task EnsureCoreWebView2Async()
        {
            if (CoreWebView2 != null) return;
            userDataDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string args = "--headless --no-sandbox --disable-gpu --no-first-run --disable-background-networking"
                + " --disable-component-update --disable-sync --remote-debugging-port=0 --user-data-dir=\"" + userDataDir + "\"";
            string hostRules = Environment.GetEnvironmentVariable("BROWSER_HOST_RULES");
            if (!string.IsNullOrEmpty(hostRules)) args += " \"--host-resolver-rules=" + hostRules + "\"";
            var listening = new TaskCompletionSource<string>();
            chromium = new Process { StartInfo = new ProcessStartInfo("chromium", args + " about:blank") { UseShellExecute = false, RedirectStandardError = true } };
            chromium.ErrorDataReceived += (s, e) =>
            {
                if (e.Data == null) listening.TrySetException(new InvalidOperationException("Chromium ended before it listened."));
                else if (e.Data.Contains("DevTools listening on ws://")) listening.TrySetResult(e.Data);
            };
            chromium.Start();
            chromium.BeginErrorReadLine();
            int port = new Uri((await listening.Task).Split(new[] { "on " }, StringSplitOptions.None)[1]).Port;
            string targets = await new WebClient().DownloadStringTaskAsync("http://127.0.0.1:" + port + "/json/list");
            var page = JArray.Parse(targets).First(t => (string)t["type"] == "page");
            var core = new CoreWebView2();
            await core.ConnectAsync(new Uri((string)page["webSocketDebuggerUrl"]));
            CoreWebView2 = core;
        }

        protected override void Dispose(bool disposing)
        {
            if (chromium != null && !chromium.HasExited) chromium.Kill();
            chromium?.WaitForExit(5000);
            try { if (userDataDir != null) Directory.Delete(userDataDir, true); } catch (IOException) { }
            base.Dispose(disposing);
        }
    }
}
