// Stand-in for WebView2.DevTools.Dom's WebView2DevToolsContext (not served here): DOM queries on the page
// through the DevTools protocol; each element found is a remote object id.
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebView2.DevTools.Dom
{
    public class WebView2DevToolsContext
    {
        internal WebView2DevToolsContext(CoreWebView2 core)
        {
            Core = core;
        }

        internal CoreWebView2 Core { get; }

        public async Task<HtmlElement[]> XPathAsync(string expression)
        {
            var list = await EvaluateAsync("(function (x) { var r = document.evaluate(x, document, null, 7, null), a = [];"
                + " for (var i = 0; i < r.snapshotLength; i++) a.push(r.snapshotItem(i)); return a; })(" + JsonConvert.SerializeObject(expression) + ")");
            var properties = await CallAsync("Runtime.getProperties", new JObject { ["objectId"] = list["objectId"], ["ownProperties"] = true });
            return properties.Where(p => int.TryParse((string)p["name"], out _))
                .Select(p => new HtmlElement(this, (string)p["value"]["objectId"])).ToArray();
        }

        public async Task<HtmlElement> QuerySelectorAsync(string selector)
        {
            var element = await EvaluateAsync("document.querySelector(" + JsonConvert.SerializeObject(selector) + ")");
            return (string)element["subtype"] == "null" ? null : new HtmlElement(this, (string)element["objectId"]);
        }

        private Task<JToken> EvaluateAsync(string expression)
        {
            return CallAsync("Runtime.evaluate", new JObject { ["expression"] = expression });
        }

        // A DevTools call whose script error throws; gives the answer's result.
        internal async Task<JToken> CallAsync(string method, JObject parameters)
        {
            var answer = JObject.Parse(await Core.CallDevToolsProtocolMethodAsync(method, parameters.ToString()));
            if (answer["exceptionDetails"] != null) throw new InvalidOperationException((string)answer["exceptionDetails"]["exception"]?["description"] ?? (string)answer["exceptionDetails"]["text"]);
            return answer["result"];
        }
    }
}
