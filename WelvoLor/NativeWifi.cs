using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace WelvoLor
{
    /// <summary>
    /// All functions documented here https://learn.microsoft.com/en-us/windows/win32/api/wlanapi/
    /// </summary>
    static internal class NativeWifi
    {
        /// <summary>
        /// Magic nubmer, acquired from C# source.
        /// </summary>
        public const Byte NDIS_OBJECT_TYPE_DEFAULT = 0x80;

        /// <summary>
        /// Magic nubmer, acquired from C# source.
        /// </summary>
        public const Byte DOT11_BSSID_LIST_REVISION_1 = 1;

        /// <summary>
        /// https://learn.microsoft.com/en-us/windows/win32/nativewifi/dot11-data-structures
        /// </summary>
        public const int WLAN_MAX_PHY_INDEX = 64;

        /// <summary>
		/// Opens a connection to the server.
		/// </summary>
		/// <param name="clientVersion">Indicates the version of this client implementation. Use 2 for Windows Vista and later, and 1 for Windows XP Service Pack 3.</param>
		/// <param name="pReserved">This parameter is reserved for future use and must be set to 0.</param>
		/// <param name="negotiatedVersion">Outputs the version of the WLAN API version that will be used in this session.</param>
		/// <param name="clientHandle">Outputs the client's session handle to the server.</param>
		/// <returns>Error code on error, or zero on success.</returns>
		[DllImport("wlanapi.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern int WlanOpenHandle
		(
			[In] uint clientVersion,
			[In, Out] nint pReserved,
			out uint negotiatedVersion,
			out nint clientHandle);

        /// <summary>
        /// Closes a connection to the server.
        /// </summary>
        /// <param name="clientHandle">The client's session handle, obtained by previous call to WlanOpenHandle.</param>
        /// <param name="pReserved">This parameter is reserved for future use and must be set to 0.</param>
        /// <returns>Error code on error, or zero on success.</returns>
        [DllImport("wlanapi.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern int WlanCloseHandle
		(
			[In] nint clientHandle,
			[In, Out] nint pReserved);

        /// <summary>
        /// Frees memory. Any memory returned from Native Wifi functions send as [out] pointers, must be freed using this function.
        /// </summary>
        /// <param name="pMemory">A pointer to the memory to be freed.</param>
        [DllImport("wlanapi.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern void WlanFreeMemory(nint pMemory);

        /// <summary>
        /// Gets an XML presentation of a profile.
        /// </summary>
        /// <param name="hClientHandle">The client session handle, obtained by a previous call to WlanOpenHandle.</param>
        /// <param name="pInterfaceGuid">
        /// A pointer to the GUID of the interface on which to get the profile.
        /// To enumerate all of the wireless LAN interfaces currently available in the system, call WlanEnumInterfaces.
        /// To get the interface GUID from a wide-character string, call CLSIDFromString.
        /// </param>
        /// <param name="strProfileName">The name of the profile to be retrieved.</param>
        /// <param name="pReserved">This parameter is reserved for future use and must be set to 0.</param>
        /// <param name="pstrProfileXml">
        /// The XML schema for the wireless profile can be found in Wlanprofileschema.h.
        /// This parameter is not optional.
        /// To interpret this file, see the WLAN_PROFILE_INFO structure.
        /// </param>
        /// <param name="pdwFlags">Outputs flags about profile information retrieved.</param>
        /// <param name="pdwGrantedAccess">Outputs granted access flags. The caller does not need to check for access, the function checks the caller's access.</param>
        [DllImport("wlanapi.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern int WlanGetProfile
        (
            [In] nint hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.LPWStr)] String strProfileName,
            [In] nint pReserved,
            out nint pstrProfileXml,
            [Optional] out WLAN_PROFILE_FLAGS pdwFlags,
            [Optional] out WLAN_ACCESS_GRANTED_FLAG pdwGrantedAccess
        );

        /// <summary>
        /// Gets the profile list of a given interface.
        /// </summary>
        /// <param name="hClientHandle">The client session handle, obtained by a previous call to WlanOpenHandle. The client session handle is opened with the same version as the version set in the dwClientVersion parameter to the WlanOpenHandle. An application should open the level of client handle corresponding to the version it supports, even if it is using a newer version of the Native WiFi API.</param>
        /// <param name="pInterfaceGuid">A pointer to the GUID of the interface on which to get the list of profiles. To enumerate all of the wireless LAN interfaces currently available in the system, call WlanEnumInterfaces. To get the interface GUID from a wide-character string, call CLSIDFromString.</param>
        /// <param name="pReserved">Reserved for future use. Must be 0.</param>
        /// <param name="ppProfileList">A pointer to a WLAN_PROFILE_INFO_LIST structure that contains the list of profiles that are present on the specified interface.</param>
        [DllImport("wlanapi.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern int WlanGetProfileList
        (
            [In] nint hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In] nint pReserved,
            out nint ppProfileList
        );

        /// <summary>
        /// Registers and unregisters for notifications.
        /// </summary>
        /// <param name="hClientHandle">The client's session handle, obtained by a previous call to WlanOpenHandle.</param>
        /// <param name="dwNotifSource">Indicates the notification source that should be registered or unregistered.</param>
        /// <param name="bIgnoreDuplicate">
        /// Indicates whether duplicated notifications should be ignored.
        /// For example, after registering for network notifications by set this parameter to TRUE,
        /// the server won't send the system the WLAN_NOTIFICATION_MSM_ASSOCIATING notification twice
        /// in a row because the notifications are always in ascending order.
        /// </param>
        /// <param name="funcCallback">A pointer to a WLAN_NOTIFICATION_CALLBACK function.</param>
        /// <param name="callbackContext">A pointer to the context that you want to be passed to the callback function.</param>
        /// <param name="reserved">This parameter is reserved for future use and must be set to 0.</param>
        /// <param name="pdwPrevNotifSource">Outputs a WLAN_NOTIFICATION_SOURCE, indicating the whole registered notification source on the client.</param>
        [DllImport("wlanapi.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern int WlanRegisterNotification
        (
            [In] nint hClientHandle,
            [In] WLAN_NOTIFICATION_SOURCE dwNotifSource,
            [In] bool bIgnoreDuplicate,
            [In] WLAN_NOTIFICATION_CALLBACK funcCallback,
            [In] nint callbackContext,
            [In] nint reserved,
            out WLAN_NOTIFICATION_SOURCE pdwPrevNotifSource
        );

        /// <summary>
        /// Requests an association to a wireless network.
        /// </summary>
        /// <param name="hClientHandle">The handle obtained from the WlanOpenHandle.</param>
        /// <param name="pInterfaceGuid">The interface ID defining which of the client's interfaces on which to connect.</param>
        /// <param name="pConnectionParameters">A WLAN_CONNECTION_PARAMETERS structure that contains the parameters that are used to make the connection.</param>
        /// <param name="pReserved">Reserved for future use. Must be NULL.</param>
        [DllImport("wlanapi.dll")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]

        public static extern int WlanConnect
        (
            [In] nint hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In] ref WLAN_CONNECTION_PARAMETERS pConnectionParameters,
            nint pReserved
        );

		/// <summary>
		/// Imported as "Wlanapi" without the ".dll" extension, which the loader appends. Unlike the
		/// neighbouring imports it returns UInt32, so compare the result to 0u. ppData is passed by
		/// ref, so set it to IntPtr.Zero before the call. On success it points to pdwDataSize bytes
		/// owned by the API, and that buffer must be released with WlanFreeMemory. What the buffer
		/// holds depends on OpCode; for wlan_intf_opcode_current_connection it is a
		/// WLAN_CONNECTION_ATTRIBUTES.
		/// </summary>
		[DllImport("Wlanapi")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern UInt32 WlanQueryInterface
		(
			[In] nint hClientHandle,
			[In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
			WLAN_INTF_OPCODE OpCode,
			nint pReserved,
			out UInt32 pdwDataSize,
			ref nint ppData,
			out WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType
		);


        /// <summary>
        /// On success ppCapability points to a native WLAN_INTERFACE_CAPABILITY that must be
        /// released with WlanFreeMemory after it has been marshalled. The return value is UInt32,
        /// so 0u means success.
        /// </summary>
        [DllImport("Wlanapi")]
        [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
        public static extern UInt32 WlanGetInterfaceCapability
		(
			[In] nint hClientHandle,
			[In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
			nint pReserved,
			out nint ppCapability
		);

        /// <summary>
        /// DOT11_AUTH_ALGORITHM enumeration (Wdmguid.h)
        /// https://learn.microsoft.com/en-us/windows-hardware/drivers/ddi/dot11null/ne-dot11null-dot11_auth_algorithm
        /// </summary>
        public enum DOT11_AUTH_ALGORITHM : int
        {
            /// <summary>
            /// Later members count up from OPEN = 1: SHARED_KEY is 2, WPA 3, WPA_PSK 4, WPA_NONE 5,
            /// RSNA 6, RSNA_PSK 7, WPA3 8 and WPA3_SAE 9.
            /// </summary>
            DOT11_AUTH_ALGO_80211_OPEN = 1,
            DOT11_AUTH_ALGO_80211_SHARED_KEY,
            DOT11_AUTH_ALGO_WPA,
            DOT11_AUTH_ALGO_WPA_PSK,
            DOT11_AUTH_ALGO_WPA_NONE,
            DOT11_AUTH_ALGO_RSNA,
            DOT11_AUTH_ALGO_RSNA_PSK,
            DOT11_AUTH_ALGO_WPA3,
            DOT11_AUTH_ALGO_WPA3_SAE,
            /// <summary>
            /// The unchecked cast stores 0x80000000 as int.MinValue (-2147483648), and IHV_END
            /// below becomes -1. Any range test for vendor values must therefore compare them as
            /// uint, because as signed ints the "end" is not greater than the "start".
            /// </summary>
            DOT11_AUTH_ALGO_IHV_START = unchecked((int)0x80000000),
            DOT11_AUTH_ALGO_IHV_END = unchecked((int)0xffffffff)
        }

        /// <summary>
        /// Fixed-size form of the variable-length DOT11_BSSID_LIST carrying exactly one inline
        /// BSSID. Set Header.Type to NDIS_OBJECT_TYPE_DEFAULT, Header.Revision to
        /// DOT11_BSSID_LIST_REVISION_1 and Header.Size to Marshal.SizeOf of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DOT11_BSSID_LIST_1_ENTRY
        {
            public NDIS_OBJECT_HEADER Header;
            /// <summary>
            /// uNumOfEntries must be 1 here, because only bssid_0 exists in this layout.
            /// </summary>
            public UInt32 uNumOfEntries;
            /// <summary>
            /// uTotalNumOfEntries is the capacity of the list, which here is also 1.
            /// </summary>
            public UInt32 uTotalNumOfEntries;
            public DOT11_MAC_ADDRESS bssid_0;
        };

        /// <summary>
        /// Same list as the one-entry form but with two inline BSSIDs, so both entry counts must be
        /// 2 and Header.Size must be Marshal.SizeOf of this struct.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct DOT11_BSSID_LIST_2_ENTRY
        {
            public NDIS_OBJECT_HEADER Header;
            public uint uNumOfEntries;
            public uint uTotalNumOfEntries;
            /// <summary>
            /// bssid_0 and bssid_1 follow each other with no gap, because DOT11_MAC_ADDRESS is
            /// packed to 1 byte (6 bytes each).
            /// </summary>
            public DOT11_MAC_ADDRESS bssid_0;
            public DOT11_MAC_ADDRESS bssid_1;
        };

        /// <summary>
        /// DOT11_BSS_TYPE enumeration (Dot11.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/dot11/ne-dot11-dot11_bss_type
        /// </summary>
        public enum DOT11_BSS_TYPE : int
        {
            /// <summary>
            /// Values are 1-based: infrastructure is 1, independent 2 and any 3. A zeroed field is
            /// not a valid BSS type.
            /// </summary>
            dot11_BSS_type_infrastructure = 1,
            dot11_BSS_type_independent,
            dot11_BSS_type_any
        }

        /// <summary>
        /// DOT11_CIPHER_ALGORITHM enumeration (Wdmguid.h)
        /// https://learn.microsoft.com/en-us/windows-hardware/drivers/ddi/dot11null/ne-dot11null-dot11_cipher_algorithm
        /// </summary>
        public enum DOT11_CIPHER_ALGORITHM : int
        {
            /// <summary>
            /// A value of indicating that no cipher algorithm is used.
            /// </summary>
            DOT11_CIPHER_ALGO_NONE = 0x00,
            /// <summary>
            /// The values are not contiguous (3 and 7 are missing), so do not iterate the members
            /// as a range.
            /// </summary>
            DOT11_CIPHER_ALGO_WEP40 = 0x01,
            DOT11_CIPHER_ALGO_TKIP = 0x02,
            DOT11_CIPHER_ALGO_CCMP = 0x04,
            DOT11_CIPHER_ALGO_WEP104 = 0x05,
            DOT11_CIPHER_ALGO_BIP = 0x06,
            DOT11_CIPHER_ALGO_GCMP = 0x08,
            DOT11_CIPHER_ALGO_WPA_USE_GROUP = 0x100,
            /// <summary>
            /// This has the same value as DOT11_CIPHER_ALGO_WPA_USE_GROUP (0x100), so ToString and
            /// Enum.Parse may report either name for a value of 0x100. A switch also cannot list
            /// both members as separate cases, because that would be a duplicate case label.
            /// </summary>
            DOT11_CIPHER_ALGO_RSN_USE_GROUP = 0x100,
            DOT11_CIPHER_ALGO_WEP = 0x101,
            /// <summary>
            /// Like the auth enum, the vendor range wraps to negative ints: start is -2147483648
            /// and end is -1. Compare these values as unsigned.
            /// </summary>
            DOT11_CIPHER_ALGO_IHV_START = unchecked((int)0x80000000),
            DOT11_CIPHER_ALGO_IHV_END = unchecked((int)0xffffffff)
        }

        /// <summary>
        /// DOT11_MAC_ADDRESS (Dot11.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/dot11/ns-dot11-dot11_mac_address
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DOT11_MAC_ADDRESS
        {
            /// <summary>
            /// Pack = 1 keeps this at exactly 6 bytes with no padding. Field "one" is the first
            /// byte of the address as it appears on the air, so a printed address like aa:bb:...
            /// maps aa to "one".
            /// </summary>
            public Byte one;
            public Byte two;
            public Byte three;
            public Byte four;
            public Byte five;
            public Byte six;
        }

        /// <summary>
        /// DOT11_PHY_TYPE enumeration (Wlanihv.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/wlanihv/ne-wlanihv-dot11_phy_type
        /// </summary>
        public enum DOT11_PHY_TYPE : int
        {
            dot11_phy_type_unknown = 0,
            /// <summary>
            /// Alias of dot11_phy_type_unknown (both are 0), so a value of 0 cannot be told apart
            /// by name. ToString may return either member.
            /// </summary>
            dot11_phy_type_any = dot11_phy_type_unknown,
            dot11_phy_type_fhss = 1,
            dot11_phy_type_dsss = 2,
            dot11_phy_type_irbaseband = 3,
            dot11_phy_type_ofdm = 4,
            dot11_phy_type_hrdsss = 5,
            dot11_phy_type_erp = 6,
            dot11_phy_type_ht = 7,
            dot11_phy_type_vht = 8,
            dot11_phy_type_dmg = 9,
            dot11_phy_type_he = 10,
            dot11_phy_type_eht = 11,
            /// <summary>
            /// The vendor range is stored as int.MinValue through -1, so any range check has to
            /// cast to uint first.
            /// </summary>
            dot11_phy_type_IHV_start = unchecked((int)0x80000000),
            dot11_phy_type_IHV_end = unchecked((int)0xffffffff)
        }

        /// <summary>
        /// DOT11_SSID structure (Dot11.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/dot11/ns-dot11-dot11_ssid
        /// </summary>
        public struct DOT11_SSID
        {
            /// <summary>
            /// Only the first uSSIDLength bytes of ucSSID are meaningful, with 0 to 32 as the valid
            /// range. Bytes past that length are not part of the SSID.
            /// </summary>
            public uint uSSIDLength;
            /// <summary>
            /// SizeConst = 32 reserves 32 inline bytes, which is the maximum SSID length. The
            /// string ends at the first null, so an SSID containing a 0 byte is cut short.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string ucSSID;
        }

        /// <summary>
        /// NDIS_OBJECT_HEADER structure (Ndis.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/ndis/ns-ndis-ndis_object_header
        /// </summary>

        public struct NDIS_OBJECT_HEADER
        {
            /// <summary>
            /// Type and Revision identify the object kind. Size must be the full byte size of the
            /// structure that begins with this header, not the size of the header alone.
            /// </summary>
            public byte Type;
            public byte Revision;
            public UInt16 Size;
        }

        /// <summary>
		/// Contains flags of the access granted.
		/// </summary>
		[Flags]
        public enum WLAN_ACCESS_GRANTED_FLAG : int
        {
            /// <summary>
            /// Caller has only the read access. For example, the caller can get attributes of the existing profiles.
            /// </summary>
            WLAN_READ_ACCESS = 0x20001,

            /// <summary>
            /// Caller has read access and the caller can also execute commands requiring just WLAN_READ_ACCESS access. For example, the caller can now also trigger a passive scan on the interface.
            /// </summary>
            WLAN_EXECUTE_ACCESS = 0x20021,

            /// <summary>
            /// Caller has both read and write access. For example, the caller can now manage profiles and execute any command requiring WLAN_READ_ACCESS or WLAN_EXECUTE_ACCESS access.
            /// </summary>
            WLAN_WRITE_ACCESS = 0x70023
        }

        /// <summary>
        /// Represents available WLAN network association attribute information of a particular interface.
        /// </summary>
        public struct WLAN_ASSOCIATION_ATTRIBUTES
        {
            /// <summary>
            /// Indicates the SSID blob of the wireless network.
            /// </summary>
            public DOT11_SSID dot11Ssid;

            /// <summary>
            /// Indicates whether the network is an infrastructure (infrastructure) or not (independent).
            /// </summary>
            public DOT11_BSS_TYPE dot11BssType;

            /// <summary>
            /// Indicates the MAC address of the target access point (AP) or IBSS network.
            /// </summary>
            public DOT11_MAC_ADDRESS dot11Bssid;

            /// <summary>
            /// Indicates the PHY type of the target AP.
            /// </summary>
            public DOT11_PHY_TYPE dot11PhyType;

            /// <summary>
            /// Indicates the PHY identifier of the radio card where the AP is found.
            /// </summary>
            public uint uDot11PhyIndex;

            /// <summary>
            /// Indicates the wireless network signal quality, which is a value between 0 and 100 for -100 dBm and –50 dBm, respectively.
            /// </summary>
            public uint wlanSignalQuality;

            /// <summary>
            /// Indicates the negotiated receive (Rx) PHY rate (in kilobytes per second) of the connection.
            /// </summary>
            public uint ulRxRate;

            /// <summary>
            /// Indicates the negotiated transmit (Tx) PHY rate (in kilobytes per second) of the connection.
            /// </summary>
            public uint ulTxRate;
        }

        /// <summary>
        /// Defines the current connection attributes of a wireless local area network (WLAN) interface.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_CONNECTION_ATTRIBUTES
        {
            /// <summary>
            /// Indicates the current state of the wireless interface.
            /// </summary>
            public WLAN_INTERFACE_STATE isState;

            /// <summary>
            /// Indicates how the connection was made.
            /// </summary>
            public WLAN_CONNECTION_MODE wlanConnectionMode;

            /// <summary>
            /// Indicates the profile name if connecting by using a profile.
            /// For a client connecting by using temporary profiles or MSCA configurations, the value can also be a temporary profile name or MSCA configuration name specified by the client.
            /// If the client creates a temporary profile name or MSCA configuration name, the profile name may not always be exposed to the end user.
            /// If the client does not provide a name, the name, name length, or both, will be NULL or 0.
            /// This value is available only when you call WlanQueryInterface with the opcode wlan_intf_opcode_current_connection.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;

            /// <summary>
            /// Indicates the attributes of association with a wireless network.
            /// </summary>
            public WLAN_ASSOCIATION_ATTRIBUTES wlanAssociationAttributes;

            /// <summary>
            /// Indicates the security attributes of the wireless network.
            /// </summary>
            public WLAN_SECURITY_ATTRIBUTES wlanSecurityAttributes;
        }

        /// <summary>
        /// Defines possible flags for a WlanConnect function.
        /// </summary>
        [Flags]
        public enum WLAN_CONNECTION_FLAGS : int
        {
            /// <summary>
            /// Connect to a network or connectable network even if the network is not broadcasting its SSID or other identification. Profiles must already be set or configured on the system, which contain the configuration information of the hidden network.
            /// </summary>
            WLAN_CONNECTION_HIDDEN_NETWORK = 0x1,
            /// <summary>
            /// Connect to an ad hoc network only, not to an infrastructure network. If it is not specified, the connection is extended to infrustructure network when no ad hoc network is present.
            /// </summary>
            WLAN_CONNECTION_ADHOC_JOIN_ONLY = 0x2,
            /// <summary>
            /// When this option is specified, the privacy setting at the client is ignored when connecting to the network. If the WPA2 network authenticates successfully, the data is exchanged in plaintext. 
            /// This flag has special meaning for networks that are not WPA2 capable and can be used to connect over WEP protected network.
            /// If the privacy flag is ignored and the connection request specifies shared key authentication, then messages are encrypted with the selected WEP key. 
            /// Otherwise they are not encrypted.
            /// </summary>
            WLAN_CONNECTION_IGNORE_PRIVACY_BIT = 0x4,
            /// <summary>
            /// Allow 802.1x messages to go through while connecting to a network. This flag is useful for exchanging messages with Access Points that send unencrypted EAP requests over an encrypting network. For example, the XP client can roam and authenticate with a 802.1x WAP without reassociating with the network. This means that both the WAP communications and the client to access point communications will be encrypted with the same WEP key.
            /// </summary>
            WLAN_CONNECTION_EAPOL_PASSTHROUGH = 0x8,
            /// <summary>
            /// Remember this network when not in range. This flag is only valid when WLAN_DISCOVERY_SECURE_PROFILE or WLAN_DISCOVERY_UNSECURE_PROFILE is specified.
            /// </summary>
            WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE = 0x10,
            /// <summary>
            /// When this option is specified, the auto-connection during auto-configuration will be set to "auto-connect" mode, which means that when out of the range, WLAN service will perform discovery/association at the same interval as that of out-of-box experience. 
            /// This flag is valid only if the WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE flag is also specified.
            /// </summary>
            WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE_CONNECTION_MODE_AUTO = 0x20,
            /// <summary>
            /// When this option is specified, the contents of discovery profile will be overwritten if a profile with same name already exists. Otherwise if the profile already exists, its contents will be preserved.
            /// </summary>
            WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE_OVERWRITE_EXISTING = 0x40
        }

        /// <summary>
        /// Defines the connection mode of a profile.
        /// </summary>
        public enum WLAN_CONNECTION_MODE : int
        {
            /// <summary>
            /// A profile will be used to make the connection.
            /// </summary>
            wlan_connection_mode_profile,
            /// <summary>
            /// A temporary profile will be used to make the connection.
            /// </summary>
            wlan_connection_mode_temporary_profile,
            /// <summary>
            /// Secure discovery will be used to make the connection. A discovery profile may or may not be saved to the system.
            /// </summary>
            wlan_connection_mode_discovery_secure,
            /// <summary>
            /// Unsecure discovery will be used to make the connection. A discovery profile may or may not be saved to the system.
            /// </summary>
            wlan_connection_mode_discovery_unsecure,
            /// <summary>
            /// The auto-configuration module will make the connection.
            /// </summary>
            wlan_connection_mode_auto,
            /// <summary>
            /// An invalid connection mode is specified.
            /// </summary>
            wlan_connection_mode_invalid
        }

        /// <summary>
        /// The WLAN_NOTIFICATION_DATA.pData of an ACM or MSM connection notification is marshalled
        /// into this layout. CharSet.Unicode makes strProfileName 256 UTF-16 chars (512 bytes)
        /// inline. Field order must match the native struct, because every later offset depends on
        /// it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_CONNECTION_NOTIFICATION_DATA
        {
            /// <summary>
            /// Indicates how the connection was made.
            /// </summary>
            public WLAN_CONNECTION_MODE wlanConnectionMode;

            /// <summary>
            /// Contains the name of the profile used for the discovery.
            /// It may or may not be the same as the SSID of the network that caused the notification to be sent.
            /// Use this profile name when making a WlanConnect call to make a connection after a discovery by the MSM.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;
            /// <summary>
            /// Contains the SSID of the network that caused the notification to be sent.
            /// </summary>
            public DOT11_SSID dot11Ssid;
            /// <summary>
            /// Indicates whether the network is an infrastructure (DOT11_BSS_TYPE_INFRASTRUCTURE) or an ad hoc (DOT11_BSS_TYPE_INDEPENDENT) network.
            /// </summary>
            public DOT11_BSS_TYPE dotBssType;
            /// <summary>
            /// Indicates whether security is enabled.
            /// </summary>
            public bool bSecurityEnabled;
            /// <summary>
            /// A WLAN reason code, where 0 means success and any other value is the failure reason
            /// for this notification.
            /// </summary>
            public uint wlanReasonCode;
            /// <summary>
            /// This union uses one of the flags, if present, to determine what follows in the profile XML string.
            /// </summary>
            public uint dwFlags;
            /// <summary>
            /// This union uses one of the flags, if present, to determine what follows in the profile XML string.
            /// If the string starts with '<', it is the XML string representation of the profile, and
            /// it can be passed directly to WlanSetProfile if the client wishes to preserve the discovery profile for future use.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
            public string FirstCharProfileXML;
        }

        /// <summary>
        /// WLAN_CONNECTION_PARAMETERS structure (Wlanapi.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/wlanapi/ns-wlanapi-wlan_connection_parameters_w
        /// </summary>
        public struct WLAN_CONNECTION_PARAMETERS
        {
            /// <summary>
            /// Passed by ref to WlanConnect. When wlanConnectionMode is
            /// wlan_connection_mode_profile, strProfile holds a profile name; for a temporary
            /// profile it holds the profile XML.
            /// </summary>
            public WLAN_CONNECTION_MODE wlanConnectionMode;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string strProfile;
            /// <summary>
            /// Use IntPtr.Zero when no SSID is given. Otherwise this must point to an unmanaged
            /// DOT11_SSID that stays allocated until WlanConnect returns.
            /// </summary>
            public IntPtr pDot11Ssid_IntPtr;
            /// <summary>
            /// Use IntPtr.Zero for no BSSID restriction. A DOT11_BSSID_LIST_1_ENTRY or _2_ENTRY can
            /// be marshalled to unmanaged memory and pointed to here, and that memory must outlive
            /// the WlanConnect call.
            /// </summary>
            public IntPtr pDesiredBssidList_IntPtr;
            public DOT11_BSS_TYPE dot11BssType;
            /// <summary>
            /// This is a combination of WLAN_CONNECTION_FLAGS bits; 0 requests none of them.
            /// </summary>
            public WLAN_CONNECTION_FLAGS dwFlags;
        }

        /// <summary>
        /// WLAN_INTERFACE_CAPABILITY structure (Wlanapi.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/wlanapi/ns-wlanapi-wlan_interface_capability
        /// </summary>
        public struct WLAN_INTERFACE_CAPABILITY
        {
            /// <summary>
            /// Native enum: 0 is emulated, 1 is native, 2 is invalid.
            /// </summary>
            public WLAN_INTERFACE_TYPE interfaceType;
            /// <summary>
            /// UnmanagedType.Bool marshals this as a 4-byte Win32 BOOL, which keeps the offsets of
            /// the fields after it aligned with the native layout.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool bDot11DSupported;
            public uint dwMaxDesiredSsidListSize;
            public uint dwMaxDesiredBssidListSize;
            public uint dwNumberOfSupportedPhys;
            /// <summary>
            /// Always 64 (WLAN_MAX_PHY_INDEX) entries inline, but only the first
            /// dwNumberOfSupportedPhys entries hold data. Read no further than that count.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = WLAN_MAX_PHY_INDEX)]
            public DOT11_PHY_TYPE[] dot11PhyTypes;
        }

        /// <summary>
        /// Defines the current state of a wireless local area network (WLAN) interface.
        /// </summary>
        public enum WLAN_INTERFACE_STATE : int
        {
            /// <summary>
            /// The interface is not ready to operate.
            /// </summary>
            wlan_interface_state_not_ready,
            /// <summary>
            /// The interface is connected to a network.
            /// </summary>
            wlan_interface_state_connected,
            /// <summary>
            /// The interface is the first node in an IBSS network.
            /// </summary>
            wlan_interface_state_ad_hoc_network_formed,
            /// <summary>
            /// The interface is disconnecting from the current network.
            /// </summary>
            wlan_interface_state_disconnecting,
            /// <summary>
            /// The interface is not connected to any network.
            /// </summary>
            wlan_interface_state_disconnected,
            /// <summary>
            /// The interface is in the process of associating with a network.
            /// </summary>
            wlan_interface_state_associating,
            /// <summary>
            /// The interface is discovering nearby wireless networks.
            /// </summary>
            wlan_interface_state_discovering,
            /// <summary>
            /// The interface is in the process of authenticating.
            /// </summary>
            wlan_interface_state_authenticating
        }

        /// <summary>
        /// Values are implicit: emulated is 0, native is 1 and invalid is 2.
        /// </summary>
        public enum WLAN_INTERFACE_TYPE : int
        {
            wlan_interface_type_emulated_802_11,
            wlan_interface_type_native_802_11,
            wlan_interface_type_invalid
        }

        /// <summary>
        /// WLAN_INTF_OPCODE enumeration (Wlanapi.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/wlanapi/ne-wlanapi-wlan_intf_opcode
        /// </summary>
        public enum WLAN_INTF_OPCODE : int
        {
            /// <summary>
            /// Start of the opcode range that is reserved for common opcodes between a client and the Wireless Network (Auto Config) Service.
            /// </summary>
            wlan_intf_opcode_autoconf_start = 0x000000000,
            /// <summary>
            /// Indicates whether the Wireless Network (Auto Config) Service is enabled on the interface.
            /// This opcode of WlanSetInterface sets whether the Wireless Network (Auto Config) Service is enabled on the interface.
            /// This is the equivalent of ticking or unticking a tick box for a wireless interface on a Windows XP operating system.
            /// The main switch for toggling wireless functions on and off is WlanSetInterface with the opcode wlan_intf_opcode_radio_state.
            /// </summary>
            wlan_intf_opcode_autoconf_enabled,
            /// <summary>
            /// Implicit numbering continues after autoconf_enabled (1): background_scan_enabled is
            /// 2, media_streaming_mode 3, radio_state 4, bss_type 5 and interface_state 6.
            /// </summary>
            wlan_intf_opcode_background_scan_enabled,
            wlan_intf_opcode_media_streaming_mode,
            wlan_intf_opcode_radio_state,
            wlan_intf_opcode_bss_type,
            wlan_intf_opcode_interface_state,
            /// <summary>
            /// This opcode of a WlanQueryInterface API returns an interface's current association attributes.
            /// If a client calls the API while the wireless interface does not have a current connection, ERROR_INVALID_STATE error is returned.
            /// </summary>
            wlan_intf_opcode_current_connection,
            /// <summary>
            /// Numbering continues after current_connection (7): channel_number is 8 and so on, up
            /// to certified_safe_mode at 14. Inserting a member anywhere above shifts every later
            /// value and breaks the native opcodes.
            /// </summary>
            wlan_intf_opcode_channel_number,
            wlan_intf_opcode_supported_infrastructure_auth_cipher_pairs,
            wlan_intf_opcode_supported_adhoc_auth_cipher_pairs,
            wlan_intf_opcode_supported_country_or_region_string_list,
            wlan_intf_opcode_current_operation_mode,
            wlan_intf_opcode_supported_safe_mode,
            wlan_intf_opcode_certified_safe_mode,
            /// <summary>
            /// End of the opcode range that is reserved for common opcodes between a client and the Wireless Network (Auto Config) Service.
            /// </summary>
            wlan_intf_opcode_autoconf_end = 0x0fffffff,
            /// <summary>
            /// Start of the opcode range that is reserved for common opcodes between client and the Wireless LAN security module (MSM).
            /// </summary>
            wlan_intf_opcode_msm_start = 0x10000100,
            /// <summary>
            /// Implicit values after msm_start (0x10000100): statistics is 0x10000101 and rssi is
            /// 0x10000102.
            /// </summary>
            wlan_intf_opcode_statistics,
            wlan_intf_opcode_rssi,
            /// <summary>
            /// End of the opcode range that is reserved for common opcodes between client and the Wireless LAN security module (MSM).
            /// </summary>
            wlan_intf_opcode_msm_end = 0x1fffffff,
            /// <summary>
            /// Start of the opcode range that is reserved for opcodes between clients and the Security DLL.
            /// The data that is returned by these opcodes is generated by the wireless security DLL.
            /// </summary>
            wlan_intf_opcode_security_start = 0x20010000,
            /// <summary>
            /// End of the opcode range that is reserved for opcodes between clients and the Security DLL.
            /// </summary>
            wlan_intf_opcode_security_end = 0x2fffffff,
            /// <summary>
            /// Start of the opcode range that is reserved for opcodes between a client and an independent hardware vendor (IHV).
            /// </summary>
            wlan_intf_opcode_ihv_start = 0x30000000,
            /// <summary>
            /// End of the opcode range that is reserved for opcodes between a client and an independent hardware vendor (IHV).
            /// </summary>
            wlan_intf_opcode_ihv_end = 0x3fffffff
        }

        /// <summary>
        /// Specifies a callback function that will be registered to the Wireless Auto Configuration service for notifications.
        /// </summary>
        /// <param name="notificationData">Notification data details.</param>
        /// <param name="context">Caller context in the callback.</param>
        public delegate void WLAN_NOTIFICATION_CALLBACK(ref WLAN_NOTIFICATION_DATA notificationData, nint context);

        /// <summary>
        /// WLAN_NOTIFICATION_DATA structure (Wlanapi.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/wlanapi/ns-wlanapi-wlan_notification_data
        /// </summary>
        public struct WLAN_NOTIFICATION_DATA
        {
            /// <summary>
            /// How NotificationCode is interpreted depends on this source; the same number means
            /// different events for ACM and MSM.
            /// </summary>
            public WLAN_NOTIFICATION_SOURCE NotificationSource;
            public Int32 NotificationCode;
            public System.Guid InterfaceGuid;
            /// <summary>
            /// dwDataSize is the number of bytes at pData, and 0 means there is no payload. Check
            /// it before marshalling pData into a struct such as WLAN_CONNECTION_NOTIFICATION_DATA.
            /// </summary>
            public Int32 dwDataSize;
            /// <summary>
            /// Memory owned by the WLAN service. Copy whatever is needed during the callback rather
            /// than keeping the pointer.
            /// </summary>
            public IntPtr pData;
        }

        /// <summary>
        /// Defines possible WLAN notification sources.
        /// These notification sources can be combined with the OR operator to be registered
        /// against WlanRegisterNotification function as desired.
        /// </summary>
        [Flags]
        public enum WLAN_NOTIFICATION_SOURCE : int
        {
            /// <summary>
            /// NONE (0) passed to WlanRegisterNotification unregisters every source.
            /// </summary>
            WLAN_NOTIFICATION_SOURCE_NONE = 0x0000,
            /// <summary>
            /// ALL (0xFFFF) covers every other member listed here, including DEVICE_SERVICE
            /// (0x800), so OR-ing ALL with anything else adds nothing.
            /// </summary>
            WLAN_NOTIFICATION_SOURCE_ALL = 0x0000FFFF,
            WLAN_NOTIFICATION_SOURCE_ACM = 0x00000008,
            WLAN_NOTIFICATION_SOURCE_MSM = 0x00000010,
            WLAN_NOTIFICATION_SOURCE_SECURITY = 0x00000020,
            WLAN_NOTIFICATION_SOURCE_IHV = 0x00000040,
            WLAN_NOTIFICATION_SOURCE_HNWK = 0x00000080,
            WLAN_NOTIFICATION_SOURCE_ONEX = 0x00000004,
            WLAN_NOTIFICATION_SOURCE_DEVICE_SERVICE = 0x00000800
        }

        /// <summary>
        /// Defines the type of an option value that is retrieved by using the WlanQueryInterface function.
        /// </summary>
        public enum WLAN_OPCODE_VALUE_TYPE : int
        {
            /// <summary>
            /// Query only.
            /// </summary>
            wlan_opcode_value_type_query_only,
            /// <summary>
            /// The value set by group policy.
            /// </summary>
            wlan_opcode_value_type_set_by_group_policy,
            /// <summary>
            /// The value set by user.
            /// </summary>
            wlan_opcode_value_type_set_by_user,
            /// <summary>
            /// The value is invalid.
            /// </summary>
            wlan_opcode_value_type_invalid
        }

        /// <summary>
        /// These are bit flags, but WLAN_PROFILE_GROUP_ALL_USER is 0.
        /// HasFlag(WLAN_PROFILE_GROUP_ALL_USER) is therefore always true, so detect an all-user
        /// profile by GROUP_POLICY and USER both being clear.
        /// </summary>
        [Flags]
        public enum WLAN_PROFILE_FLAGS : int
        {
            /// <summary>
            /// Profile is all user. This is default value if neither all user nor per user flags is specified.
            /// </summary>
            WLAN_PROFILE_GROUP_ALL_USER = 0x0000,
            /// <summary>
            /// 0x1 and 0x2 are separate bits and can be tested independently.
            /// </summary>
            WLAN_PROFILE_GROUP_POLICY = 0x0001,
            WLAN_PROFILE_USER = 0x0002,
            /// <summary>
            /// Retrieve the key for the profile in plaintext, caller must have read access to retrieve the plaintext key.
            /// </summary>
            WLAN_PROFILE_GET_PLAINTEXT_KEY = 0x0004
        }

        /// <summary>
        /// WLAN_PROFILE_INFO structure (Wlanapi.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/wlanapi/ns-wlanapi-wlan_profile_info
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_PROFILE_INFO
        {
            /// <summary>
            /// CharSet.Unicode makes this 256 UTF-16 chars (512 bytes) inline. Together with the
            /// 4-byte flags that gives a native element size of 516 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;
            /// <summary>
            /// The flags follow the name directly, so the name's size fixes this field's offset at
            /// 512.
            /// </summary>
            public WLAN_PROFILE_FLAGS dwProfileFlags;
        }
        /// <summary>
        /// User convenience, this takes the results of WlanGetProfileList to build an array of data.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_PROFILE_INFO_AND_SSID
        {
            /// <summary>
            /// Managed-only record, not a native layout: the profile info is combined with its
            /// fetched XML and the SSID text. Do not pass it to native code.
            /// </summary>
            public WLAN_PROFILE_INFO ProfileInfo;
            /// <summary>
            /// Text returned by WlanGetProfile. That native buffer must be freed with
            /// WlanFreeMemory after it has been copied into this string.
            /// </summary>
            public string ProfileXML;
            public string SSID_str;
        }
        /// <summary>
        /// WLAN_PROFILE_INFO_LIST structure (Wlanapi.h)
        /// https://learn.microsoft.com/en-us/windows/win32/api/wlanapi/ns-wlanapi-wlan_profile_info_list
        /// </summary>
        internal struct WLAN_PROFILE_INFO_LIST_HEADER
        {
            /// <summary>
            /// Native list header. Item i of WLAN_PROFILE_INFO starts at pointer + 8 + i * 516 and
            /// numberOfItems items follow; 0 items means there are no profiles. The whole list must
            /// be released with a single WlanFreeMemory call.
            /// </summary>
            public UInt32 numberOfItems;
            /// <summary>
            /// This is a field of the native list and not a count; only numberOfItems bounds the
            /// items.
            /// </summary>
            public UInt32 index;
        }

        /// <summary>
        /// Contains security attributes for a wireless profile.
        /// </summary>
        public struct WLAN_SECURITY_ATTRIBUTES
        {
            /// <summary>
            /// Indicates whether security is enabled for the wireless profile.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool bSecurityEnabled;
            /// <summary>
            /// Indicates whether 802.1x is enabled for the wireless profile.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)]
            public bool bOneXEnabled;
            /// <summary>
            /// Indicates the type of authentication algorithm used for the wireless profile.
            /// </summary>
            public DOT11_AUTH_ALGORITHM dot11AuthAlgorithm;
            /// <summary>
            /// Indicates the type of cipher algorithm used for the wireless profile.
            /// </summary>
            public DOT11_CIPHER_ALGORITHM dot11CipherAlgorithm;
        }
    }
}
