/*
 * Declares an enum for interface kinds and the managed binding for a COM dual interface that lists
 * network interfaces, access points and known networks, and sets per-network limits. The runtime
 * routes every member to the COM object. List calls return one SAFEARRAY-backed managed array per
 * field, while the detail and limit calls pick a single interface by its MAC address string.
 * Member order mirrors the COM vtable and must stay fixed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MibeNo {

	/// <summary>
	/// Values are fixed at 0 and 1. The interface returns interface types as plain int, and casting
	/// such an int to this enum does not check it, so a value like 2 becomes an unnamed member
	/// instead of failing.
	/// </summary>
	public enum NetworkInterfaceType
	{
		NETWORKINTERFACETYPE_WIRELESS = 0,
		NETWORKINTERFACETYPE_WIRED = 1
	}

	/// <summary>
	/// The GUID is the interface ID the runtime requests from the COM object. DispIds 1 to 7 are
	/// used for late-bound IDispatch calls and must match the COM side.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("27121ECB-32AC-4162-B64D-9DC4D00A0E08")]
	public interface INetworkManager
	{
		/// <summary>
		/// Returns six arrays, one per field; ppArrayNetworkInterfaceType holds int codes that can
		/// be cast to NetworkInterfaceType.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void GetNetworkInterfaceList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayMACAddress, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayDeviceID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayGatewayID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayNetworkInterfaceType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] ppArrayCurrentlyConnected);

		/// <summary>
		/// Limits here are 64-bit, unlike the 32-bit limits of the rules interface. The MAC address
		/// string selects which interface they apply to.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void SetNetworkLimits([MarshalAs(UnmanagedType.BStr), In()]string bstrMACAddress, [In()]Int64 i64BandwidthUp, [In()]Int64 i64BandwidthDown);

		/// <summary>
		/// Fills fourteen out values for one interface in a single call. Addresses, default gateway
		/// and subnet mask come back as strings rather than parsed values, and link speeds and
		/// wireless fields come back as 32-bit int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void GetNetworkInterfaceDetails([MarshalAs(UnmanagedType.BStr), In()]string bstrMACAddress, [MarshalAs(UnmanagedType.BStr)] out string pbstrName, out int plDeviceID, out int plGatewayID, out int plNetworkInterfaceType, out bool pbCurrentlyConnected, [MarshalAs(UnmanagedType.BStr)] out string pbstrIPV4Address, [MarshalAs(UnmanagedType.BStr)] out string pbstrIPV6Address, [MarshalAs(UnmanagedType.BStr)] out string pbstrDefaultGateway, [MarshalAs(UnmanagedType.BStr)] out string pbstrSubnetMask, out int plLinkSpeedUp, out int plLinkSpeedDown, out int plWirelessLinkMode, out int plWirelessAPBand, out int plWirelessSignalstrength);

		/// <summary>
		/// Returns thirteen arrays, one per field. Signal strength, rates and all error counters
		/// come back as 32-bit int, and security as bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void GetConnectedAccessPointDetailsList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayProfileName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArraySSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayBSSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] ppArraySecurityEnabled, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayPhyType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArraySignalStrength, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayTxRate, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayRxRate, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayFCSErrors, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayDecryptErrors, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayRetries, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayTransmissionErrors, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayPacketErrors);

		/// <summary>
		/// bOnlyRivet is the only input, and the call returns seventeen arrays. Data rates arrive
		/// as a string array rather than numbers, and the HT and VHT fields each have their own int
		/// array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void GetAvailableAccessPointList([In()]bool bOnlyRivet, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArraySSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayBSSID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayChannel, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArraySignalStrength, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayBand, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayScore, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayPhyType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayBSSChannelUtilization, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayDataRates, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayHT_ChannelWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayHT_ShortGuardInterval, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayHT_MCS, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayHT_SpatialStreams, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayHT_MaxDataRate, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayVHT_ChannelWidth, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayVHT_ShortGuardInterval, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayVHT_SUMIMOBeamforming);

		/// <summary>
		/// Takes no input and returns nine arrays. Bandwidth and last-connected time are 64-bit
		/// VT_I8, and this is the only list here that carries IPv4 and IPv6 addresses.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void GetNetworkInfoList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayMACAddress, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayGatewayID, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] ppArrayCurrentlyConnected, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayIPV4Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayIPV6Address, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I8)] out Int64[] ppArrayBandwidthUp, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I8)] out Int64[] ppArrayBandwidthDown, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I8)] out Int64[] ppArrayTimeLastConnected);

		/// <summary>
		/// Takes the same bOnlyRivet flag as GetAvailableAccessPointList and returns two arrays:
		/// descriptions as strings and interface states as int codes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void GetAvailableWifiNetworkInterfaceList([In()]bool bOnlyRivet, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] ppArrayDescription, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] ppArrayWifiInterfaceState);
	}
}
