/*
 * Performance status logic; one UpdateData overload takes the connected interfaces and networks as
 * lists, and the other takes nothing.
 */
using ZaldeLio;
using System.Collections.Generic;

namespace ObriVik
{
    internal interface IPerformanceStatusControlLogic
    {
        void UpdateData();

        void UpdateData(List<INetworkInterfaceInfo> listNetworkInterfaceInfoConnected, List<INetworkInfo> listNetworkInfoConnected);

        void UpdateUI();
    }
}
