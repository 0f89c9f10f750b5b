// Stand-in for the access-point selection service (kapssvc) at the far end of WelvoLor's two pipes, MITARIXPipe
// (commands) and MITARIXPipe_N (notifications): it answers the commands that the Smart AP page and
// WifiCredentialPrompter send by changing the values under HKLM\SYSTEM\CurrentControlSet\Services\kapssvc, and reports
// those changes to a subscriber.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Web.Script.Serialization;
using Microsoft.Win32;

namespace WelvoLorService
{
    /// <summary>
    /// Send takes one command text and returns the reply text that WelvoLor parses; Wait takes a Subscribe text and
    /// returns the first change made after its "evtTs", waiting for one if there is none yet.
    /// </summary>
    public class Service
    {
        const string Root = @"SYSTEM\CurrentControlSet\Services\kapssvc";
        const string Ok = "{\"status\":\"ok\"}";
        static readonly JavaScriptSerializer _json = new JavaScriptSerializer();

        // The notifications of the changes made so far, oldest first, shared by every instance in the process.
        static readonly List<Dictionary<string, object>> _changes = new List<Dictionary<string, object>>();

        public string Send(string command)
        {
            Dictionary<string, object> c = (Dictionary<string, object>)_json.DeserializeObject(command);
            string Arg(string name) => c.TryGetValue(name, out object v) ? Convert.ToString(v) : "";
            using (RegistryKey service = Registry.LocalMachine.CreateSubKey(Root))
            using (RegistryKey adapter = Arg("guid").Length > 0 ? service.CreateSubKey(Arg("guid")) : null)
            {
                string[] List(string name) => (string[])adapter.GetValue(name) ?? new string[0];
                // Writes the value (a number as a DWORD, a list as a multi-string) and keeps the change as a notification.
                string Write(RegistryKey key, string name, object value)
                {
                    key.SetValue(name, value is int || value is string[] ? value : Convert.ToString(value));
                    lock (_changes)
                    {
                        _changes.Add(new Dictionary<string, object> {
                            { "evtTimestamp", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fffffff") + " UTC" },
                            { "evtNamespace", "WelvoLor" }, { "evtCategory", Arg("cmd") }, { "evtType", name }, { "evtState", true },
                            { "evtData1", value is string[] a ? string.Join(",", a.Select(l => l.Split('\t')[0])) : Convert.ToString(value) },
                            { "evtData2", Arg("guid") } });
                        Monitor.PulseAll(_changes);
                    }
                    return Ok;
                }
                switch (Arg("cmd"))
                {
                    case "MiscCommand":
                        if (Arg("name") == "ServiceVersion")
                            return "{\"status\":\"ok\",\"version\":\"" + GetType().Assembly.GetName().Version + "\"}";
                        return Write(service, Arg("name"), c["value"]);
                    case "WriteRegDW":
                    case "WriteRegString":
                        return Write(adapter, Arg("name"), c["value"]);
                    case "ConnectAP":
                    case "SignalConnectNow":
                        // The network in range with that bssid, or with that ssid when no bssid is given.
                        string[] network = List("APCandidates").Concat(List("APNONCandidates")).Select(l => l.Split('\t'))
                            .FirstOrDefault(f => Arg("bssid").Length > 0
                                ? string.Equals(f[1], Arg("bssid"), StringComparison.OrdinalIgnoreCase) : f[0] == Arg("ssid"));
                        if (network == null)
                            return "{\"status\":\"error\",\"reason\":\"not in range\"}";
                        adapter.SetValue("CurrentSsid", network[0]);
                        adapter.SetValue("CurrentBssid", network[1]);
                        return Write(adapter, "CurrentConnectStatus", "connected");
                    case "DeleteProfile":
                        // The network's profile goes: it leaves the authorised list and stays in range without one.
                        string[] forgotten = List("APCandidates").Where(l => l.Split('\t')[0] == Arg("ssid")).ToArray();
                        if (forgotten.Length == 0)
                            return "{\"status\":\"error\",\"reason\":\"no profile\"}";
                        adapter.SetValue("APNONCandidates", List("APNONCandidates").Concat(forgotten).ToArray());
                        return Write(adapter, "APCandidates", List("APCandidates").Except(forgotten).ToArray());
                    case "UICommand":
                        return Ok;
                }
            }
            return "{\"status\":\"error\",\"reason\":\"unknown command\"}";
        }

        public string Wait(string subscribe)
        {
            string since = Convert.ToString(((Dictionary<string, object>)_json.DeserializeObject(subscribe))["evtTs"]);
            lock (_changes)
            {
                Dictionary<string, object> next;
                while ((next = _changes.FirstOrDefault(e => string.CompareOrdinal((string)e["evtTimestamp"], since) > 0)) == null)
                    Monitor.Wait(_changes);
                return _json.Serialize(next);
            }
        }
    }
}
