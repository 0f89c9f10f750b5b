using System.Collections.Generic;
using ZaldeLio;

namespace ObriVik
{
    partial class ApplicationsPageLogic
    {
        List<IProcessDomainInfo> _listProcessDomainInfo;
        List<IProcessDomainInfo> _listProcessDomainInfoInactiveApps;
        Dictionary<string, IItemStatistics<IProcessDomainInfo>> _dictionaryPDNameToIItemStatistics;
        Dictionary<int, INetworkInterfaceInfoDetailed> _dictPriorityToNetworkInterface;
    }
}
