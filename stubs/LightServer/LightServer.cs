// Stand-in for the local light server (a device's lighting service) that ObriVik.AlririoLightEffectWebsocket talks
// to: a web socket server on 127.0.0.1 taking requests ALRIRIO{"Function": "<name>"}. SET_ULTRON_LIGHTING_EFFECT
// turns the effect on, TERMINATE_ULTRON_LIGHTING_EFFECT turns it off; each request is answered with
// {"Results":"SUCC","Function":"<name>"}, or FAIL for a request it doesn't know.
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using vtortola.WebSockets;
using vtortola.WebSockets.Rfc6455;

namespace LightServerStandIn
{
    public class LightServer
    {
        const string RequestPrefix = "ALRIRIO";

        readonly object _lock = new object();
        readonly WebSocketListener _listener;
        readonly CancellationTokenSource _cancel = new CancellationTokenSource();

        public LightServer(int port)
        {
            WebSocketListenerOptions options = new WebSocketListenerOptions();
            options.Standards.RegisterRfc6455();
            _listener = new WebSocketListener(new IPEndPoint(IPAddress.Loopback, port), options);
        }

        public bool EffectOn { get; private set; }
        public TextWriter Log { get; set; }

        public void Start()
        {
            _listener.StartAsync().Wait();
            Task accepting = AcceptAsync();
        }

        public void Stop()
        {
            _cancel.Cancel();
            _listener.StopAsync().Wait();
        }

        async Task AcceptAsync()
        {
            while (!_cancel.IsCancellationRequested)
            {
                WebSocket webSocket;
                try
                {
                    webSocket = await _listener.AcceptWebSocketAsync(_cancel.Token);
                }
                catch (Exception)
                {
                    continue;
                }
                if (webSocket == null) break;
                Task serving = ServeAsync(webSocket);
            }
        }

        async Task ServeAsync(WebSocket webSocket)
        {
            using (webSocket)
            {
                try
                {
                    string strRequest;
                    while ((strRequest = await webSocket.ReadStringAsync(_cancel.Token)) != null)
                    {
                        await webSocket.WriteStringAsync(Answer(strRequest), _cancel.Token);
                    }
                }
                catch (Exception) { }
            }
        }

        string Answer(string strRequest)
        {
            string strFunction = "";
            string strResult = "FAIL";
            lock (_lock)
            {
                try
                {
                    if (strRequest.StartsWith(RequestPrefix))
                    {
                        strFunction = (string)JObject.Parse(strRequest.Substring(RequestPrefix.Length))["Function"] ?? "";
                    }
                }
                catch (Newtonsoft.Json.JsonException) { }
                if (strFunction == "SET_ULTRON_LIGHTING_EFFECT" || strFunction == "TERMINATE_ULTRON_LIGHTING_EFFECT")
                {
                    EffectOn = strFunction == "SET_ULTRON_LIGHTING_EFFECT";
                    strResult = "SUCC";
                }
                Log?.WriteLine(strRequest + " -> " + strResult + ", effect " + (EffectOn ? "on" : "off"));
            }
            return new JObject { ["Results"] = strResult, ["Function"] = strFunction }.ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
