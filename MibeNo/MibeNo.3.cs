/*
 * Declares managed COM interop bindings with no managed logic of their own: a creatable COM class
 * whose three extern members the runtime forwards to the unmanaged object, a dispatch event
 * interface with two delegate types of matching signatures, and integer enums of named constants.
 * The class members do not use PreserveSig, so a failing HRESULT from the object becomes a managed
 * exception. Several enums are bit sets whose compound members are unions of single-bit members.
 * Two public enums repeat MIDL-named enums value for value, so a cast converts between them
 * without changing the number.
 */
namespace MibeNo {
    /// <summary>
    /// ComImport together with the Guid makes `new ServiceManagerClass()` create the COM object
    /// registered under that CLSID rather than a managed instance. ClassInterfaceType.None stops
    /// the runtime from generating a class interface, so callers reach the object only through the
    /// interfaces listed after the colon.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.GuidAttribute("E662684F-8F8A-4636-9734-5FBF0ACBC2EE")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class ServiceManagerClass : IServiceManager, ServiceManager {
        
        /// <summary>
        /// InternalCall with no body makes the runtime route the call to the COM object through
        /// DispId 1. FHidden only hides the member in type library browsers and does not limit
        /// calls. The three ints and the BSTR go in, and a SAFEARRAY of BSTRs comes back as a
        /// string array.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.InteropServices.TypeLibFuncAttribute(global::System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        public virtual extern void Diagnostics([global::System.Runtime.InteropServices.InAttribute()] int lAction, [global::System.Runtime.InteropServices.InAttribute()] int lParameter1, [global::System.Runtime.InteropServices.InAttribute()] int lParameter2, [global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrParameter3, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppArrayDiagnosticResults);
        
        /// <summary>
        /// Read-only and routed to DispId 2. Each read makes a new call into the COM object rather
        /// than returning a cached field.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int DriverState { [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [global::System.Runtime.InteropServices.DispIdAttribute(2)] get; }
        
        /// <summary>
        /// Returns five separate out arrays, three of strings and two of VT_I4 ints. A caller that
        /// pairs entries across arrays by index should first check that the lengths agree.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void GetWin32ServiceList([global::System.Runtime.InteropServices.InAttribute()] bool bOnlyActive, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppArrayName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppArrayDisplayName, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_BSTR)] out string[] ppArrayDescription, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_I4)] out int[] ppArrayServiceType, [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=global::System.Runtime.InteropServices.VarEnum.VT_I4)] out int[] ppArrayServiceState);
    }
    
    /// <summary>
    /// The values 0 to 4 match the Win32 service start-type constants of the same names.
    /// </summary>
    public enum ServiceStart {
        
        SERVICESTART_BOOT = 0,
        
        SERVICESTART_SYSTEM = 1,
        
        SERVICESTART_AUTO = 2,
        
        SERVICESTART_DEMAND = 3,
        
        SERVICESTART_DISABLED = 4,
    }
    
    /// <summary>
    /// The single-bit members 1, 2, 4, 8, 16, 32 and 256 combine into the compound members below.
    /// </summary>
    public enum ServiceType {
        
        SERVICETYPE_KERNEL_DRIVER = 1,
        
        SERVICETYPE_FILE_SYSTEM_DRIVER = 2,
        
        SERVICETYPE_ADAPTER = 4,
        
        SERVICETYPE_RECOGNIZER_DRIVER = 8,
        
        /// <summary>
        /// 11 is 1 | 2 | 8 (kernel, file-system and recognizer drivers). ADAPTER (4) is not
        /// included, so `(t &amp; SERVICETYPE_DRIVER) != 0` is false for a value of 4.
        /// </summary>
        SERVICETYPE_DRIVER = 11,
        
        SERVICETYPE_SERVICE_WIN32_OWN_PROCESS = 16,
        
        SERVICETYPE_SERVICE_WIN32_SHARE_PROCESS = 32,
        
        /// <summary>
        /// 48 is 16 | 32, the own-process and share-process bits together.
        /// </summary>
        SERVICETYPE_WIN32 = 48,
        
        SERVICETYPE_INTERACTIVE_PROCESS = 256,
        
        /// <summary>
        /// 319 is 11 | 4 | 48 | 256, every single-bit member defined above.
        /// </summary>
        SERVICETYPE_TYPE_ALL = 319,
    }
    
    /// <summary>
    /// IDispatch-only event interface. Each method is reached by its DispId, so a DispId, not the
    /// method name or order, must stay stable for the object to reach the handler.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.InterfaceTypeAttribute(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [global::System.Runtime.InteropServices.GuidAttribute("559F99D3-58E9-4CAE-A7EE-8DE6B04F4129")]
    [global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _INetworkManagerEvents {
        
        /// <summary>
        /// PreserveSig keeps the void signature as declared, without HRESULT-to-exception
        /// conversion. The parameter list matches the NetworkInterfaceConnected delegate below.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(1)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NetworkInterfaceConnected([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMACAddress, [global::System.Runtime.InteropServices.InAttribute()] int lNetworkInterfaceType, [global::System.Runtime.InteropServices.InAttribute()] bool bConnected);
        
        /// <summary>
        /// Its single BSTR parameter matches the NetworkInfoChanged delegate's signature.
        /// </summary>
        [global::System.Runtime.InteropServices.DispIdAttribute(2)]
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void NetworkInfoChanged([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMACAddress);
    }
    
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM type export. A method with this signature
    /// can receive the same argument as DispId 2 of the event interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _INetworkManagerEvents_NetworkInfoChangedEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMACAddress);
    
    /// <summary>
    /// Parameters are in the same order and of the same types as DispId 1 of the event interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _INetworkManagerEvents_NetworkInterfaceConnectedEventHandler([global::System.Runtime.InteropServices.InAttribute()] [global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMACAddress, [global::System.Runtime.InteropServices.InAttribute()] int lNetworkInterfaceType, [global::System.Runtime.InteropServices.InAttribute()] bool bConnected);
    
    /// <summary>
    /// Only the two constant values 8 and 0 are defined here.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0001 {
        
        MAJOR = 8,
        
        MINOR = 0,
    }
    
    /// <summary>
    /// All four members share -1, so they compare equal to each other. Enum.ToString on -1 may
    /// return any one of these names.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0002 {
        
        NO_BANDWIDTH_VALUE = -1,
        
        NO_PRIORITY_VALUE = -1,
        
        NO_NETWORKINTERFACEID_VALUE = -1,
        
        NO_NETWORKINFOID_VALUE = -1,
    }
    
    /// <summary>
    /// These values run from 1 to 7 with no zero member, so a default-initialized field holds a
    /// number that has no name here. They match the Win32 service current-state constants of the
    /// same names.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0003 {
        
        SERVICESTATE_STOPPED = 1,
        
        SERVICESTATE_START_PENDING = 2,
        
        SERVICESTATE_STOP_PENDING = 3,
        
        SERVICESTATE_RUNNING = 4,
        
        SERVICESTATE_CONTINUE_PENDING = 5,
        
        SERVICESTATE_PAUSE_PENDING = 6,
        
        SERVICESTATE_PAUSED = 7,
    }
    
    /// <summary>
    /// Same names and values as ServiceStart, so casting either enum to the other keeps the number
    /// unchanged.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0004 {
        
        SERVICESTART_BOOT = 0,
        
        SERVICESTART_SYSTEM = 1,
        
        SERVICESTART_AUTO = 2,
        
        SERVICESTART_DEMAND = 3,
        
        SERVICESTART_DISABLED = 4,
    }
    
    /// <summary>
    /// Same names and values as ServiceType, including the compound members 11, 48 and 319.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0005 {
        
        SERVICETYPE_KERNEL_DRIVER = 1,
        
        SERVICETYPE_FILE_SYSTEM_DRIVER = 2,
        
        SERVICETYPE_ADAPTER = 4,
        
        SERVICETYPE_RECOGNIZER_DRIVER = 8,
        
        SERVICETYPE_DRIVER = 11,
        
        SERVICETYPE_SERVICE_WIN32_OWN_PROCESS = 16,
        
        SERVICETYPE_SERVICE_WIN32_SHARE_PROCESS = 32,
        
        SERVICETYPE_WIN32 = 48,
        
        SERVICETYPE_INTERACTIVE_PROCESS = 256,
        
        SERVICETYPE_TYPE_ALL = 319,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0006 {
        
        RUNSPEEDTESTONNETWORKCONNECTTYPE_NEVER = 0,
        
        RUNSPEEDTESTONNETWORKCONNECTTYPE_DOWNLOAD = 1,
        
        RUNSPEEDTESTONNETWORKCONNECTTYPE_UPLOAD = 2,
        
        /// <summary>
        /// 3 is DOWNLOAD | UPLOAD (1 | 2), so a single bit test for either direction also matches
        /// this member.
        /// </summary>
        RUNSPEEDTESTONNETWORKCONNECTTYPE_DOWNLOAD_UPLOAD = 3,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0007 {
        
        BANDWIDTHCONTROLMODE_OFF = 0,
        
        BANDWIDTHCONTROLMODE_ON = 1,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0008 {
        
        MULTIINTERFACEMODE_OFF = 0,
        
        MULTIINTERFACEMODE_ON = 1,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0009 {
        
        MULTIINTERFACESMARTREDIRECTIONMODE_OFF = 0,
        
        MULTIINTERFACESMARTREDIRECTIONMODE_ON = 1,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0010 {
        
        ACTIVITYRULESMODE_OFF = 0,
        
        ACTIVITYRULESMODE_ON = 1,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0011 {
        
        DYNAMICBANDWIDTHSERVICEMODE_OFF = 0,
        
        DYNAMICBANDWIDTHSERVICEMODE_AUTO = 1,
        
        DYNAMICBANDWIDTHSERVICEMODE_EXTREME = 2,
    }
    
    /// <summary>
    /// The low bits 16 and 32 select the mode, and 256 is a separate flag that can be added on top
    /// of them.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0012 {
        
        MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL = 0,
        
        MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_LEGACY = 16,
        
        MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL = 32,
        
        MULTIINTERFACEPRIORITYMAPPINGMODE_MAX = 256,
        
        /// <summary>
        /// 288 is 256 | 32, MAX combined with AUTO_EXTERNAL.
        /// </summary>
        MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL_MAX = 288,
        
        /// <summary>
        /// 272 is 256 | 16, MAX combined with AUTO_LEGACY.
        /// </summary>
        MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_LEGACY_MAX = 272,
    }
    
    /// <summary>
    /// Members are plain sequential ordinals 0 to 8, not bit flags, so they cannot be combined.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0013 {
        
        BAND_UNKNOWN = 0,
        
        BAND_2_4GHZ = 1,
        
        BAND_3_6GHZ = 2,
        
        BAND_4_9GHZ = 3,
        
        BAND_5GHZ = 4,
        
        BAND_5_9GHZ = 5,
        
        BAND_6GHZ = 6,
        
        BAND_60GHZ = 7,
        
        BAND_900GHZ = 8,
    }
    
    /// <summary>
    /// The members are not a clean bit set. -1 has every bit set, and 3 includes bit 1.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0014 {
        
        RULESTATE_UNKNOWN = -1,
        
        RULESTATE_DOESNOTEXISTS = 0,
        
        RULESTATE_EXISTS = 1,
        
        /// <summary>
        /// 3 &amp; RULESTATE_EXISTS equals 1, so a bit test for EXISTS is true for HIDDEN and for
        /// UNKNOWN (-1), but an equality test is not.
        /// </summary>
        RULESTATE_HIDDEN = 3,
    }
    
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0015 {
        
        WIRELESSLINKMODE_STATION = 1,
        
        WIRELESSLINKMODE_IBSS_ADHOC_WFD = 2,
    }
    
    /// <summary>
    /// The ordinals 0 to 8 match the Win32 802.11 PHY type constants of the same names.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0016 {
        
        PHYSICAL_TYPE_UNKNOWN = 0,
        
        PHYSICAL_TYPE_FHSS = 1,
        
        PHYSICAL_TYPE_DSSS = 2,
        
        PHYSICAL_TYPE_IRBASEBAND = 3,
        
        PHYSICAL_TYPE_OFDM = 4,
        
        PHYSICAL_TYPE_HRDSSS = 5,
        
        PHYSICAL_TYPE_ERP = 6,
        
        PHYSICAL_TYPE_HT = 7,
        
        PHYSICAL_TYPE_VHT = 8,
    }
    
    /// <summary>
    /// Together the masks split an int in two. -256 (0xFFFFFF00) keeps bit 8 and above, and 255
    /// keeps the low byte. For example, 0x0205 &amp; -256 is 0x0200 and 0x0205 &amp; 255 is 5.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0017 {
        
        NETWORKINTERFACETYPE_MASK_TYPE = -256,
        
        NETWORKINTERFACETYPE_MASK_DEVICE = 255,
    }
    
    /// <summary>
    /// Single-bit members from 1 to 4096, plus four members that each OR the SECONDARY bit with a
    /// base bit.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0018 {
        
        NETWORKINTERFACETYPE_TYPE_UNKNOWN = 0,
        
        NETWORKINTERFACETYPE_TYPE_WIRED = 1,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS = 2,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AC = 4,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AD = 8,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_LTE = 16,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_PPP = 32,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_2_4GHZ = 64,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_5GHZ = 128,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_6GHZ = 256,
        
        NETWORKINTERFACETYPE_TYPE_UNUSED1 = 512,
        
        NETWORKINTERFACETYPE_TYPE_UNUSED2 = 1024,
        
        NETWORKINTERFACETYPE_TYPE_UNUSED3 = 2048,
        
        /// <summary>
        /// 4096 is bit 12. It is ORed into the four members that follow.
        /// </summary>
        NETWORKINTERFACETYPE_TYPE_SECONDARY = 4096,
        
        /// <summary>
        /// 4098 is 4096 | 2, SECONDARY plus WIRELESS. Likewise 4097 is 4096 | 1, 4100 is 4096 | 4,
        /// and 4104 is 4096 | 8.
        /// </summary>
        NETWORKINTERFACETYPE_TYPE_WIRELESS_2 = 4098,
        
        NETWORKINTERFACETYPE_TYPE_WIRED_2 = 4097,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AC_2 = 4100,
        
        NETWORKINTERFACETYPE_TYPE_WIRELESS_11AD_2 = 4104,
    }
    
    /// <summary>
    /// Every member is between 0 and 16, so each value fits within the 255 low-byte mask defined
    /// above.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0019 {
        
        NETWORKINTERFACETYPE_DEVICE_UNKNOWN = 0,
        
        NETWORKINTERFACETYPE_DEVICE_E2200 = 1,
        
        NETWORKINTERFACETYPE_DEVICE_E2400 = 2,
        
        NETWORKINTERFACETYPE_DEVICE_E2500 = 3,
        
        NETWORKINTERFACETYPE_DEVICE_E2600 = 4,
        
        NETWORKINTERFACETYPE_DEVICE_E3000 = 5,
        
        NETWORKINTERFACETYPE_DEVICE_E3000U = 6,
        
        NETWORKINTERFACETYPE_DEVICE_E3100 = 7,
        
        NETWORKINTERFACETYPE_DEVICE_E3100U = 8,
        
        NETWORKINTERFACETYPE_DEVICE_E3100G = 9,
        
        NETWORKINTERFACETYPE_DEVICE_1525 = 10,
        
        NETWORKINTERFACETYPE_DEVICE_1535 = 11,
        
        NETWORKINTERFACETYPE_DEVICE_1550 = 12,
        
        NETWORKINTERFACETYPE_DEVICE_1650 = 13,
        
        NETWORKINTERFACETYPE_DEVICE_AX500 = 14,
        
        NETWORKINTERFACETYPE_DEVICE_AQUAN_5GIG = 15,
        
        NETWORKINTERFACETYPE_DEVICE_AQUAN_10GIG = 16,
    }
    
    /// <summary>
    /// Zero is DISCONNECTED, so a default-initialized field of this type reads as disconnected.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0020 {
        
        NETWORKINTERFACESTATE_DISCONNECTED = 0,
        
        NETWORKINTERFACESTATE_CONNECTED = 1,
    }
    
    /// <summary>
    /// Plain ordinals 0 to 7 rather than flags. Zero is NOTREADY, which is the value of a
    /// default-initialized field.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0021 {
        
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
    /// Bit 0 holds on or off and bit 4 (16) holds auto or manual.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0022 {
        
        GROUPBOOSTSTATE_MANUAL_OFF = 0,
        
        GROUPBOOSTSTATE_MANUAL_ON = 1,
        
        GROUPBOOSTSTATE_AUTO_OFF = 16,
        
        /// <summary>
        /// 17 is 16 | 1, so `(s &amp; 1) != 0` picks out both ON members and `(s &amp; 16) != 0`
        /// picks out both AUTO members.
        /// </summary>
        GROUPBOOSTSTATE_AUTO_ON = 17,
    }
    
    /// <summary>
    /// Sequential ordinals 0 to 3, not flags. Zero is UNUSED, which is also the value of a
    /// default-initialized field.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0023 {
        
        EXTERNALSTATEMANAGER_STATE_UNUSED = 0,
        
        EXTERNALSTATEMANAGER_STATE_CATEGORYACTIVE = 1,
        
        EXTERNALSTATEMANAGER_STATE_CONGESTIONDETECTED = 2,
        
        EXTERNALSTATEMANAGER_STATE_MOBILEHOTSPOTACTIVE = 3,
    }
    
    /// <summary>
    /// Zero is UNUSED, so a default-initialized field of this type holds neither of the two other
    /// members, whose values are 1 and 2.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0068_0024 {
        
        EXTERNALSTATEMANAGER_QUALIFIER_CATEGORYACTIVE_UNUSED = 0,
        
        EXTERNALSTATEMANAGER_QUALIFIER_CATEGORYACTIVE_RTAUDIO = 1,
        
        EXTERNALSTATEMANAGER_QUALIFIER_CATEGORYACTIVE_GAMES = 2,
    }
}
