using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace ZaldeLio
{
    /// <summary>
    /// Networks, interfaces and access points of the service; the lookups and "currently
    /// connected" lists are worked out here from the service's lists.
    /// </summary>
    internal class NetworkManager : INetworkManager
    {
        public event EventHandler<NetworkInterfaceConnectedEventArgs> NetworkInterfaceConnected
        {
            add { BWCServiceController.NetworkInterfaceConnected += value; }
            remove { BWCServiceController.NetworkInterfaceConnected -= value; }
        }

        public event EventHandler<NetworkInfoChangedEventArgs> NetworkInfoChanged
        {
            add { BWCServiceController.NetworkInfoChanged += value; }
            remove { BWCServiceController.NetworkInfoChanged -= value; }
        }

        public void RefreshCachedData()
        {
            BWCServiceController.ClearNetworkInfoAndInterfaceLists(true);
        }

        public bool ClearNetworkInfoAndInterfaceLists()
        {
            return BWCServiceController.ClearNetworkInfoAndInterfaceLists(true);
        }

        /// <summary>
        /// The service names the profile only of connected access points, so an access point has a
        /// profile when a connected one of the same SSID has a profile name.
        /// </summary>
        public bool DoesAcessPointHaveAProfile(IAccessPointInfo accessPointInfo, out bool bHasProfile)
        {
            List<IAccessPointInfoConnected> listAccessPointInfoConnected;
            bool bResult = BWCServiceController.GetConnectedAccessPointDetailsList(out listAccessPointInfoConnected, true);
            bHasProfile = listAccessPointInfoConnected.Any(x => x.SSID == accessPointInfo.SSID && !String.IsNullOrEmpty(x.ProfileName));
            return bResult;
        }

        /// <summary>
        /// Connects the interface to the access point's network through Native Wifi, with the profile that Windows
        /// names after the SSID and, when given, only the preferred BSSIDs. False where Native Wifi is absent or
        /// refuses the request.
        /// </summary>
        public bool ConnectToAccessPoint(IAccessPointInfo accessPointInfo, List<string> listPreferredBSSID = null, string strInterfaceGUID = "")
        {
            IntPtr hClient = IntPtr.Zero;
            IntPtr pBssidList = IntPtr.Zero;
            try
            {
                uint uiVersion;
                if (WlanApi.WlanOpenHandle(2, IntPtr.Zero, out uiVersion, out hClient) != 0)
                {
                    return false;
                }
                // DOT11_BSSID_LIST: NDIS object header (type, revision, size), entry counts, then the 6-byte addresses.
                List<string> listBSSID = listPreferredBSSID ?? new List<string>();
                if (listBSSID.Count > 0)
                {
                    byte[] abList = new byte[12 + 6 * listBSSID.Count];
                    abList[0] = 0x80;
                    abList[1] = 1;
                    BitConverter.GetBytes((ushort)abList.Length).CopyTo(abList, 2);
                    BitConverter.GetBytes(listBSSID.Count).CopyTo(abList, 4);
                    BitConverter.GetBytes(listBSSID.Count).CopyTo(abList, 8);
                    for (int i = 0; i < listBSSID.Count; i++)
                    {
                        listBSSID[i].Split(':', '-').Select(x => Convert.ToByte(x, 16)).ToArray().CopyTo(abList, 12 + 6 * i);
                    }
                    pBssidList = Marshal.AllocHGlobal(abList.Length);
                    Marshal.Copy(abList, 0, pBssidList, abList.Length);
                }
                WlanApi.WLAN_CONNECTION_PARAMETERS parameters = new WlanApi.WLAN_CONNECTION_PARAMETERS
                {
                    wlanConnectionMode = WlanApi.WLAN_CONNECTION_MODE_PROFILE,
                    strProfile = accessPointInfo.SSID,
                    pDesiredBssidList = pBssidList,
                    dot11BssType = WlanApi.DOT11_BSS_TYPE_INFRASTRUCTURE
                };
                return WlanApi.WlanConnect(hClient, new Guid(strInterfaceGUID), ref parameters, IntPtr.Zero) == 0;
            }
            catch (Exception)
            {
                // wlanapi.dll is missing where Windows has no WLAN service, and a malformed GUID or BSSID fails here too.
                return false;
            }
            finally
            {
                if (pBssidList != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pBssidList);
                }
                if (hClient != IntPtr.Zero)
                {
                    WlanApi.WlanCloseHandle(hClient, IntPtr.Zero);
                }
            }
        }

        public bool GetMultiStationCount(out int iCount)
        {
            return BWCServiceController.GetMultiStationCount(out iCount, true);
        }

        public bool SetMultiStationCount(int iCount)
        {
            return BWCServiceController.SetMultiStationCount(iCount, true);
        }

        public bool GetAvailableAccessPointList(out List<IAccessPointInfo> listAccessPointInfo)
        {
            return BWCServiceController.GetAvailableAccessPointList(GlobalManager._RivetOnly, out listAccessPointInfo, true);
        }

        public bool GetConnectedAccessPointDetailsList(out List<IAccessPointInfoConnected> listAccessPointInfoConnected)
        {
            return BWCServiceController.GetConnectedAccessPointDetailsList(out listAccessPointInfoConnected, true);
        }

        public bool GetAvailableWifiNetworkInterfaceList(out List<IWifiNetworkInterfaceInfo> listWifiNetworkInterfaceInfo)
        {
            return BWCServiceController.GetAvailableWifiNetworkInterfaceList(GlobalManager._RivetOnly, out listWifiNetworkInterfaceInfo, true);
        }

        public List<INetworkInfo> GetNetworkInfoList()
        {
            List<INetworkInfo> listNetworkInfo;
            BWCServiceController.GetNetworkInfoList(out listNetworkInfo, true);
            return listNetworkInfo;
        }

        public List<INetworkInterfaceInfoDetailed> GetNetworkInterfaceInfoDetailedList()
        {
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoDetailed = new List<INetworkInterfaceInfoDetailed>();
            foreach (INetworkInterfaceInfo networkInterfaceInfo in GetNetworkInterfaceInfoList())
            {
                INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed;
                if (GetNetworkInterfaceDetails(networkInterfaceInfo.MACAddress, out networkInterfaceInfoDetailed))
                {
                    listNetworkInterfaceInfoDetailed.Add(networkInterfaceInfoDetailed);
                }
            }
            return listNetworkInterfaceInfoDetailed;
        }

        public List<INetworkInterfaceInfo> GetNetworkInterfaceInfoList()
        {
            List<INetworkInterfaceInfo> listNetworkInterfaceInfo;
            BWCServiceController.GetNetworkInterfaceList(out listNetworkInterfaceInfo, true);
            return listNetworkInterfaceInfo;
        }

        public bool GetNetworkInterfaceDetails(string strMACAddress, out INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed)
        {
            return BWCServiceController.GetNetworkInterfaceDetails(strMACAddress, out networkInterfaceInfoDetailed, true);
        }

        /// <summary>
        /// Saves the network's bandwidth; once saved it is no longer dirty.
        /// </summary>
        public bool SetNetworkInfoLimits(INetworkInfo networkInfo)
        {
            bool bResult = BWCServiceController.SetNetworkLimits(networkInfo.MACAddress, networkInfo.BandwidthUp, networkInfo.BandwidthDown, true);
            if (bResult)
            {
                networkInfo.Dirty = false;
            }
            return bResult;
        }

        public bool GetDefaultNetworkInterfaceLimits(out long lBandwidthUp, out long lBandwidthDown)
        {
            return BWCServiceController.GetNetworkBandwidthDefaults(out lBandwidthUp, out lBandwidthDown, true);
        }

        public List<INetworkInfo> GetCurrentlyConnectedNetworkInfoList()
        {
            return GetNetworkInfoList().FindAll(x => x.Connected);
        }

        public List<INetworkInterfaceInfoDetailed> GetCurrentlyConnectedNetworkInterfaceInfoDetailedList()
        {
            return GetNetworkInterfaceInfoDetailedList().FindAll(x => x.Connected);
        }

        public List<INetworkInterfaceInfo> GetCurrentlyConnectedNetworkInterfaceInfoList()
        {
            return GetNetworkInterfaceInfoList().FindAll(x => x.Connected);
        }

        public bool GetNetworkInfoIDFromNetworkInterfaceInfoID(int iNetworkInterfaceInfoID, out int iNetworkInfoID)
        {
            INetworkInterfaceInfo networkInterfaceInfo = GetNetworkInterfaceInfoList().Find(x => x.ID == iNetworkInterfaceInfoID);
            iNetworkInfoID = (networkInterfaceInfo != null) ? networkInterfaceInfo.NetworkInfoID : -1;
            return networkInterfaceInfo != null;
        }

        public INetworkInfo GetNetworkInfoForNetworkInterfaceInfoID(int iNetworkInterfaceInfoID)
        {
            int iNetworkInfoID;
            return GetNetworkInfoIDFromNetworkInterfaceInfoID(iNetworkInterfaceInfoID, out iNetworkInfoID) ? GetNetworkInfoList().Find(x => x.ID == iNetworkInfoID) : null;
        }

        /// <summary>
        /// The network's saved bandwidth, or the service's defaults while the network has none.
        /// </summary>
        public bool GetCurrentUploadDownloadLimits(INetworkInfo networkInfo, out long lUploadLimit, out long lDownloadLimit)
        {
            INetworkInfo networkInfoCurrent = (networkInfo != null) ? GetNetworkInfoList().Find(x => x.ID == networkInfo.ID) : null;
            lUploadLimit = (networkInfoCurrent != null) ? networkInfoCurrent.BandwidthUp : 0;
            lDownloadLimit = (networkInfoCurrent != null) ? networkInfoCurrent.BandwidthDown : 0;
            if (networkInfoCurrent != null && (lUploadLimit <= 0 || lDownloadLimit <= 0))
            {
                long lDefaultUp, lDefaultDown;
                if (!GetDefaultNetworkInterfaceLimits(out lDefaultUp, out lDefaultDown))
                {
                    return false;
                }
                lUploadLimit = (lUploadLimit <= 0) ? lDefaultUp : lUploadLimit;
                lDownloadLimit = (lDownloadLimit <= 0) ? lDefaultDown : lDownloadLimit;
            }
            return networkInfoCurrent != null;
        }
    }
}
