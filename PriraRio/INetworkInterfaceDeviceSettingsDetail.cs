/*
 * Declares one interface's detail fields as display strings: IPv4 and IPv6 addresses, gateway,
 * mask, MAC, link speeds up and down, and mode, band and signal.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using ValtavexTypes;

namespace PriraRio
{
    public interface INetworkInterfaceDeviceSettingsDetail
    {
        string Type { get; set; }
        string IPV4Address { get; set; }
        string IPV6Address { get; set; }
        string DefaultGateway { get; set; }
        string SubnetMask { get; set; }
        string MACAddress { get; set; }
        string LinkSpeedUp { get; set; }
        string LinkSpeedDown { get; set; }
        string Mode { get; set; }
        string Band { get; set; }
        string SignalStrength { get; set; }
        /// <summary>
        /// WifiMode is the only bool member; every other value is set and read as text.
        /// </summary>
        bool WifiMode { get; set; }
    }
}
