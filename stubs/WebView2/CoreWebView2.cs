// Stand-in for Microsoft.Web.WebView2's CoreWebView2: one Chromium page over the DevTools protocol on a
// loopback WebSocket. Requests are matched to answers by id; NavigationCompleted is raised on the thread
// that connected (the UI thread) when a document has loaded.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2
    {
        private readonly ClientWebSocket socket = new ClientWebSocket();
        private readonly ConcurrentDictionary<int, TaskCompletionSource<JObject>> pending = new ConcurrentDictionary<int, TaskCompletionSource<JObject>>();
        private readonly object sendLock = new object();
        private Task sending = Task.FromResult(0);
        private SynchronizationContext uiContext;
        private int lastId;

        /// <summary>
        /// NavigationCompleted is the only event this class has. The real CoreWebView2 also raises
        /// others, such as NavigationStarting and WebResourceRequested, which never fire here.
        /// </summary>
        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;

        internal async Task ConnectAsync(Uri uri)
        {
            uiContext = SynchronizationContext.Current ?? new SynchronizationContext();
            await socket.ConnectAsync(uri, CancellationToken.None);
            _ = Task.Run(ReceiveLoop);
            await CallDevToolsProtocolMethodAsync("Page.enable", "{}");
        }

        public Task<string> CallDevToolsProtocolMethodAsync(string methodName, string parametersAsJson)
        {
            int id = Interlocked.Increment(ref lastId);
            var answer = new TaskCompletionSource<JObject>(TaskCreationOptions.RunContinuationsAsynchronously);
            pending[id] = answer;
            var request = new JObject { ["id"] = id, ["method"] = methodName, ["params"] = JObject.Parse(parametersAsJson) };
            var bytes = new ArraySegment<byte>(Encoding.UTF8.GetBytes(request.ToString(Formatting.None)));
            lock (sendLock)
            {
                sending = sending.ContinueWith(_ => socket.SendAsync(bytes, WebSocketMessageType.Text, true, CancellationToken.None)).Unwrap();
                sending.ContinueWith(t => answer.TrySetException(t.Exception.InnerException), TaskContinuationOptions.OnlyOnFaulted);
            }
            return answer.Task.ContinueWith(t =>
            {
                var error = t.Result["error"];
                if (error != null) throw new InvalidOperationException(methodName + ": " + error["message"]);
                return t.Result["result"].ToString(Formatting.None);
            });
        }

        public async void Navigate(string uri)
        {
            var result = JObject.Parse(await CallDevToolsProtocolMethodAsync("Page.navigate", new JObject { ["url"] = uri }.ToString()));
            if (result["errorText"] != null) NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(false));
        }

        private async Task ReceiveLoop()
        {
            var buffer = new byte[65536];
            try
            {
                while (true)
                {
                    var message = new MemoryStream();
                    WebSocketReceiveResult received;
                    do
                    {
                        received = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                        if (received.MessageType == WebSocketMessageType.Close) throw new IOException("Chromium closed the connection.");
                        message.Write(buffer, 0, received.Count);
                    } while (!received.EndOfMessage);
                    var json = JObject.Parse(Encoding.UTF8.GetString(message.ToArray()));
                    if (json["id"] != null && pending.TryRemove((int)json["id"], out var answer)) answer.TrySetResult(json);
                    else if ((string)json["method"] == "Page.loadEventFired")
                        uiContext.Post(_ => NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs(true)), null);
                }
            }
            catch (Exception ex)
            {
                foreach (var id in pending.Keys)
                    if (pending.TryRemove(id, out var answer)) answer.TrySetException(ex);
            }
        }
    }
}
