using System;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Adds addressing, link speed and wireless details, and narrows band tests using the reported
    /// AP band.
    /// </summary>
    internal class NetworkInterfaceInfoDetailed : NetworkInterfaceInfo, INetworkInterfaceInfoDetailed
    {
        /// <summary>
        /// * Accessor: IPV4Address
        /// </summary>
        /// <value>
        /// * get: Gets the associated IPV4 address.
        /// </value>
        /// <returns>
        /// * get: Returns the associated IPV4 address.
        /// </returns>
        public string IPV4Address { get;private set; }

        /// <summary>
        /// * Accessor: IPV6Address
        /// </summary>
        /// <value>
        /// * get: Gets the associated IPV6 address.
        /// </value>
        /// <returns>
        /// * get: Returns the associated IPV6 address.
        /// </returns>
        public string IPV6Address { get; private set; }

        /// <summary>
        /// * Accessor: DefaultGateway
        /// </summary>
        /// <value>
        /// * get: Gets the default gateway information.
        /// </value>
        /// <returns>
        /// * get: Returns the default gateway information.
        /// </returns>
        public string DefaultGateway { get; private set; }

        /// <summary>
        /// * Accessor: SubnetMask
        /// </summary>
        /// <value>
        /// * get: Gets the subnet mask information.
        /// </value>
        /// <returns>
        /// * get: Returns the subnet mask information.
        /// </returns>
        public string SubnetMask { get; private set; }

        /// <summary>
        /// * Accessor: LinkSpeedUp
        /// </summary>
        /// <value>
        /// * get: Gets the link speed of the interface in megabits per second going up.
        /// </value>
        /// <returns>
        /// * get: Returns the link speed of the interface in megabits per second going up.
        /// </returns>
        public int LinkSpeedUp { get; private set; }

        /// <summary>
        /// * Accessor: LinkSpeedDown
        /// </summary>
        /// <value>
        /// * get: Gets the link speed of the interface in megabits per second going down.
        /// </value>
        /// <returns>
        /// * get: Returns the link speed of the interface in megabits per second going down.
        /// </returns>
        public int LinkSpeedDown { get; private set; }

        /// <summary>
        /// * Accessor: WirelessLinkMode
        /// </summary>
        /// <value>
        /// * get: Gets the wireless link mode if this is a wireless interface.
        /// </value>
        /// <returns>
        /// * get: Returns the wireless link mode if this is a wireless interface.
        /// </returns>
        public WirelessLinkMode WirelessLinkMode { get; private set; }

        /// <summary>
        /// * Accessor: WirelessAPBand
        /// </summary>
        /// <value>
        /// * get: Gets the wireless band if this is a wireless interface.
        /// </value>
        /// <returns>
        /// * get: Returns the wireless band if this is a wireless interface.
        /// </returns>
        public APBand WirelessAPBand { get; private set; }

        /// <summary>
        /// * Accessor: WirelessSignalstrength
        /// </summary>
        /// <value>
        /// * get: Gets the signal quality of the network interface in terms of percentage.
        /// </value>
        /// <returns>
        /// * get: Returns the signal quality of the network interface in terms of percentage.
        /// </returns>
        public int WirelessSignalstrength { get;private set; }

        /// <summary>
        /// * This constructor uses the parameters to construct this object.
        /// </summary>
        internal NetworkInterfaceInfoDetailed(string strMACAddress, string strName, int iID, int iNetworkInfoID, int iNetworkInterfaceType, bool bConnected, string strIPV4Address, string strIPV6Address,
                                              string strDefaultGateway, string strSubnetMask, int iLinkSpeedUp, int iLinkSpeedDown, WirelessLinkMode knWirelessLinkMode, APBand knWirelessAPBand, int iWirelessSignalstrength)
            : base(strMACAddress, strName, iID, iNetworkInfoID, iNetworkInterfaceType, bConnected)
        {
            IPV4Address = strIPV4Address;
            IPV6Address = strIPV6Address;
            DefaultGateway = strDefaultGateway;
            SubnetMask = strSubnetMask;
            LinkSpeedUp = iLinkSpeedUp;
            LinkSpeedDown = iLinkSpeedDown;
            WirelessLinkMode = knWirelessLinkMode;
            WirelessAPBand = knWirelessAPBand;
            WirelessSignalstrength = iWirelessSignalstrength;
        }

        /// <summary>
        /// This tests whether or not the network interface type is of the specified network interface type.
        /// </summary>
        /// <param name="networkInterfaceType_Type">The network interface type.</param>
        /// <returns>This returns whether or not the network interface type is of the specified network interface type (e.g. Wireless, 2.4GHz, Wired, etc).</returns>
        public new bool IsType(NetworkInterfaceType_Type networkInterfaceType_Type)
        {
            // The band check only narrows the base result; a type the base rejects stays false.
            bool bIsType = base.IsType(networkInterfaceType_Type);
            if (bIsType)
            {
                switch (networkInterfaceType_Type)
                {
                    // The band must also match, so a wireless interface reported on 5 GHz fails a
                    // 2.4 GHz test even if the base type says otherwise.
                    case NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_2_4GHZ:
                        bIsType = ((networkInterfaceType_Type == NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_2_4GHZ) &&
                                    (WirelessAPBand == APBand.BAND_2_4GHZ));
                        break;
                    case NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_5GHZ:
                        bIsType = ((networkInterfaceType_Type == NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_5GHZ) &&
                                   (WirelessAPBand == APBand.BAND_5GHZ));
                        break;
                    // Other types keep the base answer, already true at this point.
                    default:
                        bIsType = base.IsType(networkInterfaceType_Type);
                        break;
                }
            }
            return bIsType;
        }

        /// <summary>
        /// This outputs the network info as a string.
        /// </summary>
        /// <returns>This returns the string eqaivalent.</returns>
        public override string Dump()
        {
            string strBaseDump = base.Dump();
            string strDump = String.Format("IPV4Address:{0,20:S}\t\tIPV6Address:{1,20:S}\t\tDefaultGateway:{2,20:S}\t\tSubnetMask:{3,20:S}\t\tLinkSpeedUp:{4,4:D}\t\tLinkSpeedDown:{5,4:D}\t\tWirelessLinkMode:{6,20:S}\t\tWirelessAPBand:{7,20:S}\t\tWirelessSignalstrength:{8,4:D}",
                                           IPV4Address, IPV6Address, DefaultGateway, SubnetMask, LinkSpeedUp, LinkSpeedDown, WirelessLinkMode.ToString(), WirelessAPBand.ToString(), WirelessSignalstrength);
            // Base fields come first, so equality through Dump covers both levels.
            return strBaseDump + " " + strDump;
        }
    }
}
