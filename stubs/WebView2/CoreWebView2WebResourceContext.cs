// Stand-in for Microsoft.Web.WebView2's CoreWebView2WebResourceContext: the one value the program uses.
namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext
    {
        All
    }
}
