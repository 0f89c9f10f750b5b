using System;
using System.Collections.Generic;
using System.Linq;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Process and domain rules of the service. The service has no place for a rule's category, so
    /// it is kept in the configuration attribute "RuleCategory_" + name. With rate tracking on,
    /// each list carries the traffic snapshots (and first seen time) of the list before, so their
    /// Rate is the traffic since then.
    /// </summary>
    internal class RulesManager : IRulesManager, IProcessDomainRateTracking
    {
        private const string _strRuleCategoryPrefix = "RuleCategory_";

        private Dictionary<string, IProcessDomainInfo> _dictionaryPreviousProcessDomainInfo = new Dictionary<string, IProcessDomainInfo>();

        public bool EnableRateTracking { get; set; } = true;

        public bool ClearProcessDomainRules()
        {
            return BWCServiceController.Call<MibeNo.IRulesManager>(m => m.ClearRules(), true);
        }

        public bool GetProcessDomainlist(bool bActive, out List<IProcessDomainInfo> listProcessDomainInfo)
        {
            List<IProcessDomainInfo> listResult = new List<IProcessDomainInfo>();
            bool bResult = BWCServiceController.Call<MibeNo.IRulesManager>(m =>
            {
                m.GetProcessList(bActive, out string[] strName, out string[] strDescription, out string[] strImage, out bool[] bActiveArray, out int[] iID, out int[] iRuleState, out long[] lUp, out long[] lDown);
                AddToList(listResult, m, ProcessDomainType.eProcess, strName, strDescription, strImage, bActiveArray, iID, iRuleState, lUp, lDown);
                m.GetDomainList(bActive, out strName, out strDescription, out strImage, out bActiveArray, out iID, out iRuleState, out lUp, out lDown);
                AddToList(listResult, m, ProcessDomainType.eDomain, strName, strDescription, strImage, bActiveArray, iID, iRuleState, lUp, lDown);
            }, true);
            listProcessDomainInfo = ProcessForRate(listResult);
            return bResult;
        }

        private static void AddToList(List<IProcessDomainInfo> listProcessDomainInfo, MibeNo.IRulesManager rulesManager, ProcessDomainType eType, string[] strName, string[] strDescription, string[] strImage,
                                      bool[] bActive, int[] iNetworkInterfaceInfoID, int[] iRuleState, long[] lUp, long[] lDown)
        {
            for (int i = 0; i < strName.Length; i++)
            {
                bool bHidden, bPinned;
                int iPriority, iBandwidthUp, iBandwidthDown;
                if (eType == ProcessDomainType.eProcess)
                {
                    rulesManager.GetProcessRule(strName[i], out bHidden, out bPinned, out iPriority, out iBandwidthUp, out iBandwidthDown);
                }
                else
                {
                    rulesManager.GetDomainRule(strName[i], out bHidden, out bPinned, out iPriority, out iBandwidthUp, out iBandwidthDown);
                }
                string strCategory;
                BWCServiceController.GetConfigurationAttribute(_strRuleCategoryPrefix + strName[i], out strCategory, true);
                ProcessDomainInfo processDomainInfo = new ProcessDomainInfo(strName[i], strCategory ?? "", eType)
                {
                    Description = strDescription[i], ImagePath = strImage[i], Active = bActive[i], NetworkInterfaceInfoID = iNetworkInterfaceInfoID[i], RuleState = (RuleState)iRuleState[i],
                    Hidden = bHidden, Pinned = bPinned, Priority = iPriority, BandwidthLimitUp = iBandwidthUp, BandwidthLimitDown = iBandwidthDown
                };
                processDomainInfo.BandwidthUp.Bandwidth = lUp[i];
                processDomainInfo.BandwidthDown.Bandwidth = lDown[i];
                listProcessDomainInfo.Add(processDomainInfo);
            }
        }

        /// <summary>
        /// Domains the service has seen, active or not.
        /// </summary>
        public bool GetRecentDomainList(out List<String> listDomains)
        {
            List<string> listResult = new List<string>();
            bool bResult = BWCServiceController.Call<MibeNo.IRulesManager>(m =>
            {
                m.GetDomainList(false, out string[] strName, out _, out _, out _, out _, out _, out _, out _);
                listResult.AddRange(strName);
            }, true);
            listDomains = listResult;
            return bResult;
        }

        public bool UpdateRule(IProcessDomainInfo processDomainInfo)
        {
            bool bResult = BWCServiceController.Call<MibeNo.IRulesManager>(m =>
            {
                if (processDomainInfo.Type == ProcessDomainType.eProcess)
                {
                    m.SetProcesssRule(processDomainInfo.Name, processDomainInfo.Hidden, processDomainInfo.Pinned, processDomainInfo.Priority, processDomainInfo.BandwidthLimitUp, processDomainInfo.BandwidthLimitDown);
                }
                else
                {
                    m.SetDomainRule(processDomainInfo.Name, processDomainInfo.Hidden, processDomainInfo.Pinned, processDomainInfo.Priority, processDomainInfo.BandwidthLimitUp, processDomainInfo.BandwidthLimitDown);
                }
            }, true);
            return bResult && BWCServiceController.SetConfigurationAttribute(_strRuleCategoryPrefix + processDomainInfo.Name, processDomainInfo.Category, true);
        }

        /// <summary>
        /// The rate as a percentage of the bandwidth of the network the process or domain uses;
        /// false when that network has no bandwidth set.
        /// </summary>
        public bool GetCurrentPercentageBandwidthUsage(IProcessDomainInfo processDomainInfo, out int iCurrentPercentageBandwidthUsageUp, out int iCurrentPercentageBandwidthUsageDown)
        {
            INetworkInfo networkInfo = new NetworkManager().GetNetworkInfoForNetworkInterfaceInfoID(processDomainInfo.NetworkInterfaceInfoID);
            bool bResult = networkInfo != null && networkInfo.BandwidthUp > 0 && networkInfo.BandwidthDown > 0;
            iCurrentPercentageBandwidthUsageUp = bResult ? (int)(processDomainInfo.BandwidthUp.Rate * 100 / networkInfo.BandwidthUp) : 0;
            iCurrentPercentageBandwidthUsageDown = bResult ? (int)(processDomainInfo.BandwidthDown.Rate * 100 / networkInfo.BandwidthDown) : 0;
            return bResult;
        }

        public List<IProcessDomainInfo> ProcessForRate(List<IProcessDomainInfo> listProcessDomainInfo)
        {
            if (EnableRateTracking)
            {
                lock (_dictionaryPreviousProcessDomainInfo)
                {
                    foreach (IProcessDomainInfo processDomainInfo in listProcessDomainInfo)
                    {
                        string strKey = processDomainInfo.Type + processDomainInfo.Name;
                        IProcessDomainInfo processDomainInfoPrevious;
                        if (_dictionaryPreviousProcessDomainInfo.TryGetValue(strKey, out processDomainInfoPrevious))
                        {
                            processDomainInfoPrevious.BandwidthUp.Bandwidth = processDomainInfo.BandwidthUp.Bandwidth;
                            processDomainInfoPrevious.BandwidthDown.Bandwidth = processDomainInfo.BandwidthDown.Bandwidth;
                            processDomainInfo.BandwidthUp = processDomainInfoPrevious.BandwidthUp;
                            processDomainInfo.BandwidthDown = processDomainInfoPrevious.BandwidthDown;
                            processDomainInfo.TimeFirstConnected = processDomainInfoPrevious.TimeFirstConnected;
                        }
                        _dictionaryPreviousProcessDomainInfo[strKey] = processDomainInfo;
                    }
                }
            }
            return listProcessDomainInfo;
        }
    }
}
