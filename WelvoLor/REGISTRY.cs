using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using Microsoft.Win32;

namespace WelvoLor
{
    /// <summary>
    /// Reads the state the service keeps under HKLM\SYSTEM\CurrentControlSet\Services\kapssvc:
    /// global values on that key, per-adapter values on its subkey named by the adapter guid
    /// (AdapterGuid0/AdapterGuid1 on the key give the guids). Writes go through the service
    /// (PIPE_HELPER WriteRegDW/WriteRegString/MiscCommand), whose value names are used here.
    /// A missing value gives the default.
    /// </summary>
    internal static class REGISTRY
    {
        const string ROOT = @"SYSTEM\CurrentControlSet\Services\kapssvc";

        /// <summary>
        /// g null reads the service key, otherwise the adapter's subkey; an empty guid names no
        /// adapter.
        /// </summary>
        internal static object Read(string g, string name)
        {
            if (g != null && g.Length == 0)
                return null;
            try
            {
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(g == null ? ROOT : ROOT + "\\" + g))
                    return k?.GetValue(name);
            }
            catch (Exception e)
            {
                DEBUG.LogException("REGISTRY.Read(" + name + ")", e);
            }
            return null;
        }

        internal static ulong GetDW(string g, string name, ulong def = 0)
        {
            object v = Read(g, name);
            if (v == null)
                return def;
            // A DWORD comes back as int; a negative one is its unsigned 32-bit value.
            return (v is int i) ? (uint)i : Convert.ToUInt64(v);
        }

        internal static string GetString(string g, string name, string def = "")
        {
            return (Read(g, name) as string) ?? def;
        }

        static bool Flag(string g, string name) { return GetDW(g, name) != 0; }

        // SERVICE ////////////////////////////////////////////////////////////
        internal static bool IsServiceInstalled()
        {
            try
            {
                using (RegistryKey k = Registry.LocalMachine.OpenSubKey(ROOT))
                    return k != null;
            }
            catch (Exception e)
            {
                DEBUG.LogException("REGISTRY.IsServiceInstalled", e);
            }
            return false;
        }
        internal static bool GetAdapterGuidForIndex(int index, ref string guid)
        {
            string s = GetString(null, "AdapterGuid" + index);
            if (s.Length == 0)
                return false;
            guid = s;
            return true;
        }
        internal static bool GetRegistryNumWifiAdapters(ref ulong num)
        {
            bool found = Read(null, "NumWifiAdapters") != null;
            num = GetDW(null, "NumWifiAdapters");
            return found;
        }
        internal static ulong GetProductMode() { return GetDW(null, "ProductMode"); }
        internal static string GetLocationSvcAccessibility() { return GetString(null, "LocationSvcAccessibility", "Unknown"); }
        internal static bool GetVPNFound() { return Flag(null, "VPNFound"); }
        internal static bool LTPSDetected() { return Flag(null, "LTPSDetected"); }
        internal static bool GetDCFound() { return Flag(null, "DCFound"); }
        internal static bool GetIHS_FeatureEnable() { return Flag(null, "IHS_FeatureEnable"); }
        internal static ulong GetTorritixOptimizer() { return GetDW(null, "TorritixOptimizer"); }
        internal static ulong GetIgnoreVPN() { return GetDW(null, "IgnoreVPN"); }
        internal static ulong GetBT1MKbps() { return GetDW(null, "BT1MKbps"); }
        internal static ulong GetIDET() { return GetDW(null, "IDET"); }
        internal static ulong ScoreDiffPercentage() { return GetDW(null, "SCOREDIFFPCT"); }
        internal static ulong GetServiceEnable() { return GetDW(null, "ServiceEnable"); }
        internal static ulong GetEnableDCFilter() { return GetDW(null, "EnableDCFilter"); }
        internal static ulong GetACMFilterCostNetwork() { return GetDW(null, "ACMFilterCostNetwork"); }
        internal static ulong GetACMPreferFreeNetwork() { return GetDW(null, "ACMPreferFreeNetwork"); }
        internal static ulong GetACMFilterOverLimitNetwork() { return GetDW(null, "ACMFilterOverLimitNetwork"); }
        internal static ulong GetRoamingEnable() { return GetDW(null, "RoamingEnabled"); }
        internal static ulong GetDBWMEnable() { return GetDW(null, "DBWMEnable"); }
        internal static ulong GetRTAudioModeMbps() { return GetDW(null, "RTAudioModeMbps"); }
        internal static ulong GetRTAudioMode() { return GetDW(null, "RTAudioMode"); }
        internal static ulong GetDBWMProbeMonthBudgetMB() { return GetDW(null, "DBWMProbeMonthBudgetMB"); }
        internal static ulong GetTelemetryConnectionsCSVFileSizeMB() { return GetDW(null, "TelemetryConnectionsCSVFileSizeMB"); }
        internal static ulong GetPOSTMode() { return GetDW(null, "POSTMode"); }
        internal static ulong GetEnablePilot() { return GetDW(null, "EnablePilot"); }
        internal static ulong GetSurvey1() { return GetDW(null, "Survey1"); }
        internal static ulong GetSurvey2() { return GetDW(null, "Survey2"); }
        internal static ulong GetSurvey3() { return GetDW(null, "Survey3"); }
        internal static ulong GetInstallTime() { return GetDW(null, "InstallTime"); }
        internal static ulong GetQuietPeriod() { return GetDW(null, "QuietPeriod"); }

        /// <summary>
        /// Appends the comma-separated items of a string value, or of each line of a multi-string
        /// value, so a memo of "day,count,count" lines comes out flat.
        /// </summary>
        static void Csv(string name, List<string> list)
        {
            object v = Read(null, name);
            foreach (string line in (v as string[]) ?? ((v is string s && s.Length > 0) ? new[] { s } : new string[0]))
            {
                CSVHelper csv = new CSVHelper(line, ',');
                for (string item = csv.GetNextIteratedItemString(); item != null; item = csv.GetNextIteratedItemString())
                    list.Add(item);
            }
        }
        internal static void GetRegistryNetAllowDenyList(string name, ref List<string> list) { Csv(name, list); }
        internal static void GetRegistryMITARIXTelemetryMemoCsv(ref List<string> list) { Csv("MITARIXTelemetryMemoCsv", list); }
        internal static void GetRegistryDBWMTelemetryMemoCsv(ref List<string> list) { Csv("DBWMTelemetryMemoCsv", list); }

        // ADAPTER ////////////////////////////////////////////////////////////
        internal static bool IsServiceEnabled(string g) { return Flag(g, "Enabled"); }
        internal static string GetAdapterGuid(string g) { return GetString(g, "AdapterGuid", g); }
        internal static string GetDriverVersion(string g) { return GetString(g, "DriverVersion"); }
        internal static string GetAdapterName(string g) { return GetString(g, "AdapterName"); }
        internal static string GetAdapterDescription(string g) { return GetString(g, "AdapterDescription"); }
        internal static string GetAdapterMac(string g) { return GetString(g, "AdapterMac"); }
        internal static string GetAdapterHighestPHYClass(string g) { return GetString(g, "AdapterHighestPHYClass"); }
        internal static bool IsAdapterEnabled(string g) { return Flag(g, "AdapterEnabled"); }
        internal static bool IsRadioEnabled(string g) { return Flag(g, "RadioEnabled"); }
        internal static bool IsVPNInhibited(string g) { return Flag(g, "VPNInhibited"); }
        internal static bool IsAirplaneModeInhibited(string g) { return Flag(g, "AirplaneModeInhibited"); }
        internal static bool IsDBSPrimary(string g) { return Flag(g, "DBSPrimary"); }
        internal static bool IsPreferPrivateEnabled(string g) { return Flag(g, "PreferPrivateNetwork"); }
        internal static bool IsLatchToPrivateEnabled(string g) { return Flag(g, "LatchToPrivate"); }
        internal static bool IsForceAutoConnectEnabled(string g) { return Flag(g, "ForceAutoConnect"); }
        internal static PassiveModeState GetPassiveModeState(string g) { return (PassiveModeState)GetDW(g, "PassiveSuggestMode"); }
        internal static ulong GetScanInterval(string g) { return GetDW(g, "ScanInterval"); }
        internal static ulong GetLQCThreshold(string g) { return GetDW(g, "LQCThreshold"); }
        internal static ulong GetAPScoreThreshold(string g) { return GetDW(g, "APScoreThreshold"); }
        internal static string GetStatusMessage(string g) { return GetString(g, "StatusMessage"); }
        internal static string GetCurrentNetwork(string g) { return GetString(g, "CurrentNetwork"); }
        internal static string GetCurrentSsid(string g) { return GetString(g, "CurrentSsid"); }
        internal static string GetCurrentBssid(string g) { return GetString(g, "CurrentBssid"); }
        internal static string GetCurrentMLDBssid(string g) { return GetString(g, "CurrentMLDBssid"); }
        internal static string GetCurrentSsid_Secondary(string g) { return GetString(g, "CurrentSsid_Secondary"); }
        internal static string GetCurrentBssid_Secondary(string g) { return GetString(g, "CurrentBssid_Secondary"); }
        internal static string GetCurrentConnectStatus(string g) { return GetString(g, "CurrentConnectStatus"); }
        internal static string GetSuggestedNetwork(string g) { return GetString(g, "SuggestedNetwork"); }
        internal static string GetSuggestedNetworkSSID(string g) { return GetString(g, "SuggestedNetworkSSID"); }
        internal static string GetSuggestedNetworkBSSID(string g) { return GetString(g, "SuggestedNetworkBSSID"); }
        internal static string GetSuggestedNetworkBSSID2(string g) { return GetString(g, "SuggestedNetworkBSSID2"); }
        internal static string GetSuggestedNetworkReason(string g) { return GetString(g, "SuggestedNetworkReason"); }
        internal static string GetProfiledNetworksInRangeJsonString(string g) { return GetString(g, "ProfiledNetworksInRangeJson", "[]"); }
        internal static ulong GetScanCount(string g) { return GetDW(g, "ScanCount"); }
        internal static ulong GetConnectedLinkRateTX(string g) { return GetDW(g, "ConnectedLinkRateTX"); }
        internal static ulong GetConnectedLinkRateRX(string g) { return GetDW(g, "ConnectedLinkRateRX"); }
        internal static ulong GetConnectedCenterMhz(string g) { return GetDW(g, "ConnectedCenterMhz"); }
        internal static ulong GetConnectedSecurity(string g) { return GetDW(g, "ConnectedSecurity"); }
        internal static int GetConnectedScore(string g) { return unchecked((int)GetDW(g, "ConnectedScore")); }
        internal static ulong GetConnectedSQ(string g) { return GetDW(g, "ConnectedSQ"); }
        internal static ulong GetConnectedAPClass(string g) { return GetDW(g, "ConnectedAPClass"); }

        /// <summary>
        /// Each line of the multi-string value is one candidate, its fields tab-separated in
        /// CANDIDATE order (ssid, bssid, band, score, lq, cat, auto, scanned, load, channel, class,
        /// security, mumimo, channel widths, corporate, coint, ano, has internet, mld status, mld bssid).
        /// </summary>
        static void Poll(string g, string name, List<Candidate> list)
        {
            foreach (string line in (Read(g, name) as string[]) ?? new string[0])
            {
                CSVHelper csv = new CSVHelper(line, '\t');
                CANDIDATE c = new CANDIDATE();
                for (string f = csv.GetNextIteratedItemString(); f != null; f = csv.GetNextIteratedItemString())
                    c.AddField(f);
                list.Add(c.CreateCandidate());
            }
        }
        internal static void PollRegistryForAPCandidates(string g, ref List<Candidate> list) { Poll(g, "APCandidates", list); }
        internal static void PollRegistryForAPNONCandidates(string g, ref List<Candidate> list) { Poll(g, "APNONCandidates", list); }

        static ScoreConfigParameterSet ScoreCfg(string json)
        {
            try
            {
                if (json.Length > 0)
                    return (ScoreConfigParameterSet)new DataContractJsonSerializer(typeof(ScoreConfigParameterSet)).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
            }
            catch (Exception e)
            {
                DEBUG.LogException("REGISTRY.ScoreCfg", e);
            }
            return null;
        }
        internal static ScoreConfigParameterSet GetDefaultScoreValues()
        {
            return ScoreCfg(GetString(null, "DefaultScoreCfgJson")) ?? new ScoreConfigParameterSet();
        }
        internal static ScoreConfigParameterSet GetScoreCfgFromRegistry(string g)
        {
            return ScoreCfg(GetString(g, "ScoreCfgJson")) ?? GetDefaultScoreValues();
        }

        /// <summary>
        /// Parses [["ssid","bssid"],...]; null when the text is no such array of pairs.
        /// </summary>
        internal static string[][] ConvertStringtoArrayOfArrayInternal(string json)
        {
            try
            {
                string[][] arr = (string[][])new DataContractJsonSerializer(typeof(string[][])).ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json)));
                if (arr != null && arr.All(a => a != null && a.Length == 2))
                    return arr;
            }
            catch (Exception e)
            {
                DEBUG.LogException("REGISTRY.ConvertStringtoArrayOfArrayInternal", e);
            }
            return null;
        }
        static string[][] Pairs(string g, string name)
        {
            return ConvertStringtoArrayOfArrayInternal(GetString(g, name, "[]")) ?? new string[0][];
        }
        internal static List<DenylistEntry> GetDenylistFromRegistry(string g)
        {
            return Pairs(g, "DenylistJson").Select(p => new DenylistEntry(p[0], p[1])).ToList();
        }
        internal static List<AllowlistEntry> GetAllowlistFromRegistry(string g)
        {
            return Pairs(g, "AllowlistJson").Select(p => new AllowlistEntry(p[0], p[1])).ToList();
        }
        static bool GetJson(string g, string name, ref string json)
        {
            string s = Read(g, name) as string;
            if (s == null)
                return false;
            json = s;
            return true;
        }
        internal static bool GetRegistryDenylistJson(string g, ref string json) { return GetJson(g, "DenylistJson", ref json); }
        internal static bool GetRegistryAllowlistJson(string g, ref string json) { return GetJson(g, "AllowlistJson", ref json); }
    }
}
