/*
 * Holds one network interface's settings as plain, settable values; every field except the Wi-Fi
 * flag is kept as text.
 */
using System;

namespace PriraRio
{
    public class NetworkInterfaceDeviceSettingsDetail : INetworkInterfaceDeviceSettingsDetail
    {
        public String   Type                       { get; set; }
        public String   IPV4Address                { get; set; }
        public String   IPV6Address                { get; set; }
        public String   DefaultGateway             { get; set; }
        public String   SubnetMask                 { get; set; }
        public String   MACAddress                 { get; set; }
        public String   LinkSpeedUp                { get; set; }
        public String   LinkSpeedDown              { get; set; }
        public String   Mode                       { get; set; }
        public String   Band                       { get; set; }
        public String   SignalStrength             { get; set; }
        /// <summary>
        /// The only non-text value; Mode, Band and SignalStrength are stored beside it whatever its
        /// value.
        /// </summary>
        public bool     WifiMode                   { get; set; }

        /// <summary>
        /// Copies all twelve arguments into the matching properties in order. Eleven of them are
        /// strings, so two passed in swapped positions still compile and are stored under the wrong
        /// names. Link speeds and signal strength are kept exactly as given, with no parsing or
        /// unit conversion, and every property can still be changed after construction.
        /// </summary>
        public NetworkInterfaceDeviceSettingsDetail(String  strType,
                        String   strIPV4Address, String	  strIPV6Address,
                        String   strDefaultGateway, String strSubnetMask, String strMACAddress,
                        String   strLinkSpeedUp,    String  strLinkSpeedDown,
                        String   strMode, String strBand, String strSignalStrength,
                        bool     bWifiMode
                                )
        {
            this.Type               = strType;
            this.IPV4Address        = strIPV4Address;
            this.IPV6Address        = strIPV6Address;
            this.DefaultGateway     = strDefaultGateway;
            this.SubnetMask         = strSubnetMask;
            this.MACAddress         = strMACAddress;
            this.LinkSpeedUp        = strLinkSpeedUp;
            this.LinkSpeedDown      = strLinkSpeedDown;
            this.Mode               = strMode;
            this.Band               = strBand;
            this.SignalStrength     = strSignalStrength;
            this.WifiMode           = bWifiMode;
        }
    }
}
