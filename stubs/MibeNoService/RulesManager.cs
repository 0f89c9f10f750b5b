// Stand-in for the network service behind the MibeNo COM interfaces: process, domain and category rules.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml.Linq;

using MibeNo;
using NetworkInterfaceType = System.Net.NetworkInformation.NetworkInterfaceType;

namespace MibeNoService
{
    /// <summary>
    /// Processes are this machine's running ones plus the data file's applications; domains are
    /// the data file's. Traffic counters grow at the data file's rates (bytes per second), or with
    /// this machine's interface byte counters for an entry marked traffic="machine". A process or
    /// domain is active while it has traffic. Entries with a rule are always listed.
    /// </summary>
    internal class RulesManager : IRulesManager
    {
        private readonly Dictionary<string, int[]> _dictionaryProcessRules = new Dictionary<string, int[]>();
        private readonly Dictionary<string, int[]> _dictionaryDomainRules = new Dictionary<string, int[]>();
        private readonly long[] _lMachineCountersStart = MachineCounters();

        private static long[] MachineCounters()
        {
            IPv4InterfaceStatistics[] statistics = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback).Select(n => n.GetIPv4Statistics()).ToArray();
            return new long[] { statistics.Sum(s => s.BytesSent), statistics.Sum(s => s.BytesReceived) };
        }

        public void ClearRules()
        {
            lock (_dictionaryProcessRules)
            {
                _dictionaryProcessRules.Clear();
                _dictionaryDomainRules.Clear();
            }
        }

        private void GetList(bool bOnlyActive, IEnumerable<string> names, List<XElement> listTraffic, Dictionary<string, int[]> dictionaryRules, out string[] pArrayName, out string[] pArrayDescription, out string[] pArrayImageName, out bool[] pArrayActive,
                             out int[] pArrayDeviceID, out int[] pArrayRuleState, out long[] pArrayCurrentBandwidthUsageUp, out long[] pArrayCurrentBandwidthUsageDown)
        {
            long[] lMachine = MachineCounters();
            List<Tuple<string, long, long, int>> list = new List<Tuple<string, long, long, int>>();
            lock (_dictionaryProcessRules)
            {
                foreach (string strName in names.Concat(listTraffic.Select(e => Store.Text(e, "name"))).Concat(dictionaryRules.Keys).Distinct())
                {
                    XElement e = listTraffic.FirstOrDefault(x => Store.Text(x, "name") == strName);
                    bool bMachine = (e != null && Store.Text(e, "traffic") == "machine");
                    long lUp = bMachine ? lMachine[0] - _lMachineCountersStart[0] : (e != null ? Store.Counter(e, "up") : 0);
                    long lDown = bMachine ? lMachine[1] - _lMachineCountersStart[1] : (e != null ? Store.Counter(e, "down") : 0);
                    int[] iRule;
                    RuleState eRuleState = !dictionaryRules.TryGetValue(strName, out iRule) ? RuleState.RULESTATE_DOESNOTEXISTS : (iRule[0] != 0 ? RuleState.RULESTATE_HIDDEN : RuleState.RULESTATE_EXISTS);
                    if (!bOnlyActive || lUp + lDown > 0)
                    {
                        list.Add(Tuple.Create(strName, lUp, lDown, (int)eRuleState));
                    }
                }
            }
            NetworkManager.Adapter adapter = FactoryManager.Network.GetAdapters().FirstOrDefault(a => a.Connected && a.NetworkInfoID != -1);
            pArrayName = list.Select(t => t.Item1).ToArray();
            pArrayDescription = pArrayName;
            pArrayImageName = pArrayName;
            pArrayActive = list.Select(t => t.Item2 + t.Item3 > 0).ToArray();
            pArrayDeviceID = list.Select(t => t.Item2 + t.Item3 > 0 && adapter != null ? adapter.ID : -1).ToArray();
            pArrayRuleState = list.Select(t => t.Item4).ToArray();
            pArrayCurrentBandwidthUsageUp = list.Select(t => t.Item2).ToArray();
            pArrayCurrentBandwidthUsageDown = list.Select(t => t.Item3).ToArray();
        }

        /// <summary>
        /// A rule (of a process, domain or category) is kept as { hidden, pinned, priority, bandwidth up, bandwidth down }.
        /// </summary>
        internal static int[] Rule(bool bHidden, bool bPinned, int lPriority, int lBandwidthUp, int lBandwidthDown)
        {
            return new int[] { bHidden ? 1 : 0, bPinned ? 1 : 0, lPriority, lBandwidthUp, lBandwidthDown };
        }

        internal static void Rule(int[] iRule, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown)
        {
            pbHidden = iRule[0] != 0;
            pbPinned = iRule[1] != 0;
            plPriority = iRule[2];
            plBandwidthUp = iRule[3];
            plBandwidthDown = iRule[4];
        }

        private void GetRule(Dictionary<string, int[]> dictionaryRules, string strName, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown)
        {
            int[] iRule;
            lock (_dictionaryProcessRules)
            {
                iRule = dictionaryRules.TryGetValue(strName, out iRule) ? iRule : new int[] { 0, 0, -1, -1, -1 };
            }
            Rule(iRule, out pbHidden, out pbPinned, out plPriority, out plBandwidthUp, out plBandwidthDown);
        }

        private void SetRule(Dictionary<string, int[]> dictionaryRules, string strName, bool bHidden, bool bPinned, int lPriority, int lBandwidthUp, int lBandwidthDown)
        {
            lock (_dictionaryProcessRules)
            {
                dictionaryRules[strName] = Rule(bHidden, bPinned, lPriority, lBandwidthUp, lBandwidthDown);
            }
        }

        public void GetProcessList(bool bOnlyActive, out string[] pArrayName, out string[] pArrayDescription, out string[] pArrayImageName, out bool[] pArrayActive, out int[] pArrayDeviceID, out int[] pArrayRuleState, out long[] pArrayCurrentBandwidthUsageUp, out long[] pArrayCurrentBandwidthUsageDown)
        {
            GetList(bOnlyActive, Process.GetProcesses().Select(p => p.ProcessName), Store.Items("application"), _dictionaryProcessRules, out pArrayName, out pArrayDescription, out pArrayImageName, out pArrayActive, out pArrayDeviceID, out pArrayRuleState, out pArrayCurrentBandwidthUsageUp, out pArrayCurrentBandwidthUsageDown);
        }

        public void GetProcessRule(string bstrProcessName, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown) { GetRule(_dictionaryProcessRules, bstrProcessName, out pbHidden, out pbPinned, out plPriority, out plBandwidthUp, out plBandwidthDown); }
        public void SetProcesssRule(string bstrProcessName, bool bHidden, bool bPinned, int lPriority, int lBandwidthUp, int lBandwidthDown) { SetRule(_dictionaryProcessRules, bstrProcessName, bHidden, bPinned, lPriority, lBandwidthUp, lBandwidthDown); }
        public void RemoveProcessRule(string bstrProcessName) { throw new NotImplementedException(); }

        public void GetDomainList(bool bOnlyActive, out string[] pArrayName, out string[] pArrayDescription, out string[] pArrayImageName, out bool[] pArrayActive, out int[] pArrayDeviceID, out int[] pArrayRuleState, out long[] pArrayCurrentBandwidthUsageUp, out long[] pArrayCurrentBandwidthUsageDown)
        {
            GetList(bOnlyActive, new string[0], Store.Items("domain"), _dictionaryDomainRules, out pArrayName, out pArrayDescription, out pArrayImageName, out pArrayActive, out pArrayDeviceID, out pArrayRuleState, out pArrayCurrentBandwidthUsageUp, out pArrayCurrentBandwidthUsageDown);
        }

        public void GetDomainRule(string bstrDomainName, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown) { GetRule(_dictionaryDomainRules, bstrDomainName, out pbHidden, out pbPinned, out plPriority, out plBandwidthUp, out plBandwidthDown); }
        public void SetDomainRule(string bstrDomainName, bool bHidden, bool bPinned, int lPriority, int lBandwidthUp, int lBandwidthDown) { SetRule(_dictionaryDomainRules, bstrDomainName, bHidden, bPinned, lPriority, lBandwidthUp, lBandwidthDown); }
        public void RemoveDomainRule(string bstrDomainName) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Category rules start as the data file's categories (hidden, pinned, priority, bandwidth).
    /// </summary>
    internal class CategoriesManager : ICategoriesManager
    {
        private readonly Dictionary<string, int[]> _dictionaryCategories = new Dictionary<string, int[]>();

        internal CategoriesManager()
        {
            ClearCategories();
        }

        public void ClearCategories()
        {
            lock (_dictionaryCategories)
            {
                _dictionaryCategories.Clear();
                foreach (XElement e in Store.Items("category"))
                {
                    _dictionaryCategories[Store.Text(e, "name")] = RulesManager.Rule(Store.Bool(e, "hidden"), Store.Bool(e, "pinned"), Store.Int(e, "priority"), Store.Int(e, "bandwidthUp"), Store.Int(e, "bandwidthDown"));
                }
            }
        }

        public void GetCategoryList(out string[] ppArrayName)
        {
            lock (_dictionaryCategories)
            {
                ppArrayName = _dictionaryCategories.Keys.ToArray();
            }
        }

        public void GetCategoryRule(string bstrCategoryName, out bool pbHidden, out bool pbPinned, out int plPriority, out int plBandwidthUp, out int plBandwidthDown)
        {
            int[] iRule;
            lock (_dictionaryCategories)
            {
                iRule = _dictionaryCategories[bstrCategoryName];
            }
            RulesManager.Rule(iRule, out pbHidden, out pbPinned, out plPriority, out plBandwidthUp, out plBandwidthDown);
        }

        public void SetCategoryRule(string bstrCategoryName, bool bHidden, bool bPinned, int lPriority, int lBandwidthUp, int lBandwidthDown)
        {
            lock (_dictionaryCategories)
            {
                _dictionaryCategories[bstrCategoryName] = RulesManager.Rule(bHidden, bPinned, lPriority, lBandwidthUp, lBandwidthDown);
            }
        }

        public void RemoveCategoryRule(string bstrCategoryName) { throw new NotImplementedException(); }
    }
}
