using System.Runtime.InteropServices;
using ValtavexTypes;

namespace MibeNo
{
    /// <remarks/>
    [TypeIdentifier("A347736C-22E1-4E25-ADBC-76349A368F74", "MibeNo.NetworkInterfaceType")]
    public enum NetworkInterfaceType
    {
        /// <summary>
        /// failed to identify the interface type, no network LLI
        /// </summary>
         NETWORKINTERFACETYPE_UNKNOWN = (0),

        /// <summary>
        /// adapter configured for Valtavex supported wired adapter
        /// </summary>
        NETWORKINTERFACETYPE_WIRED = (1 << 0),

        /// <summary>
        /// 802.11ad WiGig mobile - capability bit flag - for adapters that are 802.11ad capable
        /// (in addition to having flags above)
        /// </summary>
        NETWORKINTERFACETYPE_WIRELESS_BASIC = (1 << 21),

        /// <summary>
        /// 802.11ad WiGig mobile - provider interface extension capability bit flag - for adapters that provider
        /// the custom interface and whose firmware supports the custom interface extensions
        /// (in addition to having flags above)
        /// </summary>
        NETWORKINTERFACETYPE_11AD = (1 << 20),

        /// <summary>
        /// adapter configured for wireless
        /// </summary>
        NETWORKINTERFACETYPE_WIRELESS = (1 << 1),

        /// <summary>
        /// Used to mask of the sub classification of physical type (eg. <see cref="NETWORKINTERFACETYPE_WIRED"/>, <see cref="NETWORKINTERFACETYPE_WIRELESS"/>, <see cref="NETWORKINTERFACETYPE_WIRELESS_BASIC"/>, <see cref="NETWORKINTERFACETYPE_LTE"/>, and <see cref="NETWORKINTERFACETYPE_11AD"/>)
        /// </summary>
        NETWORKINTERFACETYPE_PHYSICALTYPEMASK = (0x03),

        /// <summary>
        /// Cellular 4G/5G LTE
        /// </summary>
        NETWORKINTERFACETYPE_LTE = (1 << 19),

        /// <summary>
        /// this driver is for Valtavex QCA development
        /// </summary>
        NETWORKINTERFACETYPE_VALTAVEX_QCA_DEV = (1 << 2),

        /// <summary>
        /// this driver is for the NDIS virtual device
        /// </summary>
        NETWORKINTERFACETYPE_VIRTUAL_DEVICE = (1 << 3),

        /// <summary>
        /// Valtavex E2200 Chip
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_E2200 = (1 << 4),

        /// <summary>
        /// Valtavex E2400 Chip
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_E2400 = (1 << 5),

        /// <summary>
        /// Valtavex E2500 Chip
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_E2500 = (1 << 6),

        /// <summary>
        /// Valtavex 1535 CHip
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_1535 = (1 << 7),

        /// <summary>
        /// Valtavex 1525 Chip
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_1525 = (1 << 8),

        /// <summary>
        /// these devices have multiple speed ports (5GIG and 10GIG interface options) [SmartByte-OnLine-5.0.0-854]
        /// </summary>
        NETWORKINTERFACETYPE_DEVIVE_AQUAN_5GIG = (1 << 9),

        /// <summary>
        /// some adapters have multiple ports operating at differing speeds
        /// these adapters should only match ports operating at 5GIG or greater
        /// </summary>
        NETWORKINTERFACETYPE_DEVIVE_AQUAN_10GIG = (1 << 12),

        /// <summary>
        /// Wireless chip with peer to peer fast optimization. [SmartByte-OnLine-5.0.0.861]
        /// </summary>
        NETWORKINTERFACETYPE_SMARTBYTE_WIFI = (1 << 10),

        /// <summary>
        /// devices with WiFi Direct capability
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_WIFI_DIRECT = (1 << 11),

        /// <summary>
        /// Unsupported devices should use same detection logic as supported devices
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_UNSUPPORTED = (1 << 13),

        /// <summary>
        /// Supported devices need to be identified since some unsupported adapters use the same driver names
        /// example: NETWORKINTERFACETYPE_DEVICE_SUPPORTED && ~NETWORKINTERFACETYPE_DEVIVE_AQUAN_5GIG
        ///          identifies adapters that use aquan driver names but are not capable of aquan speed (5GIG)
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_SUPPORTED = (1 << 14),

        /// <summary>
        /// Valtavex device identifier (since we don't know specific device) [SmartByte-OnLine-4.9.0.749]
        /// </summary>
        NETWORKINTERFACETYPE_VALTAVEX_DEVICE = (1 << 15),

        /// <summary>
        /// device has SmartByte device plugged in either embedded or add-in form factor [SmartByte-OnLine-5.1.0.18]
        /// Used to identify devices with SmartByteLinux version of Valtavex Control Center.
        /// </summary>
        NETWORKINTERFACETYPE_DEVICE_TYPE_SMARTBYTE = (1 << 16),
    }
}
