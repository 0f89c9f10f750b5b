// Stand-in for the Windows Runtime types Windows.Networking.Connectivity.NetworkInformation, ConnectionProfile and
// NetworkAdapter (not on Mono): the internet profile is the first up, non-loopback interface with a gateway.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Windows.Networking.Connectivity
{
    public static class NetworkInformation
    {
        public static ConnectionProfile GetInternetConnectionProfile()
        {
            var nic = System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n =>
                n.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up &&
                n.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback &&
                n.GetIPProperties().GatewayAddresses.Count > 0);
            return nic == null ? null : new ConnectionProfile(nic.Id);
        }
    }

    public class ConnectionProfile
    {
        internal ConnectionProfile(string strInterfaceId) { NetworkAdapter = new NetworkAdapter(strInterfaceId); }
        public NetworkAdapter NetworkAdapter { get; }
    }

    public class NetworkAdapter
    {
        internal NetworkAdapter(string strInterfaceId)
        {
            using (var md5 = MD5.Create())
            {
                NetworkAdapterId = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(strInterfaceId)));
            }
        }
        public Guid NetworkAdapterId { get; }
    }
}
