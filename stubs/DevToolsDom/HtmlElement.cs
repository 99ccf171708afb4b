// Stand-in for WebView2.DevTools.Dom's HtmlElement (not served here): a page element held by its remote
// object id; each call runs a function on it through Runtime.callFunctionOn.
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace WebView2.DevTools.Dom
{
    public class HtmlElement
    {
        private readonly WebView2DevToolsContext context;

        internal HtmlElement(WebView2DevToolsContext context, string objectId)
        {
            this.context = context;
            ObjectId = objectId;
        }

        internal string ObjectId { get; }

        public async Task<T> EvaluateFunctionAsync<T>(string script, params object[] args)
        {
            var request = new JObject
            {
                ["functionDeclaration"] = script,
                ["objectId"] = ObjectId,
                ["arguments"] = new JArray(args.Select(a => a is HtmlElement e ? new JObject { ["objectId"] = e.ObjectId } : new JObject { ["value"] = JToken.FromObject(a) })),
                ["returnByValue"] = true,
                ["awaitPromise"] = true
            };
            var value = (await context.CallAsync("Runtime.callFunctionOn", request))["value"];
            return value == null ? default(T) : value.ToObject<T>();
        }

        public Task ClickAsync()
        {
            return EvaluateFunctionAsync<object>("function () { this.click(); }");
        }

        public Task ScrollIntoViewIfNeededAsync()
        {
            return EvaluateFunctionAsync<object>("function () { this.scrollIntoViewIfNeeded(); }");
        }

        public Task<string> GetOuterTextAsync()
        {
            return EvaluateFunctionAsync<string>("function () { return this.outerText; }");
        }
    }
}
