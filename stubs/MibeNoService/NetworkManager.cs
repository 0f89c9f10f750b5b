// Stand-in for the network service behind the MibeNo COM interfaces: interfaces, networks and access points.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;

using MibeNo;
using NetworkInterfaceType = System.Net.NetworkInformation.NetworkInterfaceType;

namespace MibeNoService
{
    /// <summary>
    /// Interfaces are this machine's (loopback left out); the data file's networks are the
    /// networks, the n-th connected interface being on the n-th network. Access points and Wi-Fi
    /// interfaces come from the data file. Every gateway is 127.0.0.1. Interface changes seen by a
    /// 2 second poll raise the events.
    /// </summary>
    internal class NetworkManager : INetworkManager, _INetworkManagerEvents_Event
    {
        private const string _strGateway = "127.0.0.1";

        internal class Adapter
        {
            internal NetworkInterface Nic;
            internal string MACAddress;
            internal int ID, NetworkInfoID, Type;
            internal bool Connected;
        }

        private readonly Dictionary<string, int> _dictionaryInterfaceIDs = new Dictionary<string, int>();
        private readonly Dictionary<string, long[]> _dictionaryNetworkLimits = new Dictionary<string, long[]>();
        private Dictionary<string, bool> _dictionaryConnected = new Dictionary<string, bool>();
        private readonly Timer _timer;

        public event _INetworkManagerEvents_NetworkInterfaceConnectedEventHandler NetworkInterfaceConnected;
        public event _INetworkManagerEvents_NetworkInfoChangedEventHandler NetworkInfoChanged;

        internal NetworkManager()
        {
            _dictionaryConnected = GetAdapters().ToDictionary(a => a.MACAddress, a => a.Connected);
            _timer = new Timer(x => Poll(), null, 2000, 2000);
        }

        private void Poll()
        {
            List<Adapter> listAdapters = GetAdapters();
            Dictionary<string, bool> dictionaryConnectedLast = _dictionaryConnected;
            _dictionaryConnected = listAdapters.ToDictionary(a => a.MACAddress, a => a.Connected);
            foreach (Adapter adapter in listAdapters.Where(a => !dictionaryConnectedLast.ContainsKey(a.MACAddress) || dictionaryConnectedLast[a.MACAddress] != a.Connected))
            {
                NetworkInterfaceConnected?.Invoke(adapter.MACAddress, adapter.Type, adapter.Connected);
                NetworkInfoChanged?.Invoke(adapter.MACAddress);
            }
        }

        internal List<Adapter> GetAdapters()
        {
            int iNetworks = Store.Items("network").Count, iConnected = 0;
            List<Adapter> listAdapters = new List<Adapter>();
            foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                string strMACAddress = String.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                if (strMACAddress == "")
                {
                    continue;
                }
                lock (_dictionaryInterfaceIDs)
                {
                    if (!_dictionaryInterfaceIDs.ContainsKey(strMACAddress))
                    {
                        _dictionaryInterfaceIDs[strMACAddress] = _dictionaryInterfaceIDs.Count + 1;
                    }
                }
                bool bConnected = (nic.OperationalStatus == OperationalStatus.Up);
                NetworkInterfaceType_Type eType = (nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) ? NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS : NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRED;
                listAdapters.Add(new Adapter
                {
                    Nic = nic, MACAddress = strMACAddress, ID = _dictionaryInterfaceIDs[strMACAddress], Type = (int)eType << 8, Connected = bConnected,
                    NetworkInfoID = (bConnected && iConnected < iNetworks) ? ++iConnected : -1
                });
            }
            return listAdapters;
        }

        private static string Address(Adapter adapter, AddressFamily eAddressFamily)
        {
            UnicastIPAddressInformation address = adapter?.Nic.GetIPProperties().UnicastAddresses.FirstOrDefault(u => u.Address.AddressFamily == eAddressFamily);
            return (address != null) ? address.Address.ToString() : "";
        }

        public void GetNetworkInterfaceList(out string[] ppArrayMACAddress, out string[] ppArrayName, out int[] ppArrayDeviceID, out int[] ppArrayGatewayID, out int[] ppArrayNetworkInterfaceType, out bool[] ppArrayCurrentlyConnected)
        {
            List<Adapter> listAdapters = GetAdapters();
            ppArrayMACAddress = listAdapters.Select(a => a.MACAddress).ToArray();
            ppArrayName = listAdapters.Select(a => a.Nic.Name).ToArray();
            ppArrayDeviceID = listAdapters.Select(a => a.ID).ToArray();
            ppArrayGatewayID = listAdapters.Select(a => a.NetworkInfoID).ToArray();
            ppArrayNetworkInterfaceType = listAdapters.Select(a => a.Type).ToArray();
            ppArrayCurrentlyConnected = listAdapters.Select(a => a.Connected).ToArray();
        }

        /// <summary>
        /// Keyed by the network's MAC address (as GetNetworkInfoList reports it).
        /// </summary>
        public void SetNetworkLimits(string bstrMACAddress, long i64BandwidthUp, long i64BandwidthDown)
        {
            lock (_dictionaryNetworkLimits)
            {
                _dictionaryNetworkLimits[bstrMACAddress] = new long[] { i64BandwidthUp, i64BandwidthDown };
            }
            ThreadPool.QueueUserWorkItem(x => NetworkInfoChanged?.Invoke(bstrMACAddress));
        }

        public void GetNetworkInterfaceDetails(string bstrMACAddress, out string pbstrName, out int plDeviceID, out int plGatewayID, out int plNetworkInterfaceType, out bool pbCurrentlyConnected, out string pbstrIPV4Address, out string pbstrIPV6Address,
                                               out string pbstrDefaultGateway, out string pbstrSubnetMask, out int plLinkSpeedUp, out int plLinkSpeedDown, out int plWirelessLinkMode, out int plWirelessAPBand, out int plWirelessSignalstrength)
        {
            Adapter adapter = GetAdapters().First(a => a.MACAddress == bstrMACAddress);
            XElement accessPoint = Store.Items("accessPoint").FirstOrDefault(e => Store.Bool(e, "connected"));
            bool bWireless = (adapter.Nic.NetworkInterfaceType == NetworkInterfaceType.Wireless80211) && accessPoint != null;
            UnicastIPAddressInformation address = adapter.Nic.GetIPProperties().UnicastAddresses.FirstOrDefault(u => u.Address.AddressFamily == AddressFamily.InterNetwork);
            pbstrName = adapter.Nic.Name;
            plDeviceID = adapter.ID;
            plGatewayID = adapter.NetworkInfoID;
            plNetworkInterfaceType = adapter.Type;
            pbCurrentlyConnected = adapter.Connected;
            pbstrIPV4Address = Address(adapter, AddressFamily.InterNetwork);
            pbstrIPV6Address = Address(adapter, AddressFamily.InterNetworkV6);
            pbstrDefaultGateway = adapter.Connected ? _strGateway : "";
            pbstrSubnetMask = (address != null) ? address.IPv4Mask.ToString() : "";
            plLinkSpeedUp = plLinkSpeedDown = (int)Math.Min(adapter.Nic.Speed, Int32.MaxValue);
            plWirelessLinkMode = bWireless ? (int)WirelessLinkMode.WIRELESSLINKMODE_STATION : 0;
            plWirelessAPBand = bWireless ? Store.Int(accessPoint, "band") : 0;
            plWirelessSignalstrength = bWireless ? Store.Int(accessPoint, "signal") : 0;
        }

        public void GetConnectedAccessPointDetailsList(out string[] ppArrayProfileName, out string[] ppArraySSID, out string[] ppArrayBSSID, out bool[] ppArraySecurityEnabled, out int[] ppArrayPhyType, out int[] ppArraySignalStrength, out int[] ppArrayTxRate, out int[] ppArrayRxRate,
                                                       out int[] ppArrayFCSErrors, out int[] ppArrayDecryptErrors, out int[] ppArrayRetries, out int[] ppArrayTransmissionErrors, out int[] ppArrayPacketErrors)
        {
            List<XElement> list = Store.Items("accessPoint").Where(e => Store.Bool(e, "connected")).ToList();
            ppArrayProfileName = list.Select(e => Store.Text(e, "profile")).ToArray();
            ppArraySSID = list.Select(e => Store.Text(e, "ssid")).ToArray();
            ppArrayBSSID = list.Select(e => Store.Text(e, "bssid")).ToArray();
            ppArraySecurityEnabled = list.Select(e => Store.Bool(e, "security")).ToArray();
            ppArrayPhyType = list.Select(e => Store.Int(e, "phy")).ToArray();
            ppArraySignalStrength = list.Select(e => Store.Int(e, "signal")).ToArray();
            ppArrayTxRate = list.Select(e => Store.Int(e, "txRate")).ToArray();
            ppArrayRxRate = list.Select(e => Store.Int(e, "rxRate")).ToArray();
            ppArrayFCSErrors = list.Select(e => Store.Int(e, "fcsErrors")).ToArray();
            ppArrayDecryptErrors = list.Select(e => Store.Int(e, "decryptErrors")).ToArray();
            ppArrayRetries = list.Select(e => Store.Int(e, "retries")).ToArray();
            ppArrayTransmissionErrors = list.Select(e => Store.Int(e, "transmissionErrors")).ToArray();
            ppArrayPacketErrors = list.Select(e => Store.Int(e, "packetErrors")).ToArray();
        }

        public void GetAvailableAccessPointList(bool bOnlyRivet, out string[] ppArraySSID, out string[] ppArrayBSSID, out int[] ppArrayChannel, out int[] ppArraySignalStrength, out int[] ppArrayBand, out int[] ppArrayScore, out int[] ppArrayPhyType, out int[] ppArrayBSSChannelUtilization, out string[] ppArrayDataRates,
                                                out int[] ppArrayHT_ChannelWidth, out int[] ppArrayHT_ShortGuardInterval, out int[] ppArrayHT_MCS, out int[] ppArrayHT_SpatialStreams, out int[] ppArrayHT_MaxDataRate, out int[] ppArrayVHT_ChannelWidth, out int[] ppArrayVHT_ShortGuardInterval, out int[] ppArrayVHT_SUMIMOBeamforming)
        {
            List<XElement> list = Store.Items("accessPoint").Where(e => !bOnlyRivet || Store.Bool(e, "rivet")).ToList();
            Func<string, int[]> ints = s => list.Select(e => Store.Int(e, s)).ToArray();
            ppArraySSID = list.Select(e => Store.Text(e, "ssid")).ToArray();
            ppArrayBSSID = list.Select(e => Store.Text(e, "bssid")).ToArray();
            ppArrayDataRates = list.Select(e => Store.Text(e, "dataRates")).ToArray();
            ppArrayChannel = ints("channel");
            ppArraySignalStrength = ints("signal");
            ppArrayBand = ints("band");
            ppArrayScore = ints("score");
            ppArrayPhyType = ints("phy");
            ppArrayBSSChannelUtilization = ints("utilization");
            ppArrayHT_ChannelWidth = ints("htChannelWidth");
            ppArrayHT_ShortGuardInterval = ints("htShortGuardInterval");
            ppArrayHT_MCS = ints("htMCS");
            ppArrayHT_SpatialStreams = ints("htSpatialStreams");
            ppArrayHT_MaxDataRate = ints("htMaxDataRate");
            ppArrayVHT_ChannelWidth = ints("vhtChannelWidth");
            ppArrayVHT_ShortGuardInterval = ints("vhtShortGuardInterval");
            ppArrayVHT_SUMIMOBeamforming = ints("vhtBeamforming");
        }

        /// <summary>
        /// Bandwidth is what SetNetworkLimits set, else the data file's; a connected network was
        /// last connected now.
        /// </summary>
        public void GetNetworkInfoList(out string[] ppArrayMACAddress, out string[] ppArrayName, out int[] ppArrayGatewayID, out bool[] ppArrayCurrentlyConnected, out string[] ppArrayIPV4Address, out string[] ppArrayIPV6Address, out long[] ppArrayBandwidthUp, out long[] ppArrayBandwidthDown, out long[] ppArrayTimeLastConnected)
        {
            List<XElement> list = Store.Items("network");
            List<Adapter> listAdapters = GetAdapters();
            Adapter[] adapters = list.Select((e, i) => listAdapters.FirstOrDefault(a => a.NetworkInfoID == i + 1)).ToArray();
            long[][] lLimits;
            lock (_dictionaryNetworkLimits)
            {
                lLimits = list.Select(e => _dictionaryNetworkLimits.ContainsKey(Store.Text(e, "mac")) ? _dictionaryNetworkLimits[Store.Text(e, "mac")] : new long[] { Store.Long(e, "bandwidthUp"), Store.Long(e, "bandwidthDown") }).ToArray();
            }
            ppArrayMACAddress = list.Select(e => Store.Text(e, "mac")).ToArray();
            ppArrayName = list.Select(e => Store.Text(e, "name")).ToArray();
            ppArrayGatewayID = list.Select((e, i) => i + 1).ToArray();
            ppArrayCurrentlyConnected = adapters.Select(a => a != null).ToArray();
            ppArrayIPV4Address = adapters.Select(a => a != null ? _strGateway : "").ToArray();
            ppArrayIPV6Address = adapters.Select(a => Address(a, AddressFamily.InterNetworkV6)).ToArray();
            ppArrayBandwidthUp = lLimits.Select(l => l[0]).ToArray();
            ppArrayBandwidthDown = lLimits.Select(l => l[1]).ToArray();
            ppArrayTimeLastConnected = list.Select((e, i) => (adapters[i] != null ? DateTime.Now : ((DateTime?)e.Attribute("lastConnected") ?? DateTime.FromFileTime(0))).ToFileTime()).ToArray();
        }

        public void GetAvailableWifiNetworkInterfaceList(bool bOnlyRivet, out string[] ppArrayDescription, out int[] ppArrayWifiInterfaceState)
        {
            List<XElement> list = Store.Items("wifiInterface").Where(e => !bOnlyRivet || Store.Bool(e, "rivet")).ToList();
            ppArrayDescription = list.Select(e => Store.Text(e, "description")).ToArray();
            ppArrayWifiInterfaceState = list.Select(e => Store.Int(e, "state")).ToArray();
        }
    }
}
