/*
 * Managed declarations for a set of COM objects that list network interfaces and Wi-Fi access
 * points, set per-adapter and per-process or per-domain bandwidth rules, and run upload and
 * download speed tests. Each ComImport class binds to a native component through its Guid, so
 * creating one with new starts the registered COM server, and each extern member forwards to that
 * object by its DispId. Results come back through out parameters: single values as BSTR, int, long
 * or bool, and lists as SAFEARRAYs turned into managed arrays. The enums give names to the int
 * codes those calls return, and -1 marks an absent value.
 */
namespace MibeNo
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with this Guid makes "new NetworkManagerClass()" create the native object with
    /// that class id, and ClassInterfaceType.None means callers reach it only through the
    /// interfaces it lists. GetNetworkInterfaceList returns adapters as six separate out arrays of
    /// MAC strings, names, ints and connection flags; a MAC string from it is the key that
    /// SetNetworkLimits and GetNetworkInterfaceDetails take. Each VT_BOOL element is a VARIANT_BOOL
    /// that the marshaller turns into a managed bool.
    /// </summary>
    [ComImport()]
    [Guid("E98B67D8-F4B9-4706-9EE1-A24466FDCDA8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class NetworkManagerClass : INetworkManager, NetworkManager
    {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void GetNetworkInterfaceList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayMACAddress, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayDeviceID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayGatewayID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] ppArrayCurrentlyConnected);
        
        /// <summary>
        /// Keyed by the adapter's MAC string. The limits are 64-bit, unlike the int bandwidth
        /// fields on the rule calls, so values above int.MaxValue can be passed here but cannot be
        /// read back through GetProcessRule or GetDomainRule.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetNetworkLimits([MarshalAs(UnmanagedType.BStr), In()] string bstrMACAddress, [In()] long i64BandwidthUp, [In()] long i64BandwidthDown);
        
        /// <summary>
        /// Fills fifteen out values for one adapter in a single round trip. plNetworkInterfaceType,
        /// plWirelessLinkMode and plWirelessAPBand arrive as raw ints, so callers cast them to the
        /// matching enums below (for example, 1 gives WIRELESSLINKMODE_STATION). Each out BSTR
        /// becomes a managed string, and the marshaller frees the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetNetworkInterfaceDetails([MarshalAs(UnmanagedType.BStr), In()] string bstrMACAddress, [MarshalAs(UnmanagedType.BStr)] out string pbstrName, out int plDeviceID, out int plGatewayID, out int plNetworkInterfaceType, out bool pbCurrentlyConnected, [MarshalAs(UnmanagedType.BStr)] out string pbstrIPV4Address, [MarshalAs(UnmanagedType.BStr)] out string pbstrIPV6Address, [MarshalAs(UnmanagedType.BStr)] out string pbstrDefaultGateway, [MarshalAs(UnmanagedType.BStr)] out string pbstrSubnetMask, out int plLinkSpeedUp, out int plLinkSpeedDown, out int plWirelessLinkMode, out int plWirelessAPBand, out int plWirelessSignalstrength);
        
        /// <summary>
        /// Returns thirteen separate arrays, one per field: strings for profile, SSID and BSSID, a
        /// bool flag, and int counters and rates. Each array is built from its own SAFEARRAY of the
        /// stated VT element type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetConnectedAccessPointDetailsList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayProfileName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArraySSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayBSSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] ppArraySecurityEnabled, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayPhyType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraySignalStrength, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayTxRate, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayRxRate, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayFCSErrors, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayDecryptErrors, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayRetries, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayTransmissionErrors, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayPacketErrors);
        
        /// <summary>
        /// bOnlyRivet is passed to the native side as-is and narrows the results there. ppArrayBand
        /// holds raw ints matching the BAND_ values below, so a 4 is BAND_5GHZ. ppArrayDataRates is
        /// the only string array among the rate fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void GetAvailableAccessPointList([In()] bool bOnlyRivet, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArraySSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayBSSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayChannel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraySignalStrength, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayBand, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayScore, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayPhyType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayBSSChannelUtilization, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDataRates, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayHT_ChannelWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayHT_ShortGuardInterval, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayHT_MCS, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayHT_SpatialStreams, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayHT_MaxDataRate, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayVHT_ChannelWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayVHT_ShortGuardInterval, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayVHT_SUMIMOBeamforming);
        
        /// <summary>
        /// The bandwidth and last-connected arrays are VT_I8 and marshal to long[], while the
        /// gateway IDs are VT_I4 and marshal to int[]; mixing these types up in the MarshalAs
        /// attributes would corrupt the marshalled data.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetNetworkInfoList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayMACAddress, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayGatewayID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] ppArrayCurrentlyConnected, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayIPV4Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayIPV6Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I8)] out long[] ppArrayBandwidthUp, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I8)] out long[] ppArrayBandwidthDown, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I8)] out long[] ppArrayTimeLastConnected);
        
        /// <summary>
        /// ppArrayWifiInterfaceState elements are raw ints; cast them to WifiInterfaceState, where
        /// 1 is WIFIINTERFACESTATE_CONNECTED.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void GetAvailableWifiNetworkInterfaceList([In()] bool bOnlyRivet, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDescription, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayWifiInterfaceState);

        /// <summary>
        /// Declared extern, so adding or removing a handler goes through the runtime's COM
        /// connection-point plumbing rather than a managed delegate field.
        /// </summary>
        public virtual extern event _INetworkManagerEvents_NetworkInterfaceConnectedEventHandler NetworkInterfaceConnected;

        /// <summary>
        /// Like NetworkInterfaceConnected, subscribing here hooks the COM source event through the
        /// runtime; nothing is stored on the managed side.
        /// </summary>
        public virtual extern event _INetworkManagerEvents_NetworkInfoChangedEventHandler NetworkInfoChanged;
    }
    
    /// <summary>
    /// Names the int codes in the pArrayRuleState arrays from GetProcessList and GetDomainList. No
    /// member has the value 2, so a cast from 2 gives an unnamed value that ToString prints as "2".
    /// </summary>
    public enum RuleState
    {
        
        RULESTATE_UNKNOWN = -1,
        
        RULESTATE_DOESNOTEXISTS = 0,
        
        RULESTATE_EXISTS = 1,
        
        /// <summary>
        /// Skips 2. Only the listed values 0, 1 and 3 and the -1 unknown have names.
        /// </summary>
        RULESTATE_HIDDEN = 3,
    }
    
    /// <summary>
    /// Created through CoCreateInstance with this Guid, like NetworkManagerClass. ClearRules takes
    /// no arguments. Rules are keyed by a process name or a domain name string, and each pair of
    /// Get/Set/Remove calls works on one kind of key.
    /// </summary>
    [ComImport()]
    [Guid("1CB8AF81-3A9E-4234-8D3E-7607F807A723")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RulesManagerClass : IRulesManager, RulesManager
    {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void ClearRules();
        
        /// <summary>
        /// With bOnlyActive true the native side filters the list. The eight out arrays come back
        /// as separate SAFEARRAYs, with rule states as int codes for RuleState and current usage as
        /// long.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void GetProcessList([In()] bool bOnlyActive, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] pArrayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] pArrayDescription, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] pArrayImageName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] pArrayActive, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] pArrayDeviceID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] pArrayRuleState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageUp, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageDown);
        
        /// <summary>
        /// Reads back the same five fields that SetProcesssRule writes, in the same order: hidden,
        /// pinned, priority, bandwidth up and bandwidth down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void GetProcessRule([MarshalAs(UnmanagedType.BStr), In()] string bstrProcessName, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown);
        
        /// <summary>
        /// The method name is spelled with three s letters, as the interface declares it, so
        /// callers must use that exact spelling. Priority and bandwidth are ints; -1 is the
        /// NO_PRIORITY_VALUE and NO_BANDWIDTH_VALUE sentinel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetProcesssRule([MarshalAs(UnmanagedType.BStr), In()] string bstrProcessName, [In()] bool bHidden, [In()] bool bPinned, [In()] int lPriority, [In()] int lBandwidthUp, [In()] int lBandwidthDown);
        
        /// <summary>
        /// Takes only the process name string that SetProcesssRule used as its key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void RemoveProcessRule([MarshalAs(UnmanagedType.BStr), In()] string bstrProcessName);
        
        /// <summary>
        /// Has the same signature and array layout as GetProcessList, but lists domains, so code
        /// that reads one list can be reused for the other.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetDomainList([In()] bool bOnlyActive, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] pArrayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] pArrayDescription, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] pArrayImageName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BOOL)] out bool[] pArrayActive, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] pArrayDeviceID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] pArrayRuleState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageUp, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageDown);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void GetDomainRule([MarshalAs(UnmanagedType.BStr), In()] string bstrDomainName, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void SetDomainRule([MarshalAs(UnmanagedType.BStr), In()] string bstrDomainName, [In()] bool bHidden, [In()] bool bPinned, [In()] int lPriority, [In()] int lBandwidthUp, [In()] int lBandwidthDown);
        
        /// <summary>
        /// The domain name must match the key that was passed to SetDomainRule.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void RemoveDomainRule([MarshalAs(UnmanagedType.BStr), In()] string bstrDomainName);
    }
    
    /// <summary>
    /// Numbers start at 1 and run to 7 with no zero member, so default(ServiceState) is 0 and
    /// matches no name.
    /// </summary>
    public enum ServiceState
    {
        
        SERVICESTATE_STOPPED = 1,
        
        SERVICESTATE_START_PENDING = 2,
        
        SERVICESTATE_STOP_PENDING = 3,
        
        SERVICESTATE_RUNNING = 4,
        
        SERVICESTATE_CONTINUE_PENDING = 5,
        
        SERVICESTATE_PAUSE_PENDING = 6,
        
        SERVICESTATE_PAUSED = 7,
    }
    
    /// <summary>
    /// Another CoCreateInstance-backed class. GetServerDetails takes a server index and returns
    /// host, location, distance and latency, all as strings, so callers must parse distance and
    /// latency themselves.
    /// </summary>
    [ComImport()]
    [Guid("B90D4DE4-01A3-43FC-91E5-045D85F31C71")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class SpeedTestManagerClass : ISpeedTestManager, SpeedTestManager
    {
        
        // Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void GetServerDetails([In()] int lServerIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrTargetHostName, [MarshalAs(UnmanagedType.BStr)] out string pbstrHostedBy, [MarshalAs(UnmanagedType.BStr)] out string pbstrServerLocation, [MarshalAs(UnmanagedType.BStr)] out string pbstrDistance, [MarshalAs(UnmanagedType.BStr)] out string pbstrLatency);
        
        /// <summary>
        /// lNetworkInfoID picks the network to test. The measured rate comes back as a 64-bit value
        /// in pi64BandwidthUp.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void RunUploadTest([In()] int lNetworkInfoID, out long pi64BandwidthUp);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RunDownloadTest([In()] int lNetworkInfoID, out long pi64BandwidthDown);

        /// <summary>
        /// A read-only property whose getter has its own DispId 4 and forwards to the COM object on
        /// every read, so each check queries the native side.
        /// </summary>
        [DispId(4)]
        public virtual extern bool IsRunning { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(4)] get; }

        /// <summary>
        /// Takes no arguments and returns nothing, so whether a test was actually stopped has to be
        /// read afterwards, for example through IsRunning.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Cancel();
    }
    
    /// <summary>
    /// Names the int codes in ppArrayWifiInterfaceState. Zero is NOTREADY, so
    /// default(WifiInterfaceState) reads as not ready rather than as unset.
    /// </summary>
    public enum WifiInterfaceState
    {
        
        WIFIINTERFACESTATE_NOTREADY = 0,
        
        WIFIINTERFACESTATE_CONNECTED = 1,
        
        WIFIINTERFACESTATE_ADHOCNETWORKFORMED = 2,
        
        WIFIINTERFACESTATE_DISCONNECTING = 3,
        
        WIFIINTERFACESTATE_DISCONNECTED = 4,
        
        WIFIINTERFACESTATE_ASSOCIATING = 5,
        
        WIFIINTERFACESTATE_DISCOVERING = 6,
        
        WIFIINTERFACESTATE_AUTHENTICATING = 7,
    }
    
    /// <summary>
    /// Names the plWirelessLinkMode ints from GetNetworkInterfaceDetails. 0 has no name here.
    /// </summary>
    public enum WirelessLinkMode
    {
        
        WIRELESSLINKMODE_STATION = 1,
        
        WIRELESSLINKMODE_IBSS_ADHOC_WFD = 2,
    }
    
    /// <summary>
    /// An IDispatch source interface: the native object calls NetworkInterfaceConnected on sinks by
    /// DispId 1, passing the MAC string, the interface type int and the connection flag.
    /// </summary>
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("94E4A960-C73E-49DF-A9AD-5FA2F0790A21")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IBandwidthControlManagerEvents
    {
        
        /// <summary>
        /// PreserveSig keeps the native HRESULT-free signature, so the method is called exactly as
        /// declared without failure codes turning into exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void NetworkInterfaceConnected([MarshalAs(UnmanagedType.BStr), In()] string bstrMACAddress, [In()] int lNetworkInterfaceType, [In()] bool bConnected);
    }
    
    /// <summary>
    /// Matches the event method's parameters one for one. ComVisible(false) keeps the delegate type
    /// itself out of COM exposure.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IBandwidthControlManagerEvents_NetworkInterfaceConnectedEventHandler([MarshalAs(UnmanagedType.BStr), In()] string bstrMACAddress, [In()] int lNetworkInterfaceType, [In()] bool bConnected);
    
    /// <summary>
    /// All four members share -1, so they are interchangeable as values, and Enum.ToString(-1) may
    /// return any one of the four names.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0001
    {
        
        /// <summary>
        /// The bandwidth, priority, device and gateway parameters in the calls above are plain int
        /// or long, so a caller compares them with -1 directly or casts this member.
        /// </summary>
        NO_BANDWIDTH_VALUE = -1,
        
        NO_PRIORITY_VALUE = -1,
        
        NO_DEVICE_VALUE = -1,
        
        NO_GATEWAY_VALUE = -1,
    }
    
    /// <summary>
    /// Uses the same numbers as ServiceState, so casting an int to either enum gives matching
    /// names.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0002
    {
        
        SERVICESTATE_STOPPED = 1,
        
        SERVICESTATE_START_PENDING = 2,
        
        SERVICESTATE_STOP_PENDING = 3,
        
        SERVICESTATE_RUNNING = 4,
        
        SERVICESTATE_CONTINUE_PENDING = 5,
        
        SERVICESTATE_PAUSE_PENDING = 6,
        
        SERVICESTATE_PAUSED = 7,
    }
    
    /// <summary>
    /// Names the ppArrayBand and plWirelessAPBand ints. 0 has no name, so default values do not map
    /// to any band.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0003
    {
        
        BAND_2_4GHZ = 1,
        
        BAND_3_6GHZ = 2,
        
        BAND_4_9GHZ = 3,
        
        BAND_5GHZ = 4,
        
        BAND_5_9GHZ = 5,
        
        BAND_60GHZ = 6,
        
        BAND_900GHZ = 7,
    }
    
    /// <summary>
    /// Uses the same numbers as RuleState, including the gap at 2.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0004
    {
        
        RULESTATE_UNKNOWN = -1,
        
        RULESTATE_DOESNOTEXISTS = 0,
        
        RULESTATE_EXISTS = 1,
        
        RULESTATE_HIDDEN = 3,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0005
    {
        
        WIRELESSLINKMODE_STATION = 1,
        
        WIRELESSLINKMODE_IBSS_ADHOC_WFD = 2,
    }
    
    /// <summary>
    /// Names the network interface type ints; 0 is wireless and 1 is wired. This is the value that
    /// NetworkInterfaceConnected passes as lNetworkInterfaceType.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0006
    {
        
        NETWORKINTERFACETYPE_WIRELESS = 0,
        
        NETWORKINTERFACETYPE_WIRED = 1,
    }
    
    /// <summary>
    /// Uses the same numbers as WifiInterfaceState, so either enum decodes
    /// ppArrayWifiInterfaceState the same way.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0007
    {
        
        WIFIINTERFACESTATE_NOTREADY = 0,
        
        WIFIINTERFACESTATE_CONNECTED = 1,
        
        WIFIINTERFACESTATE_ADHOCNETWORKFORMED = 2,
        
        WIFIINTERFACESTATE_DISCONNECTING = 3,
        
        WIFIINTERFACESTATE_DISCONNECTED = 4,
        
        WIFIINTERFACESTATE_ASSOCIATING = 5,
        
        WIFIINTERFACESTATE_DISCOVERING = 6,
        
        WIFIINTERFACESTATE_AUTHENTICATING = 7,
    }
}
