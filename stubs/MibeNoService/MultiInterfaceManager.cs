// Stand-in for the network service behind the MibeNo COM interfaces: multi-interface routing.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

using MibeNo;

namespace MibeNoService
{
    internal class MultiInterfaceManager : IMultiInterfaceManager
    {
        private static readonly MultiInterfaceRoutingManager _routingManager = new MultiInterfaceRoutingManager();

        /// <summary>
        /// One routing manager serves both routing types.
        /// </summary>
        public object GetMultiInterfaceRoutingManager(int lMultiInterfaceRoutingManagerType)
        {
            return _routingManager;
        }
    }

    /// <summary>
    /// Priority routing, type order and signal minimum as set, per routing type; the types and
    /// their first signal minimum are the data file's routingType elements; Type1 uses the first
    /// type. The active routing is the set one limited to interfaces that are connected now.
    /// </summary>
    internal class MultiInterfaceRoutingManager : IMultiInterfaceRoutingManagerType1, IMultiInterfaceRoutingManagerType2
    {
        private class Routing
        {
            internal int[] Priority = new int[0], NetworkInterfaceType = new int[0], TypeOrder = new int[0];
            internal string[] MACAddress = new string[0];
            internal int SignalStrengthMinimum;
        }

        private readonly Dictionary<string, Routing> _dictionaryRouting = new Dictionary<string, Routing>();

        private Routing Get(string bstrType)
        {
            lock (_dictionaryRouting)
            {
                Routing routing;
                if (!_dictionaryRouting.TryGetValue(bstrType, out routing))
                {
                    XElement e = Store.Items("routingType").FirstOrDefault(x => Store.Text(x, "name") == bstrType);
                    _dictionaryRouting[bstrType] = routing = new Routing { SignalStrengthMinimum = (e != null) ? Store.Int(e, "signalStrengthMinimum") : 0 };
                }
                return routing;
            }
        }

        private static string FirstType
        {
            get { return Store.Items("routingType").Select(e => Store.Text(e, "name")).FirstOrDefault() ?? ""; }
        }

        public void GetTypes(out string[] ppArrayTypes) { ppArrayTypes = Store.Items("routingType").Select(e => Store.Text(e, "name")).ToArray(); }

        public void Clear(string bstrType)
        {
            lock (_dictionaryRouting)
            {
                _dictionaryRouting.Remove(bstrType);
            }
        }

        public void GetPriorityRouting(bool bActive, string bstrType, out int[] ppArraylPriority, out int[] ppArrayNetworkInterfaceType, out string[] ppArrayNetworkInterfaceMACAddress)
        {
            Routing routing = Get(bstrType);
            HashSet<string> setConnected = new HashSet<string>(FactoryManager.Network.GetAdapters().Where(a => a.Connected).Select(a => a.MACAddress));
            int[] iIndex = Enumerable.Range(0, routing.Priority.Length).Where(i => !bActive || setConnected.Contains(routing.MACAddress[i])).ToArray();
            ppArraylPriority = iIndex.Select(i => routing.Priority[i]).ToArray();
            ppArrayNetworkInterfaceType = iIndex.Select(i => routing.NetworkInterfaceType[i]).ToArray();
            ppArrayNetworkInterfaceMACAddress = iIndex.Select(i => routing.MACAddress[i]).ToArray();
        }

        public void SetPriorityRouting(string bstrType, int[] pArraylPriority, int[] pArrayNetworkInterfaceType, string[] pArrayNetworkInterfaceMACAddress)
        {
            Routing routing = Get(bstrType);
            routing.Priority = pArraylPriority;
            routing.NetworkInterfaceType = pArrayNetworkInterfaceType;
            routing.MACAddress = pArrayNetworkInterfaceMACAddress;
        }

        public void GetTypeOrder(string bstrType, out int[] ppArrayNetworkInterfaceType) { ppArrayNetworkInterfaceType = Get(bstrType).TypeOrder; }
        public void SetTypeOrder(string bstrType, int[] pArrayNetworkInterfaceType) { Get(bstrType).TypeOrder = pArrayNetworkInterfaceType; }
        public int GetSignalStrengthMinimum(string bstrType) { return Get(bstrType).SignalStrengthMinimum; }
        public void SetSignalStrengthMinimum(string bstrType, int newVal) { Get(bstrType).SignalStrengthMinimum = newVal; }

        public void Clear() { Clear(FirstType); }
        public void GetPriorityRouting(bool bActive, out int[] ppArraylPriority, out int[] ppArrayNetworkInterfaceType, out string[] ppArrayNetworkInterfaceMACAddress) { GetPriorityRouting(bActive, FirstType, out ppArraylPriority, out ppArrayNetworkInterfaceType, out ppArrayNetworkInterfaceMACAddress); }
        public void SetPriorityRouting(int[] pArraylPriority, int[] pArrayNetworkInterfaceType, string[] pArrayNetworkInterfaceMACAddress) { SetPriorityRouting(FirstType, pArraylPriority, pArrayNetworkInterfaceType, pArrayNetworkInterfaceMACAddress); }
    }
}
