using System;
using System.Collections.Generic;
using System.Linq;

namespace WelvoLor
{
    /// <summary>
    /// This C# interface may only be implemented by one class.
    /// It is a procedural Api of all the public api methods of the MITARIX service.
    /// </summary>
    public interface IWelvoLor
    {
        /// <summary>
        /// Used by the MITARIXKillswitch to kill this MITARIX service.
        /// </summary>
        /// <param name="arg">Only accepted value is '1'. Any other value ignored.</param>
        void Bye(int arg);

        /// <summary>
        /// Scores of the interfaces.
        /// </summary>
        IFScoreCtx[] GetIFScores();

        /// <summary>
        /// Generate diagnostic output.
        /// Output subject is selected by first argument. Second and third argument are mandatory or optional, determined on a per mode basis.
        /// </summary>
        /// <param name="mode">
        /// Mode values:
        ///     1 ProfilesAndScoring JSON (tab delimited)
        ///     2 SSIDProfilingStrings
        ///     3 Surveys JSON (tab delimted)
        ///     4 Monthly stats JSON (tab delimited)
        ///     5 Per-adapter capabilities
        ///     6 Dump the OEM's CREDLIST.DAT file
        ///     7 SSIDProfileAnalysis
        /// </param>
        /// <param name="index">If specified, might be index or array value. Depends on mode. The default is 0</param>
        /// <param name="guid">If specified, might be GUID value. Depends on mode. The deafult is “”</param>
        /// <returns>Diagnostic output as a UTF8 Encoded Json object.</returns>
        string Diag1(int mode, int index = 0, string guid = "");

        /// <summary>
        /// Generate diagnostic output.
        /// </summary>
        /// <param name="ifindex">Interface index</param>
        /// <param name="mac">AP MAC address</param>
        /// <returns>Diagnostic output as JSON encoded string.</returns>
        string Diag2(int ifindex, string mac = "");

        /// <summary>
        /// True if C++ subsystem is running.
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// Version String for this build, which includes a SCCS commit ID.
        /// </summary>
        Version APIVersion { get; }

        /// <summary>
        /// Returns CURRENT SERVICE VERSION.
        /// </summary>
        Version ServiceVersion { get; }

        /// <summary>
        /// Returns the version string of the DLL that was last called by MBB driver.
        /// </summary>
        Version UFIVersion { get; }

        /// <summary>
        /// If true, IHS service is running.
        /// Write-only
        /// </summary>
        bool IHS_Available { set; }

        /// <summary>
        /// If true, IHS service is running in the cloud.
        /// Write-only
        /// </summary>
        bool IHS_UnisonReady { set; }

        /// <summary>
        /// If true, IHS service is able to accept new connections.
        /// </summary>
        bool IHS_FeatureEnable { set; get; }

        /// <summary>
        /// UFI driver calls this when it creates the hotspot, and MITARIX should disconnect from the device's cellular connection.
        /// </summary>
        /// <param name="state">true -- Activate, false -- Deactivate (not used).</param>
        /// <param name="force_scan">true -- Forces new AP scan before operation begins. false -- no scan required.</param>
        /// <param name="ssid">When this API is called the UFI driver updates this parameter with the SSID of the new hotspot AP. MITARIX can disable the AP cache.</param>
        void IHS_HotspotActivated(bool state = true, bool force_scan = false, string ssid = "");

        /// <summary>
        /// UFI driver calls this is has successfully connected through the cellular service and to the Internet.
        /// </summary>
        /// <param name="ssid">When this API is called the UFI driver updates this parameter with the SSID of the new hotspot AP. MITARIX can disable the AP cache.</param>
        void IHS_HotspotConnected(string ssid = "");

        /// <summary>
        /// SP112249 -- Cost semantics in IHS provisioning flow
        /// Torritix Optimizer Mode provides optimizer with cost-value mode.
        /// 0: donot_know = 0,
        /// 1: connection_cost_flag = 1;
        /// 2: data_limit_flag = 2;
        /// 3: not_limited = 3;
        /// A cached value which can only be reset when MITARIX explicitly sets it to a value (via DUT initialization) -- don't redo this logic!
        /// </summary>
        ulong TorritixOptimizerMode { set; get; }

        /// <summary>
        /// AKA Session Counter. Calls to IWService connection are tallied into MITARIX's local cache, and into an IDET ICS Preferred Network entry.
        /// </summary>
        ulong BootCounter { get; }

        /// <summary>
        /// SP126169: This vairable becomes true when there is a vpn detected and thus, MITARIX can ignore such detection.
        /// This variable when set, it will call an scan to update the UI.
        /// </summary>
        ulong IgnoreVPN { set; get; }

        /// <summary>
        /// ISSUE: When connected on 802.11B, forcing ICS policy does not allow the BT to switch to APs.
        /// </summary>
        ulong BT1MKbps { set; get; }

        /// <summary>
        /// DashboardProbe -- Inject DashboardProbe IT concierge metrics into MITARIX-ACM service wisdom.
        /// IDET "Rejuvinates" detected APs.
        /// 0: IDET in Bypass, meaning IT Concierge network smart APs are not affected,
        /// 1: IDET in Advisory mode, meaning Network Admin improves SS;
        /// 2: IDET in Forced mode, meaning Network Admin prioritizes MITARIX ignore Survey inputs, focusing on score registered by DWM.
        /// No @mitarix set option.
        /// </summary>
        ulong IDET { set; get; }

        /// <summary>
        /// Torritix Location and WiFi security based DBWM.
        /// True|False - This bool is related to a logic where on failing APs we jump to the Reconnect method instead of roaming.
        /// When this is true; MITARIX has control on how and when the AP roaming logic must happen.
        /// Ref to line 1434 onut29 @mitarix set reconnect false|true	Enable forced switch to profile AP.
        /// </summary>
        bool DBWMEnable { set; get; }

        /// <summary>
        /// True|False - Roaming involves a DHCP break, so @mitarix 2. See: SP81981.
        /// When this is true; MITARIX has control on how and when the AP roaming logic must happen.
        /// Ref to line 1434 onut29 @mitarix set reconnect false|true	Enable forced switch to profile AP.
        /// </summary>
        bool RoamingEnable { set; get; }

        /// <summary>
        /// DBWM does not change network if scores are only 'n' percentage different.
        /// </summary>
        ulong ScoreDiffPercentage { set; get; }

        /// <summary>
        /// Get contents of the log file as a string.
        /// </summary>
        string ApplicationLog { get; }

        /// <summary>
        /// Set by the OEM driver from the start of its initialization phase, noting the current state of the application.
        /// Two known values at this moment are:
        ///  ApplicationStart - The driver was just activated by Torritix Console from a remote method.
        ///  WindowsStart     - The driver was just started by the MBB_UFIWINDOWSSERVICE.
        /// </summary>
        string UpdateArt { set; }

        /// <summary>
        /// Return the string identifying the feature-unique code that identifies the system.
        /// This API does not initiate GUID generation. You must call ToUnicodeString in the public API to initiate GUID generation.
        /// </summary>
        string SystemGuid { get; }

        /// <summary>
        /// Read-only in this contract; there is no setter.
        /// </summary>
        string LocationSvcAccessibility { get; }

        /// <summary>
        /// Driver checks this at init, to verify its not using an old WSDK.
        /// </summary>
        Version IWSDKVersion { get; }

        /// <summary>
        /// Driver checks this at init, to verify that it's not using an older PIEAPI. The PIE code checks this variable.
        /// </summary>
        string PIEAPIStatus { get; }

        /// <summary>
        /// Driver checks this at init, to verify that it's not using an older PIEAPI.
        /// </summary>
        ulong PIEAPIVersion { get; }

        /// <summary>
        /// Driver checks this at init, to verify that it's not using an older PIEAPI.
        /// </summary>
        ulong PIEAPIVersionMINIMUM { get; }

        /// <summary>
        /// MITARIX-ACM algorithm includes a Driver signal strength in the Optimal AP scoring heuristic.
        /// If Driver does not support Secure Aware scoring consider driver scoring unavailable.
        /// </summary>
        bool UsingDriverScoring { get; }

        /// <summary>
        /// GUID of the DBS primary adapter.
        /// </summary>
        string DBSPrimaryAdapterGuid { get; }

        /// <summary>
        /// Get a list of network profiles created by the connection manager.
        /// </summary>
        string ProfiledNetworksJson { get; }

        /// <summary>
        /// Returns the number of wifi adapters present as observed by the Windows API.
        /// </summary>
        ulong NumberWifiAdapters { get; }

        /// <summary>
        /// True|False - This bool is set to True on receiving VPN initialisation API call.
        /// Triggers logging and forces rescan.
        /// VPN software might write local network, or MAC or SSID or BSSID OUI scores, which would globally impact DBS.
        /// </summary>
        bool VPNFound { get; }

        /// <summary>
        /// True|False - This bool is set to True on receiving DC init message, to set a flag... No @mitarix command
        /// Driver Coordination is a proprietary black box that observes internal state, but strongly influences algorithmic decisions.
        /// </summary>
        bool DCFound { get; }

        /// <summary>
        /// LTPS does not support roaming. Global impact.
        /// </summary>
        bool LTPSDetected { get; }

        /// <summary>
        /// TARGET -- the upper limit on score -100 + desireable max score
        /// </summary>
        ulong APScoreMaxDefault { get; }

        /// <summary>
        /// 11AC Score
        /// </summary>
        ulong APScoreMaxDefault_AC { get; }

        /// <summary>
        /// Mid 11AC Score
        /// </summary>
        ulong APScoreMaxDefault_Mid_AC { get; }

        /// <summary>
        /// Lowest 11AC Score
        /// </summary>
        ulong APScoreMaxDefault_Low_AC { get; }

        /// <summary>
        /// True = MITARIX ACM process is running.
        /// Otherwise DBWM must be called by application.
        /// </summary>
        ulong ServiceEnable { set; get; }

        /// <summary>
        /// -- When applying profiled network AC changes, don't replace changes from ACM service.
        /// </summary>

        ulong EnableDCFilter { set; get; }

        /// <summary>
        /// 0 -- The unlimited AP filter marks unlimited APs as either ICS and PROBE.
        /// 1 -- The unlimited ACProbe filter marks unlimited APs as PROBE always.
        /// I.E.  Associate, disconnect&associate
        /// </summary>
        ulong ACMFilterCostNetwork { set; get; }

        /// <summary>
        ///  0 -- Disable
        ///  1 -- Enable
        /// </summary>
        ulong ACMPreferFreeNetwork { set; get; }

        /// <summary>
        /// This specifies the default action to take when the OS returns AP connection status OverLimit.
        /// The OverLimit AP is available, but traffic is discouraged.
        /// 0: We don't do anything, thereby leaving it to ms-sql4 to figure it out.
        /// 1: We don't like the AP, so we force roam.
        /// </summary>
        ulong ACMFilterOverLimitNetwork { set; get; }

        /// <summary>
        /// No payload, only takes options.
        /// </summary>
        /// <param name="ssid">Acts as a search filter, if not empty string. xxx@mitarix clear blacklist -ssid</param>
        /// <param name="bssid">Acts as a search filter, if not empty string. xxx@mitarix clear blacklist -bssid</param>
        /// <param name="bandstr">"ALL"|"2.4"|"5.0". Acts as a search filter, if not empty string. xxx@mitarix clear blacklist -band</param>
        void ClearNoInternet(string ssid, string bssid, string bandstr);

        /// <summary>
        /// 1-12: Sets cap in megabytes. Above this, and the DBSProber does not probe APs. O.S. PDS packets included.
        /// 0: Sets Uncapped value (999,998,877,776 ~ 1TB) in megabytes. Recommended: 999,998,877,776.
        /// @mitarix set DBWMProbeMonthBudgetMB
        /// </summary>
        ulong DBWMProbeMonthBudgetMB { set; get; }

        /// <summary>
        /// Setting true enables less aggressive consumer throughput optimization.
        /// @mitarix set RTAudioMode
        /// </summary>
        bool RTAudioMode { set; get; }

        /// <summary>
        /// Setting 0 enable aggressive consumer throughput optimization, or set to X to increase the throughput threshold.
        /// @mitarix set RTAudioModeKpbs
        /// </summary>
        ulong RTAudioModeMbps { set; get; }

        /// <summary>
        /// @mitarix set SetPOSTMode
        /// </summary>
        ulong POSTMode { set; get; }

        /// <summary>
        /// CSV is capped to a file size in megabytes -- A value of 0 logs everything.
        /// @mitarix set TelemetryConnectionsCSVFileSizeMB
        /// </summary>
        ulong TelemetryConnectionsCSVFileSizeMB { set; get; }

        /// <summary>
        /// Flags Pilot to enable an expanded set of logs and metrics.
        /// No @mitarix option.
        /// </summary>
        ulong EnablePilot { get; }

        /// <summary>
        /// See: Ref\MITARIX_ACMProcess_StateSurveys.pptx -- these variables are cached based on JSON packets from the Surveys app.
        /// No @mitarix option.
        /// </summary>
        ulong Survey1 { get; }

        /// <summary>
        /// See: Ref\MITARIX_ACMProcess_StateSurveys.pptx -- these variables are cached based on JSON packets from the Surveys app.
        /// No @mitarix option.
        /// </summary>
        ulong Survey2 { get; }

        /// <summary>
        /// See: Ref\MITARIX_ACMProcess_StateSurveys.pptx -- these variables are cached based on JSON packets from the Surveys app.
        /// No @mitarix option.
        /// </summary>
        ulong Survey3 { get; }

        /// <summary>
        /// Imported from MITARIX version 3.
        /// No @mitarix option.
        /// </summary>
        ulong InstallTime { get; }

        /// <summary>
        /// Imported from MITARIX version 3.
        /// No @mitarix option.
        /// </summary>
        ulong QuietPeriod { get; }

        /// <summary>
        /// List of allowed networks.
        /// Netfilter API and @mitarix set accesslist uses these fields.
        /// </summary>
        List<String> NetAllowList { get; }

        /// <summary>
        /// JSON array payload contains array of allowed network strings. This array is used by SSIDScoreCalculator, unless it is contained in the exception list below.
        /// Netfilter API and @mitarix set accesslist uses these fields.
        /// </summary>
        string NetAllowListJson { get; }

        /// <summary>
        /// List of denied networks.
        /// Netfilter API and @mitarix set denylist uses these fields.
        /// </summary>
        List<String> NetDenyList { get; }

        /// <summary>
        /// JSON array payload contains array of denied network strings. This array is used by SSIDScoreCalculator, unless it is also found in the exception list below.
        /// Netfilter API and @mitarix set denylist uses these fields.
        /// </summary>
        string NetDenyListJson { get; }

        /// <summary>
        /// JSON encoded object.
        /// Call from MITARIX Observer only.
        /// </summary>
        string TelemtrySummaryStatsJson { get; }

        /// <summary>
        /// Returns an escaped Unicode string, safe for XML.
        /// Applies filter to external string, first converting decimal to double encoded bytes.
        /// If input string null, return system unique code identifier.
        /// </summary>
        /// <param name="str">standard string coded as UTF8</param>
        /// <returns>Unicode string constisting of \uXXXX</returns>
        string ToUnicodeString(string str);

        /// <summary>
        /// Returns an unescaped standard encoded string.
        /// Applies filter to incoming Unicode string, returning a string that may include any UTF8 characters.
        /// If input string null, return system unique code identifier.
        /// </summary>
        /// <param name="unicode_escaped">Unicode string constisting of \uXXXX</param>
        /// <returns>standard string</returns>
        string FromUnicodeString(string unicode_escaped);

        /// <summary>
        /// The driver provides an address to its notification callback object.
        /// </summary>
        IWelvoLorNotifyClient NotificationClient { set; }

        /// <summary>
        /// The driver may request a collection of IAPS objects to retrieve information about each connected Adapter.
        /// </summary>
        IAPS[] APS { get; }

        /// <summary>
        /// The driver may request a object that exposes features that FCC Part 96 MITARIX Library requirements.
        /// </summary>
        ILB LB { get; }
    }
}
