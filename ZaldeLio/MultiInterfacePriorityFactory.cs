using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// This factory provides an IMultiInterfacePriority.
    /// </summary>
    public class MultiInterfacePriorityFactory
    {
        /// <summary>
        /// This method creates an IMultiInterfacePriority.
        /// </summary>
        /// <param name="iPriorityNumber">The priority number.</param>
        /// <param name="eNetworkInterfaceType_Type">The network interface type.</param>
        /// <param name="strMACAddress">The MAC Address.</param>
        /// <returns>This returns an IMultiInterfacePriority.</returns>
        public static IMultiInterfacePriority CreateMultiInterfacePriority(int iPriorityNumber, NetworkInterfaceType_Type eNetworkInterfaceType_Type, string strMACAddress)
        {
            // No validation is done; the priority, type and address are stored exactly as given.
            return new MultiInterfacePriority(iPriorityNumber, eNetworkInterfaceType_Type, strMACAddress);
        }
    }
}
