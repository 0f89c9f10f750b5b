/*
 * Exposes the IWelvoLor operations by forwarding them to process-wide helpers. Reads mostly come
 * from REGISTRY or MAIN, while most writes and actions go to the service through PIPE_HELPER, and
 * a false result from that helper usually becomes an Exception. The constructor must run
 * MAIN.Initialize first, then builds one LB and one or two APS objects, and the finalizer disposes
 * MAIN. Most members refuse with "Unauthorized" once MAIN.UnauthorizedPipeAccess is set.
 * GetIFScores and TelemtrySummaryStatsJson do real processing: the first cuts out and deserializes
 * the service's score array, and the second merges two registry memo lists into per-day JSON.
 */
using System;
using System.Device.Location;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.Serialization.Json;
using System.IO;
using System.Text;

namespace WelvoLor
{
    /// <summary>
    /// Each instance owns only its LB and APS objects. Everything else it reads or changes lives in
    /// the static MAIN, REGISTRY and PIPE_HELPER helpers, so separate instances share the same
    /// service connection, flags and notification client.
    /// </summary>
    internal class WelvoLor : IWelvoLor
    {
        // fields 

        private ILB _LB;
        /// <summary>
        /// Set once in the constructor and never rebuilt. If adapters are added or removed later,
        /// slot 1 keeps the value chosen at construction.
        /// </summary>
        private IAPS[] _APS_array;

        /// <summary>
        /// Captured once at construction and used only to pick the APS layout. The
        /// NumberWifiAdapters property asks MAIN again on each read, so the two counts can differ
        /// after adapters change.
        /// </summary>
        private UInt64      NumWifiAdapters;

        //constructor
        public WelvoLor(string t, string t2, Func<string, string> f)
        {
            // MAIN holds process-wide state; it must be initialized before the adapter count or
            // any APS object is created, since both go through it.
            MAIN.Initialize(t, t2, f);
            // LB is built after MAIN.Initialize and before the adapter count is read. It takes no
            // arguments from this constructor.
            _LB = new LB();
            // A count of 0 or 1 both take the else branch, so APS(0) is created even when MAIN
            // reports no Wi-Fi adapter.
            NumWifiAdapters = MAIN.GetNumWifiAdapters();
            // The array always has two slots so callers can index 0 and 1; slot 1 is null unless
            // more than one Wi-Fi adapter was found when this object was built.
            if (NumWifiAdapters > 1)
            {
                // Each APS receives its adapter index, 0 or 1. A third or later adapter gets no
                // APS object.
                _APS_array = new IAPS[2];
                _APS_array[0] = new APS(0);
                _APS_array[1] = new APS(1);
            }
            else
            {
                // A fresh two-slot array is created here as well, so the APS property returns an
                // array of length 2 in either branch.
                _APS_array = new IAPS[2];
                _APS_array[0] = new APS(0);
                _APS_array[1] = null;
            }
        }
        //destructor
        ~WelvoLor()
        {
            // This runs on the finalizer thread at a time chosen by the garbage collector, not
            // when the caller stops using the object. MAIN is shared, so its disposal also affects
            // any other instance still relying on it.
            MAIN.Dispose();
        }

        /// <summary>
        /// Ends the client's session with the service side. The order is fixed: any UI notices go
        /// out first, and the disconnect comes last.
        /// </summary>
        public void Bye(Int32 arg)
        {
            // Only an argument of 1 first notifies UI 0 and then UI 1, strobing the client before
            // each; any other value just disconnects.
            if (1 == arg)
            {
                MAIN.CallStrobeClient(null);
                // The first argument selects UI 0 here and UI 1 two lines below. The text is empty
                // and both flags are false, and nothing returned by these calls is inspected.
                PIPE_HELPER.SendUINoDelay(0, "", false, false);
                MAIN.CallStrobeClient(null);
                PIPE_HELPER.SendUINoDelay(1, "", false, false);
            }
            // This is reached for every argument value, after the optional notices above.
            MAIN.DisconnectStrobe();
        }
        

        /// <summary>
        /// Returns true only when the service is installed and MAIN reports it running.
        /// LocationSvcAccessibility uses this to decide whether reading the registry is worthwhile.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                // Most members refuse to run once pipe access was found to be unauthorized.
                // Several setters and methods below skip this check and go straight to the pipe.
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // A service that is not installed reports false without asking the service; an
                // exception while checking also reports false and is only logged.
                if (false == REGISTRY.IsServiceInstalled())
                    return false;

                // Only the MAIN.IsServiceRunning call is guarded. An exception from
                // REGISTRY.IsServiceInstalled above is not caught here.
                try
                {
                    return MAIN.IsServiceRunning();
                }
                catch (Exception e)
                {
                    // The exception text is logged at level 102 and then dropped, so callers
                    // cannot tell a failed check from a stopped service.
                    DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + "IsRunning: EXCEPTION - " + e.Message + "\n");
                }
                return false;
            }
        }

        /// <summary>
        /// This is a write-only pass-through with no authorization check and no result. Whatever
        /// MAIN.UpdateArt does with the value, including null or empty, is left to MAIN.
        /// </summary>
        public string UpdateArt
        {
            set
            {
                MAIN.UpdateArt(value);
            }
        }

        /// <summary>
        /// Each read builds a new list and asks the service again, so callers get a fresh snapshot
        /// and no cached data. A failed pipe call throws "E/S Connect Service Failure" instead of
        /// returning an empty list.
        /// </summary>
        public List<NetworkContext> ConnectionHistory
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                List<NetworkContext> nclist = new List<NetworkContext>();
                if (false == PIPE_HELPER.GetConnectionHistoryJson(ref nclist))
                    throw new Exception("E/S Connect Service Failure");
                return nclist;
            }
        }
        

        /// <summary>
        /// Follows the same pattern as ConnectionHistory but asks the service for the currently
        /// connected contexts. An empty list means the service succeeded and reported none.
        /// </summary>
        public List<NetworkContext> ConnectedNetworkContext
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                List<NetworkContext> nclist = new List<NetworkContext>();
                if (false == PIPE_HELPER.GetConnectedNetworkContextJson(ref nclist))
                    throw new Exception("E/S Connect Service Failure");
                return nclist;
            }
        }


        /// <summary>
        /// There are two kinds of outcome. A pipe failure throws, while a completed call returns
        /// whatever the helper wrote into Result, which starts as false, so a successful exchange
        /// can still return false.
        /// </summary>
        public Boolean RemoveNetworkContext(string NetworkId)
        {
            Boolean Result = false;
            if (false == PIPE_HELPER.RemoveNetworkContext(NetworkId, ref Result))
                throw new Exception("E/S Service Failure");
            return Result;
        }
        
        /// <summary>
        /// A completed call returns nothing to report. A failure throws with the text "E/S Service
        /// Failure", which differs from the "E/S Connect Service Failure" used by the getters, so
        /// callers matching on message text must handle both.
        /// </summary>
        public void ClearNetworkContextHistory()
        {
            if (false == PIPE_HELPER.ClearNetworkContextHistory())
                throw new Exception("E/S Service Failure");
        }

        public string ApplicationLog
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // Starts as an empty string, so a successful call that writes nothing back returns
                // "".
                string appLog = "";
                if(false == PIPE_HELPER.GetApplicationLog(ref appLog))
                    throw new Exception("E/S Connect Service Failure");
                return appLog;
            }
        }



        /// <summary>
        /// This pass-through to MAIN adds only the authorization check.
        /// </summary>
        public string SystemGuid
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return MAIN.SystemGuid();
            }
        }

        /// <summary>
        /// The IsRunning call below repeats the authorization check and turns its own exceptions
        /// into false, which here yields "Unknown".
        /// </summary>
        public string LocationSvcAccessibility
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // The registry value is only read while the service runs; otherwise the fixed text
                // "Unknown" is returned.
                if (false == IsRunning)
                {
                    return "Unknown";
                }
                return REGISTRY.GetLocationSvcAccessibility();
            }
        }

        /// <summary>
        /// The version string is fetched outside the try block, so an exception thrown by
        /// MAIN.IWSDKVersionString reaches the caller. Only parsing is guarded.
        /// </summary>
        public Version IWSDKVersion
        {
            get
            { 
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                string iwsdkversion_str = MAIN.IWSDKVersionString();

                try
                {
                    if (iwsdkversion_str.Length > 0)
                    {
                        DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + "IWSDKVersion: got string [" + iwsdkversion_str + "]\n");
                        // System.Version needs at least two dot-separated numbers. For example,
                        // "2.5" parses with Build and Revision of -1, while "3" or "2.x" throws
                        // and falls through to 0.0.0.0.
                        return new System.Version(iwsdkversion_str);
                    }
                }
                catch (Exception e)
                {
                    // This property's failures are logged under the "UFIVersion" label, so its log
                    // lines cannot be told apart from those of the UFIVersion property.
                    DEBUG.DEBUG_OUT(200, "UFIVersion - EXCEPTION " + e.Message + "\n");
                }
                return new System.Version("0.0.0.0");
            }
        }

        /// <summary>
        /// This and the next two properties forward to MAIN after the authorization check,
        /// returning its string unchanged.
        /// </summary>
        public string PIEAPIStatus
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return MAIN.PIEAPIStatus();
            }
        }

        public string DBSPrimaryAdapterGuid
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return MAIN.DBSPrimaryAdapterGuid();
            }
        }

        public string ProfiledNetworksJson
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return MAIN.ProfiledNetworksJson();
            }
        }

        /// <summary>
        /// This and the next two properties return a registry flag as read, with no call to the
        /// service.
        /// </summary>
        public Boolean VPNFound
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetVPNFound();
            }
        }

        public Boolean LTPSDetected
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.LTPSDetected();
            }
        }

        public Boolean DCFound
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetDCFound();
            }
        }

        /// <summary>
        /// Asks MAIN on every read instead of returning the NumWifiAdapters field captured by the
        /// constructor.
        /// </summary>
        public UInt64 NumberWifiAdapters
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.GetNumWifiAdapters();
            }
        }

        /// <summary>
        /// This and the next two properties are plain forwards to MAIN, returning the number
        /// unchanged.
        /// </summary>
        public UInt64 BootCounter
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.GetBootCounter();
            }
        }

        public UInt64 PIEAPIVersion
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.GetPIEAPIVersion();
            }
        }
        public UInt64 PIEAPIVersionMINIMUM
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.GetPIEAPIVersionMINIMUM();
            }
        }

        public Boolean UsingDriverScoring
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // Only the value 1 counts as true; any other number reads as false.
                return 1 == MAIN.GetUsingDriverScoring();
            }
        }

        /// <summary>
        /// These four properties each forward to the matching MAIN method, returning the default
        /// maximum AP score for each variant without any conversion.
        /// </summary>
        public UInt64 APScoreMaxDefault
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.APScoreMaxDefault();
            }
        }
        public UInt64 APScoreMaxDefault_AC
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.APScoreMaxDefault_AC();
            }
        }
        public UInt64 APScoreMaxDefault_Mid_AC
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.APScoreMaxDefault_Mid_AC();
            }
        }
        public UInt64 APScoreMaxDefault_Low_AC
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return MAIN.APScoreMaxDefault_Low_AC();
            }
        }

        /// <summary>
        /// Reports the version of this library's own assembly. It needs neither the service nor
        /// authorization, so it works even when access is refused.
        /// </summary>
        public Version APIVersion
        {
            get
            {
                return this.GetType().Assembly.GetName().Version;
            }
        }

        /// <summary>
        /// Unlike IWSDKVersion, this property has no authorization check. Its parsing follows the
        /// same rules: empty or unparsable text gives 0.0.0.0.
        /// </summary>
        public Version UFIVersion
        {
            get
            {
                string ufiversion_str = MAIN.UFIVersion();

                try
                {
                    if (ufiversion_str.Length > 0)
                    {
                        DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + "UFIVersion: got string [" + ufiversion_str + "]\n");
                        return new System.Version(ufiversion_str);
                    }
                }
                catch (Exception e)
                {
                    DEBUG.DEBUG_OUT(200, "UFIVersion - EXCEPTION " + e.Message + "\n");
                }
                return new System.Version("0.0.0.0");
            }
        }

        public Version ServiceVersion
        {
            get
            {
                string apsversion_str = MAIN.APSVersion();

                try
                {
                    if (apsversion_str.Length > 0)
                    {
                        DEBUG.DEBUG_OUT(102, MAIN.DbgHdr + "ServiceVersion: got string [" + apsversion_str + "]\n");
                        return new System.Version(apsversion_str);
                    }
                }
                catch (Exception e)
                {
                    DEBUG.DEBUG_OUT(200, "ServiceVersion - EXCEPTION " + e.Message + "\n");
                }
                return new System.Version("0.0.0.0");
            }
        }

        /// <summary>
        /// This is a write-only flag. true is sent as 1 and false as 0, and a pipe failure throws.
        /// </summary>
        public Boolean IHS_Available
        {
            set
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                if(false == PIPE_HELPER.SetIHS_Available( (UInt64)((value) ? 1 : 0)) )
                    throw new Exception("E/S Connect Service Failure");
            }
        }

        /// <summary>
        /// This is a write-only flag encoded as 1 or 0 like IHS_Available.
        /// </summary>
        public Boolean IHS_UnisonReady
        {
            set
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                if (false == PIPE_HELPER.SetIHS_UnisonReady((UInt64)((value) ? 1 : 0)))
                    throw new Exception("E/S Connect Service Failure");
            }
        }

        /// <summary>
        /// The getter reads the registry while the setter goes through the service, so a new value
        /// is only visible to the getter once the service has stored it.
        /// </summary>
        public Boolean IHS_FeatureEnable
        { 
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetIHS_FeatureEnable();
            }
            set
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                if (false == PIPE_HELPER.SetIHS_FeatureEnable((UInt64)((value) ? 1 : 0)))
                    throw new Exception("E/S Connect Service Failure");
            }
        }

        /// <summary>
        /// All three arguments reach the service unchanged. The ssid is not checked for null or
        /// empty here.
        /// </summary>
        public void IHS_HotspotActivated(Boolean state, Boolean force_scan, string ssid)
        {
            if (MAIN.UnauthorizedPipeAccess)
                throw new Exception("Unauthorized");

            if (false == PIPE_HELPER.IHS_HotspotActivated(state, force_scan, ssid))
                    throw new Exception("E/S Connect Service Failure");
        }

        /// <summary>
        /// The ssid is forwarded as given, and a pipe failure throws.
        /// </summary>
        public void IHS_HotspotConnected(string ssid)
        {
            if (MAIN.UnauthorizedPipeAccess)
                throw new Exception("Unauthorized");

            if (false == PIPE_HELPER.IHS_HotspotConnected(ssid))
                throw new Exception("E/S Connect Service Failure");
        }

        /// <summary>
        /// The getter reads the registry, but the setter sends the raw number to the service with
        /// no range check and no authorization check.
        /// </summary>
        public UInt64 TorritixOptimizerMode
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetTorritixOptimizer();
            }
            set
            {
                if (false == PIPE_HELPER.SetTorritixOptimizer(value))
                    throw new Exception("E/S Connect Service Failure");
            }
        }

        /// <summary>
        /// This follows the same registry-read and pipe-write split as TorritixOptimizerMode. Any
        /// UInt64 value is accepted on write.
        /// </summary>
        public UInt64 IgnoreVPN
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetIgnoreVPN();
            }
            set
            {
                if (false == PIPE_HELPER.SetIgnoreVPN(value))
                    throw new Exception("E/S Connect Service Failure");
            }

        }

        /// <summary>
        /// Reads come from the registry and writes go through the service unvalidated.
        /// </summary>
        public UInt64 BT1MKbps
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetBT1MKbps();
            }
            set
            {
                if (false == PIPE_HELPER.SetBT1MKbps(value))
                    throw new Exception("E/S Connect Service Failure");
            }
        }
        /// <summary>
        /// Reads come from the registry and writes go through the service unvalidated.
        /// </summary>
        public UInt64 IDET
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetIDET();
            }
            set
            {
                if (false == PIPE_HELPER.SetIDET(value))
                    throw new Exception("E/S Connect Service Failure");
            }
        }
        /// <summary>
        /// The setter passes the number as is. Nothing here limits it to a 0–100 range.
        /// </summary>
        public UInt64 ScoreDiffPercentage
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.ScoreDiffPercentage();
            }
            set
            {
                if (false == PIPE_HELPER.ScoreDiffPercentage(value))
                    throw new Exception("E/S Connect Service Failure");
            }
        }

        /// <summary>
        /// Failures in this setter and the following ones throw "E/S Service Failure" rather than
        /// the "E/S Connect" text.
        /// </summary>
        public UInt64 ServiceEnable
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetServiceEnable();
            }
            set
            {
                if (false == PIPE_HELPER.SetServiceEnable(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// Reads come from the registry and writes go through the service as a raw number.
        /// </summary>
        public UInt64 EnableDCFilter
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetEnableDCFilter();
            }
            set
            {
                if (false == PIPE_HELPER.SetEnableDCFilter(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// Reads come from the registry and writes go through the service as a raw number.
        /// </summary>
        public UInt64 ACMFilterCostNetwork
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetACMFilterCostNetwork();
            }
            set
            {
                if (false == PIPE_HELPER.SetACMFilterCostNetwork(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// Reads come from the registry and writes go through the service as a raw number.
        /// </summary>
        public UInt64 ACMPreferFreeNetwork
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetACMPreferFreeNetwork();
            }
            set
            {
                if (false == PIPE_HELPER.SetACMPreferFreeNetwork(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// Reads come from the registry and writes go through the service as a raw number.
        /// </summary>
        public UInt64 ACMFilterOverLimitNetwork
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetACMFilterOverLimitNetwork();
            }
            set
            {
                if (false == PIPE_HELPER.SetACMFilterOverLimitNetwork(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// The three strings are forwarded unchanged and are not checked for format or emptiness
        /// here.
        /// </summary>
        public void ClearNoInternet(string ssid, string bssid, string bandstr)
        {
            if (false == PIPE_HELPER.ClearNoInternet(ssid, bssid, bandstr))
                    throw new Exception("E/S Service Failure");
        }

        public Boolean RoamingEnable
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                // The getter is true only for a stored 1; the setter writes 1 or 0.
                return (1 == REGISTRY.GetRoamingEnable()); 
            }
            set
            {
                if (false == PIPE_HELPER.SetRoamingEnable((UInt64)((value) ? 1 : 0)))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// The same 1-means-true rule as RoamingEnable applies.
        /// </summary>
        public Boolean DBWMEnable
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");
                return (1 == REGISTRY.GetDBWMEnable());
            }
            set
            {
                if (false == PIPE_HELPER.SetDBWMEnable((UInt64)((value) ? 1 : 0)))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// The number is read from the registry and written through the service without conversion.
        /// </summary>
        public UInt64 RTAudioModeMbps
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetRTAudioModeMbps();
            }
            set
            {
                if (false == PIPE_HELPER.SetRTAudioModeMbps(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        public Boolean RTAudioMode
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // The getter is true only for a stored 2, yet the setter writes 1 for true, so a
                // value just set to true may still read back as false until the service changes
                // it.
                return ( 2 == REGISTRY.GetRTAudioMode()) ? true : false;
            }
            set
            {
                if (false == PIPE_HELPER.SetRTAudioMode((UInt64)((value) ? 1 : 0)))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// The monthly budget is stored and sent as the raw UInt64 given.
        /// </summary>
        public UInt64 DBWMProbeMonthBudgetMB
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetDBWMProbeMonthBudgetMB();
            }
            set
            {
                if (false == PIPE_HELPER.SetDBWMProbeMonthBudgetMB(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// Asks the service for per-interface scores, then fills in the band description and, for
        /// WWAN, the center frequency before returning.
        /// </summary>
        public IFScoreCtx[] GetIFScores()
        {
            string jstr = "";

            // A pipe failure throws here, before any parsing. Every later failure is absorbed into
            // the empty result.
            if (false == PIPE_HELPER.GetIFScores(ref jstr))
                throw new Exception("E/S Service Failure");


            IFScoreCtx[] rval = new IFScoreCtx[0];

            try
            {
                // The service reply is not parsed as a whole; only the text from the first '['
                // through the first ']' after it is taken as the score array. A ']' inside a
                // string value would cut the array short and fail deserialization, which yields
                // the empty result.
                if (jstr.Contains("Scores_array"))
                {
                    // For example, with jstr = {"Scores_array":[ ... ]}, the '[' sits at index 16,
                    // so the check passes.
                    int idx_open = jstr.IndexOf("[");
                    // An index of 0 is also rejected here, so a reply that begins with '[' is
                    // treated as having no array.
                    if (idx_open > 0)
                    {
                        // The search starts at the '[' and uses the first ']' found from there.
                        // Nested arrays inside an entry would end the cut early.
                        int idx_close = jstr.IndexOf("]", idx_open);
                        if (idx_close > 0)
                        {
                            // The length is computed so that both brackets are kept. With '[' at
                            // 16 and ']' at 40, the cut is 40 - 16 + 1 = 25 characters.
                            string jsonstring = jstr.Substring(idx_open, (idx_close - idx_open) + 1);
                            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(IFScoreCtx[]));
                            // The bytes are UTF-16 LE (Unicode), which the JSON serializer detects
                            // when reading; switching this to a single-byte encoding would change
                            // how non-ASCII SSIDs decode.
                            MemoryStream mss = new MemoryStream(ASCIIEncoding.Unicode.GetBytes(jsonstring));
                            // The deserialized entries are changed in place by the loop below, and
                            // this same array is what the method returns.
                            IFScoreCtx[] val_array = (IFScoreCtx[])ser.ReadObject(mss);
                            foreach (IFScoreCtx i in val_array)
                            {
                                // Only the two WWAN type constants take this branch. IEEE 802.11
                                // is handled next, and every other type gets "na".
                                if (IFScoreCtx.IF_TYPE_WWANPP == i.IFType || IFScoreCtx.IF_TYPE_WWANPP2 == i.IFType)
                                {
                                    // For WWAN entries a center frequency of 0 or -1 means it is
                                    // unset, so it is filled in from the channel-group table when
                                    // the channel number is valid. A channel of uint.MaxValue
                                    // leaves both frequency and band description as received.
                                    if ((0 == i.CenterMhz) || (-1 == i.CenterMhz))
                                    {
                                        if (uint.MaxValue != i.ChannelNumber)
                                        {
                                            // The channel number is cast to int before the lookup.
                                            // A null group means the table has no entry for that
                                            // channel.
                                            WWAN_Channel_Group vcg = WWAN_Channel_Group.GetChannelGroup((int)i.ChannelNumber);
                                            if (vcg != null)
                                            {
                                                i.CenterMhz = vcg.FreqCenterMhz();
                                                i.BandDescription = vcg.BandDescription;
                                            }
                                            else
                                            {
                                                // The frequency stays unset here, so callers see 0
                                                // or -1 together with "unknown".
                                                i.BandDescription = "unknown";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the service already gave a WWAN frequency, any band
                                        // text it sent is replaced with "na".
                                        i.BandDescription = "na";
                                    }
                                }
                                else if (IFScoreCtx.IF_TYPE_IEEE80211 == i.IFType)
                                {
                                    // 0 and -1 are treated as an unset frequency here too,
                                    // matching the WWAN branch.
                                    if (i.CenterMhz != 0 && i.CenterMhz != -1)
                                    {
                                        // A band label already supplied by the service is kept; a
                                        // label is only derived from the frequency when none was
                                        // sent. Example: 5180 MHz gives "5 GHz", 5925 MHz gives "6
                                        // GHz", 3500 MHz gives "unknown".
                                        if (i.BandDescription.Length <= 0) // a channel spectrum description was not set
                                        {
                                            // The ranges are half-open: 2000–2999, 5150–5924 and
                                            // 5925–7129 MHz. For example, 3000 or 5100 MHz falls
                                            // through to "unknown".
                                            if (i.CenterMhz >= 2000 && i.CenterMhz < 3000)
                                            {
                                                i.BandDescription = "2.4 GHz";
                                            }
                                            else if (i.CenterMhz >= 5150 && i.CenterMhz < 5925)
                                            {
                                                i.BandDescription = "5 GHz";
                                            }
                                            else if (i.CenterMhz >= 5925 && i.CenterMhz < 7130)
                                            {
                                                i.BandDescription = "6 GHz";
                                            }
                                            else
                                            {
                                                i.BandDescription = "unknown";
                                            }
                                        }
                                        // else value unchanged, already set with valid value
                                    }
                                    else
                                    {
                                        // A Wi-Fi entry without a frequency has any received band
                                        // text replaced with "na".
                                        i.BandDescription = "na";
                                    }
                                }
                                else
                                {
                                    // Interfaces that are neither WWAN nor IEEE 802.11 always end
                                    // with "na", whatever the service sent.
                                    i.BandDescription = "na";
                                }
                            }
                            return val_array;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Parse and lookup failures are logged at level 10 and then swallowed.
                DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "GetIFScores: EXCEPTION -- " + e.Message + "\n");
            }

            // Callers get an empty array, never null, when the reply lacks "Scores_array", has no
            // bracketed array, or fails to parse; a failed pipe call throws instead.
            return rval;
        }

        /// <summary>
        /// Returns the service's reply text as received, without parsing it. Note that the guid is
        /// passed before the index in the helper call.
        /// </summary>
        public string Diag1(int mode, int index, string guid)
        {
            string jstr = "";

            // The mode argument is not passed on; the pipe always receives 0.
            if (false == PIPE_HELPER.Diag1(0, guid, index, ref jstr))
                throw new Exception("E/S Service Failure");

            return jstr;
        }

        /// <summary>
        /// The interface index and MAC string are forwarded unchanged, and the raw reply is
        /// returned.
        /// </summary>
        public string Diag2(int ifindex, string mac)
        {
            string jstr = "";

            if (false == PIPE_HELPER.Diag2(ifindex, mac, ref jstr))
                throw new Exception("E/S Service Failure");

            return jstr;
        }

        /// <summary>
        /// The getter reads a dedicated registry value, while the setter sends the number through
        /// PIPE_HELPER.SetCacheDW.
        /// </summary>
        public UInt64 TelemetryConnectionsCSVFileSizeMB
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetTelemetryConnectionsCSVFileSizeMB();
            }
            set
            {
                if (false == PIPE_HELPER.SetCacheDW(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// Reads come from the registry and writes go through the service as a raw number.
        /// </summary>
        public UInt64 POSTMode
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetPOSTMode();
            }
            set
            {
                if (false == PIPE_HELPER.SetPOSTMode(value))
                    throw new Exception("E/S Service Failure");
            }
        }

        /// <summary>
        /// This value is read-only: it can be read here but not set.
        /// </summary>
        public UInt64 EnablePilot
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetEnablePilot();
            }
        }

        public UInt64 Survey1
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // The value is read before any reset, so the caller receives the stored number
                // even though it is cleared right after.
                UInt64 rval = REGISTRY.GetSurvey1();

                // Reading a nonzero survey value also resets it to 0 through the service, so a
                // second read returns 0. The reset result is not checked. The same applies to
                // Survey2 and Survey3.
                if(0 != rval)
                    PIPE_HELPER.SetSurvey1(0);

                return rval;
            }
        }

        public UInt64 Survey2
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                UInt64 rval = REGISTRY.GetSurvey2();

                // The reset happens only when a nonzero value was read, so reading 0 sends nothing
                // to the service.
                if(0 != rval)
                    PIPE_HELPER.SetSurvey2(0);

                return rval;
            }
        }

        public UInt64 Survey3
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                UInt64 rval = REGISTRY.GetSurvey3();

                if (0 != rval)
                    PIPE_HELPER.SetSurvey3(0);

                return rval;
            }
        }

        /// <summary>
        /// The stored number is returned with no conversion or interpretation.
        /// </summary>
        public UInt64 InstallTime
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetInstallTime();
            }
        }

        /// <summary>
        /// The stored number is returned as read from the registry.
        /// </summary>
        public UInt64 QuietPeriod
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                return REGISTRY.GetQuietPeriod();
            }
        }

        public List<string> NetAllowList
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // A new list is filled through the helper under the value name "AllowListCSV". It
                // starts empty and holds only what the helper adds.
                List<string> NetAllowList = new List<string>();
                REGISTRY.GetRegistryNetAllowDenyList("AllowListCSV", ref NetAllowList);
                return NetAllowList;
            }
        }

        public string NetAllowListJson
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // The list is built by hand: entries are wrapped in quotes without escaping, so an
                // SSID containing a quote or backslash yields invalid JSON. Output stops after
                // 10001 entries.
                List<string> NetAllowList = this.NetAllowList;
                // For example, entries a and b give ["a", "b"], and an empty list gives []. The
                // comma flag keeps a separator from appearing before the first entry.
                string rval = "[";
                int idx = 0;
                bool comma = false;
                foreach (var ssid in NetAllowList)
                {
                    if (comma)
                    {
                        rval += ", ";
                    }
                    rval += "\"" + ssid + "\"";
                    comma = true;
                    idx++;
                    // The check runs after the increment, so the break comes right after the
                    // 10001st entry has been appended.
                    if (idx > 10000)
                        break;
                }
                rval += "]";

                return rval;
            }
        }

            

        public List<string> NetDenyList
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // This reads the value named "DenyListCSV" into a fresh list, in the same way as
                // NetAllowList.
                List<string> NetDenyList = new List<string>();
                REGISTRY.GetRegistryNetAllowDenyList("DenyListCSV", ref NetDenyList);
                return NetDenyList;
            }
        }

        public string NetDenyListJson
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // Built the same way as NetAllowListJson: no escaping, and at most 10001 entries.
                List<string> NetDenyList = this.NetDenyList;
                string rval = "[";
                int idx = 0;
                bool comma = false;
                foreach (var ssid in NetDenyList)
                {
                    if (comma)
                    {
                        rval += ", ";
                    }
                    rval += "\"" + ssid + "\"";
                    comma = true;
                    idx++;
                    if (idx > 10000)
                        break;
                }
                rval += "]";

                return rval;
            }
        }

        /// <summary>
        /// Produces the per-day telemetry summary as a JSON string, merging two registry memo lists
        /// and serializing with DataContractJsonSerializer.
        /// </summary>
        public string TelemtrySummaryStatsJson
        {
            get
            {
                if (MAIN.UnauthorizedPipeAccess)
                    throw new Exception("Unauthorized");

                // This is what the caller receives if anything in the try block throws.
                string jsonStr = "{}";

                // Any parse failure, such as a non-numeric count, lands in the catch, and the
                // property then returns "{}" instead of throwing.
                try
                {
                    List<string> MITARIXTelemetryCsv_list = new List<string>();
                    REGISTRY.GetRegistryMITARIXTelemetryMemoCsv(ref MITARIXTelemetryCsv_list);
                    List<string> DBWMTelemetryCsv_list = new List<string>();
                    REGISTRY.GetRegistryDBWMTelemetryMemoCsv(ref DBWMTelemetryCsv_list);

                    TelemtrySummaryStats tssobj = new TelemtrySummaryStats();

                    // The memo lists are flat: each MITARIX row is 3 entries (timestamp, better-AP
                    // count, better-network count) and each DBWM row is 4 (timestamp, voice-mode,
                    // prioritized, shaped). A trailing partial row is dropped by the integer
                    // division, e.g. 7 entries give 2 MITARIX rows and the 7th is ignored.
                    int num_mitarix_lines = MITARIXTelemetryCsv_list.Count / 3;
                    int num_dbwm_lines = DBWMTelemetryCsv_list.Count / 4;
                    Dictionary<string, TelemtrySummaryStatsPerDay> tss_dict = new Dictionary<string, TelemtrySummaryStatsPerDay>();

                    if (num_mitarix_lines > 0)
                    {
                        // The loop steps three entries at a time. For example, 6 entries give rows
                        // starting at indexes 0 and 3.
                        for (int i = 0; i < (num_mitarix_lines * 3); i+= 3)
                        {
                            TelemtrySummaryStatsPerDay rval = new TelemtrySummaryStatsPerDay
                            {
                                Timestamp = MITARIXTelemetryCsv_list[i + 0],
                                NumberOfTimes_SwitchedToBetterAP = UInt32.Parse(MITARIXTelemetryCsv_list[i + 1]),
                                NumberOfTimes_SwitchedToBetterNetwork = UInt32.Parse(MITARIXTelemetryCsv_list[i + 2])
                            };
                            // Rows whose timestamp is shorter than 10 characters have no day key
                            // and are skipped. A later MITARIX row with the same day replaces an
                            // earlier one rather than adding to it.
                            if (rval.Timestamp.Length >= 10)
                            {
                                // Keys are the first 10 characters of the timestamp, so two
                                // timestamps sharing those characters map to the same day.
                                tss_dict[rval.Timestamp.Substring(0, 10)] = rval;
                            }
                        }
                    }
                    if (num_dbwm_lines > 0)
                    {
                        // The loop steps four entries at a time. For example, 8 entries give rows
                        // starting at 0 and 4, and a ninth entry is ignored.
                        for (int i = 0; i < (num_dbwm_lines * 4); i+= 4)
                        {
                            TelemtrySummaryStatsPerDay rval = new TelemtrySummaryStatsPerDay
                            {
                                Timestamp = DBWMTelemetryCsv_list[i + 0],
                                NumberOfTimes_VoiceModeWithData = UInt32.Parse(DBWMTelemetryCsv_list[i + 1]),
                                NumberOfTimes_PrioritizedData = UInt32.Parse(DBWMTelemetryCsv_list[i + 2]),
                                NumberOfTimes_TrafficShapedData = UInt32.Parse(DBWMTelemetryCsv_list[i + 3])
                            };
                            if (rval.Timestamp.Length >= 10)
                            {
                                string day = rval.Timestamp.Substring(0, 10);

                                // When MITARIX already has this day, only the three DBWM counters are
                                // copied in, so the MITARIX counters and timestamp for that day are
                                // kept. A day seen only in DBWM keeps its switch counters at their
                                // defaults.
                                if (tss_dict.ContainsKey(day))
                                {
                                    // These assignments change the stored object through the
                                    // dictionary, which works because the per-day type is a class,
                                    // not a struct.
                                    tss_dict[day].NumberOfTimes_VoiceModeWithData = rval.NumberOfTimes_VoiceModeWithData;
                                    tss_dict[day].NumberOfTimes_PrioritizedData = rval.NumberOfTimes_PrioritizedData;
                                    tss_dict[day].NumberOfTimes_TrafficShapedData = rval.NumberOfTimes_TrafficShapedData;
                                }
                                else
                                {
                                    // A later DBWM row for the same day replaces this one, because
                                    // the key now exists and its three counters are overwritten.
                                    tss_dict[day] = rval;
                                }
                            }
                        }
                    }
                    // With no usable rows the JSON still holds one all-zero entry stamped with the
                    // current local time, so consumers always get a non-empty data_array.
                    if (0 == tss_dict.Count)
                    {
                        tssobj.data_array = new TelemtrySummaryStatsPerDay[1];
                        tssobj.data_array[0] = new TelemtrySummaryStatsPerDay();
                        // The "o" round-trip format includes the full date, time and offset, which
                        // is longer than the 10-character day keys used for real rows.
                        tssobj.data_array[0].Timestamp = DateTime.Now.ToString("o");
                        tssobj.data_array[0].NumberOfTimes_VoiceModeWithData = 0;
                        tssobj.data_array[0].NumberOfTimes_PrioritizedData = 0;
                        tssobj.data_array[0].NumberOfTimes_TrafficShapedData = 0;
                        tssobj.data_array[0].NumberOfTimes_SwitchedToBetterAP = 0;
                        tssobj.data_array[0].NumberOfTimes_SwitchedToBetterNetwork = 0;
                    }
                    else
                    {
                        // The array length matches the number of distinct day keys, so every slot
                        // is filled by the loop below.
                        tssobj.data_array = new TelemtrySummaryStatsPerDay[tss_dict.Count];
                        int idx = 0;
                        // Days are ordered newest first; keys are the first 10 characters of the
                        // timestamp, so ordering is by string and is chronological only when the
                        // timestamp starts with a fixed-width, year-first date.
                        foreach (var k in tss_dict.OrderByDescending(i => i.Key))
                        {
                            tssobj.data_array[idx++] = k.Value;
                        }
                    }

                    // The summary is serialized to an in-memory stream, rewound, and read back as
                    // text; StreamReader defaults to UTF-8, matching the serializer's default
                    // output.
                    DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(TelemtrySummaryStats));
                    MemoryStream ms = new MemoryStream();
                    // The object is written first, and Position must be reset to 0. Without the
                    // rewind, the reader would start at the end and return an empty string.
                    ser.WriteObject(ms, tssobj);
                    ms.Position = 0;
                    StreamReader sr = new StreamReader(ms);
                    string result = sr.ReadToEnd();
                    // Closing the reader also closes the underlying MemoryStream.
                    sr.Close();
                    jsonStr = result;
                }
                catch (Exception e)
                {
                    // The failure is logged at level 10, and jsonStr keeps its "{}" value.
                    DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "TelemtrySummaryStatsJson: EXCEPTION - " + e.Message + "\n");
                }

                return jsonStr;
            }
        }

        /// <summary>
        /// This pass-through to MAIN.ToUnicodeStringEx adds no checks.
        /// </summary>
        public string ToUnicodeString(string str)
        {
            return MAIN.ToUnicodeStringEx(str);
        }

        /// <summary>
        /// This pass-through to MAIN.FromUnicodeString adds no checks.
        /// </summary>
        public string FromUnicodeString(string unicode_escaped)
        {
            return MAIN.FromUnicodeString(unicode_escaped);
        }

        /// <summary>
        /// This property is write-only, and it has no authorization check.
        /// </summary>
        public IWelvoLorNotifyClient NotificationClient
        {
            set
            {
                // Setting a non-null client starts the notification thread; setting null stops it.
                // The client is stored in a shared static, so it applies to every instance of this
                // class.
                MAIN.m_NotificationClient = value;

                if (MAIN.m_NotificationClient != null)
                {
                    // This runs on every non-null assignment, including replacing one client with
                    // another.
                    MAIN.StartNotificationThread(true);
                        
                }
                else
                {
                    // Clearing the client stops the notification thread in two passes: first
                    // without force, then after a 100 ms pause with force, giving the thread a
                    // chance to exit by itself before the second call.
                    DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "NotificationClient:[SET NULL] ENTRY - calling MAIN.KillNotificationThread - 1\n");
                    MAIN.KillNotificationThread(false);
                    // This pause is the only wait between the two stop calls. Changing it alters
                    // how long the thread has to exit by itself before the forced stop.
                    int msec = 100;
                    DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + string.Format("NotificationClient:[SET NULL] Sleep {0} ms, after MAIN.KillNotificationThread (thread interrupt)\n", msec));
                    Thread.Sleep(msec);
                    DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "NotificationClient:[SET NULL] calling MAIN.KillNotificationThread - 2\n");
                    MAIN.KillNotificationThread(true);
                    DEBUG.DEBUG_OUT(10, MAIN.DbgHdr + "NotificationClient:[SET NULL] EXIT\n");
                }

            }
        }

        /// <summary>
        /// This returns the array itself, not a copy, so a caller writing into a slot changes what
        /// later callers see.
        /// </summary>
        public IAPS[] APS
        {
            get
            {
                return _APS_array;
            }
        }

        /// <summary>
        /// This returns the LB created by the constructor.
        /// </summary>
        public ILB LB
        {
            get
            {
                return _LB;
            }
        }
    }
}
