/*
 * Declares managed bindings to COM components that manage routing across several network
 * interfaces, score interfaces and access points, and report on services. The interfaces and
 * classes have no managed bodies, so every call is forwarded by the runtime to the COM object,
 * either through the vtable or through IDispatch by the listed DispId. Data crosses the boundary
 * as BSTR strings, 32-bit integers and SAFEARRAYs, which the marshaller turns into managed
 * string[] and int[] arrays. The enums give the integer codes that travel in those int arrays and
 * parameters, several of them built by OR-ing single-bit values.
 */
namespace MibeNo {
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// FDual plus FDispatchable means the interface can be called early-bound through its vtable or
	/// late-bound through IDispatch, and ComImport marks it as an existing COM contract rather than
	/// one defined here, so member order and signatures must stay as they are.
	/// </summary>
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[GuidAttribute("4478CEFF-1578-4B07-9E78-F337B87A3769")]
	[ComImportAttribute()]
	public interface IMultiInterfaceRoutingManagerType2 {
		
		/// <summary>
		/// The out SAFEARRAY of BSTR comes back as a new managed string[]; every other member of
		/// this interface takes a bstrType string.
		/// </summary>
		[DispIdAttribute(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetTypes([MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayTypes);
		
		/// <summary>
		/// Takes a single BSTR; the string is marshalled in only, so the callee cannot change the
		/// caller's value.
		/// </summary>
		[DispIdAttribute(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Clear([MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType);
		
		/// <summary>
		/// Three out SAFEARRAYs are filled by the callee and handed back as separate managed
		/// arrays; bActive is the only non-string selector alongside bstrType.
		/// </summary>
		[DispIdAttribute(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetPriorityRouting(
					[InAttribute()] bool bActive, 
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraylPriority, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayNetworkInterfaceMACAddress);
		
		/// <summary>
		/// The three [In] arrays are copied to the callee and not copied back, and nothing in this
		/// declaration requires them to have matching lengths.
		/// </summary>
		[DispIdAttribute(4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetPriorityRouting(
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArraylPriority, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayNetworkInterfaceType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] [InAttribute()] string[] pArrayNetworkInterfaceMACAddress);
		
		/// <summary>
		/// Returns a single int array for the given bstrType, read back through an out SAFEARRAY of
		/// VT_I4.
		/// </summary>
		[DispIdAttribute(5)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetTypeOrder(
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType);
		
		/// <summary>
		/// Sends an int array for bstrType as an [In] SAFEARRAY of VT_I4; the callee's changes are
		/// not copied back to the caller's array.
		/// </summary>
		[DispIdAttribute(6)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetTypeOrder(
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayNetworkInterfaceType);

        /// <summary>
        /// Because the interface keeps the default HRESULT translation, the int here is the
        /// method's out value, and a failing HRESULT from the server is raised as an exception
        /// instead of being returned.
        /// </summary>
        [DispIdAttribute(7)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		int GetSignalStrengthMinimum([MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType);

		/// <summary>
		/// newVal is passed by value as a 32-bit int next to the bstrType it applies to.
		/// </summary>
		[DispIdAttribute(8)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetSignalStrengthMinimum([MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, [InAttribute()] int newVal);

	}
	
	
	/// <summary>
	/// Same dual, dispatchable COM contract style as the routing interface, with scores exchanged
	/// as a string array and an int array.
	/// </summary>
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[GuidAttribute("480FE643-968C-42CF-9696-5DF391ACC5D0")]
	[ComImportAttribute()]
	public interface IScoringManager {
		
		/// <summary>
		/// Takes no arguments, so it acts on the whole object rather than on one key.
		/// </summary>
		[DispIdAttribute(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Clear();
		
		/// <summary>
		/// Hands back a string array of network interface MAC addresses and an int array of scores
		/// as two separate out SAFEARRAYs.
		/// </summary>
		[DispIdAttribute(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetInterfaceScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayNetworkInterfaceMACAddress, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayScore);
		
		/// <summary>
		/// Sends the MAC address strings and int scores as two [In] SAFEARRAYs, marshalled one way
		/// only.
		/// </summary>
		[DispIdAttribute(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetInterfaceScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] [InAttribute()] string[] pArrayNetworkInterfaceMACAddress, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayScore);
		
		/// <summary>
		/// Same shape as GetInterfaceScores, but the string array holds BSSID values instead of MAC
		/// addresses.
		/// </summary>
		[DispIdAttribute(4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetAccessPointScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayBSSID, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayScore);
		
		/// <summary>
		/// Mirrors SetInterfaceScores with BSSID strings as the keys.
		/// </summary>
		[DispIdAttribute(5)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void SetAccessPointScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] [InAttribute()] string[] pArrayBSSID, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayScore);
	}
	
	
	/// <summary>
	/// Service-level COM contract: a hidden diagnostics call, a read-only state property and a
	/// query for Win32 services.
	/// </summary>
	[TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[GuidAttribute("0E6017F7-C75D-44E7-9BBA-AE555EBCF8F7")]
	[ComImportAttribute()]
	public interface IServiceManager {
		
		/// <summary>
		/// FHidden hides the member from type-library browsers but leaves it callable; the three
		/// numeric and string inputs go in by value and results come back as a string array.
		/// </summary>
		[TypeLibFuncAttribute(TypeLibFuncFlags.FHidden)]
		[DispIdAttribute(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void Diagnostics(
					[InAttribute()] int lAction, 
					[InAttribute()] int lParameter1, 
					[InAttribute()] int lParameter2, 
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrParameter3, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDiagnosticResults);
		
		/// <summary>
		/// Declares no setter, so the property is read-only from managed code, and the getter
		/// carries the same DispId so late-bound calls reach it.
		/// </summary>
		[DispIdAttribute(2)]
		int DriverState {
			[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[DispIdAttribute(2)]
			get;
		}
		
		/// <summary>
		/// The five out arrays are parallel, with one entry per service at the same index.
		/// </summary>
		[DispIdAttribute(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		void GetWin32ServiceList(
					[InAttribute()] bool bOnlyActive, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayName, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDisplayName, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDescription, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceState);
	}
	
	/// <summary>
	/// ComImport with FCanCreate lets `new MultiInterfaceManagerClass()` create the COM object
	/// registered under this Guid, and ClassInterfaceType.None means callers reach it only through
	/// the listed interfaces.
	/// </summary>
	[GuidAttribute("FC518B3D-9422-4FC4-B143-40E4F137CF56")]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComImportAttribute()]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	public class MultiInterfaceManagerClass : IMultiInterfaceManager, MultiInterfaceManager {
		
		/// <summary>
		/// The result is marshalled as a raw IDispatch and returned as object, so a caller must
		/// cast it to one of the routing-manager interfaces before making early-bound calls; the
		/// int argument picks which manager comes back.
		/// </summary>
		[DispIdAttribute(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[return: MarshalAsAttribute(UnmanagedType.IDispatch)]
		public virtual extern object GetMultiInterfaceRoutingManager([InAttribute()] int lMultiInterfaceRoutingManagerType);
	}
	
	/// <summary>
	/// Coclass for the first routing-manager shape, whose methods take no bstrType argument.
	/// </summary>
	[GuidAttribute("E422B429-D8A8-464E-B63A-31D9BFF8E782")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComImportAttribute()]
	public class MultiInterfaceRoutingManagerType1Class : IMultiInterfaceRoutingManagerType1, MultiInterfaceRoutingManagerType1 {
		
		/// <summary>
		/// The DispIds in this class must match those of the interface it implements, or late-bound
		/// calls would reach the wrong member.
		/// </summary>
		[DispIdAttribute(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Clear();
		
		/// <summary>
		/// Like the Type2 version but without bstrType, so the priority, interface-type and MAC
		/// arrays apply to the object as a whole.
		/// </summary>
		[DispIdAttribute(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetPriorityRouting(
					[InAttribute()] bool bActive, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraylPriority, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayNetworkInterfaceMACAddress);
		
		/// <summary>
		/// Three [In] SAFEARRAYs copied to the callee; the callee's changes are not copied back.
		/// </summary>
		[DispIdAttribute(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetPriorityRouting(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArraylPriority, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayNetworkInterfaceType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] [InAttribute()] string[] pArrayNetworkInterfaceMACAddress);
	}
	
	/// <summary>
	/// Coclass for the second routing-manager shape, in which every member is scoped by a bstrType
	/// string.
	/// </summary>
	[GuidAttribute("8B59E224-0FC6-4643-A378-39F1B934D63D")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComImportAttribute()]
	public class MultiInterfaceRoutingManagerType2Class : IMultiInterfaceRoutingManagerType2, MultiInterfaceRoutingManagerType2 {
		
		/// <summary>
		/// Each extern here repeats its interface member's DispId and marshalling exactly, since
		/// the runtime routes class calls through the COM interface.
		/// </summary>
		[DispIdAttribute(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetTypes([MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayTypes);
		
		[DispIdAttribute(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Clear([MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType);
		
		[DispIdAttribute(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetPriorityRouting(
					[InAttribute()] bool bActive, 
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArraylPriority, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayNetworkInterfaceMACAddress);
		
		[DispIdAttribute(4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetPriorityRouting(
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArraylPriority, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayNetworkInterfaceType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] [InAttribute()] string[] pArrayNetworkInterfaceMACAddress);
		
		[DispIdAttribute(5)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetTypeOrder(
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType);
		
		[DispIdAttribute(6)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetTypeOrder(
					[MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayNetworkInterfaceType);

        /// <summary>
        /// As on the interface, a failing HRESULT becomes an exception and the int is the out
        /// value.
        /// </summary>
        [DispIdAttribute(7)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int GetSignalStrengthMinimum([MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType);
		
		[DispIdAttribute(8)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetSignalStrengthMinimum([MarshalAsAttribute(UnmanagedType.BStr)] [InAttribute()] string bstrType, [InAttribute()] int newVal);

    }
	
	/// <summary>
	/// Two-state switch passed as an int over COM.
	/// </summary>
	public enum MultiInterfaceMode {
		
		MULTIINTERFACEMODE_OFF = 0,
		
		MULTIINTERFACEMODE_ON = 1,
	}
	
	/// <summary>
	/// MAX is the single bit 256, and the two *_MAX members are it OR-ed with a mode: 256|32 = 288
	/// for AUTO_EXTERNAL_MAX and 256|16 = 272 for AUTO_LEGACY_MAX, so `mode &amp; 256` tests the
	/// MAX bit and `mode &amp; ~256` recovers the base mode.
	/// </summary>
	public enum MultiInterfacePriorityMappingMode {
		
		MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL = 0,
		
		MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_LEGACY = 16,
		
		MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL = 32,
		
		MULTIINTERFACEPRIORITYMAPPINGMODE_MAX = 256,
		
		MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL_MAX = 288,
		
		MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_LEGACY_MAX = 272,
	}
	
	public enum MultiInterfaceSmartRedirectionMode {
		
		MULTIINTERFACESMARTREDIRECTIONMODE_OFF = 0,
		
		MULTIINTERFACESMARTREDIRECTIONMODE_ON = 1,
	}
	
	public enum NetworkInterfaceState {
		
		NETWORKINTERFACESTATE_DISCONNECTED = 0,
		
		NETWORKINTERFACESTATE_CONNECTED = 1,
	}
	
	/// <summary>
	/// All values from 0 to 16 fit within the low eight bits that NETWORKINTERFACETYPE_MASK_DEVICE
	/// selects.
	/// </summary>
	public enum NetworkInterfaceType_Device {
		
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
	/// 255 keeps the low 8 bits and -256 (0xFFFFFF00) keeps every bit above them; for example
	/// 0x1203 &amp; 255 = 3 and 0x1203 &amp; -256 = 0x1200.
	/// </summary>
	public enum NetworkInterfaceType_Mask {
		
		NETWORKINTERFACETYPE_MASK_TYPE = -256,
		
		NETWORKINTERFACETYPE_MASK_DEVICE = 255,
	}
	
	/// <summary>
	/// Members from WIRED through UNUSED3 are single bits (1, 2, 4 … 2048), so they can be combined
	/// with OR and tested with AND.
	/// </summary>
	public enum NetworkInterfaceType_Type {
		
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
		/// SECONDARY is bit 4096, and each *_2 member below is that bit OR-ed with a base type:
		/// WIRED_2 = 4096|1 = 4097, WIRELESS_2 = 4096|2 = 4098, WIRELESS_11AC_2 = 4096|4 = 4100,
		/// WIRELESS_11AD_2 = 4096|8 = 4104, so `value &amp; ~4096` returns the base type.
		/// </summary>
		NETWORKINTERFACETYPE_TYPE_SECONDARY = 4096,
		
		NETWORKINTERFACETYPE_TYPE_WIRELESS_2 = 4098,
		
		NETWORKINTERFACETYPE_TYPE_WIRED_2 = 4097,
		
		NETWORKINTERFACETYPE_TYPE_WIRELESS_11AC_2 = 4100,
		
		NETWORKINTERFACETYPE_TYPE_WIRELESS_11AD_2 = 4104,
	}
	
	/// <summary>
	/// DOWNLOAD_UPLOAD is 3, the OR of DOWNLOAD (1) and UPLOAD (2), so each direction can be tested
	/// with AND; NEVER is 0 and has no bits set.
	/// </summary>
	public enum RunSpeedTestOnNetworkConnectType {
		
		RUNSPEEDTESTONNETWORKCONNECTTYPE_NEVER = 0,
		
		RUNSPEEDTESTONNETWORKCONNECTTYPE_DOWNLOAD = 1,
		
		RUNSPEEDTESTONNETWORKCONNECTTYPE_UPLOAD = 2,
		
		RUNSPEEDTESTONNETWORKCONNECTTYPE_DOWNLOAD_UPLOAD = 3,
	}
	
	/// <summary>
	/// Creatable coclass for the scoring contract; as with the other classes, `new` creates the COM
	/// object by this Guid and its members forward to IScoringManager by DispId.
	/// </summary>
	[GuidAttribute("60B8F17A-48E0-4B78-9C0E-EB1E0D4B27E6")]
	[TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	[ComImportAttribute()]
	public class ScoringManagerClass : IScoringManager, ScoringManager {
		
		[DispIdAttribute(1)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Clear();
		
		[DispIdAttribute(2)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetInterfaceScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayNetworkInterfaceMACAddress, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayScore);
		
		[DispIdAttribute(3)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetInterfaceScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] [InAttribute()] string[] pArrayNetworkInterfaceMACAddress, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayScore);
		
		[DispIdAttribute(4)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetAccessPointScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayBSSID, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayScore);
		
		[DispIdAttribute(5)]
		[MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetAccessPointScores(
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] [InAttribute()] string[] pArrayBSSID, 
					[MarshalAsAttribute(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] [InAttribute()] int[] pArrayScore);
	}
}
