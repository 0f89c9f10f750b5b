using System.Collections.Generic;
using System.Linq;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Multi-interface settings, kept in the configuration attributes named after their enums, and
    /// the routing manager the service offers (Type2 when it has one, else Type1).
    /// </summary>
    internal class MultiInterfaceManager : IMultiInterfaceManager
    {
        private const string _strMultiInterfaceMode = "MultiInterfaceMode";
        private const string _strMultiInterfaceSmartRedirectionMode = "MultiInterfaceSmartRedirectionMode";
        private const string _strMultiInterfacePriorityMappingMode = "MultiInterfacePriorityMappingMode";

        public bool GetMultiInterfaceEnabled(out bool bMultiInterfaceEnabled)
        {
            return BWCServiceController.GetModeOn(_strMultiInterfaceMode, out bMultiInterfaceEnabled, true);
        }

        public bool SetMultiInterfaceEnabled(bool bMultiInterfaceEnabled)
        {
            return BWCServiceController.SetConfigurationAttribute(_strMultiInterfaceMode, (int)(bMultiInterfaceEnabled ? MultiInterfaceMode.MULTIINTERFACEMODE_ON : MultiInterfaceMode.MULTIINTERFACEMODE_OFF), true);
        }

        public bool GetMultiInterfaceSmartRedirectionEnabled(out bool bMultiInterfaceSmartRedirectionEnabled)
        {
            return BWCServiceController.GetModeOn(_strMultiInterfaceSmartRedirectionMode, out bMultiInterfaceSmartRedirectionEnabled, true);
        }

        public bool SetMultiInterfaceSmartRedirectionEnabled(bool bMultiInterfaceSmartRedirectionEnabled)
        {
            return BWCServiceController.SetConfigurationAttribute(_strMultiInterfaceSmartRedirectionMode, (int)(bMultiInterfaceSmartRedirectionEnabled ? MultiInterfaceSmartRedirectionMode.MULTIINTERFACESMARTREDIRECTIONMODE_ON : MultiInterfaceSmartRedirectionMode.MULTIINTERFACESMARTREDIRECTIONMODE_OFF), true);
        }

        public bool GetMultiInterfacePriorityMappingMode(out MultiInterfacePriorityMappingMode emultiInterfacePriorityMappingMode)
        {
            return BWCServiceController.GetConfigurationAttribute(_strMultiInterfacePriorityMappingMode, out emultiInterfacePriorityMappingMode, o => (MultiInterfacePriorityMappingMode)System.Convert.ToInt32(o), true);
        }

        public bool SetMultiInterfacePriorityMappingMode(MultiInterfacePriorityMappingMode emultiInterfacePriorityMappingMode)
        {
            return BWCServiceController.SetConfigurationAttribute(_strMultiInterfacePriorityMappingMode, (int)emultiInterfacePriorityMappingMode, true);
        }

        public MultiInterfaceRoutingManagerType RoutingType
        {
            get
            {
                bool bType2 = false;
                BWCServiceController.Call<MibeNo.IMultiInterfaceManager>(m => bType2 = m.GetMultiInterfaceRoutingManager(2) is MibeNo.IMultiInterfaceRoutingManagerType2, true);
                return bType2 ? MultiInterfaceRoutingManagerType.Type2 : MultiInterfaceRoutingManagerType.Type1;
            }
        }

        public T MultiInterfaceRoutingObject<T>()
        {
            return (T)(typeof(T) == typeof(IMultiInterfaceRoutingManagerType2) ? (object)new MultiInterfaceRoutingManagerType2() : new MultiInterfaceRoutingManagerType1());
        }

        /// <summary>
        /// Interface types travel as the packed type value (flags shifted left by 8).
        /// </summary>
        internal static List<IMultiInterfacePriority> ToList(int[] iPriority, int[] iNetworkInterfaceType, string[] strMACAddress)
        {
            return iPriority.Select((p, i) => (IMultiInterfacePriority)new MultiInterfacePriority(p, new NetworkInterfaceType(iNetworkInterfaceType[i]).InterfaceType, strMACAddress[i])).ToList();
        }

        internal static int ToPacked(NetworkInterfaceType_Type eNetworkInterfaceType_Type)
        {
            return (int)eNetworkInterfaceType_Type << 8;
        }
    }

    internal class MultiInterfaceRoutingManagerType1 : IMultiInterfaceRoutingManagerType1
    {
        public bool Clear()
        {
            return BWCServiceController.Call<MibeNo.IMultiInterfaceRoutingManagerType1>(m => m.Clear(), true);
        }

        public bool GetMultiInterfacePriorityRouting(bool bActive, out List<IMultiInterfacePriority> listMultiInterfacePriority)
        {
            List<IMultiInterfacePriority> listResult = new List<IMultiInterfacePriority>();
            bool bResult = BWCServiceController.Call<MibeNo.IMultiInterfaceRoutingManagerType1>(m =>
            {
                m.GetPriorityRouting(bActive, out int[] iPriority, out int[] iType, out string[] strMACAddress);
                listResult = MultiInterfaceManager.ToList(iPriority, iType, strMACAddress);
            }, true);
            listMultiInterfacePriority = listResult;
            return bResult;
        }

        public bool SetMultiInterfacePriorityRouting(List<IMultiInterfacePriority> listMultiInterfacePriority)
        {
            return BWCServiceController.Call<MibeNo.IMultiInterfaceRoutingManagerType1>(m => m.SetPriorityRouting(listMultiInterfacePriority.Select(x => x.PriorityNumber).ToArray(),
                listMultiInterfacePriority.Select(x => MultiInterfaceManager.ToPacked(x.NetworkInterfaceType_Type)).ToArray(), listMultiInterfacePriority.Select(x => x.MACAddress).ToArray()), true);
        }
    }

    /// <summary>
    /// Works on the first routing type the service names.
    /// </summary>
    internal class MultiInterfaceRoutingManagerType2 : IMultiInterfaceRoutingManagerType2
    {
        private static bool Call(System.Action<MibeNo.IMultiInterfaceRoutingManagerType2, string> action)
        {
            return BWCServiceController.Call<MibeNo.IMultiInterfaceRoutingManagerType2>(m =>
            {
                m.GetTypes(out string[] strTypes);
                action(m, strTypes.FirstOrDefault() ?? "");
            }, true);
        }

        public bool Clear()
        {
            return Call((m, strType) => m.Clear(strType));
        }

        public bool GetMultiInterfacePriorityRouting(bool bActive, out List<IMultiInterfacePriority> listMultiInterfacePriority)
        {
            List<IMultiInterfacePriority> listResult = new List<IMultiInterfacePriority>();
            bool bResult = Call((m, strType) =>
            {
                m.GetPriorityRouting(bActive, strType, out int[] iPriority, out int[] iType, out string[] strMACAddress);
                listResult = MultiInterfaceManager.ToList(iPriority, iType, strMACAddress);
            });
            listMultiInterfacePriority = listResult;
            return bResult;
        }

        public bool SetMultiInterfacePriorityRouting(List<IMultiInterfacePriority> listMultiInterfacePriority)
        {
            return Call((m, strType) => m.SetPriorityRouting(strType, listMultiInterfacePriority.Select(x => x.PriorityNumber).ToArray(),
                listMultiInterfacePriority.Select(x => MultiInterfaceManager.ToPacked(x.NetworkInterfaceType_Type)).ToArray(), listMultiInterfacePriority.Select(x => x.MACAddress).ToArray()));
        }

        public bool GetTypeOrder(out IList<NetworkInterfaceType_Type> listNetworkInterfaceType_Type)
        {
            List<NetworkInterfaceType_Type> listResult = new List<NetworkInterfaceType_Type>();
            bool bResult = Call((m, strType) =>
            {
                m.GetTypeOrder(strType, out int[] iType);
                listResult = iType.Select(x => new NetworkInterfaceType(x).InterfaceType).ToList();
            });
            listNetworkInterfaceType_Type = listResult;
            return bResult;
        }

        public bool SetTypeOrder(List<NetworkInterfaceType_Type> listNetworkInterfaceType_Type)
        {
            return Call((m, strType) => m.SetTypeOrder(strType, listNetworkInterfaceType_Type.Select(MultiInterfaceManager.ToPacked).ToArray()));
        }

        public int SignalStrengthMinimum
        {
            get
            {
                int iSignalStrengthMinimum = 0;
                Call((m, strType) => iSignalStrengthMinimum = m.GetSignalStrengthMinimum(strType));
                return iSignalStrengthMinimum;
            }
            set
            {
                Call((m, strType) => m.SetSignalStrengthMinimum(strType, value));
            }
        }
    }
}
