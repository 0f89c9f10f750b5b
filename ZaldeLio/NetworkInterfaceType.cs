using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Decodes the service's interface type value: the bits above the low byte are the
    /// NetworkInterfaceType_Type flags shifted left by 8, the low byte is the device.
    /// </summary>
    internal class NetworkInterfaceType : INetworkInterfaceType
    {
        public NetworkInterfaceType_Type InterfaceType { get; private set; }
        public NetworkInterfaceType_Device InterfaceDevice { get; private set; }

        internal NetworkInterfaceType(int iNetworkInterfaceType)
        {
            InterfaceType = (NetworkInterfaceType_Type)((iNetworkInterfaceType & (int)NetworkInterfaceType_Mask.NETWORKINTERFACETYPE_MASK_TYPE) >> 8);
            InterfaceDevice = (NetworkInterfaceType_Device)(iNetworkInterfaceType & (int)NetworkInterfaceType_Mask.NETWORKINTERFACETYPE_MASK_DEVICE);
        }

        internal NetworkInterfaceType() : this(0) { }

        /// <summary>
        /// Flag test; UNKNOWN (0) matches only an interface with no type flag.
        /// </summary>
        public bool IsType(NetworkInterfaceType_Type networkInterfaceType_Type)
        {
            return networkInterfaceType_Type == NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_UNKNOWN ? InterfaceType == networkInterfaceType_Type : (InterfaceType & networkInterfaceType_Type) == networkInterfaceType_Type;
        }

        public bool IsDevice(NetworkInterfaceType_Device networkInterfaceType_Device)
        {
            return InterfaceDevice == networkInterfaceType_Device;
        }

        public string Dump()
        {
            return System.String.Format("InterfaceType:{0,20:S}\t\tInterfaceDevice:{1,20:S}", InterfaceType.ToString(), InterfaceDevice.ToString());
        }

        public override string ToString()
        {
            return Dump();
        }
    }
}
