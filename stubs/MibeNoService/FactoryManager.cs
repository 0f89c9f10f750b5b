// Stand-in for the network service behind the MibeNo COM interfaces: the root object and the small managers.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;

using MibeNo;

namespace MibeNoService
{
    /// <summary>
    /// The service root; every root hands out the same managers, so what one client sets is seen
    /// after it reconnects.
    /// </summary>
    public class FactoryManager : IFactoryManager
    {
        private static readonly ServiceManager _serviceManager = new ServiceManager();
        private static readonly ConfigurationManager _configurationManager = new ConfigurationManager();
        private static readonly NetworkManager _networkManager = new NetworkManager();
        private static readonly RulesManager _rulesManager = new RulesManager();
        private static readonly CategoriesManager _categoriesManager = new CategoriesManager();
        private static readonly SpeedTestManager _speedTestManager = new SpeedTestManager();
        private static readonly MultiInterfaceManager _multiInterfaceManager = new MultiInterfaceManager();
        private static readonly ActivityManager _activityManager = new ActivityManager();
        private static readonly GroupBoostManager _groupBoostManager = new GroupBoostManager();
        private static readonly ExternalStateManager _externalStateManager = new ExternalStateManager();
        private static readonly ScoringManager _scoringManager = new ScoringManager();

        internal static NetworkManager Network { get { return _networkManager; } }

        public object GetServiceManager() { return _serviceManager; }
        public object GetConfigurationFileManager() { return new ConfigurationFileManager(); }
        public object GetConfigurationManager() { return _configurationManager; }
        public object GetNetworkManager() { return _networkManager; }
        public object GetRulesManager() { return _rulesManager; }
        public object GetCategoriesManager() { return _categoriesManager; }
        public object GetSpeedTestManager() { return _speedTestManager; }
        public object GetMultiInterfaceManager() { return _multiInterfaceManager; }
        public object GetActivityManager() { return _activityManager; }
        public object GetGroupBoostManager() { return _groupBoostManager; }
        public object GetExternalStateManager() { return _externalStateManager; }
        public object GetScoringManager() { return _scoringManager; }
    }

    /// <summary>
    /// Attributes live in the Store; an empty value removes one. Clearing returns to the data file.
    /// </summary>
    internal class ConfigurationManager : IConfigurationManager
    {
        public void ClearConfigurationData() { Store.ResetAttributes(); }

        public object GetConfigurationAttribute(string bstrAttribute)
        {
            lock (Store.Lock)
            {
                object oValue;
                return Store.Attributes.TryGetValue(bstrAttribute, out oValue) ? oValue : null;
            }
        }

        public void SetConfigurationAttribute(string bstrAttribute, object vValue)
        {
            lock (Store.Lock)
            {
                if (vValue == null)
                {
                    Store.Attributes.Remove(bstrAttribute);
                }
                else
                {
                    Store.Attributes[bstrAttribute] = vValue;
                }
            }
        }

        public void GetNetworkBandwidthDefaults(out long pi64BandwidthUp, out long pi64BandwidthDown)
        {
            XElement e = Store.Items("bandwidthDefaults").FirstOrDefault() ?? new XElement("bandwidthDefaults");
            pi64BandwidthUp = Store.Long(e, "up");
            pi64BandwidthDown = Store.Long(e, "down");
        }

        public void GetMultiInterfacePriorityRouting(out int[] ppArrayNetworkInterfaceType, out string[] ppArrayNetwrokInterfaceMACAddress) { throw new NotImplementedException(); }
        public void SetMultiInterfacePriorityRouting(int[] pArrayNetworkInterfaceType, string[] pArrayNetwrokInterfaceMACAddress) { throw new NotImplementedException(); }
        public void ClearMultiInterfacePriorityRouting() { throw new NotImplementedException(); }
    }

    /// <summary>
    /// Reloading the data file stands for downloading the service's data files.
    /// </summary>
    internal class ConfigurationFileManager : IConfigurationFileManager
    {
        public void DownloadDataFiles() { Store.Load(); }
        public void GetContentVersion(out string pbstrVersion) { throw new NotImplementedException(); }
    }

    /// <summary>
    /// The driver runs while the attribute RunDriver is true; Win32 services come from the data file.
    /// </summary>
    internal class ServiceManager : IServiceManager
    {
        public void Diagnostics(int lAction, int lParameter1, int lParameter2, string bstrParameter3, out string[] ppArrayDiagnosticResults) { throw new NotImplementedException(); }

        public int DriverState
        {
            get
            {
                lock (Store.Lock)
                {
                    object oRun;
                    return (int)(Store.Attributes.TryGetValue("RunDriver", out oRun) && Convert.ToBoolean(oRun) ? ServiceState.SERVICESTATE_RUNNING : ServiceState.SERVICESTATE_STOPPED);
                }
            }
        }

        public void GetWin32ServiceList(bool bOnlyActive, out string[] ppArrayName, out string[] ppArrayDisplayName, out string[] ppArrayDescription, out int[] ppArrayServiceType, out int[] ppArrayServiceState)
        {
            List<XElement> list = Store.Items("win32Service").Where(e => !bOnlyActive || Store.Int(e, "state") == (int)ServiceState.SERVICESTATE_RUNNING).ToList();
            ppArrayName = list.Select(e => Store.Text(e, "name")).ToArray();
            ppArrayDisplayName = list.Select(e => Store.Text(e, "displayName")).ToArray();
            ppArrayDescription = list.Select(e => Store.Text(e, "description")).ToArray();
            ppArrayServiceType = list.Select(e => Store.Int(e, "type")).ToArray();
            ppArrayServiceState = list.Select(e => Store.Int(e, "state")).ToArray();
        }
    }

    /// <summary>
    /// Servers and results come from the data file's speedTestServer elements and the network's
    /// speedTestUp/speedTestDown (bits per second).
    /// </summary>
    internal class SpeedTestManager : ISpeedTestManager
    {
        public void GetServerDetails(int lServerIndex, out string pbstrTargetHostName, out string pbstrHostedBy, out string pbstrServerLocation, out string pbstrDistance, out string pbstrLatency)
        {
            XElement e = Store.Items("speedTestServer")[lServerIndex];
            pbstrTargetHostName = Store.Text(e, "host");
            pbstrHostedBy = Store.Text(e, "hostedBy");
            pbstrServerLocation = Store.Text(e, "location");
            pbstrDistance = Store.Text(e, "distance");
            pbstrLatency = Store.Text(e, "latency");
        }

        private long Run(int lNetworkInfoID, string strAttribute)
        {
            IsRunning = true;
            long lResult = Store.Long(Store.Items("network")[lNetworkInfoID - 1], strAttribute);
            IsRunning = false;
            return lResult;
        }

        public void RunUploadTest(int lNetworkInfoID, out long pi64BandwidthUp) { pi64BandwidthUp = Run(lNetworkInfoID, "speedTestUp"); }
        public void RunDownloadTest(int lNetworkInfoID, out long pi64BandwidthDown) { pi64BandwidthDown = Run(lNetworkInfoID, "speedTestDown"); }
        public bool IsRunning { get; private set; }
        public void Cancel() { IsRunning = false; }
    }

    internal class ExternalStateManager : IExternalStateManager
    {
        internal readonly Dictionary<int, object[]> States = new Dictionary<int, object[]>();

        public void SetState(int lState, int lQualifier, int lInformation1, int lInformation2, string bstrInformation1, string bstrInformation2)
        {
            lock (States)
            {
                States[lState] = new object[] { lQualifier, lInformation1, lInformation2, bstrInformation1, bstrInformation2 };
            }
        }
    }

    /// <summary>
    /// Access point scores are the data file's; the stand-in scores no interfaces.
    /// </summary>
    internal class ScoringManager : IScoringManager
    {
        public void Clear() { throw new NotImplementedException(); }
        public void GetInterfaceScores(out string[] ppArrayNetworkInterfaceMACAddress, out int[] ppArrayScore) { throw new NotImplementedException(); }
        public void SetInterfaceScores(string[] pArrayNetworkInterfaceMACAddress, int[] pArrayScore) { throw new NotImplementedException(); }
        public void SetAccessPointScores(string[] pArrayBSSID, int[] pArrayScore) { throw new NotImplementedException(); }

        public void GetAccessPointScores(out string[] ppArrayBSSID, out int[] ppArrayScore)
        {
            Dictionary<string, int> dictionaryScores = Store.Items("accessPoint").ToDictionary(e => Store.Text(e, "bssid"), e => Store.Int(e, "score"));
            ppArrayBSSID = dictionaryScores.Keys.ToArray();
            ppArrayScore = dictionaryScores.Values.ToArray();
        }
    }

    /// <summary>
    /// Service actions per connection-count trigger, as set.
    /// </summary>
    internal class ActivityManager : IActivityManager
    {
        private readonly Dictionary<Tuple<int, int, int>, Tuple<string[], int[], bool[]>> _dictionaryRules = new Dictionary<Tuple<int, int, int>, Tuple<string[], int[], bool[]>>();

        public void ClearPriorityConnectionCountTriggeredRules() { _dictionaryRules.Clear(); }

        public void GetPriorityConnectionCountTriggeredRuleList(out int[] ppArraylPriority, out int[] ppArraylCurrentPortCount, out int[] ppArraylPreviousPortCount)
        {
            ppArraylPriority = _dictionaryRules.Keys.Select(k => k.Item1).ToArray();
            ppArraylCurrentPortCount = _dictionaryRules.Keys.Select(k => k.Item2).ToArray();
            ppArraylPreviousPortCount = _dictionaryRules.Keys.Select(k => k.Item3).ToArray();
        }

        public void GetPriorityConnectionCountTriggeredRule(int lPriority, int lCurrentPortCount, int lPreviousPortCount, out string[] ppArrayServiceName, out int[] pArrayplDesiredServiceState, out bool[] pArraybWait)
        {
            Tuple<string[], int[], bool[]> rule = _dictionaryRules[Tuple.Create(lPriority, lCurrentPortCount, lPreviousPortCount)];
            ppArrayServiceName = rule.Item1;
            pArrayplDesiredServiceState = rule.Item2;
            pArraybWait = rule.Item3;
        }

        public void SetPriorityConnectionCountTriggeredRule(int lPriority, int lCurrentPortCount, int lPreviousPortCount, string[] pArrayServiceName, int[] pArraylDesiredServiceState, bool[] pArraybWait)
        {
            _dictionaryRules[Tuple.Create(lPriority, lCurrentPortCount, lPreviousPortCount)] = Tuple.Create(pArrayServiceName, pArraylDesiredServiceState, pArraybWait);
        }

        public void RemovePriorityConnectionCountTriggeredRule(int lPriority, int lCurrentPortCount, int lPreviousPortCount)
        {
            _dictionaryRules.Remove(Tuple.Create(lPriority, lCurrentPortCount, lPreviousPortCount));
        }
    }

    /// <summary>
    /// Service action lists per priority and per category, as set; the statistics are this
    /// machine's memory in use and CPU use since the previous call.
    /// </summary>
    internal class GroupBoostManager : IGroupBoostManager
    {
        private readonly Dictionary<object, object[]> _dictionaryActionLists = new Dictionary<object, object[]>();
        private TimeSpan _tsProcessorTimeLast = TimeSpan.Zero;
        private DateTime _dtLast = DateTime.MinValue;

        public void ClearBoostedGroups() { _dictionaryActionLists.Clear(); }

        public void GetBoostedGroupActiveStastics(out int plCPUUsage, out long pi64MemoryUsage, out int plReserved1, out int plReserved2)
        {
            Process[] processes = Process.GetProcesses();
            pi64MemoryUsage = processes.Sum(p => p.WorkingSet64);
            TimeSpan tsProcessorTime = new TimeSpan(processes.Sum(p => { try { return p.TotalProcessorTime.Ticks; } catch (Exception) { return 0L; } }));
            DateTime dtNow = DateTime.Now;
            plCPUUsage = (_dtLast == DateTime.MinValue) ? 0 : (int)(100 * (tsProcessorTime - _tsProcessorTimeLast).TotalSeconds / (dtNow - _dtLast).TotalSeconds / Environment.ProcessorCount);
            _tsProcessorTimeLast = tsProcessorTime;
            _dtLast = dtNow;
            plReserved1 = plReserved2 = 0;
        }

        private void Get(object oKey, out string[] ppArrayServiceName, out int[] ppArrayServiceStartType, out int[] ppArrayServiceState, out bool[] ppArrayWait)
        {
            object[] oLists;
            if (!_dictionaryActionLists.TryGetValue(oKey, out oLists))
            {
                oLists = new object[] { new string[0], new int[0], new int[0], new bool[0] };
            }
            ppArrayServiceName = (string[])oLists[0];
            ppArrayServiceStartType = (int[])oLists[1];
            ppArrayServiceState = (int[])oLists[2];
            ppArrayWait = (bool[])oLists[3];
        }

        public void GetBoostedGroupPriorityList(out int[] ppArraylPriority) { ppArraylPriority = _dictionaryActionLists.Keys.OfType<int>().ToArray(); }
        public void GetBoostedGroupPriorityActionList(int lPriority, out string[] ppArrayServiceName, out int[] ppArrayServiceStartType, out int[] ppArrayServiceState, out bool[] ppArrayWait) { Get(lPriority, out ppArrayServiceName, out ppArrayServiceStartType, out ppArrayServiceState, out ppArrayWait); }
        public void SetBoostedGroupPriorityActionList(int lPriority, string[] pArrayServiceName, int[] pArrayServiceStartType, int[] pArrayServiceState, bool[] pArrayWait) { _dictionaryActionLists[lPriority] = new object[] { pArrayServiceName, pArrayServiceStartType, pArrayServiceState, pArrayWait }; }
        public void ClearBoostedGroupPriorityActionList(int lPriority) { _dictionaryActionLists.Remove(lPriority); }
        public void GetBoostedGroupCategoryList(out string[] ppArrayCategory) { ppArrayCategory = _dictionaryActionLists.Keys.OfType<string>().ToArray(); }
        public void GetBoostedGroupCategoryActionList(string bstrCategory, out string[] ppArrayServiceName, out int[] ppArrayServiceStartType, out int[] ppArrayServiceState, out bool[] ppArrayWait) { Get(bstrCategory, out ppArrayServiceName, out ppArrayServiceStartType, out ppArrayServiceState, out ppArrayWait); }
        public void SetBoostedGroupCategoryActionList(string bstrCategory, string[] pArrayServiceName, int[] pArrayServiceStartType, int[] pArrayServiceState, bool[] pArrayWait) { _dictionaryActionLists[bstrCategory] = new object[] { pArrayServiceName, pArrayServiceStartType, pArrayServiceState, pArrayWait }; }
        public void ClearBoostedGroupCategoryActionList(string bstrCategory) { _dictionaryActionLists.Remove(bstrCategory); }
    }
}
