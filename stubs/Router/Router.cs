// Stand-in for the home router (a device) that the DorroVan add-in configures: an HTTP server on 127.0.0.1 answering the
// ubus JSON-RPC calls at /ubus (session login/destroy, uci get/set/commit of the "krouter" config, krouter apply and
// add_krouter_endpoint, file read of the DHCP leases), keeping its settings in memory. GET / shows them as a page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace RouterStandIn
{
    public class Router
    {
        const string AnonymousSession = "00000000000000000000000000000000";
        const string LeasesPath = "/var/dhcp.leases";

        readonly object _lock = new object();
        readonly HttpListener _listener = new HttpListener();
        readonly string _user, _password;
        readonly Dictionary<string, DateTime> _sessions = new Dictionary<string, DateTime>();
        readonly Dictionary<string, Dictionary<string, string>> _staged = new Dictionary<string, Dictionary<string, string>>();
        Thread _thread;

        public Router(int port, string user, string password)
        {
            Port = port;
            _user = user;
            _password = password;
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public int Port { get; }
        /// <summary>Committed "krouter" section (uci strings).</summary>
        public Dictionary<string, string> Settings { get; } = new Dictionary<string, string> { ["enabled"] = "0", ["upload"] = "20000000bit", ["download"] = "100000000bit" };
        /// <summary>Settings the prioritisation feature last restarted with (krouter apply).</summary>
        public Dictionary<string, string> Applied { get; private set; } = new Dictionary<string, string>();
        public List<string> Endpoints { get; } = new List<string>();
        /// <summary>File with dnsmasq lease lines; null gives one line per local interface that is up.</summary>
        public string LeasesFile { get; set; }
        public TimeSpan SessionTimeout { get; set; } = TimeSpan.FromSeconds(300);
        public TextWriter Log { get; set; }

        public static int FreePort()
        {
            TcpListener tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            return port;
        }

        public void Start()
        {
            Applied = new Dictionary<string, string>(Settings);
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Stop();
            _thread?.Join(2000);
        }

        void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                string body = "";
                try
                {
                    string reply;
                    if (context.Request.HttpMethod == "POST" && context.Request.Url.AbsolutePath == "/ubus")
                    {
                        using (StreamReader reader = new StreamReader(context.Request.InputStream))
                        {
                            body = reader.ReadToEnd();
                        }
                        reply = Call(JObject.Parse(body)).ToString(Newtonsoft.Json.Formatting.None);
                        context.Response.ContentType = "application/json";
                    }
                    else
                    {
                        lock (_lock)
                        {
                            reply = "<html><body><h1>Router</h1>" + string.Join("", Settings.Select(p => "<p>" + p.Key + " = " + WebUtility.HtmlEncode(p.Value) + "</p>")) + "</body></html>";
                        }
                        context.Response.ContentType = "text/html";
                    }
                    byte[] bytes = Encoding.UTF8.GetBytes(reply);
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    Log?.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + (body.Contains("\"password\"") ? "(login)" : body) + " -> " + reply);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 400;
                    Log?.WriteLine("bad request " + body + ": " + e.Message);
                }
                context.Response.Close();
            }
        }

        JObject Call(JObject request)
        {
            JObject response = new JObject { ["jsonrpc"] = "2.0", ["id"] = request["id"] };
            JArray param = (JArray)request["params"];
            string session = (string)param[0], target = param[1] + "." + param[2];
            JObject args = param[3] as JObject ?? new JObject();
            lock (_lock)
            {
                if ((string)request["method"] != "call")
                {
                    response["error"] = new JObject { ["code"] = -32601, ["message"] = "Method not found" };
                }
                else if (target != "session.login" && !(session == AnonymousSession && target == "uci.get") && !Touch(session))
                {
                    response["error"] = new JObject { ["code"] = -32002, ["message"] = "Access denied" };
                }
                else
                {
                    response["result"] = Run(session, target, args);
                }
            }
            return response;
        }

        bool Touch(string session)
        {
            if (!_sessions.TryGetValue(session, out DateTime expires) || expires < DateTime.UtcNow)
            {
                _sessions.Remove(session);
                _staged.Remove(session);
                return false;
            }
            _sessions[session] = DateTime.UtcNow + SessionTimeout;
            return true;
        }

        JArray Run(string session, string target, JObject args)
        {
            bool krouter = (string)args["config"] == "krouter";
            switch (target)
            {
                case "session.login":
                    if ((string)args["username"] != _user || (string)args["password"] != _password)
                    {
                        return new JArray(6);
                    }
                    string id = Guid.NewGuid().ToString("N");
                    _sessions[id] = DateTime.UtcNow + SessionTimeout;
                    return new JArray(0, new JObject { ["ubus_rpc_session"] = id, ["timeout"] = (int)SessionTimeout.TotalSeconds });
                case "session.destroy":
                    _sessions.Remove(session);
                    _staged.Remove(session);
                    return new JArray(0);
                case "uci.get":
                    if (!krouter)
                    {
                        return new JArray(4);
                    }
                    JObject section = new JObject { [".type"] = "krouter", [".name"] = "krouter" };
                    foreach (KeyValuePair<string, string> pair in Settings.Concat(Staged(session)))
                    {
                        section[pair.Key] = pair.Value;
                    }
                    return new JArray(0, new JObject { ["values"] = new JObject { ["krouter"] = section } });
                case "uci.set":
                    if (!krouter || (string)args["type"] != "krouter" || !(args["values"] is JObject values))
                    {
                        return new JArray(2);
                    }
                    foreach (JProperty value in values.Properties())
                    {
                        Staged(session)[value.Name] = value.Value.ToString();
                    }
                    return new JArray(0);
                case "uci.commit":
                    if (!krouter)
                    {
                        return new JArray(2);
                    }
                    foreach (KeyValuePair<string, string> pair in Staged(session))
                    {
                        Settings[pair.Key] = pair.Value;
                    }
                    _staged.Remove(session);
                    return new JArray(0);
                case "krouter.apply":
                    Applied = new Dictionary<string, string>(Settings);
                    return new JArray(0);
                case "krouter.add_krouter_endpoint":
                    string mac = (string)args["macaddr"];
                    if (string.IsNullOrEmpty(mac))
                    {
                        return new JArray(2);
                    }
                    if (!Endpoints.Contains(mac))
                    {
                        Endpoints.Add(mac);
                    }
                    return new JArray(0);
                case "file.read":
                    return (string)args["path"] == LeasesPath ? new JArray(0, new JObject { ["data"] = Leases() }) : new JArray(4);
                default:
                    return new JArray(3);
            }
        }

        Dictionary<string, string> Staged(string session)
        {
            if (!_staged.TryGetValue(session, out Dictionary<string, string> staged))
            {
                _staged[session] = staged = new Dictionary<string, string>();
            }
            return staged;
        }

        string Leases()
        {
            if (LeasesFile != null)
            {
                return File.ReadAllText(LeasesFile);
            }
            long expires = DateTimeOffset.UtcNow.AddHours(12).ToUnixTimeSeconds();
            StringBuilder leases = new StringBuilder();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                string mac = string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("x2")));
                string ip = nic.GetIPProperties().UnicastAddresses.Select(a => a.Address).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? "0.0.0.0";
                leases.Append(expires).Append(' ').Append(mac).Append(' ').Append(ip).Append(' ').Append(Dns.GetHostName()).Append(" *\n");
            }
            return leases.ToString();
        }
    }
}
