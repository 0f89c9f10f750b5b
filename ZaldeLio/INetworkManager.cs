using System;
using System.Collections.Generic;
using System.Linq;

namespace ZaldeLio
{
    /// <summary>
    /// Contract for the service's view of networks, adapters and Wi-Fi access points; most members
    /// report success as a bool and return data through out parameters.
    /// </summary>
    public interface INetworkManager
    {
        #region events
        /// <summary>
        /// Raised when a network interface connects; cached lists may then be stale, see
        /// RefreshCachedData.
        /// </summary>
        event EventHandler<NetworkInterfaceConnectedEventArgs> NetworkInterfaceConnected;
        /// <summary>
        /// Raised when network information changes.
        /// </summary>
        event EventHandler<NetworkInfoChangedEventArgs> NetworkInfoChanged;
        #endregion


        #region Interfaces

        /// <summary>
        /// Refresh any cached data (this should be called when there are significant recent network changes)
        /// </summary>
        void RefreshCachedData();

        #endregion
        #region Wifi Access Point list,  connections, and related data
        /// <summary>
        /// Empties the cached network and interface lists; returns false on failure.
        /// </summary>
        bool ClearNetworkInfoAndInterfaceLists();


        /// <summary>
        /// The return value reports whether the query succeeded; bHasProfile carries the answer and
        /// is only meaningful when it returns true.
        /// </summary>
        bool DoesAcessPointHaveAProfile(IAccessPointInfo accessPointInfo, out bool bHasProfile);


        /// <summary>
        /// Connect the host to the IAccessPointInfo. This will automatically start wifi service and driver if they are currently disabled.
        /// </summary>
        /// <param name="accessPointInfo">Access point to connect</param>
        /// <param name="listPreferredBSSID">The preferred list of BSSIDs. If a value is null or empty, it will connect to the BSSID with the highest singal.</param>
        /// <param name="strInterfaceGUID">If specified it will attempt to use this interface to connect to the network.</param>
        bool ConnectToAccessPoint(IAccessPointInfo accessPointInfo, List<string> listPreferredBSSID = null, string strInterfaceGUID = "");

        /// <summary>
        /// Get the current number of interfaces used by the network driver.
        /// </summary>
        /// <param name="iCount">a value from 0 to 10</param>
        bool GetMultiStationCount(out int iCount);

        /// <summary>
        /// Set the number of wifi interfaces that the host will use. This value must be a value from 1 to 10.
        /// </summary>
        /// <param name="iCount">The value of Multi interface routing driver count.</param>
        bool SetMultiStationCount(int iCount);

        /// <summary>
        /// Return a list of access points that are reachable by interfaces on the host.
        /// </summary>
        /// <param name="listAccessPointInfo">On success this will be the populated with the available access point list.</param>
        bool GetAvailableAccessPointList(out List<IAccessPointInfo> listAccessPointInfo);

        /// <summary>
        /// Return the details of all connected access points
        /// </summary>
        /// <returns>a list of access points that the host is currently connected to.</returns>
        bool GetConnectedAccessPointDetailsList(out List<IAccessPointInfoConnected> listAccessPointInfoConnected);

        /// <summary>
        /// Returns a list of wifi interfaces available on the system.
        /// </summary>
        /// <param name="listWifiNetworkInterfaceInfo">On success this will be populated with the available wifi interfaces.</param>
        bool GetAvailableWifiNetworkInterfaceList(out List<IWifiNetworkInterfaceInfo> listWifiNetworkInterfaceInfo);


        #endregion
        #region get network information

        /// <summary>
        /// Return a list of networks connected to zero or more interfaces. A network may be connected to more than one interface. ie. if multiple interfaces are connected to the same newtork.
        /// </summary>
        List<INetworkInfo> GetNetworkInfoList();

        /// <summary>
        /// Returns a list of network interfaces connected to any network. The network interface may or may not have an IP Address.
        /// </summary>
        List<INetworkInterfaceInfoDetailed> GetNetworkInterfaceInfoDetailedList();

        /// <summary>
        /// Returns a list of network interfaces connected to any network. The network interface may or may not have an IP Address.
        /// </summary>
        List<INetworkInterfaceInfo> GetNetworkInterfaceInfoList();

        /// <summary>
        /// Return detailed information about the specified network interface.
        /// </summary>
        bool GetNetworkInterfaceDetails(string strMACAddress, out INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed);


        /// <summary>
        /// Set the bandwidth limits for the provided network.
        /// </summary>
        /// <param name="networkInfo">The requested network limits.</param>
        bool SetNetworkInfoLimits(INetworkInfo networkInfo);

        /// <summary>
        /// Get the default interface limits. This is the bandwidth limit that the host shares with its self during a wifi network connection.
        /// </summary>
        /// <param name="lBandwidthUp">The limit for uploads. One value means unlimted. The other value means a bandwidth limit.</param>
        /// <param name="lBandwidthDown">The limit for downloads. One value means unlimted. The other value means a bandwidth limit.</param>
        /// <returns>returns true on success or false on failure. Not an indicator of a limit.</returns>
        bool GetDefaultNetworkInterfaceLimits(out long lBandwidthUp, out long lBandwidthDown);


        /// <summary>
        /// Return a list of networks that the host is currently connected to zero or more interfaces.
        /// </summary>
        List<INetworkInfo> GetCurrentlyConnectedNetworkInfoList();

        /// <summary>
        /// Returns a list of network interfaces that the host is currently connected to a network. The network interfaces in this list should all have IP Address.
        /// </summary>
        List<INetworkInterfaceInfoDetailed> GetCurrentlyConnectedNetworkInterfaceInfoDetailedList();

        /// <summary>
        /// Returns a list of network interfaces that the host is currently connected to a network. The network interfaces in this list should all have IP Address.
        /// </summary>
        List<INetworkInterfaceInfo> GetCurrentlyConnectedNetworkInterfaceInfoList();

        /// <summary>
        /// Get an NetworkID from and NetworkInterfaceInfoID.
        /// </summary>
        bool GetNetworkInfoIDFromNetworkInterfaceInfoID(int iNetworkInterfaceInfoID, out int iNetworkInfoID);

        /// <summary>
        /// Return an INetworkInfo object from it's NetworkInterfaceInfoID.
        /// </summary>
        INetworkInfo GetNetworkInfoForNetworkInterfaceInfoID(int iNetworkInterfaceInfoID);


        /// <summary>
        /// Get the bandwidth limits for the provided interface.
        /// </summary>
        /// <param name="networkInfo">The requested network limits.</param>
        /// <returns>true on success. false on failure. Not an indicator of a limit.</returns>
        bool GetCurrentUploadDownloadLimits(INetworkInfo networkInfo, out long lUploadLimit, out long lDownloadLimit);
        #endregion
    }

}
