using System;
using MibeNo;

namespace ZaldeLio
{
    internal class WifiNetworkInterfaceInfo : IWifiNetworkInterfaceInfo
    {
        public string Description { get; private set; }
        public WifiInterfaceState WifiInterfaceState { get; private set; }

        internal WifiNetworkInterfaceInfo(string strDescription, WifiInterfaceState eWifiInterfaceState)
        {
            Description = strDescription;
            WifiInterfaceState = eWifiInterfaceState;
        }

        public virtual string Dump()
        {
            return String.Format("Description:{0,40:S}\t\tWifiInterfaceState:{1,20:S}", Description, WifiInterfaceState.ToString());
        }
    }
}
