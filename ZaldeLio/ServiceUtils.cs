namespace ZaldeLio
{
    public static class ServiceUtils
    {
        /// <summary>
        /// Decodes a raw interface type value as the service stores it (type flags above the low byte, device below).
        /// </summary>
        public static INetworkInterfaceType GetNetworkInterfaceTypeFromRaw(int iNetworkInterfaceType)
        {
            return new NetworkInterfaceType(iNetworkInterfaceType);
        }
    }
}
