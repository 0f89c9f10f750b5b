using System;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Interface description; its type is decoded from an integer into an INetworkInterfaceType at
    /// construction.
    /// </summary>
    internal class NetworkInterfaceInfo : INetworkInterfaceInfo, IEquatable<INetworkInterfaceInfo>
    {
        /// <summary>
        /// * Accessor: MACAddress
        /// </summary>
        /// <value>
        /// * get: Gets the primary associated MAC address.
        /// </value>
        /// <returns>
        /// * get: Returns the primary associated MAC address.
        /// </returns>
        public string MACAddress { get; private set; }

        /// <summary>
        /// * Accessor: Name
        /// </summary>
        /// <value>
        /// /// * get: Gets the name of the NetworkInterfaceInfo.
        /// </value>
        /// <returns>
        /// * get: Returns the name of the NetworkInterfaceInfo
        /// </returns>
        public string Name { get; private set; }

        /// <summary>
        /// * Accessor: ID
        /// </summary>
        /// <value>
        /// * get: Gets the internal networkinterfaceinfo ID.
        /// * set: Sets the internal networkinterfaceinfo ID.
        /// </value>
        /// <returns>
        /// * get: Returns the internal networkinterfaceinfo ID.
        /// </returns>
        public int ID { get; set; }

        /// <summary>
        /// * Accessor: NetworkInfoID
        /// </summary>
        /// <value>
        /// * get: Gets the ID of the network info object that contains this network interface object.
        /// * set: Sets the ID of the network info object that contains this network interface object.
        /// </value>
        /// <returns>
        /// * get: Returns the ID of the network info object that contains this network interface object.
        /// </returns>
        public int NetworkInfoID { get; set; }

        /// <summary>
        /// * Accessor NetworkInterfaceType
        /// </summary>
        /// <value>
        /// * get: Gets INetworkInterfaceType object.
        /// </value>
        /// <returns>
        /// * get: Returns INetworkInterfaceType object.
        /// </returns>
        public INetworkInterfaceType NetworkInterfaceType { get; private set; }

        /// <summary>
        /// * Accessor: DisplayNetworkInterfaceType
        /// </summary>
        /// <value>
        /// * get: Gets the string representation of the network interface type.
        /// </value>
        /// <returns>
        /// * get: Returns the string representation of the network interface type.
        /// </returns>
        public string DisplayNetworkInterfaceType { get; set; }

        /// <summary>
        /// * Accessor: Connected
        /// </summary>
        /// <value>
        /// * get: Gets whether or not the network interface is connected.
        /// </value>
        /// <returns>
        /// * get: Returns whether or not the network interface is connected.
        /// </returns>
        public bool Connected { get; private set; }

        /// <summary>
        /// * This constructor uses the parameters to construct a instnace of this class.
        /// </summary>
        internal NetworkInterfaceInfo(string strMACAddress, string strName, int iID, int iNetworkInfoID, int iNetworkInterfaceType, bool bConnected)
        {
            MACAddress = strMACAddress;
            Name = strName;
            ID = iID;
            NetworkInfoID = iNetworkInfoID;
            // The integer is wrapped once here; the Is* methods below all query this object.
            NetworkInterfaceType = new NetworkInterfaceType(iNetworkInterfaceType);
            Connected = bConnected;
            DisplayNetworkInterfaceType = "";
        }

        /// <summary>
        /// * This constructor uses the parameters to construct a instnace of this class.
        /// </summary>
        internal NetworkInterfaceInfo(string strMACAddress, string strName, int iID, int iNetworkInfoID)
        {
            MACAddress = strMACAddress;
            Name = strName;
            ID = iID;
            NetworkInfoID = iNetworkInfoID;
            // This overload has no type value, so interface type tests depend on the parameterless
            // NetworkInterfaceType and Connected is false.
            NetworkInterfaceType = new NetworkInterfaceType();
            Connected = false;
            DisplayNetworkInterfaceType = "";
        }

        public bool IsWireless()
        {
            return NetworkInterfaceType.IsType(NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS);
        }

        public bool IsWired()
        {
            return NetworkInterfaceType.IsType(NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRED);
        }

        public bool IsType(NetworkInterfaceType_Type networkInterfaceType_Type)
        {
            return NetworkInterfaceType.IsType(networkInterfaceType_Type);
        }

        public bool IsDevice(NetworkInterfaceType_Device networkInterfaceType_Device)
        {
            return NetworkInterfaceType.IsDevice(networkInterfaceType_Device);
        }

        /// <summary>
        /// Equality is the Dump text, so any field Dump shows, including ID and NetworkInfoID, must
        /// match, while DisplayNetworkInterfaceType is ignored.
        /// </summary>
        public bool Equals(INetworkInterfaceInfo other)
        {
            bool bEqual = false;
            if (other != null)
            {
                if (this != other)
                {
                    if (GetType() == other.GetType())
                    {
                        // Dump is virtual, so for the detailed subclass the address, gateway and
                        // wireless fields also take part.
                        bEqual = (Dump() == other.Dump());
                    }
                }
                else
                {
                    bEqual = true;
                }
            }

            return bEqual;
        }

        /// <summary>
        /// This outputs the network info as a string.
        /// </summary>
        /// <returns>This returns the string eqaivalent.</returns>
        public virtual string Dump()
        {
            return String.Format("MACAddress:{0,40:S}\t\tName:{1,40:S}\t\tID:{2,4:D}\t\tNetworkInfoID:{3,4:D}\t\tNetworkInterfaceType:{4,20:S}\t\tConnected:{5,20:B}", MACAddress, Name, ID, NetworkInfoID, NetworkInterfaceType.ToString(), Connected );
        }
    }
}
