using System;
using System.Collections.Generic;
using System.Linq;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Rules that change services when the connection count of a priority changes; the on/off
    /// switch is the configuration attribute "ActivityRulesMode".
    /// </summary>
    internal class ActivityManager : IActivityManager
    {
        private const string _strActivityRulesMode = "ActivityRulesMode";

        public bool GetActivityRulesEnabled(out bool bActivityRulesEnabled)
        {
            return BWCServiceController.GetModeOn(_strActivityRulesMode, out bActivityRulesEnabled, true);
        }

        public bool SetActivityRulesEnabled(bool bActivityRulesEnabled)
        {
            return BWCServiceController.SetConfigurationAttribute(_strActivityRulesMode, (int)(bActivityRulesEnabled ? ActivityRulesMode.ACTIVITYRULESMODE_ON : ActivityRulesMode.ACTIVITYRULESMODE_OFF), true);
        }

        public bool ClearPriorityConnectionCountTriggeredRules()
        {
            return BWCServiceController.Call<MibeNo.IActivityManager>(m => m.ClearPriorityConnectionCountTriggeredRules(), true);
        }

        public bool GetPriorityConnectionCountTriggeredRules(out List<Tuple<IPriorityConnectionCountTriggeredInfo, List<IServiceActionInfo>>> listTuplePriorityConnectionCountTriggeredInfoToServiceActionInfoList)
        {
            var listResult = new List<Tuple<IPriorityConnectionCountTriggeredInfo, List<IServiceActionInfo>>>();
            bool bResult = BWCServiceController.Call<MibeNo.IActivityManager>(m =>
            {
                m.GetPriorityConnectionCountTriggeredRuleList(out int[] iPriority, out int[] iCurrentPortCount, out int[] iPreviousPortCount);
                for (int i = 0; i < iPriority.Length; i++)
                {
                    m.GetPriorityConnectionCountTriggeredRule(iPriority[i], iCurrentPortCount[i], iPreviousPortCount[i], out string[] strServiceName, out int[] iServiceState, out bool[] bWait);
                    listResult.Add(Tuple.Create((IPriorityConnectionCountTriggeredInfo)new PriorityConnectionCountTriggeredInfo(iPriority[i], iCurrentPortCount[i], iPreviousPortCount[i]),
                        strServiceName.Select((s, j) => (IServiceActionInfo)new ServiceActionInfo(s, (ServiceState)iServiceState[j], bWait[j])).ToList()));
                }
            }, true);
            listTuplePriorityConnectionCountTriggeredInfoToServiceActionInfoList = listResult;
            return bResult;
        }

        public bool SetPriorityConnectionCountTriggeredRule(IPriorityConnectionCountTriggeredInfo priorityConnectionCountTriggeredInfo, List<IServiceActionInfo> listServiceActionInfo)
        {
            return BWCServiceController.Call<MibeNo.IActivityManager>(m => m.SetPriorityConnectionCountTriggeredRule(priorityConnectionCountTriggeredInfo.Priority, priorityConnectionCountTriggeredInfo.CurrentPortCount, priorityConnectionCountTriggeredInfo.PreviousPortCount,
                listServiceActionInfo.Select(x => x.Name).ToArray(), listServiceActionInfo.Select(x => (int)x.ServiceState).ToArray(), listServiceActionInfo.Select(x => x.Wait).ToArray()), true);
        }

        public bool RemovePriorityConnectionCountTriggeredRule(IPriorityConnectionCountTriggeredInfo priorityConnectionCountTriggeredInfo)
        {
            return BWCServiceController.Call<MibeNo.IActivityManager>(m => m.RemovePriorityConnectionCountTriggeredRule(priorityConnectionCountTriggeredInfo.Priority, priorityConnectionCountTriggeredInfo.CurrentPortCount, priorityConnectionCountTriggeredInfo.PreviousPortCount), true);
        }
    }
}
