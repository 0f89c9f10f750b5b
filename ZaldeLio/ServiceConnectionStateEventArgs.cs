namespace ZaldeLio
{
    /// <summary>
    /// Raised when the link to the service is made or lost.
    /// </summary>
    public class ServiceConnectionStateEventArgs : ConnectionStateEventArgs
    {
        public ServiceConnectionStateEventArgs(bool bConnected) : base(bConnected) { }
    }

    /// <summary>
    /// A network interface connected or disconnected.
    /// </summary>
    public class NetworkInterfaceConnectedEventArgs : System.EventArgs
    {
        public string MACAddress { get; private set; }
        public INetworkInterfaceType NetworkInterfaceType { get; private set; }
        public bool Connected { get; private set; }

        public NetworkInterfaceConnectedEventArgs(string strMACAddress, int iNetworkInterfaceType, bool bConnected)
        {
            MACAddress = strMACAddress;
            NetworkInterfaceType = new NetworkInterfaceType(iNetworkInterfaceType);
            Connected = bConnected;
        }
    }

    /// <summary>
    /// The information of the network behind this MAC address changed.
    /// </summary>
    public class NetworkInfoChangedEventArgs : System.EventArgs
    {
        public string MACAddress { get; private set; }

        public NetworkInfoChangedEventArgs(string strMACAddress) { MACAddress = strMACAddress; }
    }
}
