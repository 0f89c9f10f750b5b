/*
 * Read-only wifi interface description and state, plus a text dump.
 */
using MibeNo;

namespace ZaldeLio
{
    public interface IWifiNetworkInterfaceInfo
    {
        string Description { get; }
        WifiInterfaceState WifiInterfaceState { get; }
        string Dump();
    }
}
