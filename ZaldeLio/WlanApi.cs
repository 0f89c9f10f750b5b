using System;
using System.Runtime.InteropServices;

namespace ZaldeLio
{
    /// <summary>
    /// The Windows Native Wifi calls that connect an interface to a network.
    /// </summary>
    internal static class WlanApi
    {
        internal const int WLAN_CONNECTION_MODE_PROFILE = 0;
        internal const int DOT11_BSS_TYPE_INFRASTRUCTURE = 1;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct WLAN_CONNECTION_PARAMETERS
        {
            public int wlanConnectionMode;
            public string strProfile;
            public IntPtr pDot11Ssid;
            public IntPtr pDesiredBssidList;
            public int dot11BssType;
            public uint dwFlags;
        }

        [DllImport("wlanapi.dll")]
        internal static extern int WlanOpenHandle(uint uiClientVersion, IntPtr pReserved, out uint uiNegotiatedVersion, out IntPtr hClient);

        [DllImport("wlanapi.dll")]
        internal static extern int WlanCloseHandle(IntPtr hClient, IntPtr pReserved);

        [DllImport("wlanapi.dll")]
        internal static extern int WlanConnect(IntPtr hClient, [MarshalAs(UnmanagedType.LPStruct)] Guid guidInterface, ref WLAN_CONNECTION_PARAMETERS parameters, IntPtr pReserved);
    }
}
