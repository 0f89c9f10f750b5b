using System;
using System.Collections.Generic;
using System.Linq;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Network calls. The network and interface lists are kept until the service reports a change
    /// or a caller clears them.
    /// </summary>
    internal static partial class BWCServiceController
    {
        private const string _strMultiStationCount = "MultiStationCount";

        private static List<INetworkInfo> _listNetworkInfo = null;
        private static List<INetworkInterfaceInfo> _listNetworkInterfaceInfo = null;

        internal static event EventHandler<NetworkInterfaceConnectedEventArgs> NetworkInterfaceConnected;
        internal static event EventHandler<NetworkInfoChangedEventArgs> NetworkInfoChanged;

        /// <summary>
        /// Called on connecting: the network manager is fetched and its events relayed.
        /// </summary>
        private static void SubscribeNetworkEvents()
        {
            object oNetworkManager = _factoryManager.GetNetworkManager();
            _dictionaryManagers[typeof(MibeNo.INetworkManager)] = oNetworkManager;
            _INetworkManagerEvents_Event events = oNetworkManager as _INetworkManagerEvents_Event;
            if (events != null)
            {
                events.NetworkInterfaceConnected += Service_NetworkInterfaceConnected;
                events.NetworkInfoChanged += Service_NetworkInfoChanged;
            }
        }

        private static void UnsubscribeNetworkEvents()
        {
            object oNetworkManager;
            _dictionaryManagers.TryGetValue(typeof(MibeNo.INetworkManager), out oNetworkManager);
            _INetworkManagerEvents_Event events = oNetworkManager as _INetworkManagerEvents_Event;
            try
            {
                if (events != null)
                {
                    events.NetworkInterfaceConnected -= Service_NetworkInterfaceConnected;
                    events.NetworkInfoChanged -= Service_NetworkInfoChanged;
                }
            }
            catch (Exception)
            {
                // A service that is gone has no subscriptions left to end.
            }
        }

        private static void Service_NetworkInterfaceConnected(string strMACAddress, int iNetworkInterfaceType, bool bConnected)
        {
            ClearNetworkInfoAndInterfaceLists(false);
            NetworkInterfaceConnected?.Invoke(null, new NetworkInterfaceConnectedEventArgs(strMACAddress, iNetworkInterfaceType, bConnected));
        }

        private static void Service_NetworkInfoChanged(string strMACAddress)
        {
            ClearNetworkInfoAndInterfaceLists(false);
            NetworkInfoChanged?.Invoke(null, new NetworkInfoChangedEventArgs(strMACAddress));
        }

        internal static bool ClearNetworkInfoAndInterfaceLists(bool bReconnect)
        {
            lock (_oLock)
            {
                _listNetworkInfo = null;
                _listNetworkInterfaceInfo = null;
            }
            return true;
        }

        internal static bool GetNetworkInfoList(out List<INetworkInfo> listNetworkInfo, bool bReconnect)
        {
            List<INetworkInfo> listResult = _listNetworkInfo;
            bool bResult = (listResult != null) || Call<MibeNo.INetworkManager>(m =>
            {
                m.GetNetworkInfoList(out string[] strMAC, out string[] strName, out int[] iID, out bool[] bConnected, out string[] strIPV4, out string[] strIPV6, out long[] lUp, out long[] lDown, out long[] lLastConnected);
                listResult = strMAC.Select((s, i) => (INetworkInfo)new NetworkInfo(s, strName[i], iID[i], bConnected[i], strIPV4[i], strIPV6[i], lUp[i], lDown[i], DateTime.FromFileTime(lLastConnected[i])) { DisplayName = strName[i] }).ToList();
                _listNetworkInfo = listResult;
            }, bReconnect);
            listNetworkInfo = new List<INetworkInfo>(listResult ?? new List<INetworkInfo>());
            return bResult;
        }

        internal static bool GetNetworkInterfaceList(out List<INetworkInterfaceInfo> listNetworkInterfaceInfo, bool bReconnect)
        {
            List<INetworkInterfaceInfo> listResult = _listNetworkInterfaceInfo;
            bool bResult = (listResult != null) || Call<MibeNo.INetworkManager>(m =>
            {
                m.GetNetworkInterfaceList(out string[] strMAC, out string[] strName, out int[] iID, out int[] iNetworkInfoID, out int[] iType, out bool[] bConnected);
                listResult = strMAC.Select((s, i) => (INetworkInterfaceInfo)new NetworkInterfaceInfo(s, strName[i], iID[i], iNetworkInfoID[i], iType[i], bConnected[i])).ToList();
                _listNetworkInterfaceInfo = listResult;
            }, bReconnect);
            listNetworkInterfaceInfo = new List<INetworkInterfaceInfo>(listResult ?? new List<INetworkInterfaceInfo>());
            return bResult;
        }

        internal static bool GetNetworkInterfaceDetails(string strMACAddress, out INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed, bool bReconnect)
        {
            INetworkInterfaceInfoDetailed result = null;
            bool bResult = Call<MibeNo.INetworkManager>(m =>
            {
                m.GetNetworkInterfaceDetails(strMACAddress, out string strName, out int iID, out int iNetworkInfoID, out int iType, out bool bConnected, out string strIPV4, out string strIPV6,
                                             out string strGateway, out string strSubnet, out int iLinkUp, out int iLinkDown, out int iLinkMode, out int iBand, out int iSignal);
                result = new NetworkInterfaceInfoDetailed(strMACAddress, strName, iID, iNetworkInfoID, iType, bConnected, strIPV4, strIPV6, strGateway, strSubnet, iLinkUp, iLinkDown, (WirelessLinkMode)iLinkMode, (APBand)iBand, iSignal);
            }, bReconnect);
            networkInterfaceInfoDetailed = result;
            return bResult;
        }

        internal static bool SetNetworkLimits(string strMACAddress, long lBandwidthUp, long lBandwidthDown, bool bReconnect)
        {
            ClearNetworkInfoAndInterfaceLists(bReconnect);
            return Call<MibeNo.INetworkManager>(m => m.SetNetworkLimits(strMACAddress, lBandwidthUp, lBandwidthDown), bReconnect);
        }

        internal static bool GetAvailableAccessPointList(bool bOnlyRivet, out List<IAccessPointInfo> listAccessPointInfo, bool bReconnect)
        {
            List<IAccessPointInfo> listResult = new List<IAccessPointInfo>();
            bool bResult = Call<MibeNo.INetworkManager>(m =>
            {
                m.GetAvailableAccessPointList(bOnlyRivet, out string[] strSSID, out string[] strBSSID, out int[] iChannel, out int[] iSignal, out int[] iBand, out int[] iScore, out int[] iPhyType, out int[] iUtilization, out string[] strDataRates,
                                              out int[] iHTWidth, out int[] iHTGuard, out int[] iHTMCS, out int[] iHTStreams, out int[] iHTMaxRate, out int[] iVHTWidth, out int[] iVHTGuard, out int[] iVHTBeamforming);
                listResult = strSSID.Select((s, i) => (IAccessPointInfo)new AccessPointInfo(s, strBSSID[i], iChannel[i], iSignal[i], (APBand)iBand[i], (Dot11PhysicalType)iPhyType[i], iUtilization[i], strDataRates[i],
                                                                                             iHTWidth[i], iHTGuard[i], iHTMCS[i], iHTStreams[i], iHTMaxRate[i], iVHTWidth[i], iVHTGuard[i], iVHTBeamforming[i])).ToList();
            }, bReconnect);
            listAccessPointInfo = listResult;
            return bResult;
        }

        internal static bool GetConnectedAccessPointDetailsList(out List<IAccessPointInfoConnected> listAccessPointInfoConnected, bool bReconnect)
        {
            List<IAccessPointInfoConnected> listResult = new List<IAccessPointInfoConnected>();
            bool bResult = Call<MibeNo.INetworkManager>(m =>
            {
                m.GetConnectedAccessPointDetailsList(out string[] strProfile, out string[] strSSID, out string[] strBSSID, out bool[] bSecurity, out int[] iPhyType, out int[] iSignal, out int[] iTxRate, out int[] iRxRate,
                                                     out int[] iFCSErrors, out int[] iDecryptErrors, out int[] iRetries, out int[] iTransmissionErrors, out int[] iPacketErrors);
                listResult = strProfile.Select((s, i) => (IAccessPointInfoConnected)new AccessPointInfoConnected(s, strSSID[i], strBSSID[i], bSecurity[i], (Dot11PhysicalType)iPhyType[i], iSignal[i], iTxRate[i], iRxRate[i],
                                                                                                                iFCSErrors[i], iDecryptErrors[i], iRetries[i], iTransmissionErrors[i], iPacketErrors[i])).ToList();
            }, bReconnect);
            listAccessPointInfoConnected = listResult;
            return bResult;
        }

        internal static bool GetAvailableWifiNetworkInterfaceList(bool bOnlyRivet, out List<IWifiNetworkInterfaceInfo> listWifiNetworkInterfaceInfo, bool bReconnect)
        {
            List<IWifiNetworkInterfaceInfo> listResult = new List<IWifiNetworkInterfaceInfo>();
            bool bResult = Call<MibeNo.INetworkManager>(m =>
            {
                m.GetAvailableWifiNetworkInterfaceList(bOnlyRivet, out string[] strDescription, out int[] iState);
                listResult = strDescription.Select((s, i) => (IWifiNetworkInterfaceInfo)new WifiNetworkInterfaceInfo(s, (WifiInterfaceState)iState[i])).ToList();
            }, bReconnect);
            listWifiNetworkInterfaceInfo = listResult;
            return bResult;
        }

        internal static bool GetMultiStationCount(out int iCount, bool bReconnect)
        {
            return GetConfigurationAttribute(_strMultiStationCount, out iCount, bReconnect);
        }

        internal static bool SetMultiStationCount(int iCount, bool bReconnect)
        {
            return SetConfigurationAttribute(_strMultiStationCount, iCount, bReconnect);
        }
    }
}
