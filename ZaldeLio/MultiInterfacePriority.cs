using System;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Immutable description of one interface's place in the multi-interface priority order.
    /// </summary>
    internal class MultiInterfacePriority : IMultiInterfacePriority
    {
        /// <summary>
        /// The accessor for priority number.
        /// </summary>
        /// <value>
        /// get:
        ///   This gets the priority number.
        /// </value>
        /// <returns>
        /// get:
        ///   This returns the priority number.
        /// </returns>
        public int PriorityNumber { get; private set; }
        /// <summary>
        /// The accessor for network interface type.
        /// </summary>
        /// <value>
        /// get:
        ///   This gets the network interface type.
        /// </value>
        /// <returns>
        /// get:
        ///   This returns the network interface type.
        /// </returns>
        public NetworkInterfaceType_Type NetworkInterfaceType_Type { get; private set; }
        /// <summary>
        /// The accessor for the MAC address.
        /// </summary>
        /// <value>
        /// get:
        ///   This gets the MAC address.
        /// </value>
        /// <returns>
        /// get:
        ///   This returns the MAC address.
        /// </returns>
        public string MACAddress { get; private set; }

        /// <summary>
        /// This is the default constructor.
        /// </summary>
        /// <param name="iPriorityNumber">The priority number.</param>
        /// <param name="eNetworkInterfaceType_Type">The network interface type.</param>
        /// <param name="strMACAddress">The MAC address.</param>
        internal MultiInterfacePriority(int iPriorityNumber, NetworkInterfaceType_Type eNetworkInterfaceType_Type, string strMACAddress)
        {
            PriorityNumber = iPriorityNumber;
            NetworkInterfaceType_Type = eNetworkInterfaceType_Type;
            MACAddress = strMACAddress;
        }

        /// <summary>
        /// This outputs the network info as a string.
        /// </summary>
        /// <returns>This returns the string eqaivalent.</returns>
        public virtual string Dump()
        {
            // Fixed-width layout for logs; a priority over two digits or an address over 20
            // characters just widens its column.
            return String.Format("PriorityNumber:{0,2:D}\t\tNetworkInterfaceType:{1,20:S}\t\tMACAddress:{2,20:s}", PriorityNumber, NetworkInterfaceType_Type.ToString(), MACAddress);
        }

    }
}
