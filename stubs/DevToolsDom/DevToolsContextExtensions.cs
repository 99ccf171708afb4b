// Stand-in for WebView2.DevTools.Dom's entry point (not served here): a DevTools context on a CoreWebView2.
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;

namespace WebView2.DevTools.Dom
{
    public static class DevToolsContextExtensions
    {
        public static async Task<WebView2DevToolsContext> CreateDevToolsContextAsync(this CoreWebView2 core)
        {
            await core.CallDevToolsProtocolMethodAsync("Runtime.enable", "{}");
            return new WebView2DevToolsContext(core);
        }
    }
}
