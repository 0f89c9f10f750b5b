using System.Collections.Generic;
using System.Linq;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Service actions of boosted groups, by priority or by category; the group boost state is the
    /// configuration attribute "GroupBoostState".
    /// </summary>
    internal class GroupBoostManager : IGroupBoostManager
    {
        private const string _strGroupBoostState = "GroupBoostState";

        private delegate void GetActionList(out string[] strServiceName, out int[] iServiceStartType, out int[] iServiceState, out bool[] bWait);

        private static List<IGroupBoostActionInfo> ToList(GroupBoostActionInfoType eType, int iPriority, string strCategory, GetActionList getActionList)
        {
            getActionList(out string[] strServiceName, out int[] iServiceStartType, out int[] iServiceState, out bool[] bWait);
            return strServiceName.Select((s, i) => (IGroupBoostActionInfo)new GroupBoostActionInfo(eType, iPriority, strCategory, s, (ServiceStart)iServiceStartType[i], (ServiceState)iServiceState[i], bWait[i])).ToList();
        }

        private static bool Call(System.Action<MibeNo.IGroupBoostManager> action)
        {
            return BWCServiceController.Call(action, true);
        }

        public bool GetGroupBoostEnabledState(out GroupBoostState groupBoostEnabledState)
        {
            return BWCServiceController.GetConfigurationAttribute(_strGroupBoostState, out groupBoostEnabledState, o => (GroupBoostState)System.Convert.ToInt32(o), true);
        }

        public bool SetGroupBoostEnabledState(GroupBoostState groupBoostEnabledState)
        {
            return BWCServiceController.SetConfigurationAttribute(_strGroupBoostState, (int)groupBoostEnabledState, true);
        }

        public bool ClearBoostedGroups()
        {
            return Call(m => m.ClearBoostedGroups());
        }

        public bool GetBoostedGroupPriorityList(out Dictionary<int, List<IGroupBoostActionInfo>> dictionaryPriorityToGroupBoostActionInfo)
        {
            Dictionary<int, List<IGroupBoostActionInfo>> dictionaryResult = new Dictionary<int, List<IGroupBoostActionInfo>>();
            bool bResult = Call(m =>
            {
                m.GetBoostedGroupPriorityList(out int[] iPriorities);
                foreach (int iPriority in iPriorities)
                {
                    dictionaryResult[iPriority] = ToList(GroupBoostActionInfoType.ePriority, iPriority, "", (out string[] a, out int[] b, out int[] c, out bool[] d) => m.GetBoostedGroupPriorityActionList(iPriority, out a, out b, out c, out d));
                }
            });
            dictionaryPriorityToGroupBoostActionInfo = dictionaryResult;
            return bResult;
        }

        public bool GetBoostedGroupPriorityList(out List<int> listPriorities)
        {
            int[] iPriorities = new int[0];
            bool bResult = Call(m => m.GetBoostedGroupPriorityList(out iPriorities));
            listPriorities = iPriorities.ToList();
            return bResult;
        }

        public bool GetBoostedGroupPriorityActionList(int iPriority, out List<IGroupBoostActionInfo> listGroupBoostActionInfo)
        {
            List<IGroupBoostActionInfo> listResult = new List<IGroupBoostActionInfo>();
            bool bResult = Call(m => listResult = ToList(GroupBoostActionInfoType.ePriority, iPriority, "", (out string[] a, out int[] b, out int[] c, out bool[] d) => m.GetBoostedGroupPriorityActionList(iPriority, out a, out b, out c, out d)));
            listGroupBoostActionInfo = listResult;
            return bResult;
        }

        public bool SetBoostedGroupPriorityActionList(int iPriority, List<IGroupBoostActionInfo> listGroupBoostActionInfo)
        {
            return Call(m => m.SetBoostedGroupPriorityActionList(iPriority, listGroupBoostActionInfo.Select(x => x.ServiceName).ToArray(), listGroupBoostActionInfo.Select(x => (int)x.ServiceStartType).ToArray(),
                listGroupBoostActionInfo.Select(x => (int)x.ServiceState).ToArray(), listGroupBoostActionInfo.Select(x => x.Wait).ToArray()));
        }

        public bool ClearBoostedGroupPriorityActionList(int iPriority)
        {
            return Call(m => m.ClearBoostedGroupPriorityActionList(iPriority));
        }

        public bool GetBoostedGroupCategoryList(out List<string> listCategories)
        {
            string[] strCategories = new string[0];
            bool bResult = Call(m => m.GetBoostedGroupCategoryList(out strCategories));
            listCategories = strCategories.ToList();
            return bResult;
        }

        public bool GetBoostedGroupCategoryList(out Dictionary<string, List<IGroupBoostActionInfo>> dictionaryCategoryToGroupBoostActionInfo)
        {
            Dictionary<string, List<IGroupBoostActionInfo>> dictionaryResult = new Dictionary<string, List<IGroupBoostActionInfo>>();
            bool bResult = Call(m =>
            {
                m.GetBoostedGroupCategoryList(out string[] strCategories);
                foreach (string strCategory in strCategories)
                {
                    dictionaryResult[strCategory] = ToList(GroupBoostActionInfoType.eCategory, -1, strCategory, (out string[] a, out int[] b, out int[] c, out bool[] d) => m.GetBoostedGroupCategoryActionList(strCategory, out a, out b, out c, out d));
                }
            });
            dictionaryCategoryToGroupBoostActionInfo = dictionaryResult;
            return bResult;
        }

        public bool GetBoostedGroupCategoryActionList(string strCategory, out List<IGroupBoostActionInfo> listGroupBoostActionInfo)
        {
            List<IGroupBoostActionInfo> listResult = new List<IGroupBoostActionInfo>();
            bool bResult = Call(m => listResult = ToList(GroupBoostActionInfoType.eCategory, -1, strCategory, (out string[] a, out int[] b, out int[] c, out bool[] d) => m.GetBoostedGroupCategoryActionList(strCategory, out a, out b, out c, out d)));
            listGroupBoostActionInfo = listResult;
            return bResult;
        }

        public bool SetBoostedGroupCategoryActionList(string strCategory, List<IGroupBoostActionInfo> listGroupBoostActionInfo)
        {
            return Call(m => m.SetBoostedGroupCategoryActionList(strCategory, listGroupBoostActionInfo.Select(x => x.ServiceName).ToArray(), listGroupBoostActionInfo.Select(x => (int)x.ServiceStartType).ToArray(),
                listGroupBoostActionInfo.Select(x => (int)x.ServiceState).ToArray(), listGroupBoostActionInfo.Select(x => x.Wait).ToArray()));
        }

        public bool ClearBoostedGroupCategoryActionList(string strCategory)
        {
            return Call(m => m.ClearBoostedGroupCategoryActionList(strCategory));
        }

        public bool GetBoostedGroupActiveStastics(out int iCPUUsage, out long lMemoryUsage)
        {
            int iCPU = 0;
            long lMemory = 0;
            bool bResult = Call(m => m.GetBoostedGroupActiveStastics(out iCPU, out lMemory, out _, out _));
            iCPUUsage = iCPU;
            lMemoryUsage = lMemory;
            return bResult;
        }
    }
}
