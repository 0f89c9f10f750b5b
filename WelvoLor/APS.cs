/*
 * Wraps one Wi-Fi adapter, chosen by slot 0 or 1, behind the IAPS interface. Getters read
 * per-adapter state from the registry through REGISTRY, keyed by the adapter GUID; setters and
 * connect requests go through PIPE_HELPER and throw when it reports failure. Most members first
 * run CheckForBadInit, which re-reads the adapter count and re-resolves the GUID while the
 * instance is flagged, so a slot that had no adapter at construction can recover later. Candidate
 * lists polled from the registry are cached per instance under static locks. ConnectNow uses that
 * cache for security, MLD and second-band hints, and ConnectAP falls back to the pipe whenever the
 * direct native connect is skipped, fails or throws. Several members write shared MAIN state, so
 * SelectCurrentIndex must run before the native connect path reads MAIN.SelectedGuidAsGuid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NativeWifi;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Threading;

namespace WelvoLor
{
    /// <summary>
    /// Holds only identity and cached data for its adapter; nearly every property goes back to the
    /// registry or the pipe on each access rather than keeping its own copy.
    /// </summary>
    internal class APS : IAPS
    {
        /// <summary>
        /// Adapter slot, 0 or 1 once the constructor has run and -1 only before that; passed
        /// together with _guid to every PIPE_HELPER call.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Registry GUID string resolved for _index; it keys every per-adapter REGISTRY read and
        /// stays empty if resolution never succeeded.
        /// </summary>
        private string _guid = "";
        /// <summary>
        /// _guid_0 and _guid_1 hold the GUIDs resolved for slots 0 and 1 whatever this instance's
        /// own index is; _guid_0 keys the denylist and allowlist reads.
        /// </summary>
        private string _guid_0 = "";
        private string _guid_1 = "";
        /// <summary>
        /// Parsed form of _guid, used for the native capability query; it keeps its default value
        /// if parsing failed.
        /// </summary>
        private Guid _guidAsGuid;
        private Version _DriverVersion;
        /// <summary>
        /// Snapshots stored by CandidatesList and NoProfileCandidatesList, null until the first
        /// poll and guarded by the static locks declared further down.
        /// </summary>
        private List<Candidate> _last_candidates;
        private List<Candidate> _last_noprofile_candidates;
        /// <summary>
        /// Filled by WlanGetInterfaceCapability during init and only scanned for an EHT PHY entry.
        /// </summary>
        private NativeWifi.WLAN_INTERFACE_CAPABILITY _resultIFCaps;
        /// <summary>
        /// Becomes true only when the adapter reports an EHT PHY, MAIN reports the OS meets the MLD
        /// minimum, and the driver version passes the min1/min2 comparison in init.
        /// </summary>
        private bool _SupportsWiFi7_MLD;
        /// <summary>
        /// True while the GUID for _index could not be resolved or parsed, or the adapter count
        /// could not be read; CheckForBadInit uses it to decide whether to retry init.
        /// </summary>
        private bool _badInit;

        // CTor
        public APS(int index)
        {
            // Only two adapter slots exist, so any other index is rejected before the registry is
            // touched.
            if (index < 0 || index > 1)
            {
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("[APS-CTOR] APS(index={0}): index is INVALID... throwing..\n", index));
                throw new System.Exception(string.Format("APS-Ctor: index={0} is INVALID (Only 0 or 1 is supported)", (object)index));
            }

            // An index past the current adapter count is still accepted but flagged, so a later
            // CheckForBadInit can retry. Example: index 1 with one adapter sets _badInit; once the
            // count reads 2, CheckForBadInit re-runs init.
            ulong numAdapters = MAIN.GetNumWifiAdapters();
            if ((ulong)index >= numAdapters)
            {
                _badInit = true;
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("[APS-CTOR] APS(index={0}): index >= NumWifiAdapters [{1}] [SET _badInit = true]\n", index, numAdapters));
            }
            // Init runs even for a flagged index; if the registry still yields a parsable GUID for
            // it, init clears _badInit again.
            InitAdapterGuidIndexReferences(index);
        }
        /// <summary>
        /// Resolves the GUID for index, parses it, reads the driver version and probes native
        /// capabilities for WiFi 7 MLD support. Returns true when parsing and the capability query
        /// complete without throwing, whether or not WiFi 7 was found; any exception leaves
        /// _badInit true and returns false.
        /// </summary>
        private bool InitAdapterGuidIndexReferences(int index)
        {
            _index = index;
            // A failed lookup only flags the instance; the parse below still runs and decides the
            // final state.
            if (false == REGISTRY.GetAdapterGuidForIndex(_index, ref _guid))
            {
                _badInit = true;
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("InitAdapterGuidIndexReferences: APS(index={0}): GetAdapterGuidForIndex failed! INDEX IS INVALID?\n", index));
            }
            // The slot 0 and 1 GUIDs are refreshed on every init, and their lookup results are not
            // checked.
            REGISTRY.GetAdapterGuidForIndex(0, ref _guid_0);
            REGISTRY.GetAdapterGuidForIndex(1, ref _guid_1);
            try
            {
                // Guid.Parse throws on an empty or malformed string, which lands in the catch and
                // marks the instance bad.
                _guidAsGuid = Guid.Parse(_guid);
                // The flag is cleared before DriverVersion is read because that getter runs
                // CheckForBadInit, which re-enters this method while _badInit is still set.
                _badInit = false;
                Version drv_ver = DriverVersion;
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("InitAdapterGuidIndexReferences: APS(index={0}): PARSED guid {1} [WiFi Driver: {2}] [SET _badInit = false]\n", index, _guid, drv_ver.ToString()));

                // check if this adapter is WIFI7 by checking its dot11PhyTypes
                MAIN._wlanClient.WlanGetInterfaceCapability(_guidAsGuid, ref _resultIFCaps);
                // Walks only the reported number of PHY entries and stops at the first EHT entry,
                // whether or not MLD support is granted.
                for (uint zz = 0; zz < _resultIFCaps.dwNumberOfSupportedPhys; zz++)
                {
                    if (DOT11_PHY_TYPE.dot11_phy_type_eht == _resultIFCaps.dot11PhyTypes[zz])
                    {
                        // this device sports wifi7
                        DEBUG.DEBUG_OUT(200, string.Format("WlanGetInterfaceCapability: FOUND WIFI7: [z={0}] PHY Type = {1}\n", zz, _resultIFCaps.dot11PhyTypes[zz]));
                        // do we meet the min OS requirement?
                        if (MAIN._OSVersionMeetsMinMLDRequirement)
                        {
                            Version min1 = new Version("99.0.85.3"); // minimum requirement introduced Iwlwifi.sys 99.0.85.x
                            Version min2 = new Version("23.30.0.0"); // minimum requirement introduced Realtek drivers
                            if (null != drv_ver)
                            {
                                // - https://learn.microsoft.com/en-us/dotnet/api/system.version
                                // - For the purposes of comparison, any version which has not assigned a value 
                                //   to a component is considered older than any version that has an integer 
                                //   assigned to that component.
                                // - For example, 2.1 is less than 2.1.1, and 2.1.0 is less than 2.1.1.
                                // - Two Version objects that are equal have the same major, minor, build, and revision component values.
                                // NOTE: for realtek drivers, the 3rd component and 4th component have 
                                //       values that are not only 1 byte values like 23.30.0.0, 
                                //       so we do a partial comparison on first and 2nd octets
                                if (drv_ver >= min1 || (drv_ver.Major != min1.Major && drv_ver >= min2))
                                {
                                    _SupportsWiFi7_MLD = true;
                                }
                            }
                        }
                        // Leaves the PHY loop after the first EHT entry, so later entries are
                        // neither logged nor rechecked.
                        break;
                    }
                    else
                    {
                        DEBUG.DEBUG_OUT(200, string.Format("WlanGetInterfaceCapability: Not WIFI7: [z={0}] PHY Type = {1}\n", zz, _resultIFCaps.dot11PhyTypes[zz]));
                    }
                }
                // Reached whenever parsing and the capability query did not throw, even when no
                // EHT PHY was found.
                return true;
            }
            catch (System.Exception e)
            {
                // Any exception from parsing, DriverVersion or the capability query ends here,
                // leaving the instance flagged for CheckForBadInit.
                _badInit = true;
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("InitAdapterGuidIndexReferences: APS(index={0}): EXCEPTION parsing guid {1} -- {2} [SET _badInit = true]\n", index, _guid, e.Message));
            }
            return false;
        }
        /// <summary>
        /// Runs at the top of most public members. Re-reads the adapter count into the shared
        /// MAIN.NumWifiAdapters, then re-runs init if this instance is flagged and its slot now
        /// lies within the count; otherwise it only logs. Example: _index 1 flagged, count 2 gives
        /// a retry; count 1 logs a bad index and the instance stays flagged.
        /// </summary>
        private void CheckForBadInit()
        {
            // handle _badInit case
            if (false == REGISTRY.GetRegistryNumWifiAdapters(ref MAIN.NumWifiAdapters))
            {
                // A failed count read flags even a healthy instance, so the branch below retries
                // init against whatever value MAIN.NumWifiAdapters holds at that point.
                _badInit = true;
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "CheckForBadInit: GetRegistryNumWifiAdapters failed [SET _badInit = true]\n");
            }
            if (_badInit && (0 == _index || 1 == _index))
            {
                // A count of zero, or one not above _index, leaves the instance flagged, and every
                // later call checks again.
                if (MAIN.NumWifiAdapters > 0 && (ulong)_index < MAIN.NumWifiAdapters)
                {
                    DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("CheckForBadInit:[_badInit][_index = {0}] NumWifiAdapters = {1} - calling InitAdapterGuidIndexReferences\n", _index, MAIN.NumWifiAdapters));
                    // keep _badInit = true;
                    InitAdapterGuidIndexReferences(_index);
                }
                else
                {
                    DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("CheckForBadInit:[_badInit][_index = {0}] NumWifiAdapters = {1} - BAD INDEX\n", _index, MAIN.NumWifiAdapters));
                }
            }
            else if (_badInit)
            {
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("CheckForBadInit:[_badInit] BAD _index = {0}]\n", _index));
            }
        }
        // ENABLED / DISABLED /////////////////////////////////////////////////
        public bool Enabled { 
            // Every getter follows this pattern: refuse when MAIN.UnauthorizedPipeAccess is set,
            // give CheckForBadInit a chance to recover, then read the registry value stored under
            // _guid.
            get {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsServiceEnabled(_guid);  
            }
            // Setters run CheckForBadInit and then write through PIPE_HELPER with both slot and
            // GUID; a false result becomes an exception, so callers learn of failure only by a
            // throw.
            set {
                CheckForBadInit();
                if (!PIPE_HELPER.SetServiceEnable(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        /// <summary>
        /// Returns what REGISTRY reports for the stored GUID rather than the _guid field itself.
        /// </summary>
        public string AdapterGuid
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetAdapterGuid(_guid);
            }
        }
        public Version DriverVersion
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                try
                {
                    _DriverVersion = System.Version.Parse(REGISTRY.GetDriverVersion(_guid));
                }
                catch (Exception e)
                {
                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].DriverVersion - EXCEPTION {1}\n", _index, e.Message));
                    _DriverVersion = System.Version.Parse("0.0.0.0");
                }
                return _DriverVersion;
            }
        }
        public string AdapterName
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetAdapterName(_guid);
            }
        }
        public string AdapterDescription
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetAdapterDescription(_guid);
            }
        }
        public string AdapterMac
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetAdapterMac(_guid);
            }
        }
        public string AdapterHighestPHYClass
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetAdapterHighestPHYClass(_guid);
            }
        }
        public bool AdapterEnabled
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsAdapterEnabled(_guid);
            }
        }
        public bool RadioEnabled
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsRadioEnabled(_guid);
            }
        }
        public bool VPNInhibited
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsVPNInhibited(_guid);
            }
        }
        public bool AirplaneModeInhibited
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsAirplaneModeInhibited(_guid);
            }
        }
        /// <summary>
        /// ConnectNow reads this to decide whether to search the candidates for a second BSSID on
        /// another band.
        /// </summary>
        public bool IsDBSPrimary
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsDBSPrimary(_guid);
            }
        }
        // Personal Network ///////////////////////////////////////////////////
        public bool PreferPrivateEnabled { 
            get {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsPreferPrivateEnabled(_guid);  
            }
            set {
                CheckForBadInit(); 
                if (!PIPE_HELPER.SetPreferPrivateNetwork(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        public bool LatchToPrivateEnabled { 
            get {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsLatchToPrivateEnabled(_guid);  
            }
            set {
                CheckForBadInit(); 
                if (!PIPE_HELPER.SetLatchToPrivateNetwork(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        public bool ForceAutoConnectEnabled { 
            get {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.IsForceAutoConnectEnabled(_guid);  
            }
            set
            {
                CheckForBadInit();
                if (!PIPE_HELPER.SetForceAutoConnect(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        // PASSIVE MODE ///////////////////////////////////////////////////////
        public PassiveModeState PassiveMode {
            get {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetPassiveModeState(_guid);
            }
            set
            {
                CheckForBadInit();
                // The enum is sent as its underlying numeric value cast to ulong.
                if (!PIPE_HELPER.SetPassiveModeUlong(_index, _guid, (ulong)value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        // SCAN INTERVAL //////////////////////////////////////////////////////
        public UInt64 ScanInterval
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetScanInterval(_guid);
            }
            set
            {
                CheckForBadInit();
                if (!PIPE_HELPER.SetScanInterval(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        // LQC THRESHOLD //////////////////////////////////////////////////////
        public ulong LQCThreshold
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetLQCThreshold(_guid);
            }
            set {
                CheckForBadInit();
                if (!PIPE_HELPER.SetLQCThreshold(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        // AP CANDIDATE SCORE THRESHOLD ///////////////////////////////////////
        public ulong ScoreThreshold
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetAPScoreThreshold(_guid);
            }
            set
            {
                CheckForBadInit();
                if (!PIPE_HELPER.SetAPScoreThreshold(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        // SCORE CONFIGURATION ////////////////////////////////////////////////
        public ScoreConfigParameterSet ScoreConfiguration
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                // Read and write both use this adapter's GUID, while DefaultScoreConfiguration
                // below takes no GUID and so returns the same set for both slots.
                return REGISTRY.GetScoreCfgFromRegistry(_guid);
            }
            set
            {
                CheckForBadInit();
                if (!PIPE_HELPER.SaveScoreCfgToRegistry(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        public ScoreConfigParameterSet DefaultScoreConfiguration
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetDefaultScoreValues();
            }
        }
        // STATUS / INFO ////////////////////////////////////////////////////
        public string StatusMessage
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetStatusMessage(_guid);
            }
        }
        public string CurrentNetwork
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetCurrentNetwork(_guid);
            }
        }
        public string CurrentNetworkSsid
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetCurrentSsid(_guid);
            }
        }
        public string CurrentNetworkBssid
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetCurrentBssid(_guid);
            }
        }
        public string CurrentNetworkMLDBssid
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetCurrentMLDBssid(_guid);
            }
        }
        public string CurrentNetworkSsid_Secondary
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetCurrentSsid_Secondary(_guid);
            }
        }
        public string CurrentNetworkBssid_Secondary
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetCurrentBssid_Secondary(_guid);
            }
        }
        public ulong ScanCount
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetScanCount(_guid);
            }
        }
        public ulong ConnectedLinkRateTX
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetConnectedLinkRateTX(_guid);
            }
        }
        public ulong ConnectedLinkRateRX
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetConnectedLinkRateRX(_guid);
            }
        }
        public ulong ConnectedCenterMhz
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetConnectedCenterMhz(_guid);
            }
        }
        public ulong ConnectedSecurity
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetConnectedSecurity(_guid);
            }
        }
        public int ConnectedScore
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetConnectedScore(_guid);
            }
        }
        public ulong ConnectedSQ
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetConnectedSQ(_guid);
            }
        }
        public ulong ConnectedAPClass
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetConnectedAPClass(_guid);
            }
        }
        /// <summary>
        /// Cache of the last confirmed direct connect: a status plus the SSID and BSSID the
        /// registry showed right after it; empty strings mean nothing is cached.
        /// </summary>
        private string ConnectNow_CurrentConnectStatus = "";
        private string ConnectNow_ssid = "";
        private string ConnectNow_bssid = "";
        /// <summary>
        /// Prefers the cached direct-connect status while the registry still shows the same SSID
        /// and BSSID, and drops the cache once either differs. Example: cache (connected, NetA, b1)
        /// with registry NetA/b1 returns "connected"; registry NetA/b2 clears the cache and returns
        /// the registry status.
        /// </summary>
        public string CurrentConnectStatus
		{
			get
			{
				if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
				CheckForBadInit();
                // Only a cache entry with a BSSID is consulted; a status stored with an empty
                // BSSID is passed over and the registry answers.
                if ("" != ConnectNow_bssid)
                {
                    string strRegistryBssid = REGISTRY.GetCurrentBssid(_guid);
                    string strRegistrySsid = REGISTRY.GetCurrentSsid(_guid);
                    if (strRegistryBssid == ConnectNow_bssid && strRegistrySsid == ConnectNow_ssid)
                    {
                        DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].CurrentConnectStatus returning ConnectNow_CurrentConnectStatus={1}, ConnectNow_bssid={2}, ConnectNow_ssid={3}\n",
                            new object[]{ _index, ConnectNow_CurrentConnectStatus, ConnectNow_bssid, ConnectNow_ssid }));
                        return ConnectNow_CurrentConnectStatus;
                    }
                    else
                    {
                        // network changed, clear out the ConnectNow_bssid
                        SetConnectNowStatus("", "", "");
                    }
                }
                // Without a matching cache entry the registry's own status is returned.
                return REGISTRY.GetCurrentConnectStatus(_guid);
            }
        }
        public string SuggestedNetwork
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetSuggestedNetwork(_guid);
            }
        }
        public string SuggestedNetworkSSID
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetSuggestedNetworkSSID(_guid);
            }
        }
        public string SuggestedNetworkBSSID
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetSuggestedNetworkBSSID(_guid);
            }
        }
        public string SuggestedNetworkBSSID2
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetSuggestedNetworkBSSID2(_guid);
            }
        }
        public string SuggestedNetworkReason
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetSuggestedNetworkReason(_guid);
            }
        }
        /// <summary>
        /// Write-only: the value is only forwarded to the pipe, and a false result throws.
        /// </summary>
        public bool AcceptAPSuggestion
        {
            set
            {
                CheckForBadInit();
                if (!PIPE_HELPER.SetAcceptAPSuggestion(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        /// <summary>
        /// Write-only like AcceptAPSuggestion; the flag goes straight to the pipe.
        /// </summary>
        public bool WFCP_Cancel
        {
            set
            {
                CheckForBadInit();
                if (!PIPE_HELPER.WFCP_Cancel(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }

        public string ProfiledNetworksInRangeJson
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetProfiledNetworksInRangeJsonString(_guid);
            }
        }
        // lock objects
        static readonly object _last_candidates_lock = new object();
        static readonly object _last_np_candidates_lock = new object();

        /// <summary>
        /// Returns a new list copied under the lock, so callers may sort or change it without
        /// touching the cache; before the first poll it returns an empty list.
        /// </summary>
        internal List<Candidate> LastCandidatesList
        {
            get
            {
                // not polling registry for these
                lock (_last_candidates_lock)
                {
                    if (null != _last_candidates)
                        return _last_candidates.ToList();
                    else
                        return new List<Candidate>();
                }
            }
        }
        internal List<Candidate> LastNoProfileCandidatesList
        {
            get
            {
                // not polling registry for these
                lock (_last_np_candidates_lock)
                {
                    if (null != _last_noprofile_candidates)
                        return _last_noprofile_candidates.ToList();
                    else
                        return new List<Candidate>();
                }
            }
        }
        /// <summary>
        /// Profiled candidates come first, then no-profile ones; each half is copied under its own
        /// lock, so a poll between the two reads can mix generations.
        /// </summary>
        internal List<Candidate> LastCombinedCandidatesList
        {
            get
            {
                return LastCandidatesList.Concat(LastNoProfileCandidatesList).ToList();
            }
        }
        /// <summary>
        /// Points the shared MAIN selection at this adapter; the native connect path reads
        /// MAIN.SelectedGuidAsGuid. If _guid does not parse, SelectedIndex and SelectedGuid change
        /// but SelectedGuidAsGuid keeps its previous value.
        /// </summary>
        private void SelectCurrentIndex(string dbg)
        {
            // call prior to polling any data under registry address where index is appended
            MAIN.SelectedIndex = _index;
            MAIN.SelectedGuid = _guid;
            try
            {
                MAIN.SelectedGuidAsGuid = Guid.Parse(_guid);
            }
            catch (Exception e)
            {
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + dbg + ": EXCEPTION parsing guid " + _guid + " -- " + e.Message + "\n");
            }
        }
        /// <summary>
        /// Polls the registry, stores the result as the cache and returns that same list object, so
        /// changes a caller makes to it also show in the cache until the next poll.
        /// </summary>
        public List<Candidate> CandidatesList
        {
            get
            {
    		    if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                SelectCurrentIndex("CandidatesList");
                // Starts empty, so a poll that adds nothing still replaces the cache with an empty
                // list.
                List<Candidate> candidates = new List<Candidate>(); // default empty list
                REGISTRY.PollRegistryForAPCandidates(_guid, ref candidates);
                lock (_last_candidates_lock)
                {
                    // The swap happens under the same lock that LastCandidatesList copies under,
                    // so a copy never sees a half-replaced reference.
                    _last_candidates = candidates;
                }
                return candidates;
            }
        }
        public string CandidatesListJson
        {
            get
            {
    		    if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                // Reading CandidatesList here triggers a fresh registry poll and cache update, not
                // a read of the cache.
                return MAIN.CandidatesToJson(CandidatesList);
            }
        }
        public List<Candidate> NoProfileCandidatesList
        {
            get
            {
    		    if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                SelectCurrentIndex("NoProfileCandidatesList");
                List<Candidate> candidates = new List<Candidate>(); // default empty list
                // Same as CandidatesList but for networks without a stored profile, updating the
                // no-profile cache.
                REGISTRY.PollRegistryForAPNONCandidates(_guid, ref candidates);
                lock (_last_np_candidates_lock)
                {
                    _last_noprofile_candidates = candidates;
                }
                return candidates;
            }
        }
        public string NoProfileCandidatesListJson
        {
            get
            {
    		    if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return MAIN.CandidatesToJson(NoProfileCandidatesList);
            }
        }
        // denylist
        public List<DenylistEntry> Denylist
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                // Reads under _guid_0, the slot 0 GUID, whatever this instance's index is.
                return REGISTRY.GetDenylistFromRegistry(_guid_0);
            }
            set
            {
                if (!PIPE_HELPER.SaveDenylistToRegistry(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        // denylist json 
        public string DenylistJson
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                string value = "";
                // An unreadable value yields the JSON text of an empty array rather than null or
                // an empty string.
                if (REGISTRY.GetRegistryDenylistJson(_guid_0, ref value))
                {
                    return MAIN.FromUnicodeString(value);
                }
                else return "[]";
            }
            set
            {
                CheckForBadInit();
                // Parses the JSON text first; when the conversion returns null nothing is saved
                // and no exception is raised, so bad input is dropped silently.
                var dbg = REGISTRY.ConvertStringtoArrayOfArrayInternal(value);
                if (null != dbg)
                {
                    // Text containing a literal backslash-u escape is forwarded as the original
                    // string; any other text is forwarded in its parsed form.
                    if (true == value.Contains("\\u"))
                    {
                        // hack for xamarin.forms webview support
                        if (false == PIPE_HELPER.SaveDenylistToRegistryInternal(_index, _guid, value))
                            throw new System.Exception("E/S Service Failure");
                    }
                    else
                    {
                        if (false == PIPE_HELPER.SaveDenylistToRegistryInternal(_index, _guid, dbg))
                            throw new System.Exception("E/S Service Failure");
                    }
                }
            }
        }
        // allowlist
        public List<AllowlistEntry> Allowlist
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                return REGISTRY.GetAllowlistFromRegistry(_guid_0);
            }
            set
            {
                CheckForBadInit();
                if (!PIPE_HELPER.SaveAllowlistToRegistry(_index, _guid, value))
                    throw new System.Exception("E/S Service Failure");
            }
        }
        // allowlist json 
        public string AllowlistJson
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess) throw new System.Exception("Unauthorized");
                CheckForBadInit();
                string value = "";
                if (REGISTRY.GetRegistryAllowlistJson(_guid_0, ref value))
                {
                    return MAIN.FromUnicodeString(value);
                }
                else return "[]";
            }
            set
            {
                CheckForBadInit();
                // Same flow as DenylistJson: parse, drop silently on null, and pick the raw or
                // parsed payload by the presence of a backslash-u escape.
                var dbg = REGISTRY.ConvertStringtoArrayOfArrayInternal(value);
                if (null != dbg)
                {
                    if (true == value.Contains("\\u"))
                    {
                        // hack for xamarin.forms webview support
                        if (false == PIPE_HELPER.SaveAllowlistToRegistryInternal(_index, _guid, value))
                            throw new System.Exception("E/S Service Failure");
                    }
                    else
                    {
                        if (false == PIPE_HELPER.SaveAllowlistToRegistryInternal(_index, _guid, dbg))
                            throw new System.Exception("E/S Service Failure");
                    }
                }
            }
        }
        /// <summary>
        /// Answered by the pipe, not the registry, for this slot and GUID.
        /// </summary>
        public List<string> GetBssidsForNetwork(string ssid)
        {
            return PIPE_HELPER.GetBssidsForNetwork(_index, _guid, ssid);
        }

        /// <summary>
        /// Maps the pipe's integer result: 0 returns true, any negative value throws, and any
        /// positive value, for example 1, returns false.
        /// </summary>
        public bool DeleteProfile(string ssid)
        {
            int ret = PIPE_HELPER.DeleteProfile(_index, _guid, ssid);
            if (0 == ret)
            {
                return true;
            }
            else if (ret < 0)
            {
                throw new System.Exception("E/S Service Failure");
            }
            else return false;
        }
        /// <summary>
        /// Treats any non-empty BSSID without a dash as a hashed value. Example:
        /// "00-11-22-33-44-55" gives false, "a1b2c3" gives true, and an empty string gives false.
        /// Both ConnectAP overloads use it to bypass the direct connect.
        /// </summary>
        internal bool IsValidHashBssid(string bssid)
        {
            if (bssid.Length > 0 && true != bssid.Contains('-'))
                return true;
            return false;
        }
        
        /// <summary>
        /// Writes the three cache fields read by CurrentConnectStatus; calling it with empty
        /// strings clears the cache.
        /// </summary>
        private void SetConnectNowStatus(string status, string ssid, string bssid)
        {
            ConnectNow_CurrentConnectStatus = status;
            ConnectNow_ssid = ssid;
            ConnectNow_bssid = bssid;
            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].SetConnectNowStatus [{1}] [{2}] [{3}]\n",
                new object[]{ _index, ConnectNow_CurrentConnectStatus, ConnectNow_ssid, ConnectNow_bssid }));
        }
        /// <summary>
        /// Direct connect through the native WLAN client, attempted only when no profile XML is
        /// supplied. It takes security, MLD and band hints from the cached candidates, needs a
        /// stored profile for secured networks, connects, waits up to about 30 seconds, then checks
        /// the result against the registry. The out values tell ConnectAP's pipe fallback about
        /// forceWCP, an error or reason code, and whether a stored profile was found.
        /// </summary>
        private bool ConnectNow(string ssid, string bssid, string profile_xml, bool save_profile, out bool forceWCP, out int additionaError, out PIPE_HELPER.ProfileFoundStatus FoundExistingProfile)
        {
            // Outputs and the status cache are reset first, so an early return leaves UNKNOWN,
            // error 0 and nothing cached.
            additionaError = 0;
            FoundExistingProfile = PIPE_HELPER.ProfileFoundStatus.UNKNOWN;
            SetConnectNowStatus("", "", "");

            // two4Ghz carries an optional second BSSID on another band for WifiConnect and stays
            // empty unless the adapter is DBS primary and such a candidate exists.
            string two4Ghz = "";
            string thissecurity = "";
            string mldstatus = "";
            string mldbssid = "";
        
            // Uses the last CandidatesList and NoProfileCandidatesList polls; if neither ran, the
            // list is empty, the hints stay empty and the network is treated as secured.
            List<Candidate> candidates = LastCombinedCandidatesList;
            // A non-DBS adapter only needs the first matching candidate's security and MLD data;
            // an empty bssid matches any BSSID of the SSID.
            if (false == IsDBSPrimary)
            {
                if (null != candidates && candidates.Count > 0)
                {
                    foreach (Candidate c in candidates)
                    {
                        if (c.ssid == ssid && (c.bssid == bssid || bssid.Length == 0))
                        {
                            thissecurity = c.security;
                            mldstatus = c.mldstatus;
                            mldbssid = c.mldbssid;
                            break;
                        }
                    }
                }
            }
            else // DBS primary
            {
                if (null != candidates && candidates.Count > 0)
                {
                    // Sorting the copy by score, highest first, makes the match below the
                    // best-scoring BSSID when bssid is empty, and makes the second-band pick the
                    // best-scoring one.
                    candidates.Sort((a, b) => b.score.CompareTo(a.score));

                    // 1) find out our band
                    string found_band = "";
                    foreach (Candidate c in candidates)
                    {
                        if (c.ssid == ssid && ( c.bssid == bssid || bssid.Length == 0))
                        {
                            found_band = c.band;
                            thissecurity = c.security;
                            mldstatus = c.mldstatus;
                            mldbssid = c.mldbssid;
                            break;
                        }
                    }
                    // Without a matching candidate no band is known, so no second BSSID is chosen.
                    if (found_band.Length > 0)
                    {
                        // now we know which band we're connecting to,
                        // we need to set up a loop to select an AP/BSSID on a different band
                        // ie 5ghz <--> 2.4ghz, 6ghz <--> 2.4ghz, also 5ghz <--> 6ghz
                        bool prefer_2p4 = false;
                        // From 5 or 6 GHz only a 2.4 GHz partner is accepted; from 2.4 GHz or any
                        // other label the first different-band candidate wins. Example: target on
                        // 5Ghz with same-SSID X (6Ghz, score 80) and Y (2.4Ghz, score 70) picks Y;
                        // a target on 2.4Ghz picks X.
                        if (found_band == "5Ghz" || found_band == "6Ghz")
                        {
                            prefer_2p4 = true;
                        }

                        foreach (Candidate c in candidates)
                        {
                            // With an empty bssid every candidate differs from it, so only the
                            // band test keeps the target's own band out.
                            if (c.ssid == ssid && c.bssid != bssid && found_band != c.band)
                            {
                                if (prefer_2p4)
                                {
                                    if (c.band == "2.4Ghz")
                                    {
                                        two4Ghz = c.bssid;
                                        break;
                                    }
                                }
                                else
                                {
                                    two4Ghz = c.bssid;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            // Returned only by the fall-through paths, each meaning the direct connect was not
            // attempted or threw.
            bool ret = false;
            // The security string "1" means open; any other value, including an empty one when no
            // candidate matched, is treated as secured.
            bool IsOpenSecurity = ("1" == thissecurity);
            forceWCP = false;

            // Any profile XML sends the request to the pipe: this method then returns false with
            // profile status UNKNOWN.
            if (0 == profile_xml.Length)
            {
                // INTERNAL SCREEN SCRAPER WIFI API
                if (null != MAIN._wlanClient)
                {
                    // Uses the shared value set by SelectCurrentIndex, not this instance's own
                    // _guidAsGuid.
                    if (MAIN.SelectedGuidAsGuid != null && MAIN.SelectedGuidAsGuid != Guid.Empty)
                    {
                        // pre connect step: we must refresh our guid2ssid2profilename cache 
                        MAIN._wlanClient.RefreshProfilesForInterface(MAIN.SelectedGuidAsGuid);

                        // we need the profile name
                        if (IsOpenSecurity
                            || (null != WlanClient._dictionaryGuid2dictionarySSID2ProfileName[MAIN.SelectedGuidAsGuid]))
                        {
                            // Secured networks need a stored profile for this SSID to get past
                            // this test; open ones pass it either way.
                            if (IsOpenSecurity
                                || (WlanClient._dictionaryGuid2dictionarySSID2ProfileName[MAIN.SelectedGuidAsGuid].ContainsKey(ssid)))
                            {
                                string profileName = WlanClient._dictionaryGuid2dictionarySSID2ProfileName[MAIN.SelectedGuidAsGuid][ssid];
                                // A non-empty profile name marks FOUND; an empty one marks
                                // NOTFOUND for a secured network and leaves UNKNOWN for an open
                                // one, which still connects without a profile.
                                if (profileName.Length > 0)
                                {
                                    FoundExistingProfile = PIPE_HELPER.ProfileFoundStatus.FOUND;
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [found {1}] [{2}] [IsOpenSecurity={3}] [{4}] - SET FoundExistingProfile={5}\n",
                                        new object[]{ _index, ssid, bssid, IsOpenSecurity, profileName, FoundExistingProfile.ToString() }));
                                }
                                else if (false == IsOpenSecurity) // secured profile should not be empty
                                {
                                    FoundExistingProfile = PIPE_HELPER.ProfileFoundStatus.NOTFOUND;
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [found {1}] [{2}] [IsOpenSecurity={3}] [profileName EMPTY] - SET FoundExistingProfile={4}\n",
                                        new object[]{ _index, ssid, bssid, IsOpenSecurity, FoundExistingProfile.ToString() }));
                                }

                                if (IsOpenSecurity || PIPE_HELPER.ProfileFoundStatus.FOUND == FoundExistingProfile)
                                {
                                    // we need the profile name, and we have it, and it's not empty..    
                                    try
                                    {
                                        string currbssid = REGISTRY.GetCurrentBssid(_guid);

                                        if (IsOpenSecurity)
                                        {
                                            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - WifiConnect to WLAN API -- [OPEN CONNECT]\n", new object[]{ _index, ssid, bssid }));
                                        }
                                        else
                                        {
                                            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - WifiConnect to WLAN API -- using profile={3}\n", new object[]{ _index, ssid, bssid, profileName }));
                                        }

                                        // mldstatus "2" swaps the target for the candidate's
                                        // mldbssid, and the replaced value is also what the
                                        // registry check after the connect compares against; "1"
                                        // and any other value keep the requested bssid.
                                        if (mldstatus == "2")
                                        {
                                            if (mldbssid.Length > 0)
                                            {
                                                bssid = mldbssid; // to connect to MLD-assoc-parent, points to the link-bssid
                                                DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - [mldstatus={1}][_SupportsWiFi7_MLD={2}] MLD connecting to link bssid=mldbssid={3} \n",
                                                    new object[]{ _index, mldstatus, _SupportsWiFi7_MLD, mldbssid }));
                                            }
                                            else
                                            {
                                                DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - [mldstatus={1}][_SupportsWiFi7_MLD={2}] MLD connecting to link bssid={3} [mldbssid NOT FOUND!]\n",
                                                    new object[]{ _index, mldstatus, _SupportsWiFi7_MLD, bssid }));
                                            }
                                        }
                                        else if (mldstatus == "1")
                                        {
                                            // only a link, dont change AP
                                            DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - [mldstatus={1}][_SupportsWiFi7_MLD={2}] connecting to link bssid={3}\n",
                                                new object[]{ _index, mldstatus, _SupportsWiFi7_MLD, bssid }));
                                        }
                                        else
                                        {
                                            DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - [mldstatus={1}][_SupportsWiFi7_MLD={2}] connecting with bssid={3} \n",
                                                new object[]{ _index, mldstatus, _SupportsWiFi7_MLD, bssid }));
                                        }

                                        // Open networks connect in unsecure discovery mode with no
                                        // profile name, secured ones connect by profile; the
                                        // optional two4Ghz BSSID is passed along with the target.
                                        MAIN._wlanClient.WifiConnect(MAIN.SelectedGuidAsGuid,
                                            IsOpenSecurity ? NativeWifi.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_unsecure :
                                                NativeWifi.WLAN_CONNECTION_MODE.wlan_connection_mode_profile,
                                            NativeWifi.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure,
                                            bssid,
                                            two4Ghz,
                                            IsOpenSecurity ? null : profileName);

                                        // Stays true if the wait loop runs out before the client
                                        // reports completion; the registry check below then
                                        // decides.
                                        bool bConnectSucceeded = true;

                                        // Up to 30 polls with a one-second sleep after each
                                        // unfinished one, so roughly 30 seconds at most before
                                        // moving on.
                                        int limit = 30;
                                        while (limit-- > 0)
                                        {
                                            if (MAIN._wlanClient.HasLastConnectFinished())
                                            {
                                                if (MAIN._wlanClient.HasLastConnectFailed())
                                                {
                                                    // A failed secured connect sets forceWCP, which
                                                    // ConnectAP passes to PIPE_HELPER.ConnectToAP; a
                                                    // failed open connect leaves it false.
                                                    if (IsOpenSecurity)
                                                    {
                                                        forceWCP = false;
                                                    }
                                                    else
                                                    {
                                                        forceWCP = true;
                                                    }
                                                    bConnectSucceeded = false;
                                                    DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - Finished and HasLastConnectFailed() = true,... forcing pipe [forceWCP={1}][ret={2}]\n",
                                                        _index, forceWCP, bConnectSucceeded));
                                                    break;
                                                }
                                                else
                                                {
                                                    DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - Finished and HasLastConnectFailed() = false\n", _index));
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - sleeping ... wait_loops={1}, target={2},{3}\n", _index, limit, bssid, ssid));
                                                Thread.Sleep(1000);
                                            }
                                        }

                                        // A finished connect still has to be confirmed: the
                                        // registry must show the target BSSID, or the target SSID
                                        // when no BSSID was given.
                                        if (bConnectSucceeded)
                                        {
                                            // verify where we are now...
                                            string currentSsid = CurrentNetworkSsid;
                                            string currentBssid = CurrentNetworkBssid;

                                            // Example: bssid "b1" with registry BSSID "b1" counts
                                            // as connected; bssid "" and ssid "NetA" with registry
                                            // SSID "NetA" counts too; empty ssid and bssid never
                                            // match.
                                            if ((bssid.Length > 0 && currentBssid == bssid)
                                                || (bssid.Length == 0 && ssid.Length > 0 && currentSsid == ssid))
                                            {
                                                SetConnectNowStatus("connected", currentSsid, currentBssid);
                                                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] [mldstatus={3}] - WifiConnect Succeeded, curr=[{4}][{5}], calling SetConnectNowStatus\n",
                                                    new object[]{ _index, ssid, bssid, mldstatus, currentBssid, currentSsid }));
                                                // The confirmed SSID and BSSID are cached for
                                                // CurrentConnectStatus and reported to the service
                                                // through the pipe.
                                                PIPE_HELPER.SignalConnectNow(_index, _guid, currentSsid, currentBssid);
                                            }
                                            else if (MAIN._wlanClient.HasLastConnectFailed())
                                            {
                                                if (IsOpenSecurity)
                                                {
                                                    forceWCP = false;
                                                }
                                                else
                                                {
                                                    forceWCP = true;
                                                }
                                                bConnectSucceeded = false;
                                                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - WifiConnect FAILED, target ssid={3} [{4}] [forceWCP={5}][ret={6}]\n",
                                                    new object[]{ _index, ssid, bssid, ssid, bssid, forceWCP, bConnectSucceeded }));
                                                // A zero reason code is replaced by 1000001, so this
                                                // failure always carries a non-zero code; the
                                                // mismatch case below uses 1000000 instead.
                                                additionaError = (int)MAIN._wlanClient.GetLastNotificationReasonCode();
                                                if (additionaError == 0) additionaError = 1000001;
                                            }
                                            else // not failed, but IF is connected to a different ssid or bssid
                                            {
                                                // Connected, but to a different network or BSSID:
                                                // not treated as a failed connect, so forceWCP stays
                                                // false.
                                                forceWCP = false;
                                                bConnectSucceeded = false;
                                                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] [mldstatus={3}] - WifiConnect finished, target ssid={4}[vs {5}], MISMATCH: {6} != curr [{7}][forceWCP={8}][ret={9}]\n",
                                                    new object[]{ _index, ssid, bssid, mldstatus, ssid, currentSsid, bssid, currentBssid, forceWCP, bConnectSucceeded }));
                                                additionaError = 1000000;
                                            }
                                        }
                                        else // failure
                                        {
                                            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - WifiConnect Failed, WlanReason=[{3}]\n",
                                                new object[]{ _index, ssid, bssid, MAIN._wlanClient.GetLastNotificationReasonCode() }));
                                            // The loop saw a failure here; the raw reason code is
                                            // used as is, even when it is zero.
                                            additionaError = (int)MAIN._wlanClient.GetLastNotificationReasonCode();
                                        }


                                        DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectNow - returning {1} ***************** \n", _index, bConnectSucceeded));
                                        // A false result from any branch above leads ConnectAP to
                                        // the pipe fallback with these outputs.
                                        return bConnectSucceeded;
                                    }
                                    catch (System.Exception e)
                                    {
                                        // The exception's HResult becomes the error code and
                                        // control falls through to return false; forceWCP keeps
                                        // whatever the wait loop had set.
                                        additionaError = e.HResult;
                                        DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - WifiConnect EXCEPTION -- {3}, hr=0x{4:x8} ...[forceWCP={5}] will return false...\n",
                                            new object[]{ _index, ssid, bssid, e.Message, e.HResult, forceWCP }));
                                    }
                                }
                                else
                                {
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - profileName is empty - return false\n", _index, ssid, bssid));
                                }
                            }
                            else
                            {
                                if (false == IsOpenSecurity)
                                {
                                    FoundExistingProfile = PIPE_HELPER.ProfileFoundStatus.NOTFOUND;
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [not found: {1}] [{2}] [IsOpenSecurity={3}] [profileName EMPTY] - SET FoundExistingProfile={4}\n",
                                        new object[]{ _index, ssid, bssid, IsOpenSecurity, FoundExistingProfile.ToString() }));
                                }
                                else
                                {
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [not found: {1}] [{2}] [IsOpenSecurity={3}] [profileName EMPTY] - NOT SETTING FoundExistingProfile\n",
                                        new object[]{ _index, ssid, bssid, IsOpenSecurity }));
                                }

                                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] -_dictionaryGuid2dictionarySSID2ProfileName does not contain ssid - return false\n",
                                    _index, ssid, bssid));
                            }
                        }
                        else
                        {
                            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] -_dictionaryGuid2dictionarySSID2ProfileName[{3}] is NULL - return false\n",
                                new object[]{ _index, ssid, bssid, MAIN.SelectedGuidAsGuid.ToString() }));
                        }
                    }
                    else
                    {
                        DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - SelectedGuidAsGuid is NULL or EMPTY - return false\n", _index, ssid, bssid));
                    }
                }
                else
                {
                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - wlanClient is NULL - return false\n", _index, ssid, bssid));
                }
            }
            else
            {
                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectNow - [{1}] [{2}] - profile_xml.Length = {3} ... return false\n", _index, ssid, bssid, profile_xml.Length));
            }
            // Every path that did not return inside the connect block ends here with false.
            return ret;
        }
        /// <summary>
        /// Connects by a named profile with no BSSID target and no second-band hint, waits like
        /// ConnectNow, then requires the registry to show a BSSID on an SSID whose stored profile
        /// is this profile name. It returns only an error code, and ConnectProfile does not follow
        /// it with a pipe attempt.
        /// </summary>
        private bool ConnectProfileNow(string profileName, out int additionaError)
        {
            additionaError = 0;
            SetConnectNowStatus("", "", "");
            // Both stay empty, so WifiConnect gets neither a target nor a secondary BSSID.
            string bssid = "";
            string two4Ghz = "";
            // INTERNAL SCREEN SCRAPER WIFI API
            if (null != MAIN._wlanClient)
            {
                if (MAIN.SelectedGuidAsGuid != null && MAIN.SelectedGuidAsGuid != Guid.Empty)
                {
                    if (profileName.Length > 0)
                    {
                        try
                        {
                            string currbssid = REGISTRY.GetCurrentBssid(_guid);
                            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - WifiConnect to WLAN API\n", _index, profileName));
                            MAIN._wlanClient.WifiConnect(MAIN.SelectedGuidAsGuid,
                                    NativeWifi.WLAN_CONNECTION_MODE.wlan_connection_mode_profile,
                                    NativeWifi.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure,
                                    bssid,
                                    two4Ghz,
                                    profileName);
                            bool bConnectSucceeded = true;

                            int limit = 30;
                            while (limit-- > 0)
                            {
                                if (MAIN._wlanClient.HasLastConnectFinished())
                                {
                                    if (MAIN._wlanClient.HasLastConnectFailed())
                                    {
                                        // Unlike ConnectNow, no forceWCP is reported; the failure
                                        // only makes the method return false.
                                        bConnectSucceeded = false;
                                        DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectProfileNow - [{1}] - Finished and HasLastConnectFailed() = true ... [ret={2}]\n",
                                            _index, profileName, bConnectSucceeded));
                                        break;
                                    }
                                    else
                                    {
                                        DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectProfileNow - [{1}] - Finished and HasLastConnectFailed() = false\n", _index, profileName));
                                        break;
                                    }
                                }
                                else
                                {
                                    DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectProfileNow - [{1}] - sleeping ... wait_loops={2}\n", _index, profileName, limit));
                                    Thread.Sleep(1000);
                                }
                            }

                            if (bConnectSucceeded)
                            {
                                // verify where we are now...
                                string currentSsid = CurrentNetworkSsid;
                                // Success needs a current bssid on the
                                // ssid that this profile belongs to.
                                string currentBssid = CurrentNetworkBssid;
                                // Example: profile "Home" connects and the registry shows NetA/b1;
                                // success needs the SSID-to-profile map to hold NetA mapped to
                                // "Home".
                                if (currentBssid.Length > 0 && IsProfileForSsid(profileName, currentSsid))
                                {
                                    SetConnectNowStatus("connected", currentSsid, currentBssid);
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - WifiConnect Succeeded, curr=[{2}][{3}], calling SetConnectNowStatus\n",
                                                new object[]{ _index, profileName, currentBssid, currentSsid }));
                                    PIPE_HELPER.SignalConnectNow(_index, _guid, currentSsid, currentBssid);
                                }
                                else if (MAIN._wlanClient.HasLastConnectFailed())
                                {
                                    bConnectSucceeded = false;
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - WifiConnect FAILED [ret={2}]\n", _index, profileName, bConnectSucceeded));
                                    additionaError = (int)MAIN._wlanClient.GetLastNotificationReasonCode();
                                    // Same substitution as ConnectNow: a zero reason becomes
                                    // 1000001, while the not-connected case below uses 1000000.
                                    if (additionaError == 0) additionaError = 1000001;
                                }
                                else // not connected anywhere
                                {
                                    bConnectSucceeded = false;
                                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - WifiConnect finished, but GetCurrentConnectionBssidString returned empty strings for ssid/bssid [ret={2}]\n",
                                                new object[]{ _index, profileName, bConnectSucceeded }));
                                    additionaError = 1000000;
                                }
                            }
                            else // failure
                            {
                                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - WifiConnect Failed, WlanReason=[{2}]\n",
                                    new object[]{ _index, profileName, MAIN._wlanClient.GetLastNotificationReasonCode() }));
                                additionaError = (int)MAIN._wlanClient.GetLastNotificationReasonCode();
                            }
                            DEBUG.DEBUG_OUT(10, string.Format("APS[{0}].ConnectProfileNow - [{1}] - returning {2}\n", _index, profileName, bConnectSucceeded));
                            return bConnectSucceeded;
                        }
                        catch (System.Exception e)
                        {
                            // The exception's HResult becomes the error code and control falls
                            // through to return false.
                            additionaError = e.HResult;
                            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - WifiConnect EXCEPTION -- {2}, hr=0x{3:x8} ...will return false...\n",
                                new object[]{ _index, profileName, e.Message, e.HResult }));
                        }
                    }
                    else
                    {
                        DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - profileName is empty - return false\n", _index, profileName));
                    }
                }
                else
                {
                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - SelectedGuidAsGuid is NULL or EMPTY - return false\n", _index, profileName));
                }
            }
            else
            {
                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow - [{1}] - wlanClient is NULL - return false\n", _index, profileName));
            }
            return false;
        }
        /// <summary>
        /// Refreshes the shared SSID-to-profile-name cache for the selected adapter, then checks
        /// that ssid maps exactly to profileName; an empty ssid or a missing entry gives false.
        /// </summary>
        private bool IsProfileForSsid(string profileName, string ssid)
        {
            MAIN._wlanClient.RefreshProfilesForInterface(MAIN.SelectedGuidAsGuid);
            var map = WlanClient._dictionaryGuid2dictionarySSID2ProfileName[MAIN.SelectedGuidAsGuid];
            return null != map && ssid.Length > 0 && map.ContainsKey(ssid) && map[ssid] == profileName;
        }
        /// <summary>
        /// Direct profile connect only: failures and exceptions are logged and returned as false,
        /// never thrown, and the pipe is not asked to retry.
        /// </summary>
        public bool ConnectProfile(string profileName)
        {
            int additionalError = 0;
            CheckForBadInit();
            // Must come before the connect, which reads MAIN.SelectedGuidAsGuid.
            SelectCurrentIndex("ConnectProfile");
            try
            {
                if (ConnectProfileNow(profileName, out additionalError))
                {
                    return true;
                }
            }
            catch (System.Exception e)
            {
                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow [{1}] - EXCEPTION - {2}\n", _index, profileName, e.Message));
            }
            DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectProfileNow [{1}] - Failed [additionalError={2}]\n", _index, profileName, additionalError));
            return false;
        }

        /// <summary>
        /// Tries the direct connect first unless the BSSID looks hashed, then falls back to
        /// PIPE_HELPER.ConnectToAP, passing along the forceWCP, profile status and error code that
        /// ConnectNow produced. When the direct path is skipped these stay false, UNKNOWN and 0.
        /// </summary>
        public bool ConnectAP(string ssid, string bssid, string profile_xml, bool save_profile)
        {
            bool forceWCP = false;
            int additionalError = 0;
            PIPE_HELPER.ProfileFoundStatus _ProfileFoundStatus = PIPE_HELPER.ProfileFoundStatus.UNKNOWN;
            CheckForBadInit();
            SelectCurrentIndex("ConnectAP(a)");

            // When IsValidHashBssid accepts bssid, the direct attempt is skipped and the pipe gets
            // the request with the default hints.
            if (IsValidHashBssid(bssid) && (ssid.Length == 0 || bssid.Length > 0))
            {
                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectAP - ConnectNow SKIP due to hash {1} - {2} [proceed to pipe command]\n",
                    new object[]{ _index, bssid, ssid }));
            }
            else
            {
                try
                {
                    // A true result ends the call; false or an exception both fall through to the
                    // pipe.
                    if (ConnectNow(ssid, bssid, profile_xml, save_profile, out forceWCP, out additionalError, out _ProfileFoundStatus))
                    {
                        return true;
                    }
                }
                catch (System.Exception e)
                {
                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectAP - ConnectNow EXCEPTION - {1} - {2} [proceed to pipe command]\n",
                        _index, ssid, e.Message));
                }
            }

            // Pipe result 0 means connected, a negative value is thrown as a service failure, and
            // any positive value returns false.
            int retval = PIPE_HELPER.ConnectToAP(_index, _guid, ssid, bssid, profile_xml, save_profile, forceWCP, _ProfileFoundStatus, additionalError);
            if (retval == 0)
            {
                return true;
            }
            else if (retval < 0)
            {
                throw new System.Exception("E/S Service Failure");
            }

            return false;
        }
        /// <summary>
        /// Same flow as the other overload, but also reports through reason why the pipe refused;
        /// reason starts as "none" and stays so on success.
        /// </summary>
        public bool ConnectAP(ref string reason, string ssid, string bssid, string profile_xml, bool save_profile)
        {
            bool forceWCP = false;
            int additionalError = 0;
            PIPE_HELPER.ProfileFoundStatus _ProfileFoundStatus = PIPE_HELPER.ProfileFoundStatus.UNKNOWN;
            reason = "none";
            CheckForBadInit();
            SelectCurrentIndex("ConnectAP(b)");

            if (IsValidHashBssid(bssid) && (ssid.Length == 0 || bssid.Length > 0))
            {
                DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectAP[r] - ConnectNow SKIP due to hash {1} - {2} [proceed to pipe command]\n",
                    new object[]{ _index, bssid, ssid }));
            }
            else
            {
                try
                {
                    if (ConnectNow(ssid, bssid, profile_xml, save_profile, out forceWCP, out additionalError, out _ProfileFoundStatus))
                    {
                        return true;
                    }
                }
                catch (System.Exception e)
                {
                    DEBUG.DEBUG_OUT(200, string.Format("APS[{0}].ConnectAP[r] - ConnectNow EXCEPTION - {1} - {2} [proceed to pipe command]\n",
                        _index, ssid, e.Message));
                }
            }

            int retval = PIPE_HELPER.ConnectToAP(_index, _guid, ssid, bssid, profile_xml, save_profile, forceWCP, _ProfileFoundStatus, additionalError);
            if (retval == 0)
            {
                return true;
            }
            else if (retval < 0)
            {
                // reason is a ref parameter, so the caller sees "service error" even though an
                // exception follows.
                reason = "service error";
                throw new System.Exception("E/S Service Failure");
            }

            // Example: retval 3 gives "radio disabled"; retval 1 or 7 gives "unknown".
            switch (retval)
            {
                case 2: reason = "vpn"; break;
                case 3: reason = "radio disabled"; break;
                case 4: reason = "airplane mode"; break;
                case 5: reason = "adapter disabled"; break;
                default: reason = "unknown"; break;
            }

            return false;
        }
    }
}
