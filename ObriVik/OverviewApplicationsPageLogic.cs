/*
 * Drives an applications overview page: a background poll reads connected networks and
 * per-application rule entries from the IPrivoTia services, and the progress handler turns each
 * snapshot into list rows, legend colours, per-network speed totals and a no-interfaces overlay.
 * Data passes between the worker and the progress handler through copied lists guarded by locks,
 * plus a flag that asks the host to re-measure width when the network count changes. ShowPage and
 * the service connection events together start polling only when the page is visible and the
 * service is connected, and stop it otherwise. Row edits to priority, limits, block and pin are
 * written back as rules, while sort and show-all choices are saved to settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZaldeLio;
using KillerUtils;
using KillerUtils.Localization;
using PriraRio;
using KillerTypes;
using KillerAddIn;
using KillerAddIn.DomainList;

using DevExpress.XtraEditors;
using System.Threading;

namespace ObriVik
{
    /// <summary>
    /// Passes itself to ProcessDomainListLogic as that object's IUXActions, so the public colour,
    /// limit and coloredApplicationBWC methods below are reachable from the list logic. Owns the
    /// background worker and the list logic, and releases both in Dispose.
    /// </summary>
    internal class OverviewApplicationsPageLogic : IUXActions, IDisposable
    {
        /// <summary>
        /// Set by ShowPage; ServiceConnected reads it to decide whether a reconnect should resume
        /// polling.
        /// </summary>
        protected bool _bPageShowing = false;

        private Control _controlSummarySpeeds = null;

        private ZaldeLio.IPrivoTia _IPrivoTia = null;

        private KillerAddIn.IKillerAddInHost _IKillerAddInHost = null;

        /// <summary>
        /// UpdateAll passes this flag as bUpdateMaxUsage, so while it is true each refresh also
        /// recalculates the rows' maximum bandwidth usage; ShowPage sets it to true on every show
        /// or hide.
        /// </summary>
        private bool _bFirstUpdateToList = true;

        /// <summary>
        /// Category name written onto every rule the user edits in
        /// coloredApplicationBWC_ValuesChanged; coloredApplicationBWC_Pin keeps the limits and
        /// priority of rules already in this category.
        /// </summary>
        private const string _strCategory_UserDefined = "UserDefined";

        /// <summary>
        /// Guards _bNotifyWidthChanged, which the worker sets and the progress handler reads and
        /// clears.
        /// </summary>
        private object _oLockForbNotifyWidthChanged = new object();

        private KillerUtils.KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();

        /// <summary>
        /// Last network count seen by the worker. Starting at -1 means the first poll always
        /// differs from the count, even when zero networks are connected, so the first update also
        /// raises the width-changed notification.
        /// </summary>
        private int _iNumberNetworksConnected = -1;

        /// <summary>
        /// Latest successful rule snapshot, replaced by the worker under a lock on the list and
        /// copied under the same lock by UpdateList.
        /// </summary>
        private List<ZaldeLio.IProcessDomainInfo> _listProcessDomainInfo = new List<ZaldeLio.IProcessDomainInfo>();

        /// <summary>
        /// Connected networks from the latest poll; locked together with _iNumberNetworksConnected
        /// so the progress handler copies a matching pair.
        /// </summary>
        private List<ZaldeLio.INetworkInfo> _listListNetworkInfoConnected = new List<ZaldeLio.INetworkInfo>();

        /// <summary>
        /// Interface ID to legend colour, rebuilt on each UI update by
        /// RebuildDeviceIDToColorMapping and read by UpdateLegend and GetColorForDeviceID.
        /// </summary>
        private Dictionary<int, Color> _dictionaryDeviceIDToColor = new Dictionary<int, Color>();

        /// <summary>
        /// Priority value to interface, filled only while multi-interface is enabled; used to give
        /// active entries without an interface an interface ID.
        /// </summary>
        private Dictionary<int, ZaldeLio.INetworkInterfaceInfo> _dictPriorityToNetworkInterface = new Dictionary<int, ZaldeLio.INetworkInterfaceInfo>();

        /// <summary>
        /// True once the poll interval came from the configuration manager; while false, each
        /// connection tries again.
        /// </summary>
        private bool _bPollIntervalRetrieved;

        /// <summary>
        /// Milliseconds the worker sleeps between polls, both after a normal pass and after an
        /// exception.
        /// </summary>
        private int _iPollInterval;

        /// <summary>
        /// Set by the worker when the connected network count changes and consumed once per UI
        /// update, so PreferredWidthChanged fires once per observed change.
        /// </summary>
        private bool _bNotifyWidthChanged = false;

        private ProcessDomainListLogic _processDomainListLogic = null;

        /// <summary>
        /// Label text captured at construction and used as the suffix after the row count; for
        /// example a label text of items with 12 rows shows 12 items.
        /// </summary>
        private string _stringResultsText = null;

        /// <summary>
        /// Speed slots indexed from 0 to Count-1; each update assigns slot i to the i-th connected
        /// network.
        /// </summary>
        private PriraRio.ISummarySpeeds _IsummarySpeeds = null;

        private PriraRio.ILegendColorKeyLabels _IlegendColorKeyLabels = null;

        private Control _controlHost = null;

        private Control _Control_NoNetworkInterfaces = null;

        private XtraScrollableControl _xtraScrollableControl = null;

        private ToggleSwitch _toggleSwitch_ShowAllApplications = null;

        private ListBox _listBoxNetworkColors = null;

        private ListBox _listBoxWirelessDeviceColors = null;

        private ListBox _listBoxWiredDeviceColors = null;

        private LabelControl _labelControl_ResultsCount = null;

        private bool _bSummaryView = false;

        private bool _bShowAllApplicationsDomains = false;

        private bool _bSortAscending = true;

        /// <summary>
        /// Default sort column, replaced in the constructor by the saved setting.
        /// </summary>
        private PriraRio.ColumnNumbers _SortColumnNumber = ColumnNumbers.Column4;

        private PriraRio.ColumnHeaders _columnHeaders = null;

        /// <summary>
        /// Called at the end of every UI update, after rows and speed panels have been refreshed.
        /// </summary>
        private UpdateLayout _UpdateLayout = null;

        /// <summary>
        /// Raised with null event arguments after a UI update in which the network count changed.
        /// </summary>
        private event EventHandler _PreferredWidthChanged = null;

        /// <summary>
        /// UpdateLayout
        /// </summary>
        public delegate void UpdateLayout();

        /// <summary>
        /// OverviewApplicationsPageLogic Constructor
        /// </summary>
        /// <param name="IprivoTia">The ZaldeLio</param>
        /// <param name="controlHost">The control hosting this page</param>
        public OverviewApplicationsPageLogic(ZaldeLio.IPrivoTia IprivoTia, Control controlHost, KillerAddIn.IKillerAddInHost IkillerAddInHost, Control controlSummarySpeeds, bool bSummaryView, PriraRio.ISummarySpeeds IsummarySpeeds,
            PriraRio.ILegendColorKeyLabels IlegendColorKeyLabels, Control control_NoNetworkInterfaces, PriraRio.ColumnHeaders columnHeaders, XtraScrollableControl xtraScrollableControl,
            LabelControl labelControl_ResultsCount, ToggleSwitch toggleSwitch_ShowAllApplications, ListBox listBoxWirelessDeviceColors, ListBox listBoxWiredDeviceColors, ListBox listBoxNetworkColors,
            UpdateLayout updateLayout, EventHandler PreferredWidthChanged)
        {
            // Only the IPrivoTia argument is checked; the others are stored as given, and several
            // are used straight away below.
            if (IprivoTia == null)
            {
                throw new ArgumentNullException();
            }

            _controlSummarySpeeds = controlSummarySpeeds;

            _controlHost = controlHost;
            _IKillerAddInHost = IkillerAddInHost;

            _bSummaryView = bSummaryView;

            _columnHeaders = columnHeaders;

            _xtraScrollableControl = xtraScrollableControl;
            _labelControl_ResultsCount = labelControl_ResultsCount;
            // Read before any update so the suffix is the label's starting text, not a count
            // already written by UpdateResultsText.
            _stringResultsText = _labelControl_ResultsCount.Text;
            _toggleSwitch_ShowAllApplications = toggleSwitch_ShowAllApplications;
            _listBoxWirelessDeviceColors = listBoxWirelessDeviceColors;
            _listBoxWiredDeviceColors = listBoxWiredDeviceColors;
            _listBoxNetworkColors = listBoxNetworkColors;
            _IsummarySpeeds = IsummarySpeeds;
            _IlegendColorKeyLabels = IlegendColorKeyLabels;
            _Control_NoNetworkInterfaces = control_NoNetworkInterfaces;

            _IPrivoTia = IprivoTia;

            // Empties the row container before ProcessDomainListLogic takes it over, so the list
            // starts with no rows.
            _xtraScrollableControl.Controls.Clear();
            // The list logic receives this page as its IUXActions, the row container and the
            // summary-view flag.
            _processDomainListLogic = new ProcessDomainListLogic(IprivoTia, this, _xtraScrollableControl, _bSummaryView);

            // Each saved setting is written to the list logic and mirrored in a field in one
            // chained assignment; the fields are what the worker later rereads and the progress
            // handler pushes back to the list logic.
            _bShowAllApplicationsDomains = _processDomainListLogic.ShowAllApplications = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;
            _bSortAscending = _processDomainListLogic.SortAscending = _IPrivoTia.SettingsManager.GetKillerSettings(true).SortAscending;
            _SortColumnNumber = _processDomainListLogic.SortedColumnNumber = (ColumnNumbers)_IPrivoTia.SettingsManager.GetKillerSettings(true).SortColumnNumber;

            // Makes the header arrow match the restored sort before the first refresh.
            _columnHeaders.SetColumnImageSate(_SortColumnNumber, _bSortAscending ? ColumnHeaderButton.ImageState.SortAscending : ColumnHeaderButton.ImageState.SortDescending);

            _toggleSwitch_ShowAllApplications.IsOn = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;

            // The handler hands the work to the UI thread with BeginInvoke.
            _IPrivoTia.ServiceConnectionChangedState += new EventHandler<ServiceConnectionStateEventArgs>(Service_ConnectionChangedState);

            _toggleSwitch_ShowAllApplications.Toggled += new EventHandler(toggleSwitch_ShowAllApplications_Toggled);

            _columnHeaders.SummaryView = _bSummaryView;
            // Header clicks change the sort; clicks on Column2 are ignored by the handler.
            _columnHeaders.ColumnClicked += new EventHandler<MivaVio.DataEventArgs<PriraRio.ColumnNumbers>>(columnHeaders1_ColumnClicked);

            _UpdateLayout = updateLayout;

            _PreferredWidthChanged = PreferredWidthChanged;

            // Cancellation is what StopBackgroundThread relies on, and progress reporting is how
            // the worker signals a fresh snapshot to the progress handler.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorker_ProgressChanged);
        }

        /// <summary>
        /// Dispose code
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose code
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Only managed members are released; the worker and the list logic are each disposed
            // if present.
            if (disposing)
            {
                if (_backgroundWorker != null)
                {
                    _backgroundWorker.Dispose();
                }

                if (_processDomainListLogic != null)
                {
                    _processDomainListLogic.Dispose();
                }
            }
        }

        /// <summary>
        /// StartBackgroundThread
        /// </summary>
        private void StartBackgroundThread()
        {
            // Starts BackgroundWorker_DoWork, which polls until cancelled; callers are ShowPage
            // and ServiceConnected.
            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// StopBackgroundThread
        /// </summary>
        private void StopBackgroundThread()
        {
            // Only requests cancellation: the polling loop checks it at the top of each pass, so a
            // pass in progress and its sleep finish first.
            _backgroundWorker.CancelAsync();
        }


        /// <summary>
        /// RebuildDeviceIDToColorMapping
        /// </summary>
        private void RebuildDeviceIDToColorMapping()
        {
            //clear dictionary
            _dictionaryDeviceIDToColor.Clear();

            // Wired and wireless interfaces are counted separately, so each kind takes colours
            // from its own list in order: the first wired interface gets entry 0 of the wired
            // list, the second entry 1, and likewise for wireless. Interfaces that are neither get
            // no entry and therefore no legend line.
            int iWiredIndex = 0;
            int iWirelessIndex = 0;
            //get current network info list
            List<ZaldeLio.INetworkInterfaceInfo> listNetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
            foreach(ZaldeLio.INetworkInterfaceInfo networkInterfaceInfo in listNetworkInterfaceInfo)
            {
                if(networkInterfaceInfo.IsWired())
                {
                    // An index past the end of the list box yields a fully transparent colour from
                    // GetColorForARGBString.
                    _dictionaryDeviceIDToColor[networkInterfaceInfo.ID] = GetColorForIndexFromListBox(_listBoxWiredDeviceColors, iWiredIndex);
                    iWiredIndex++;
                }
                else if(networkInterfaceInfo.IsWireless())
                {
                    _dictionaryDeviceIDToColor[networkInterfaceInfo.ID] = GetColorForIndexFromListBox(_listBoxWirelessDeviceColors, iWirelessIndex);
                    iWirelessIndex++;
                }
            }
        }


        /// <summary>
        /// UpdateLegend
        /// </summary>
        private void UpdateLegend()
        {
            // With no coloured interfaces the legend is left as it was rather than cleared.
            if(_dictionaryDeviceIDToColor.Count > 0)
            {
                List<string> listColorNames = new List<string>();
                List<string> listNetworkInterfaceTypeNames = new List<string>();
                List<Color> listColors = new List<Color>();
                Color colorCurrent = Color.Black;
                //get current network info list

                List<ZaldeLio.INetworkInterfaceInfo> listNetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
                // Walks the connected list rather than the dictionary so the legend follows the
                // manager's interface order; only interfaces that received a colour are added,
                // which keeps the three lists aligned by index.
                foreach (ZaldeLio.INetworkInterfaceInfo networkInterfaceInfo in listNetworkInterfaceInfo)
                {
                    string strTypeName = networkInterfaceInfo.DisplayNetworkInterfaceType;

                    if(_dictionaryDeviceIDToColor.TryGetValue(networkInterfaceInfo.ID, out colorCurrent))
                    {
                        listColorNames.Add(networkInterfaceInfo.Name);
                        listNetworkInterfaceTypeNames.Add(strTypeName);
                        listColors.Add(colorCurrent);
                    }
                }

                string[] arrayNames = listColorNames.ToArray();
                string[] arrayTypeNames = listNetworkInterfaceTypeNames.ToArray();
                Color[] arrayColors = listColors.ToArray();

                if (_IlegendColorKeyLabels != null)
                {
                    // Element i of each array describes the same interface: type name, name and
                    // colour.
                    _IlegendColorKeyLabels.UpdateLegend(arrayTypeNames, arrayNames, arrayColors);
                }
            }
        }


        /// <summary>
        /// UpdatePriorityRouting
        /// </summary>
        private void UpdatePriorityRouting()
        {
            bool bMultiInterfaceEnabled = false;

            // Cleared first so that, with multi-interface off, no priority maps to an interface
            // and EnsureAllActiveProcessDomainsHaveValidDeviceID falls back to the first connected
            // interface.
            _dictPriorityToNetworkInterface.Clear();

            _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bMultiInterfaceEnabled);
            if (bMultiInterfaceEnabled)
            {
                List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoDetailedList();
                // The detailed mapping is narrowed to the INetworkInterfaceInfo view held by the
                // field; the dictionary is replaced, not merged.
                _dictPriorityToNetworkInterface = PriorityRoutingDialog.BuildPriotyToNetworkInterfaceMapping(_IPrivoTia, listNetworkInterfaceInfo).ToDictionary(x => x.Key, x => (INetworkInterfaceInfo)x.Value);
            }
        }

        /// <summary>
        /// Gives every active entry whose NetworkInterfaceInfoID is -1 an interface: the one mapped
        /// from its priority if present, otherwise the first connected interface, or -1 again when
        /// nothing is connected. Inactive entries and entries that already have an ID are
        /// untouched, and only the items change, not the list. Example: with priority map {1:
        /// interface 7} and first connected interface 4, an active priority-1 entry gets 7 and a
        /// priority-3 entry gets 4.
        /// </summary>
        private void EnsureAllActiveProcessDomainsHaveValidDeviceID(ref List<IProcessDomainInfo> listProcessDomainInfo)
        {
            int iNetworkInterfaceInfoID = -1;
            //we are going to cache the first device id incase we need it later and can not figure out its interface from its priority
            List<INetworkInterfaceInfo> listNetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
            if(listNetworkInterfaceInfo.Count > 0)
            {
                iNetworkInterfaceInfoID = listNetworkInterfaceInfo[0].ID;
            }
            foreach (IProcessDomainInfo processDomainInfo in listProcessDomainInfo)
            {
                if(processDomainInfo.Active && processDomainInfo.NetworkInterfaceInfoID == -1)
                {
                    INetworkInterfaceInfo networkInterfaceInfo = null;
                    if (_dictPriorityToNetworkInterface.TryGetValue(processDomainInfo.Priority, out networkInterfaceInfo))
                    {
                        processDomainInfo.NetworkInterfaceInfoID = networkInterfaceInfo.ID;
                    }
                    else 
                    {
                        processDomainInfo.NetworkInterfaceInfoID = iNetworkInterfaceInfoID;
                    }
                }
            }
        }

        /// <summary>
        /// BackgroundWorker_ProgressChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs once per successful poll. First reconciles the toggle and list logic with the
            // show-all value the worker read from settings.
            TestAndUpdateShowAllApplicationsDomains();

            // Sort values the worker reread from settings are pushed to the list logic before the
            // rows are updated.
            _processDomainListLogic.SortAscending = _bSortAscending;
            _processDomainListLogic.SortedColumnNumber = _SortColumnNumber;

            // Colours are rebuilt before the legend, which lists only interfaces present in the
            // rebuilt map.
            RebuildDeviceIDToColorMapping();

            UpdateLegend();

            List<ZaldeLio.INetworkInfo> listListNetworkInfoConnected = null;
            int iNumberNetworksConnected = 0;
            // Copies the network list and count under the worker's lock so the rest of this
            // handler uses one consistent snapshot while the worker may replace the originals.
            lock (_listListNetworkInfoConnected)
            {
                listListNetworkInfoConnected = new List<INetworkInfo>(_listListNetworkInfoConnected);
                iNumberNetworksConnected = _iNumberNetworksConnected;
            }

            bool bNotifyWidthChanged = false;
            // Reads and clears the flag in one locked step, so a change reported by the worker is
            // acted on once.
            lock (_oLockForbNotifyWidthChanged)
            {
                bNotifyWidthChanged = _bNotifyWidthChanged;
                _bNotifyWidthChanged = false;
            }

            UpdateAll(listListNetworkInfoConnected, iNumberNetworksConnected);
            // Raised after UpdateAll so the host measures the layout that already reflects the new
            // network count.
            if (bNotifyWidthChanged && _PreferredWidthChanged != null)
            {
                _PreferredWidthChanged(this, null);
            }
        }

        /// <summary>
        /// BackgroundWorker_DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Polls until cancellation is requested. Each pass refreshes the network list and
            // count, lets the list logic do its background work, fetches rule entries, fills
            // missing interface IDs, rereads sort and show-all settings, and reports progress only
            // when the rule fetch succeeded. An exception skips the rest of the pass; the loop
            // sleeps and tries again.
            bool bResult = false;

            // If sender is not a BackgroundWorker the method returns without polling.
            BackgroundWorker worker = sender as BackgroundWorker;

            if (worker != null)
            {
                while (worker.CancellationPending == false)
                {
                    try
                    {

                        // The network list and count are updated together under the list's lock;
                        // the width flag's own lock is taken inside it.
                        lock (_listListNetworkInfoConnected)
                        {
                            // A null result from the manager becomes an empty list so the count
                            // comparison below and the handler's copy never see null.
                            _listListNetworkInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
                            if (_listListNetworkInfoConnected == null)
                            {
                                _listListNetworkInfoConnected = new List<INetworkInfo>();
                            }

                            // Example: with one network remembered and two now connected, the
                            // count becomes 2 and the width flag is set; an unchanged count leaves
                            // the flag as it was.
                            if (_iNumberNetworksConnected != _listListNetworkInfoConnected.Count)
                            {
                                _iNumberNetworksConnected = _listListNetworkInfoConnected.Count;

                                lock (_oLockForbNotifyWidthChanged)
                                {
                                    _bNotifyWidthChanged = true;
                                }
                            }
                        }

                        // Lets the list logic do its own background work on this thread before the
                        // rule list is fetched.
                        _processDomainListLogic.BackgroundWorker_DoWork();

                        List <IProcessDomainInfo> listProcessDomainInfo = new List<IProcessDomainInfo>();
                        // The toggle is read here on the worker thread, and its negation is the
                        // first argument, so with the toggle on false is passed.
                        bResult = _IPrivoTia.RulesManager.GetProcessDomainlist(!_toggleSwitch_ShowAllApplications.IsOn, out listProcessDomainInfo);
                        // Runs even when the fetch failed; in that case the result is not stored.
                        EnsureAllActiveProcessDomainsHaveValidDeviceID(ref listProcessDomainInfo);
                        if (bResult)
                        {
                            lock (_listProcessDomainInfo)
                            {
                                // The stored list is a fresh copy, so UpdateList's snapshot never
                                // shares a list with the next poll.
                                _listProcessDomainInfo = new List<IProcessDomainInfo>(listProcessDomainInfo);
                            }
                        }

                        // Settings are reread each pass so changes saved elsewhere reach the UI
                        // through the progress handler.
                        _bShowAllApplicationsDomains = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;
                        _bSortAscending = _IPrivoTia.SettingsManager.GetKillerSettings(true).SortAscending;
                        _SortColumnNumber = (ColumnNumbers)_IPrivoTia.SettingsManager.GetKillerSettings(true).SortColumnNumber;

                        if (bResult)
                        {
                            // Triggers BackgroundWorker_ProgressChanged to apply this pass's
                            // snapshot.
                            worker.ReportProgress(0);//update UI
                        }

                        Thread.Sleep(_iPollInterval);
                    }
                    catch(Exception)
                    {
                        // Keeps the loop alive after a failed pass, at the normal poll pace.
                        Thread.Sleep(_iPollInterval);
                    }
 
                }
            }
        }

        /// <summary>
        /// OnPageLoad
        /// </summary>
        internal void OnPageLoad()
        {
            // Loads the poll interval; any failure is swallowed, leaving the retrieval flag false
            // so a later connection retries.
            try
            {
                InitializeDataOnServiceConnection();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Service_ConnectionChangedState
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="serviceConnectionStateEventArgs"></param>
        private void Service_ConnectionChangedState(object sender, ServiceConnectionStateEventArgs serviceConnectionStateEventArgs)
        {
            // Null arguments are ignored.
            if (serviceConnectionStateEventArgs != null)
            {
                if (serviceConnectionStateEventArgs.Connected)
                {
                    // BeginInvoke queues the handler on the scrollable control's UI thread and
                    // returns at once.
                    _xtraScrollableControl.BeginInvoke(new InvokeDelegate(ServiceConnected));
                }
                else
                {
                    _xtraScrollableControl.BeginInvoke(new InvokeDelegate(ServiceDisconnected));
                }
            }
        }

        private delegate void InvokeDelegate();

        /// <summary>
        /// ServiceConnected
        /// </summary>
        private void ServiceConnected()
        {
            // Initialises data first so the worker starts with a poll interval; polling resumes
            // only if the page is showing.
            InitializeDataOnServiceConnection();

            if (_bPageShowing)
            {
                StartBackgroundThread();
            }
        }

        /// <summary>
        /// ServiceDisconnected
        /// </summary>
        private void ServiceDisconnected()
        {
            // Requests the worker stop, then drops list state and rows so no stale entries remain
            // while disconnected.
            StopBackgroundThread();
            _processDomainListLogic.Cleanup();
            _xtraScrollableControl.Controls.Clear();
        }

        /// <summary>
        /// columnHeaders1_ColumnClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="sortedColumnNumber"></param>
        private void columnHeaders1_ColumnClicked(object sender, DataEventArgs<PriraRio.ColumnNumbers> sortedColumnNumber)
        {
            //Not all headers have a name....
            if (sortedColumnNumber.Value != ColumnNumbers.Column2)
            {
                // Clicking the current column flips direction; any other column starts ascending.
                // Example: sorted by Column4 ascending, a click on Column4 gives descending, then
                // a click on Column3 gives Column3 ascending.
                if (_processDomainListLogic.SortedColumnNumber == sortedColumnNumber.Value)
                {
                    _processDomainListLogic.SortAscending = !_processDomainListLogic.SortAscending;
                }
                else
                {
                    _processDomainListLogic.SortAscending = true;
                }
                _processDomainListLogic.SortedColumnNumber = sortedColumnNumber.Value;

                _columnHeaders.SetColumnImageSate(_processDomainListLogic.SortedColumnNumber, _processDomainListLogic.SortAscending ? ColumnHeaderButton.ImageState.SortAscending : ColumnHeaderButton.ImageState.SortDescending);

                // Persisted because the worker rereads sort settings each pass and the progress
                // handler pushes them to the list logic; without saving, the next update would
                // restore the old sort.
                _IPrivoTia.SettingsManager.GetKillerSettings(true).SortAscending = _processDomainListLogic.SortAscending;
                _IPrivoTia.SettingsManager.GetKillerSettings(true).SortColumnNumber = (int)_processDomainListLogic.SortedColumnNumber;

            }
        }

        /// <summary>
        /// toggleSwitch_ShowAllApplications_Toggled
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toggleSwitch_ShowAllApplications_Toggled(object sender, EventArgs e)
        {
            // The field carries the user's choice into TestAndUpdateShowAllApplicationsDomains,
            // which saves it.
            _bShowAllApplicationsDomains = _toggleSwitch_ShowAllApplications.IsOn;

            TestAndUpdateShowAllApplicationsDomains();
        }

        /// <summary>
        /// TestAndUpdateShowAllApplicationsDomains
        /// </summary>
        private void TestAndUpdateShowAllApplicationsDomains()
        {
            // Keeps the toggle in step with the field, which may have come from settings via the
            // worker.
            _toggleSwitch_ShowAllApplications.IsOn = _bShowAllApplicationsDomains;
            // Settings and list logic are written only on a difference; the list logic's value is
            // read back from the saved settings so both agree.
            if (_processDomainListLogic.ShowAllApplications != _bShowAllApplicationsDomains)
            {
                _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains = _bShowAllApplicationsDomains;
                _processDomainListLogic.ShowAllApplications = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;
            }
        }

        /// <summary>
        /// UpdateResultsText
        /// </summary>
        private void UpdateResultsText()
        {
            // The count is the number of child controls in the row container, so it counts
            // whatever rows the list logic has placed there.
            _labelControl_ResultsCount.Text = _xtraScrollableControl.Controls.Count.ToString() + " " + _stringResultsText;
        }

        /// <summary>
        /// UpdateList
        /// </summary>
        /// <returns></returns>
        private bool UpdateList(bool bUpdateMaxUsage=false)
        {
            // Works on a copy taken under the lock so the worker can replace the stored list while
            // rows are updated. Always returns true.
            List<ZaldeLio.IProcessDomainInfo> listProcessDomainInfo = null;
            lock (_listProcessDomainInfo)
            {
                listProcessDomainInfo = new List<IProcessDomainInfo>(_listProcessDomainInfo);
            }

            _processDomainListLogic.Update(listProcessDomainInfo);

            if (bUpdateMaxUsage)
            {
                // Only when asked, as UpdateAll does while _bFirstUpdateToList is set.
                _processDomainListLogic.UpdateMaxBandwidthUsage(listProcessDomainInfo);
            }
            UpdateResultsText();

            return true;
        }


        /// <summary>
        /// UpdateAll
        /// </summary>
        /// <returns></returns>
        private bool UpdateAll(List<INetworkInfo>listListNetworkInfoConnected, int iNumberNetworksConnected)
        {
            // Rows are updated first, and the totals then read the list logic's
            // ListProcessDomainInfo; the layout callback runs last, after rows and speed panels
            // have changed.
            UpdateList(_bFirstUpdateToList);
            UpdateUploadDownloadTotals(listListNetworkInfoConnected, iNumberNetworksConnected);

            if (_UpdateLayout != null)
            {
                _UpdateLayout();
            }
            return true;
        }

        /// <summary>
        /// UpdateUploadDownloadTotals
        /// </summary>
        private void UpdateUploadDownloadTotals(List<INetworkInfo> listListNetworkInfoConnected, int iNumberNetworksConnected)
        {
            // Slots are relabelled and given IDs first, so the zero entries below use this
            // update's network IDs.
            UpdateSummaryDeviceSpeedsLayout(listListNetworkInfoConnected, iNumberNetworksConnected);
            Dictionary<int, Tuple<long, long>> mapIDToUpDownViewport = new Dictionary<int, Tuple<long, long>>();
            // Every slot ID starts at zero up and down, so a network with no application traffic
            // still gets its speeds reset.
            for (int i = 0; i < _IsummarySpeeds.Count; i++)
            {
                Tuple<long, long> tuple = new Tuple<long, long>(0, 0);
                mapIDToUpDownViewport[_IsummarySpeeds[i].ID] = tuple;
            }
            // Each entry with an interface ID is mapped to its network and its rates are added to
            // that network's totals. Example: two entries on network 3 with rates 100 up, 200 down
            // and 50 up, 0 down give network 3 a total of 150 up and 200 down. A network with no
            // slot still gets an entry.
            foreach (IProcessDomainInfo item in _processDomainListLogic.ListProcessDomainInfo)
            {
                if (item != null)
                {
                    if (item.NetworkInterfaceInfoID != -1)
                    {
                        int iNetworkID = -1;
                        // Entries whose interface cannot be mapped, or that map to -1, add
                        // nothing.
                        bool bSuccess = _IPrivoTia.NetworkManager.GetNetworkInfoIDFromNetworkInterfaceInfoID(item.NetworkInterfaceInfoID, out iNetworkID);
                        if (bSuccess && iNetworkID != -1)
                        {
                            Tuple<long, long> currentUpDownTuple;
                            if (!mapIDToUpDownViewport.TryGetValue(iNetworkID, out currentUpDownTuple))
                            {
                                currentUpDownTuple = new Tuple<long, long>(item.BandwidthUp.Rate, item.BandwidthDown.Rate);
                            }
                            else
                            {
                                currentUpDownTuple = new Tuple<long, long>(currentUpDownTuple.Item1 + item.BandwidthUp.Rate, currentUpDownTuple.Item2 + item.BandwidthDown.Rate);
                            }
                            mapIDToUpDownViewport[iNetworkID] = currentUpDownTuple;
                        }
                    }
                }
            }

            // Built in the dictionary's enumeration order; element i of each array belongs to the
            // same network ID.
            List<int> listIDs = new List<int>();
            List<long> listUps = new List<long>();
            List<long> listDowns = new List<long>();
            foreach (KeyValuePair<int, Tuple<long, long>> kvp in mapIDToUpDownViewport)
            {
                int ID = kvp.Key;
                Tuple<long, long> upDownViewport = kvp.Value;

                listIDs.Add(ID);
                listUps.Add(upDownViewport.Item1);
                listDowns.Add(upDownViewport.Item2);
            }

            int[] ids = listIDs.ToArray();
            long[] ups = listUps.ToArray();
            long[] downs = listDowns.ToArray();
            // Passes IDs, ups and downs as parallel arrays.
            _IsummarySpeeds.UpdateSpeeds(ids, ups, downs);
        }

        /// <summary>
        /// GetColorForARGBString
        /// </summary>
        /// <param name="strARGB"></param>
        /// <returns></returns>
        public Color GetColorForARGBString(string strARGB)
        {
            // Parses comma-separated decimal alpha, red, green and blue. Text without exactly four
            // parts leaves every channel at zero, and a part that fails to parse becomes zero;
            // each value is then clamped to 0..255. Example: 255,10,20,300 gives alpha 255, red
            // 10, green 20, blue 255, while a three-part string gives a fully transparent colour.
            int iAlpha = 0;
            int iRed = 0;
            int iGreen = 0;
            int iBlue = 0;
            if (strARGB != "")
            {
                string[] strSplit = strARGB.Split(',');
                if (strSplit.Count() == 4)
                {
                    int.TryParse(strSplit[0], out iAlpha);
                    int.TryParse(strSplit[1], out iRed);
                    int.TryParse(strSplit[2], out iGreen);
                    int.TryParse(strSplit[3], out iBlue);
                }
            }

            iAlpha = ValidColorValue(iAlpha);
            iRed = ValidColorValue(iRed);
            iGreen = ValidColorValue(iGreen);
            iBlue = ValidColorValue(iBlue);

            return Color.FromArgb(iAlpha, iRed, iGreen, iBlue);
        }

        /// <summary>
        /// GetColorForDeviceID
        /// </summary>
        /// <param name="iID"></param>
        /// <returns></returns>
        public Color GetColorForDeviceID(int iID)
        {
            // Fallback colour for IDs not in the map, such as interfaces that are neither wired
            // nor wireless or that connected after the last rebuild.
            Color color = Color.FromArgb(45, 45, 48);

            if (_dictionaryDeviceIDToColor.ContainsKey(iID))
            {
                color = _dictionaryDeviceIDToColor[iID];
            }

            return color;
        }

        /// <summary>
        /// GetColorForIndexFromListBox
        /// </summary>
        /// <param name="listBoxColors"></param>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        private Color GetColorForIndexFromListBox(ListBox listBoxColors, int iIndex)
        {
            string strARGBValues = "";
            // Out-of-range indexes, negative or past the last item, fall through to an empty
            // string and so a fully transparent colour.
            if (iIndex >= 0 && iIndex < listBoxColors.Items.Count)
            {
                strARGBValues = listBoxColors.Items[iIndex].ToString();
            }

            Color clrColor = GetColorForARGBString(strARGBValues);

            return clrColor;
        }

        /// <summary>
        /// ValidColorValue
        /// </summary>
        /// <param name="iARGBValue"></param>
        /// <returns></returns>
        private int ValidColorValue(int iARGBValue)
        {
            // Clamps into the 0..255 range Color.FromArgb accepts; for example -5 becomes 0 and
            // 300 becomes 255.
            int iValid = Math.Min(Math.Max(iARGBValue, 0), 255);

            return iValid;
        }

        /// <summary>
        /// GetColorForNetworkID
        /// </summary>
        /// <param name="iID"></param>
        /// <returns></returns>
        public Color GetColorForNetworkID(int iID)
        {
            string strARGBValues = "";
            // The network ID itself is the index into the network colour list, so network 2 takes
            // the third entry; IDs outside the list give a fully transparent colour.
            if (iID >= 0 && iID < _listBoxNetworkColors.Items.Count)
            {
                strARGBValues = _listBoxNetworkColors.Items[iID].ToString();
            }

            Color clrColor = GetColorForARGBString(strARGBValues);

            return clrColor;
        }

        /// <summary>
        /// GetColorForNetworkIDByNetworkInterfaceInfoID
        /// </summary>
        /// <param name="iNetworkInterfaceInfoID"></param>
        /// <returns></returns>
        public Color GetColorForNetworkIDByNetworkInterfaceInfoID(int iNetworkInterfaceInfoID)
        {
            // Stays the default Color value when the interface cannot be mapped to a network.
            Color clrColor = new Color();
            int iNetworkID = -1;

            bool bSuccess = _IPrivoTia.NetworkManager.GetNetworkInfoIDFromNetworkInterfaceInfoID(iNetworkInterfaceInfoID, out iNetworkID);
            if (bSuccess)
            {
                clrColor = GetColorForNetworkID(iNetworkID);
            }

            return clrColor;
        }

        /// <summary>
        /// The overview's rows show the interface by colour, not by image.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage GetImageForNetworkInterfaceInfoID(int iID)
        {
            return null;
        }

        /// <summary>
        /// The overview has no usage and graph colour lists; its rows keep their own colours.
        /// </summary>
        public Color GetColorForUploadDownload(int iIndex)
        {
            return Color.Empty;
        }

        /// <summary>
        /// Like GetColorForUploadDownload, returns Color.Empty for any index.
        /// </summary>
        public Color GetColorForGraphItems(int iIndex)
        {
            return Color.Empty;
        }

        /// <summary>
        /// GetCurrentUploadDownloadLimitsForNetworkInterfaceInfoID
        /// </summary>
        /// <param name="iID"></param>
        /// <param name="lUploadLimit"></param>
        /// <param name="lDownloadLimit"></param>
        /// <returns></returns>
        public bool GetCurrentUploadDownloadLimitsForNetworkInterfaceInfoID(int iID, out long lUploadLimit, out long lDownloadLimit)
        {
            // Both limits stay -1 and the result false when the interface has no network;
            // otherwise the network manager's result and values are returned.
            bool bRetValue = false;
            lUploadLimit = -1;
            lDownloadLimit = -1;

            ZaldeLio.INetworkInfo networkInfo = _IPrivoTia.NetworkManager.GetNetworkInfoForNetworkInterfaceInfoID(iID);
            if (networkInfo != null)
            {
                bRetValue = _IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out lUploadLimit, out lDownloadLimit);
            }

            return bRetValue;
        }

        /// <summary>
        /// InitializeDataOnServiceConnection
        /// </summary>
        private void InitializeDataOnServiceConnection()
        {
            //Should not change during app execution
            if (!_bPollIntervalRetrieved)
            {
                // The out value is kept only when the call reports success; otherwise the constant
                // default replaces it.
                _bPollIntervalRetrieved = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);
                if (!_bPollIntervalRetrieved)
                {
                    _iPollInterval = Constants.DefatulPollInterval;
                }
            }
        }

        /// <summary>
        /// ResetUXNoLanteTecInterfacesConnected
        /// </summary>
        /// <param name="bShow"></param>
        private void ResetUXNoLanteTecInterfacesConnected(bool bShow)
        {
            // Reparents the overlay onto the host and sizes it to cover the whole host from the
            // top-left corner, in front of the other children; docking is turned off so these
            // bounds apply. It runs on every UI update, so the overlay follows host resizes at the
            // poll rate.
            if (_Control_NoNetworkInterfaces != null)
            {
                _Control_NoNetworkInterfaces.Visible = bShow;
                _Control_NoNetworkInterfaces.Parent = _controlHost;
                _Control_NoNetworkInterfaces.BringToFront();
                _Control_NoNetworkInterfaces.Dock = DockStyle.None;
                _Control_NoNetworkInterfaces.Location = new System.Drawing.Point(0, 0);
                _Control_NoNetworkInterfaces.Width = _controlHost.Width;
                _Control_NoNetworkInterfaces.Height = _controlHost.Height;
            }
        }

        /// <summary>
        /// UpdateSummaryDeviceSpeedsLayout
        /// </summary>
        private void UpdateSummaryDeviceSpeedsLayout(List<INetworkInfo> listListNetworkInfoConnected, int iNumberNetworksConnected)
        {
            if (listListNetworkInfoConnected != null)
            {
                // -1 means no pass has counted networks yet, and EnableDisplay is skipped.
                if(iNumberNetworksConnected >= 0)
                {
                    _IsummarySpeeds.EnableDisplay(iNumberNetworksConnected);
                }

                if (_Control_NoNetworkInterfaces != null)
                {
                    // The overlay is shown only when zero networks are connected.
                    ResetUXNoLanteTecInterfacesConnected(iNumberNetworksConnected == 0);
                }

                int iIndex = 0;
                bool bHasEnabledButtons = false;
                // Fills slots in network order; networks beyond the number of slots are skipped.
                foreach (ZaldeLio.INetworkInfo networkInfo in listListNetworkInfoConnected)
                {
                    if (iIndex < _IsummarySpeeds.Count)
                    {
                        _IsummarySpeeds[iIndex].LabelName = networkInfo.DisplayName;
                        // A slot's button and tab stop are enabled when either of its network's
                        // bandwidth values is -1, and bHasEnabledButtons then makes the speeds
                        // container a tab stop.
                        if (networkInfo.BandwidthUp == -1 || networkInfo.BandwidthDown == -1)
                        {
                            _IsummarySpeeds[iIndex].EnableButton(true);
                            _IsummarySpeeds[iIndex].EnableTabStop(true);
                            bHasEnabledButtons = true;
                        }
                        else
                        {
                            _IsummarySpeeds[iIndex].EnableButton(false);
                            _IsummarySpeeds[iIndex].EnableTabStop(false);
                        }
                        // Colour and ID both come from the network, so the slot matches what
                        // GetColorForNetworkID gives elsewhere.
                        _IsummarySpeeds[iIndex].ColorKey = GetColorForNetworkID(networkInfo.ID);
                        _IsummarySpeeds[iIndex].ID = networkInfo.ID;

                        // Clears earlier subscriptions before adding, because this runs on every
                        // update and would otherwise stack one more handler per pass, so one click
                        // would open the dialog several times.
                        _IsummarySpeeds[iIndex].ResetButtonClickedSubscriptions();
                        _IsummarySpeeds[iIndex].ButtonClicked += new EventHandler<DataEventArgs<int>>(SummarySpeed_ButtonClicked);
                        long lUploadLimit;
                        long lDownloadLimit;
                        // Scale bounds are set only when the manager returns limits; otherwise the
                        // slot keeps its previous bounds.
                        if(_IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out lUploadLimit, out lDownloadLimit))
                        {
                            _IsummarySpeeds[iIndex].MinimumValueUp = 0;
                            _IsummarySpeeds[iIndex].MinimumValueDown = 0;
                            _IsummarySpeeds[iIndex].MaximumValueUp = lUploadLimit;
                            _IsummarySpeeds[iIndex].ScaleFactorForTextDisplay = 1000000;
                            _IsummarySpeeds[iIndex].MaximumValueDown = lDownloadLimit;
                        }
                        iIndex += 1;
                    }
                }

                _controlSummarySpeeds.TabStop = bHasEnabledButtons;
            }
        }

        /// <summary>
        /// GetISpeedControlInfoByID
        /// </summary>
        /// <param name="iID"></param>
        /// <returns></returns>
        private ISpeedControlInfo GetISpeedControlInfoByID(int iID)
        {
            ISpeedControlInfo retval = null;

            // Scans every slot without stopping, so if two slots share an ID the last one is
            // returned; null when none match.
            for (int i = 0; i < _IsummarySpeeds.Count; i++)
            {
                if (_IsummarySpeeds[i].ID == iID)
                {
                    retval = _IsummarySpeeds[i];
                }
            }

            return retval;
        }

        /// <summary>
        /// SummarySpeed_ButtonClicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="iID"></param>
        private void SummarySpeed_ButtonClicked(object sender, DataEventArgs<int> iID)
        {
            // Looks up the clicked network in a fresh connected list rather than the worker's
            // snapshot; the last entry with a matching ID is used.
            List<ZaldeLio.INetworkInfo> listNetworkInfoList = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
            ZaldeLio.INetworkInfo networkInfo = null;
            if (listNetworkInfoList.Count > 0)
            {
                for (int i = 0; i < listNetworkInfoList.Count; i++)
                {
                    if (listNetworkInfoList[i].ID == iID.Value)
                    {
                        networkInfo = listNetworkInfoList[i];
                    }
                }

                if (networkInfo != null)
                {
                    // When the settings dialog returns true the slot's button is disabled at once,
                    // until the next update recomputes it from the network's bandwidth values.
                    if (DialogUtils.SetNetworkSettings(_IPrivoTia, _controlHost.FindForm(), networkInfo))
                    {
                        ISpeedControlInfo speedControlInfo = GetISpeedControlInfoByID(iID.Value);
                        if (speedControlInfo != null)
                        {
                            speedControlInfo.EnableButton(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// UpdateBlockedButton
        /// </summary>
        /// <param name="coloredApplicationBWC"></param>
        /// <param name="iCurrentBandwidthLimitUp"></param>
        /// <param name="iCurrentBandwidthLimitDown"></param>
        public void UpdateBlockedButton(IAppBandwidthSettings coloredApplicationBWC, int iCurrentBandwidthLimitUp, int iCurrentBandwidthLimitDown)
        {
            // Blocked is set only when both current limits equal their minimums and cleared on any
            // other combination; it is written only when it would change. Example: with minimums 5
            // up and 5 down, limits of 5 and 5 block, while 5 up and 6 down unblock.
            if (iCurrentBandwidthLimitDown == coloredApplicationBWC.Min_BandwidthLimitDown &&
                iCurrentBandwidthLimitUp == coloredApplicationBWC.Min_BandwidthLimitUp)
            {
                if (!coloredApplicationBWC.Blocked)
                {
                    coloredApplicationBWC.Blocked = true;
                }
            }
            else if (iCurrentBandwidthLimitDown != coloredApplicationBWC.Min_BandwidthLimitDown ||
                iCurrentBandwidthLimitUp != coloredApplicationBWC.Min_BandwidthLimitUp)
            {
                if (coloredApplicationBWC.Blocked)
                {
                    coloredApplicationBWC.Blocked = false;
                }
            }
        }

        /// <summary>
        /// TestNotifyUserPriorityChangeAndMultiInterfaceEnabled
        /// </summary>
        private void TestNotifyUserPriorityChangeAndMultiInterfaceEnabled(ZaldeLio.IProcessDomainInfo processDomainInfo)
        {
            // The counter in settings makes this a one-time notice: it is shown only while the
            // count is 0, and showing it raises the count to 1.
            int iNotificationFlag = _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange;
            if (iNotificationFlag == 0)
            {
                bool bMultiInterfaceEnabled = false;
                _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bMultiInterfaceEnabled);
                bool bDisplayNotification = false;
                if (bMultiInterfaceEnabled)
                {
                    // With multi-interface on, any process entry qualifies, while a domain entry
                    // qualifies only if its name ends with one of the comma-separated browser
                    // entries, both lower-cased. Example: list one.exe,two.exe and name
                    // Apps/TWO.EXE match.
                    if (processDomainInfo.Type == ProcessDomainType.Process)
                    {
                        bDisplayNotification = true;
                    }
                    else if (processDomainInfo.Type == ProcessDomainType.Domain)
                    {
                        string[] arrayBrowserNames = _IPrivoTia.SettingsManager.GetKillerSettings(true).BrowserProcessesList.ToLower().Split(',');
                        if (arrayBrowserNames.Count() > 0)
                        {
                            if (Array.Exists<string>(arrayBrowserNames, (element) => { return processDomainInfo.Name.ToLower().EndsWith(element); }))
                                bDisplayNotification = true;
                        }    
                    }
                }

                if (bDisplayNotification)
                {
                    // Shown with a null owner and only an OK button, before the counter is saved.
                    DialogUtils.ShowMessageBox(null, ObriVik.Properties.Resources.strPriorityChangedMultiInterfaceWarning, new DialogResult[] { DialogResult.OK });
                    _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = iNotificationFlag+1;
                }
            }
        }

        /// <summary>
        /// CreateUserDefinedCategoryIfNotExists
        /// </summary>
        private void CreateUserDefinedCategoryIfNotExists()
        {
            List<ICategoryInfo> categoryInfoList = new List<ICategoryInfo>();
            // If the category list cannot be read, nothing is created, and the caller still
            // assigns the category name.
            if (_IPrivoTia.CategoriesManager.GetCategoryList(out categoryInfoList))
            {
                // Matched by exact, case-sensitive name.
                if (categoryInfoList.Find(x => x.Name == _strCategory_UserDefined) == null)
                {
                    ICategoryInfo newCategoryInfo = CategoryInfoFactory.CreateCategoryInfo(_strCategory_UserDefined);

                    _IPrivoTia.CategoriesManager.UpdateCategory(newCategoryInfo);
                }
            }
        }

        /// <summary>
        /// coloredApplicationBWC_ValuesChanged
        /// </summary>
        /// <param name="coloredApplicationBWC"></param>
        /// <param name="processDomainInfo"></param>
        public void coloredApplicationBWC_ValuesChanged(PriraRio.ColoredApplicationBWC coloredApplicationBWC, ZaldeLio.IProcessDomainInfo processDomainInfo)
        {
            // Compares the row's control values with the copy returned by CopyProcessDomainInfo
            // and writes a rule only if priority or a limit differs; the block state is recomputed
            // in either case.
            bool bChanged = false;
            if (coloredApplicationBWC != null && processDomainInfo != null)
            {
                ZaldeLio.IProcessDomainInfo newProcessDomainInfo = ZaldeLio.ProcessDomainInfoFactory.CopyProcessDomainInfo(processDomainInfo);

                if (coloredApplicationBWC.Priority != newProcessDomainInfo.Priority)
                {
                    newProcessDomainInfo.Priority = coloredApplicationBWC.Priority;
                    // A priority of 1 also forces both control limits to 100, and the limit checks
                    // below then copy those values into the rule.
                    if(coloredApplicationBWC.Priority == 1)
                    {
                        coloredApplicationBWC.BandwidthLimitUp = 100;
                        coloredApplicationBWC.BandwidthLimitDown = 100;
                    }

                    bChanged = true;
                    // Runs before the rule is saved, so the notice can appear while the change is
                    // still pending.
                    TestNotifyUserPriorityChangeAndMultiInterfaceEnabled(newProcessDomainInfo);
                }

                if (coloredApplicationBWC.BandwidthLimitUp != newProcessDomainInfo.BandwidthLimitUp)
                {
                    newProcessDomainInfo.BandwidthLimitUp = coloredApplicationBWC.BandwidthLimitUp;
                    bChanged = true;
                }

                if (coloredApplicationBWC.BandwidthLimitDown != newProcessDomainInfo.BandwidthLimitDown)
                {
                    newProcessDomainInfo.BandwidthLimitDown = coloredApplicationBWC.BandwidthLimitDown;
                    bChanged = true;
                }

                // Uses the merged values, so the block state follows the limits just chosen.
                UpdateBlockedButton(coloredApplicationBWC, newProcessDomainInfo.BandwidthLimitUp, newProcessDomainInfo.BandwidthLimitDown);

                if (bChanged)
                {
                    // The category is created before a rule names it; every edited rule is moved
                    // into UserDefined.
                    CreateUserDefinedCategoryIfNotExists();
                    newProcessDomainInfo.Category = _strCategory_UserDefined;
                    // The edited copy, with its new category, is sent as the rule update.
                    _IPrivoTia.RulesManager.UpdateRule(newProcessDomainInfo);
                }
            }
        }

        /// <summary>
        /// coloredApplicationBWC_Block
        /// </summary>
        /// <param name="coloredApplicationBWC"></param>
        /// <param name="processDomainInfo"></param>
        /// <param name="bBlocked"></param>
        public void coloredApplicationBWC_Block(PriraRio.ColoredApplicationBWC coloredApplicationBWC, ZaldeLio.IProcessDomainInfo processDomainInfo, bool bBlocked)
        {
            if (coloredApplicationBWC != null && processDomainInfo != null)
            {
                // Blocking moves both limits to the row's minimums and unblocking to its maximums;
                // coloredApplicationBWC_ValuesChanged then saves the rule and, through
                // UpdateBlockedButton, sets Blocked from the resulting limits.
                if (bBlocked)
                {
                    coloredApplicationBWC.BandwidthLimitUp = coloredApplicationBWC.Min_BandwidthLimitUp;
                    coloredApplicationBWC.BandwidthLimitDown = coloredApplicationBWC.Min_BandwidthLimitDown;
                    coloredApplicationBWC_ValuesChanged(coloredApplicationBWC, processDomainInfo);
                }
                else
                {
                    coloredApplicationBWC.BandwidthLimitUp = coloredApplicationBWC.Max_BandwidthLimitUp;
                    coloredApplicationBWC.BandwidthLimitDown = coloredApplicationBWC.Max_BandwidthLimitDown;
                    coloredApplicationBWC_ValuesChanged(coloredApplicationBWC, processDomainInfo);
                }
            }
        }

        /// <summary>
        /// coloredApplicationBWC_Pin
        /// </summary>
        /// <param name="coloredApplicationBWC"></param>
        /// <param name="processDomainInfo"></param>
        /// <param name="bPinned"></param>
        public void coloredApplicationBWC_Pin(PriraRio.ColoredApplicationBWC coloredApplicationBWC, ZaldeLio.IProcessDomainInfo processDomainInfo, bool bPinned)
        {
            {
                if (coloredApplicationBWC != null && processDomainInfo != null)
                {
                    // Nothing is saved when the pin state already matches.
                    if (bPinned != processDomainInfo.Pinned)
                    {
                        ZaldeLio.IProcessDomainInfo newProcessDomainInfo = ZaldeLio.ProcessDomainInfoFactory.CopyProcessDomainInfo(processDomainInfo);

                        // Pinning or unpinning an entry outside UserDefined resets its limits and
                        // priority to -1; user-defined entries keep theirs.
                        if (newProcessDomainInfo.Category != _strCategory_UserDefined)
                        {
                            newProcessDomainInfo.BandwidthLimitDown = -1;
                            newProcessDomainInfo.BandwidthLimitUp = -1;
                            newProcessDomainInfo.Priority = -1;
                        }
                        newProcessDomainInfo.Pinned = bPinned;
                        _IPrivoTia.RulesManager.UpdateRule(newProcessDomainInfo);

                        // Refreshes rows from the last stored snapshot without recalculating
                        // maximum usage.
                        UpdateList();
                    }
                }
            }
        }

        /// <summary>
        /// ShowPage
        /// </summary>
        /// <param name="bShow"></param>
        public void ShowPage(bool bShow)
        {
            // Every show or hide sets _bFirstUpdateToList, so the next update recalculates maximum
            // usage.
            _bPageShowing = bShow;
            _bFirstUpdateToList = true;
            if (_bPageShowing)
            {
                // On show, list data and priority routing are refreshed before polling starts, so
                // the first pass assigns interfaces with current routing.
                _processDomainListLogic.RefreshData();

                UpdatePriorityRouting();

                // Polling starts only when the service is connected; otherwise ServiceConnected
                // starts it later because _bPageShowing is now true.
                if (_IPrivoTia.ServiceConnected())
                {
                    StartBackgroundThread();
                }
            }
            else
            {
                // Hiding only requests cancellation; the worker finishes its current pass first.
                StopBackgroundThread();
            }
        }
    }
}
