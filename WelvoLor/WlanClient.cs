using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using WelvoLor;

namespace NativeWifi
{
    /// <summary>
    /// Client over the wlanapi declarations of WelvoLor.NativeWifi: one client handle, the profile
    /// names per interface and SSID, and the outcome of the last connect from its ACM
    /// notifications. Without a handle (no WLAN service) every call reports failure.
    /// </summary>
    internal class WlanClient
    {
        internal static Dictionary<Guid, Dictionary<string, string>> _dictionaryGuid2dictionarySSID2ProfileName = new Dictionary<Guid, Dictionary<string, string>>();

        const int ERROR_INVALID_HANDLE = 6;
        const int ACM_CONNECTION_COMPLETE = 10;
        const int ACM_CONNECTION_ATTEMPT_FAIL = 11;

        private nint _handle;
        private readonly WLAN_NOTIFICATION_CALLBACK _callback;
        private Guid _connectGuid;
        private volatile bool _finished;
        private volatile bool _failed;
        private uint _reason;

        public WlanClient()
        {
            _callback = OnNotification;
            try
            {
                if (WlanOpenHandle(2, 0, out uint version, out _handle) == 0)
                    WlanRegisterNotification(_handle, WLAN_NOTIFICATION_SOURCE.WLAN_NOTIFICATION_SOURCE_ACM, true, _callback, 0, 0, out _);
            }
            catch (Exception e)
            {
                // wlanapi.dll is absent where Windows has no WLAN service.
                _handle = 0;
                DEBUG.LogException("WlanClient", e);
            }
        }

        private void OnNotification(ref WLAN_NOTIFICATION_DATA data, nint context)
        {
            if (data.NotificationSource != WLAN_NOTIFICATION_SOURCE.WLAN_NOTIFICATION_SOURCE_ACM || data.InterfaceGuid != _connectGuid)
                return;
            if (data.NotificationCode == ACM_CONNECTION_COMPLETE || data.NotificationCode == ACM_CONNECTION_ATTEMPT_FAIL)
            {
                _reason = Marshal.PtrToStructure<WLAN_CONNECTION_NOTIFICATION_DATA>(data.pData).wlanReasonCode;
                _failed = data.NotificationCode == ACM_CONNECTION_ATTEMPT_FAIL || _reason != 0;
                _finished = true;
            }
        }

        public uint WlanGetInterfaceCapability(Guid guid, ref WLAN_INTERFACE_CAPABILITY caps)
        {
            if (_handle == 0)
                return ERROR_INVALID_HANDLE;
            uint rc = WelvoLor.NativeWifi.WlanGetInterfaceCapability(_handle, guid, 0, out nint p);
            if (rc == 0)
            {
                caps = Marshal.PtrToStructure<WLAN_INTERFACE_CAPABILITY>(p);
                WlanFreeMemory(p);
            }
            return rc;
        }

        /// <summary>
        /// Rebuilds the interface's SSID to profile-name map from its profiles' XML.
        /// </summary>
        public void RefreshProfilesForInterface(Guid guid)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (_handle != 0 && WlanGetProfileList(_handle, guid, 0, out nint list) == 0)
            {
                WLAN_PROFILE_INFO_LIST_HEADER hdr = Marshal.PtrToStructure<WLAN_PROFILE_INFO_LIST_HEADER>(list);
                for (int i = 0; i < hdr.numberOfItems; i++)
                {
                    WLAN_PROFILE_INFO info = Marshal.PtrToStructure<WLAN_PROFILE_INFO>(list + Marshal.SizeOf<WLAN_PROFILE_INFO_LIST_HEADER>() + i * Marshal.SizeOf<WLAN_PROFILE_INFO>());
                    if (WlanGetProfile(_handle, guid, info.strProfileName, 0, out nint xml, out _, out _) == 0)
                    {
                        XElement ssid = XDocument.Parse(Marshal.PtrToStringUni(xml)).Descendants().FirstOrDefault(e => e.Name.LocalName == "name" && e.Parent.Name.LocalName == "SSID");
                        WlanFreeMemory(xml);
                        if (ssid != null)
                            map[ssid.Value] = info.strProfileName;
                    }
                }
                WlanFreeMemory(list);
            }
            _dictionaryGuid2dictionarySSID2ProfileName[guid] = map;
        }

        static DOT11_MAC_ADDRESS Mac(string bssid)
        {
            byte[] b = bssid.Split('-', ':').Select(x => Convert.ToByte(x, 16)).ToArray();
            return new DOT11_MAC_ADDRESS { one = b[0], two = b[1], three = b[2], four = b[3], five = b[4], six = b[5] };
        }

        static NDIS_OBJECT_HEADER Header<T>()
        {
            return new NDIS_OBJECT_HEADER { Type = NDIS_OBJECT_TYPE_DEFAULT, Revision = DOT11_BSSID_LIST_REVISION_1, Size = (ushort)Marshal.SizeOf<T>() };
        }

        static IntPtr Alloc<T>(T s)
        {
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf<T>());
            Marshal.StructureToPtr(s, p, false);
            return p;
        }

        /// <summary>
        /// Starts a connect limited to the given BSSIDs (none when both are empty). The outcome
        /// arrives by notification; a refused request finishes at once as failed.
        /// </summary>
        public void WifiConnect(Guid guid, WLAN_CONNECTION_MODE mode, DOT11_BSS_TYPE bssType, string bssid, string bssid2, string profileName)
        {
            _connectGuid = guid;
            _finished = false;
            _failed = false;
            _reason = 0;
            string[] macs = new[] { bssid, bssid2 }.Where(b => !string.IsNullOrEmpty(b)).ToArray();
            IntPtr list = IntPtr.Zero;
            if (macs.Length == 1)
                list = Alloc(new DOT11_BSSID_LIST_1_ENTRY { Header = Header<DOT11_BSSID_LIST_1_ENTRY>(), uNumOfEntries = 1, uTotalNumOfEntries = 1, bssid_0 = Mac(macs[0]) });
            else if (macs.Length == 2)
                list = Alloc(new DOT11_BSSID_LIST_2_ENTRY { Header = Header<DOT11_BSSID_LIST_2_ENTRY>(), uNumOfEntries = 2, uTotalNumOfEntries = 2, bssid_0 = Mac(macs[0]), bssid_1 = Mac(macs[1]) });
            WLAN_CONNECTION_PARAMETERS p = new WLAN_CONNECTION_PARAMETERS { wlanConnectionMode = mode, strProfile = profileName, pDesiredBssidList_IntPtr = list, dot11BssType = bssType };
            int rc = _handle == 0 ? ERROR_INVALID_HANDLE : WlanConnect(_handle, guid, ref p, 0);
            if (list != IntPtr.Zero)
                Marshal.FreeHGlobal(list);
            if (rc != 0)
            {
                _reason = (uint)rc;
                _failed = true;
                _finished = true;
            }
        }

        public bool HasLastConnectFinished() { return _finished; }
        public bool HasLastConnectFailed() { return _failed; }
        public uint GetLastNotificationReasonCode() { return _reason; }
    }
}
