using System;
using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Runtime.Serialization;
using AlmeZo;

namespace WelvoLor
{

    #region ETW Logger class

    /// <summary>
    /// Events go out under this provider name and GUID. A trace session must enable this exact name
    /// or GUID to receive them.
    /// </summary>
    [EventSource(Name = "WelvoLorDLL", Guid = "4C3EA858-FD1A-4F56-BED8-CF62660CC9D4")]
    class ETWLogger : EventSource
    {
        /// <summary>
        /// A single shared instance. EventSource expects one instance per provider name, and a
        /// second instance with the same name does not log.
        /// </summary>
        public static readonly ETWLogger Log = new ETWLogger();
        private Guid GetGuid()
        {
            return Guid;
        }
        /// <summary>
        /// Uses self-describing (TraceLogging) Write, so each message appears as a "Debug" event
        /// with one "message" field at Informational level.
        /// </summary>
        public void Message(string message) { Log.Write("Debug", new EventSourceOptions { Level = EventLevel.Informational }, new { message = message }); }
    }



    /// <summary>
    /// Adapts the ISimpleLogger interface onto the ETW provider, so everything passed to Log ends
    /// up in the same ETW provider.
    /// </summary>
    class SharedLogger : ISimpleLogger
    {
        public void Log(string message)
        {
            ETWLogger.Log.Message(message);
        }
    }

    #endregion

    #region WelvoLor Factory classes

    public class WelvoLorFactory
    {
        /// <summary>
        /// Parameters t, t2 and f go to the WelvoLor constructor unchanged. Their defaults are an
        /// empty string and a null function.
        /// </summary>
        public static IWelvoLor CreateWelvoLor(String t = "", String t2 = "", Func<string, string> f = null)
        {
            return (IWelvoLor)new WelvoLor(t, t2, f);
        }

    }

    public class WelvoLorFactory_U
    {
        /// <summary>
        /// A null notificationClient is allowed and goes straight to the WelvoLor_U constructor.
        /// </summary>
        public static IWelvoLor_U CreateWelvoLor_U(IWelvoLorNotifyClient notificationClient = null)
        {
            return (IWelvoLor_U)new WelvoLor_U(notificationClient);
        }
    }

    #endregion

    #region WelvoLor Data Export classes

    /// <summary>
    /// Provides a AlmeZo Event to MITARIX client
    /// </summary>
    public class WelvoLorEvent
    {
        /// <summary>
        /// Product namespace
        /// </summary>
        public String evtNamespace { get; set; }
        /// <summary>
        /// Event category (User Data, Application & Service)
        /// </summary>
        public String evtCategory { get; set; }
        /// <summary>
        /// Specific event
        /// </summary>
        public String evtType { get; set; }
        /// <summary>
        /// Time event occurred, human readable UTC
        /// </summary>
        public String evtTimestamp { get; set; }
        /// <summary>
        /// Boolean value associated with event type
        /// </summary>
        public bool evtState { get; set; }
        /// <summary>
        /// Optional string value corresponding to event type
        /// </summary>
        public String evtData1 { get; set; }
        /// <summary>
        /// Optional string value corresponding to event type
        /// </summary>
        public String evtData2 { get; set; }
        /// <summary>
        /// Optional string value corresponding to event type
        /// </summary>
        public String evtData3 { get; set; }
        /// <summary>
        /// Optional string value corresponding to event type
        /// </summary>
        public String evtData4 { get; set; }
        /// <summary>
        /// Optional string value corresponding to event type
        /// </summary>
        public String evtData5 { get; set; }

        /// <summary>
        /// ToString formatting for debug output of object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Null fields come out as empty text, because string concatenation treats null as "".
            // The separators stay in place, so field positions can still be read.
            return evtNamespace + "." + evtCategory + "." + evtType + "." + evtState + ":" + evtData1 + "," + evtData2 + "," + evtData3 + "," + evtData4 + "," + evtData5;
        }
    }

    /// <summary>
    /// Provides a snapshot of a network satisfying visibility and authentication requirements of the Platform during a period of time - 
    /// intended for reporting network context to MITARIX REST Web APIs
    /// </summary>
    [DataContract]
    public class NetworkContext
    {
        /// <summary>
        /// All members are strings, including the flag-like fields IsSecured, HasInternet and
        /// IsNew. The serializer emits whatever text was set, and the setters are internal, so only
        /// this assembly fills them in.
        /// </summary>
        [DataMember]
        public String NetworkID { get; internal set; }
        [DataMember]
        public String NetworkMac { get; internal set; }
        [DataMember]
        public String InterfaceType { get; internal set; }
        [DataMember]
        public String NetworkType { get; internal set; }
        [DataMember]
        public String TimeOfLastConnection { get; internal set; }
        [DataMember]
        public String IsSecured { get; internal set; }
        [DataMember]
        public String HasInternet { get; internal set; }
        [DataMember]
        public String IsNew { get; internal set; }
    }

    #endregion

    #region WelvoLor Candidates class

    /// <summary>
    /// JSON-sourced object access wrapper for MSLQ and MSCHOICE candidates 
    /// </summary>
    public class Candidate
    {
        /// <summary>
        /// Every field is kept as the raw string it was built from, with no parsing or checks.
        /// Numeric-looking values such as score or channel must be converted by the reader.
        /// </summary>
        internal Candidate(string ssid_, string bssid_, string band_, string score_, string lq_, string cat_, string auto_, string scanned_, string load_, string channel_, string classStr_, string security_, string mumimo_, string channelWidths_, string corporate_, string coint_, string ano_, string hasinternet_, string mldstatus_, string mldbssid_)
        {
            ssid = ssid_;
            bssid = bssid_;
            band = band_;
            score = score_;
            lq = lq_;
            cat = cat_;
            auto = auto_;
            scanned = scanned_;
            load = load_;
            channel = channel_;
            classStr = classStr_;
            security = security_;
            mumimo = mumimo_;
            channelwidths = channelWidths_;
            corporate = corporate_;
            coint = coint_;
            ano = ano_;
            hasinternet = hasinternet_;
            mldstatus = mldstatus_;
            mldbssid = mldbssid_;
        }

        /// <summary>
        /// Makes a shallow copy. Sharing the string fields is harmless because strings are
        /// immutable and the properties are get-only.
        /// </summary>
        public Candidate MakeClone()
        {
            return new Candidate(ssid, bssid, band, score, lq, cat, auto, scanned, load, channel, classStr, security, mumimo, channelwidths, corporate, coint, ano, hasinternet, mldstatus, mldbssid);
        }

        public string ssid { get; }
        public string bssid { get; }
        public string band { get; }
        public string score { get; }
        public string lq { get; }
        public string cat { get; }
        public string auto { get; }
        public string scanned { get; }
        public string load { get; }
        public string channel { get; }
        public string classStr { get; }
        public string security { get; }
        public string mumimo { get; }
        public string channelwidths { get; }
        public string corporate { get; }
        public string coint { get; }
        public string ano { get; }
        public string hasinternet { get; }
        public string mldstatus { get; }
        public string mldbssid { get; }
    }

    #endregion

    /// <summary>
    /// Parameters controlling the scoring algorithm used by the MITARIX Platform, determining recommendations to the WWAN Connection Manager
    /// </summary>
    public class ScoreConfigParameterSet
    {
        public uint SQMax { get; set; }
        public uint PNMax { get; set; }
        public uint MUMIMOMax { get; set; }
        public uint MBPSBumpMax { get; set; }
        public uint QBSSBumpMax { get; set; }
        public uint NOISEMax { get; set; }
    }

    #region Denylist Entry, Allowlist Entry, and APS Summary Stats classes

    /// <summary>
    /// Excludes a specified network (BSSID) from consideration for the DB over WWAN scenario;
    /// the network will be ignored by the MITARIX Platform
    /// </summary>
    public class DenylistEntry
    {
        public DenylistEntry(string ssid_, string bssid_)
        {
            ssid = ssid_;
            bssid = bssid_;
        }
        public string ssid { get; }
        public string bssid { get; }
    }

    /// <summary>
    /// Prevents network exclusions due to poor WWAN signal,
    /// e.g. if a user moves to a new location;
    /// the specified network (BSSID) will be favored by the MITARIX Platform
    /// </summary>
    public class AllowlistEntry
    {
        public AllowlistEntry(string ssid_, string bssid_)
        {
            ssid = ssid_;
            bssid = bssid_;
        }
        public string ssid { get; }
        public string bssid { get; }
    }

    /// <summary>
    /// Provides a summary of a telemetrydata entry.
    /// </summary>
    public class TelemtrySummaryStatsPerDay
    {
        public String Timestamp { get; set; }
        public uint NumberOfTimes_PrioritizedData { get; set; }
        public uint NumberOfTimes_VoiceModeWithData { get; set; }
        public uint NumberOfTimes_TrafficShapedData { get; set; }
        public uint NumberOfTimes_SwitchedToBetterAP { get; set; }
        public uint NumberOfTimes_SwitchedToBetterNetwork { get; set; }
    }

    /// <summary>
    /// Provides a summary of telemetry histogram for a user/device for a given time period
    /// </summary>
    public class TelemtrySummaryStats
    {
        public TelemtrySummaryStatsPerDay[] data_array;
    }

    #endregion

    #region Diag1 Diag2 classes

    public class Diag1
    {
        public String blast { get; set; }
        public String apscore { get; set; }
        public String adapterclass { get; set; }
        public String apclass { get; set; }
        public String status { get; set; }
    }

    public class Diag2
    {
        public String blast { get; set; }
        public String linkrate_tx_mbps { get; set; }
        public String linkrate_rx_mbps { get; set; }
        public Boolean VPNFound { get; set; }
        public String status { get; set; }
    }

    #endregion

    #region IFScore and WelvoLorLogger classes

    public class IFScoreCtx
    {
        public int Score { get; set; }
        public int IFType { get; set; }
        /// <summary>
        /// These are interface-type codes compared against IFType, kept as static but not readonly,
        /// so any code can reassign them.
        /// </summary>
        public static int IF_TYPE_IEEE80211 = 0x47;
        public static int IF_TYPE_WWANPP = 0xF3;
        public static int IF_TYPE_WWANPP2 = 0xF4;
        public int SignalBars { get; set; }
        public String Adapter_Description { get; set; }
        public String NetworkName { get; set; }
        public String Interface { get; set; }
        public String MAC { get; set; }
        public String ScoreLog { get; set; }
        public bool HasInternet { get; set; }
        public int SecurityLevel { get; set; }
        public bool Connected { get; set; }
        public uint NetCost { get; set; }
        public bool ChosenP1 { get; set; }
        public bool ChosenPX { get; set; }
        public int CenterMhz { get; set; }
        public uint ChannelNumber { get; set; }
        public String BandDescription { get; set; }
        public String MSTAStatus { get; set; }

        /// <summary>
        /// 0xFFFFFFFF marks an unknown cost, and every IsDefinitely* check then returns false. So a
        /// false result means "not known to be", not "is not".
        /// </summary>
        public bool IsDefinitelyUnrestricted()
        {
            if (NetCost == 0xFFFFFFFF)
                return false;
            // A cost of zero, or bit 0x1 being set, both count as unrestricted.
            if (NetCost == 0 || (NetCost & 0x00000001) == 1)
                return true;
            return false;
        }
        public bool IsDefinitelyRestricted()
        {
            if (NetCost == 0xFFFFFFFF)
                return false;
            // Either bit 0x2 or bit 0x4 counts as restricted. A value can be both unrestricted and
            // restricted if bits 0x1 and 0x2 are set together.
            if ((NetCost & 0x00000002) == 2 || (NetCost & 0x00000004) == 4)
                return true;
            return false;
        }

        public bool IsDefinitelyApproachingDataLimit()
        {
            if (NetCost == 0xFFFFFFFF)
                return false;
            // 0x00080000 equals 524288, so this checks whether that single bit is set.
            if ((NetCost & 0x00080000) == 524288)
                return true;
            return false;
        }

        public bool IsDefinitelyOverDataLimit()
        {
            if (NetCost == 0xFFFFFFFF)
                return false;
            // 0x00010000 equals 65536, so this checks whether that single bit is set.
            if ((NetCost & 0x00010000) == 65536)
                return true;
            return false;
        }

        public bool IsDefinitelyApproachingOrOverDataLimit()
        {
            if (NetCost == 0xFFFFFFFF)
                return false;
            // True when either of the two bits checked above is set.
            if ((NetCost & 0x00080000) == 524288 || (NetCost & 0x00010000) == 65536)
                return true;
            return false;
        }
    }

    #endregion

    #region IAPS interface

    /// <summary>
    /// Functional interface for the MITARIX "Broadband First" / DB over WWAN API scenario
    /// </summary>
    public interface IAPS
    {
        bool Enabled { get; set; }
        string AdapterGuid { get; }
        Boolean AdapterEnabled { get; }
        Version DriverVersion { get; }
        Boolean RadioEnabled { get; }
        Boolean VPNInhibited { get; }
        Boolean AirplaneModeInhibited { get; }
        Boolean IsDBSPrimary { get; }
        String AdapterName { get; }
        String AdapterDescription { get; }
        String AdapterMac { get; }
        String AdapterHighestPHYClass { get; }
        ulong ScanCount { get; }

        Boolean PreferPrivateEnabled { get; set; }
        Boolean LatchToPrivateEnabled { get; set; }
        Boolean ForceAutoConnectEnabled { get; set; }
        PassiveModeState PassiveMode { get; set; }
        ulong ScanInterval { get; set; }
        ulong LQCThreshold { get; set; }
        ulong ScoreThreshold { get; set; }
        ScoreConfigParameterSet ScoreConfiguration { get; set; }
        ScoreConfigParameterSet DefaultScoreConfiguration { get; }

        String StatusMessage { get; }
        String CurrentNetwork { get; }
        String CurrentNetworkSsid { get; }
        String CurrentNetworkBssid { get; }
        String CurrentNetworkMLDBssid { get; }
        ulong ConnectedLinkRateTX { get; }
        ulong ConnectedLinkRateRX { get; }
        ulong ConnectedCenterMhz { get; }
        ulong ConnectedSecurity { get; }
        Int32 ConnectedScore { get; }
        ulong ConnectedSQ { get; }
        ulong ConnectedAPClass { get; }
        String CurrentConnectStatus { get; }

        String CurrentNetworkSsid_Secondary { get; }
        String CurrentNetworkBssid_Secondary { get; }
        String SuggestedNetwork { get; }
        String SuggestedNetworkSSID { get; }
        String SuggestedNetworkBSSID { get; }
        String SuggestedNetworkBSSID2 { get; }
        String SuggestedNetworkReason { get; }
        /// <summary>
        /// Write-only. Setting it acts on the current suggestion and cannot be read back.
        /// </summary>
        Boolean AcceptAPSuggestion { set; }

        List<Candidate> CandidatesList { get; }
        String CandidatesListJson { get; }
        String ProfiledNetworksInRangeJson { get; }
        List<Candidate> NoProfileCandidatesList { get; }
        String NoProfileCandidatesListJson { get; }

        List<string> GetBssidsForNetwork(string ssid);
        bool ConnectAP(string ssid, string bssid, string profile_xml = "", bool save_profile = false);
        /// <summary>
        /// Overload that also reports a reason through the ref string alongside the bool result.
        /// </summary>
        bool ConnectAP(ref string reason, string ssid, string bssid, string profile_xml = "", bool save_profile = false);
        bool ConnectProfile(string profileName);
        Boolean WFCP_Cancel { set; }
        bool DeleteProfile(string ssid);

        List<DenylistEntry> Denylist { get; set; }
        String DenylistJson { get; set; }
        List<AllowlistEntry> Allowlist { get; set; }
        String AllowlistJson { get; set; }
    }

    #endregion

}
