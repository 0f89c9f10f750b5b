using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// A service action of a boosted group, keyed by category or by priority.
    /// </summary>
    internal class GroupBoostActionInfo : IGroupBoostActionInfo
    {
        public GroupBoostActionInfoType Type { get; private set; }
        public int Priority { get; set; }
        public string Category { get; set; }
        public string ServiceName { get; private set; }
        public ServiceStart ServiceStartType { get; set; }
        public ServiceState ServiceState { get; set; }
        public bool Wait { get; set; }

        internal GroupBoostActionInfo(GroupBoostActionInfoType eType, int iPriority, string strCategory, string strServiceName, ServiceStart eServiceStartType, ServiceState eServiceState, bool bWait)
        {
            Type = eType;
            Priority = iPriority;
            Category = strCategory;
            ServiceName = strServiceName;
            ServiceStartType = eServiceStartType;
            ServiceState = eServiceState;
            Wait = bWait;
        }
    }

    public class GroupBoostActionInfoFactory
    {
        public static IGroupBoostActionInfo CreateGroupBoostActionInfo(string strCategory, string strServiceName, ServiceStart eServiceStartType, ServiceState eServiceState, bool bWait)
        {
            return new GroupBoostActionInfo(GroupBoostActionInfoType.eCategory, -1, strCategory, strServiceName, eServiceStartType, eServiceState, bWait);
        }
    }
}
