/*
 * Drives a page that lists per-application and per-domain network usage, with bandwidth, priority,
 * block and pin controls for each row. Once the service is connected and the page is shown, a
 * background worker loop polls connected networks, active process-domain statistics and, when the
 * show-all toggle is on, the inactive rule list. It stores these as snapshots in fields guarded by
 * locks. Each tick it reports progress, and the progress handler refreshes the list, summary
 * speeds, bandwidth label and layout from those snapshots. Selector, toggle and column-header
 * handlers push choices into ProcessDomainListLogic and the settings, while the IUXActions methods
 * answer per-row queries and turn row actions into rule updates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZaldeLio;
using PriraRio;
using KillerUtils;
using MibeNo;
using System.Drawing;
using DevExpress.XtraEditors;
using KillerBaseTypes.Utils.Network;
using DevExpress.Utils.Svg;

namespace ObriVik
{
    partial class ApplicationsPageLogic : IUXActions, IDisposable
    {
        /// <summary>
        /// Screen location identifier passed as the first argument of every user-experience
        /// tracking call in this class; -1 until the constructor stores the caller's value.
        /// </summary>
        int _iSourceLocation = -1;

        /// <summary>
        /// Callback the owner supplies to re-run its layout; UpdateAll invokes it after every
        /// refresh that is not paused.
        /// </summary>
        public delegate void UpdateLayout();

        /// <summary>
        /// Parameterless delegate used with BeginInvoke so that service connect and disconnect
        /// handling runs on the thread that owns the scrollable control.
        /// </summary>
        delegate void InvokeDelegate();

        /// <summary>
        /// Handler supplied by the owner; the progress handler raises it, with null event args,
        /// when the number of connected networks changed since the last tick, so the containers can
        /// ask for a new preferred width.
        /// </summary>
        event EventHandler _PreferredWidthChanged;

        /// <summary>
        /// Base resource names for adapter icons. GetNetworkImageForIndex appends a one-based index
        /// to these, so the first wired adapter maps to "Ethernet" + "1".
        /// </summary>
        const string _strImageEthernet_Base = "Ethernet";
        const string _strImageWiFi_Base = "WiFi";
        /// <summary>
        /// True while the page is visible. ServiceConnected only starts polling when this is set,
        /// so a reconnect while hidden does not start the worker.
        /// </summary>
        protected bool _bPageShowing;
        /// <summary>
        /// Passed to UpdateList as its bUpdateMaxUsage argument; ShowPage sets it back to true each
        /// time the page is shown or hidden.
        /// </summary>
        bool _bFirstUpdateToList = true;

        IPrivoTia _IPrivoTia;
        KillerAddIn.IKillerAddInHost _IKillerAddInHost;
        /// <summary>
        /// Set once GetPollInterval succeeds. While it stays false, every service connection
        /// retries the query and falls back to the default interval.
        /// </summary>
        bool _bPollIntervalRetrieved;
        /// <summary>
        /// Milliseconds the worker sleeps between ticks; it also sets how often inactive apps are
        /// fetched relative to _iPollInactiveAppsInterval.
        /// </summary>
        int _iPollInterval;
        /// <summary>
        /// Target spacing, in milliseconds, between fetches of the inactive rule list. It is
        /// compared against the poll interval, not used as a timer of its own.
        /// </summary>
        int _iPollInactiveAppsInterval = 5000;
        /// <summary>
        /// Tick counter for inactive-app fetching. It is set to 1 after a fetch, incremented on
        /// other ticks, and reset to 0 to force a fetch on the next tick.
        /// </summary>
        int _iNumberIntervalsSinceReceivedInactiveApps;
        /// <summary>
        /// Set on the worker thread when the connected-network count changes, then read and cleared
        /// on the UI thread under _oLockForbNotifyWidthChanged, so one change produces one width
        /// notification.
        /// </summary>
        bool _bNotifyWidthChanged;
        readonly object _oLockForbNotifyWidthChanged = new object();
        ProcessDomainListLogic _processDomainListLogic;
        /// <summary>
        /// Original text of the results label, captured in the constructor so UpdateResultsText can
        /// prefix the count without the text growing on each refresh.
        /// </summary>
        string _stringResultsText;
        ICustomChart _IcustomChart;
        Control _controlHost;
        Control _Control_NoNetworkInterfaces;
        XtraScrollableControl _xtraScrollableControl;
        ToggleSwitch _toggleSwitch_ShowAllApplications;
        ListBox _listBoxNetworkColors;
        ListBox _listBoxWirelessDeviceColors;
        ListBox _listBoxWiredDeviceColors;
        ListBox _listBoxUploadDownloadColors;
        ListBox _ListBoxGraphItemColors;
        LabelControl _labelControl_ResultsCount;
        bool _bSummaryView;
        bool _bShowAllApplicationsDomains;
        bool _bSortAscending = true;
        ColumnNumbers _SortColumnNumber;
        /// <summary>
        /// Static, so every instance of this class shares the last mode read by any worker.
        /// UpdateCurrentBandwidthLabel shows the automatic label for any mode other than disabled.
        /// </summary>
        static DynamicBandwidthServiceMode _dynamicBandwidthServiceMode;
        ComboBoxEdit _comboBoxEdit_TimePeriod;
        ComboBoxEdit _comboBoxEdit_View;
        ComboBoxEdit _comboBoxEdit_Direction;
        ComboBoxEdit _comboBoxEdit_Networks;
        ComboBoxEdit _comboBoxEdit_ConnectedNetworks;
        LabelControl _labelControl_TotalBandwidthUsage;
        LabelControl _labelControl_CurrentBandwidth;
        /// <summary>
        /// Display name of the network chosen in the networks selector. It starts as, and falls
        /// back to, the Show All resource string when the chosen network disconnects.
        /// </summary>
        string _strNetworkNameSelected = Properties.Resources.strNetwork_ShowAll;
        ColumnHeaders _columnHeaders;
        /// <summary>
        /// Drives the polling loop. DoWork runs on a worker thread and ProgressChanged carries each
        /// tick's results back to UI code.
        /// </summary>
        KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();
        /// <summary>
        /// Starts at -1 so the first worker tick always differs from the real count and sets the
        /// width-changed flag once.
        /// </summary>
        int _iNumberNetworksConnected = -1;
        readonly object _oLockListProcessDomainInfo = new object();
        readonly object _oLockListProcessDomainInfoInactiveApps = new object();
        readonly object _oLockDictionaryPDNameToIItemStatistics = new object();
        /// <summary>
        /// Rebuilt by UpdateNetworkList. The Show All entry maps to null, and every other entry
        /// maps a connected network's display name to its info.
        /// </summary>
        Dictionary<string, INetworkInfo> _dictionaryNetworkDisplayNameToNetworkInfo = new Dictionary<string, INetworkInfo>();
        readonly object _oLockListNetworkInfoConnected = new object();
        /// <summary>
        /// Latest connected-network list from the worker. The worker replaces it each tick, and
        /// UI-thread readers copy it or read its first entry under _oLockListNetworkInfoConnected.
        /// </summary>
        List<INetworkInfo> _listNetworkInfoConnected = new List<INetworkInfo>();
        UpdateLayout _UpdateLayout;
        /// <summary>
        /// Maps interface IDs to adapter icons. Key -1 always holds the unknown-adapter image after
        /// a rebuild and serves as the fallback in GetImageForNetworkInterfaceInfoID.
        /// </summary>
        Dictionary<int, SvgImage> _dictionaryNetworkInterfaceInfoIDToImage = new Dictionary<int, SvgImage>();
        /// <summary>
        /// Graph window in seconds. It defaults to 30 and is derived from the time-period selector
        /// by GetTimePeriodInSeconds.
        /// </summary>
        int _iTimePeriodInSeconds = 30;
        bool _bDirectionToGraph_Download = true;
        eWhatToGraph _eWhatToGraph;
        ISummarySpeedControlLogic _ISummarySpeedControlLogic;
        ISummarySpeeds _ISummarySpeeds;
        /// <summary>
        /// True while UpdateNetworkList repopulates the selectors, so selection changes raised
        /// during that rebuild are not tracked as user actions.
        /// </summary>
        bool _bUpdating;

        /// <summary>
        /// Wires the page to its controls and services. The view, time-period and direction
        /// selectors must already have items and a valid SelectedIndex, because the constructor
        /// reads Items[SelectedIndex] directly.
        /// </summary>
        public ApplicationsPageLogic(IPrivoTia IprivoTia, Control controlHost, KillerAddIn.IKillerAddInHost IkillerAddInHost, int iSourceLocation, bool bSummaryView,
            ICustomChart IcustomChart,
            Control control_NoNetworkInterfaces, 
            ColumnHeaders columnHeaders,
            XtraScrollableControl xtraScrollableControl,
            LabelControl labelControl_ResultsCount,
            ToggleSwitch toggleSwitch_ShowAllApplications,
            ListBox listBoxWirelessDeviceColors,
            ListBox listBoxWiredDeviceColors,
            ListBox listBoxNetworkColors,
            ListBox listBoxUploadDownloadColors,
            ListBox ListBoxGraphItemColors,
            ComboBoxEdit comboBoxEdit_TimePeriod,
            ComboBoxEdit comboBoxEdit_View,
            ComboBoxEdit comboBoxEdit_Direction,
            LabelControl labelControl_TotalBandwidthUsage,
            ISummarySpeeds isummarySpeeds,
            ComboBoxEdit comboBoxEdit_Networks,
            ComboBoxEdit comboBoxEdit_ConnectedNetworks,
            LabelControl labelControl_CurrentBandwidth,
            UpdateLayout updateLayout, EventHandler PreferredWidthChanged)
        {
            // These collections are created before the null check. The remaining fields are only
            // assigned once the service interface is known to be present.
            _listProcessDomainInfo = new List<IProcessDomainInfo>();
            _listProcessDomainInfoInactiveApps = new List<IProcessDomainInfo>();
            _dictionaryPDNameToIItemStatistics = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>();
            _dictPriorityToNetworkInterface = new Dictionary<int, INetworkInterfaceInfoDetailed>();

            // Only the service interface is checked here. The other arguments are dereferenced as
            // they are used, starting with the results label's Text below.
            if (IprivoTia == null)
            {
                throw new System.ArgumentNullException();
            }
            _controlHost = controlHost;
            _IKillerAddInHost = IkillerAddInHost;
            _iSourceLocation = iSourceLocation;
            _bSummaryView = bSummaryView;
            _columnHeaders = columnHeaders;
            _xtraScrollableControl = xtraScrollableControl;
            _labelControl_ResultsCount = labelControl_ResultsCount;
            _stringResultsText = _labelControl_ResultsCount.Text;
            _toggleSwitch_ShowAllApplications = toggleSwitch_ShowAllApplications;
            _listBoxWirelessDeviceColors = listBoxWirelessDeviceColors;
            _listBoxWiredDeviceColors = listBoxWiredDeviceColors;
            _listBoxUploadDownloadColors = listBoxUploadDownloadColors;
            _listBoxNetworkColors = listBoxNetworkColors;
            _ListBoxGraphItemColors = ListBoxGraphItemColors;
            _IcustomChart = IcustomChart;
            _Control_NoNetworkInterfaces = control_NoNetworkInterfaces;
            _IPrivoTia = IprivoTia;
            // Empties the scrollable host so the rows added later come only from
            // ProcessDomainListLogic.
            _xtraScrollableControl.Controls.Clear();
            _labelControl_TotalBandwidthUsage = labelControl_TotalBandwidthUsage;
            _labelControl_CurrentBandwidth = labelControl_CurrentBandwidth;
            _comboBoxEdit_TimePeriod = comboBoxEdit_TimePeriod;
            _comboBoxEdit_View = comboBoxEdit_View;
            _comboBoxEdit_Direction = comboBoxEdit_Direction;
            _comboBoxEdit_Networks = comboBoxEdit_Networks;
            _comboBoxEdit_ConnectedNetworks = comboBoxEdit_ConnectedNetworks;

            // Must run before ProcessDomainListLogic is built, because the period is handed to its
            // constructor.
            _iTimePeriodInSeconds = GetTimePeriodInSeconds();

            _processDomainListLogic = new ProcessDomainListLogic(IprivoTia, this, _xtraScrollableControl, 
                _IcustomChart, _labelControl_TotalBandwidthUsage, _bSummaryView, _iTimePeriodInSeconds, 
                _bDirectionToGraph_Download, _eWhatToGraph);

            // Chained assignments keep the local field, the list logic and the persisted settings
            // in agreement from the start. The sort state follows the same pattern.
            _bShowAllApplicationsDomains = _processDomainListLogic.ShowAllApplications = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;

            _bSortAscending = _processDomainListLogic.SortAscending = _IPrivoTia.SettingsManager.GetKillerSettings(true).SortAscending;
            _SortColumnNumber = _processDomainListLogic.SortedColumnNumber = (ColumnNumbers)_IPrivoTia.SettingsManager.GetKillerSettings(true).SortColumnNumber;

            // Ascending sort is drawn with the AscenderDown image and descending with AscenderUp;
            // columnHeaders1_ColumnClicked uses the same mapping.
            _columnHeaders.SetColumnImageSate(_SortColumnNumber, _bSortAscending ? ColumnHeaderButton.ImageState.AscenderDown : ColumnHeaderButton.ImageState.AscenderUp);

            _toggleSwitch_ShowAllApplications.IsOn = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;

            //Setup some event handlers
            _IPrivoTia.ServiceConnectionChangedState += new EventHandler<ServiceConnectionStateEventArgs>(Service_ConnectionChangedState);
            _toggleSwitch_ShowAllApplications.Toggled += new EventHandler(toggleSwitch_ShowAllApplications_Toggled);
            _columnHeaders.SummaryView = _bSummaryView;
            _columnHeaders.ColumnClicked += new EventHandler<MivaVio.DataEventArgs<ColumnNumbers>>(columnHeaders1_ColumnClicked);
            _comboBoxEdit_TimePeriod.SelectedIndexChanged += new EventHandler(_comboBoxEdit_TimePeriod_SelectedIndexChanged);
            _comboBoxEdit_View.SelectedIndexChanged += new EventHandler(_comboBoxEdit_View_SelectedIndexChanged);
            _comboBoxEdit_Direction.SelectedIndexChanged += new EventHandler(_comboBoxEdit_Direction_SelectedIndexChanged);
            _comboBoxEdit_Networks.SelectedValueChanged += new EventHandler(comboBoxEditNetworks_SelectedValueChanged);

            _ISummarySpeeds = isummarySpeeds;
            _ISummarySpeedControlLogic = new SummarySpeedControlLogic(_IPrivoTia, _ISummarySpeeds);

            _UpdateLayout = updateLayout;
            _PreferredWidthChanged = PreferredWidthChanged;


            // Cancellation support lets StopBackgroundThread end the loop, which checks
            // CancellationPending each tick. Progress reporting is how each tick reaches
            // ProgressChanged.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged; // e.ProgressPercentage


            // The legend title is the view selector's current text. The view handler repeats this
            // whenever the selection changes.
            _IcustomChart.Legend_Title = _comboBoxEdit_View.Properties.Items[_comboBoxEdit_View.SelectedIndex].ToString();
        }

        /// <summary>
        /// Rebuilds the network selectors on the host control's thread. When the event arrives on
        /// another thread, the call is marshalled with Invoke, which waits until the rebuild has
        /// run.
        /// </summary>
        void NetworkManager_NetworkInfoChanged(object sender, NetworkInfoChangedEventArgs e)
        {
            if (_controlHost.InvokeRequired)
            {
                _controlHost.Invoke(new MethodInvoker(() => { UpdateNetworkList(); }));
            }
            else
            {
                UpdateNetworkList();
            }
        }

        /// <summary>
        /// Records the selected network name and tracks the change as 1 for Show All or 0 for a
        /// specific network. Changes raised while _bUpdating is set are not tracked.
        /// </summary>
        private void comboBoxEditNetworks_SelectedValueChanged(object sender, EventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;
            if (comboBoxEdit != null)
            {
                // A sender that is not a ComboBoxEdit leaves the previous selection in place but
                // still reaches the tracking step.
                _strNetworkNameSelected = comboBoxEdit.Text;
            }

            int iShowAllNetworks = _strNetworkNameSelected == Properties.Resources.strNetwork_ShowAll ? 1 : 0;
            if (!_bUpdating)
            {
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eComboboxIndexChanged, (int)ETWUserExperienceDataValueIdentifier.eNetworkListSelectionChanged, 0, iShowAllNetworks);
            }
        }

        /// <summary>
        /// Repopulates both network selectors from the currently connected networks while keeping
        /// the user's choices where possible. For example, if "Home" was selected and is no longer
        /// connected, bNetworkFound stays false and the selection falls back to Show All. The
        /// connected-networks selector is set to its first item only when its previous text is
        /// missing from the new list.
        /// </summary>
        private void UpdateNetworkList()
        {
            // Clearing items and setting SelectedItem below can raise selection events, so the
            // flag keeps those programmatic changes out of the tracking.
            _bUpdating = true;
            // Captured before Items.Clear so the previous connected-network selection can be
            // looked for in the new list.
            string currentNetworkName = _comboBoxEdit_ConnectedNetworks.Text;
            _comboBoxEdit_Networks.Properties.Items.Clear();
            _comboBoxEdit_ConnectedNetworks.Properties.Items.Clear();
            _dictionaryNetworkDisplayNameToNetworkInfo.Clear();
            // A null result is treated as no connected networks, which leaves only the Show All
            // entry.
            List<INetworkInfo> listNetworkInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList() ?? new List<INetworkInfo>();

            _comboBoxEdit_Networks.Properties.Items.Add(Properties.Resources.strNetwork_ShowAll);
            // Show All maps to null, meaning no single network is meant.
            _dictionaryNetworkDisplayNameToNetworkInfo[Properties.Resources.strNetwork_ShowAll] = null;

            bool bNetworkFound = false;
            bool bConnectedNetworkFound = false;
            foreach (INetworkInfo networkInfo in listNetworkInfoConnected)
            {
                // Null entries are skipped, so they never become selector items.
                if (networkInfo != null)
                {
                    if (currentNetworkName == networkInfo.DisplayName)
                    {
                        bConnectedNetworkFound = true;
                    }
                    if (_strNetworkNameSelected == networkInfo.DisplayName)
                    {
                        bNetworkFound = true;
                    }
                    _comboBoxEdit_Networks.Properties.Items.Add(networkInfo.DisplayName);
                    _comboBoxEdit_ConnectedNetworks.Properties.Items.Add(networkInfo.DisplayName);
                    _dictionaryNetworkDisplayNameToNetworkInfo[networkInfo.DisplayName] = networkInfo;
                }
            }
            if (!bNetworkFound)
            {
                // The selected network is no longer connected, so we will default to Show All instead
                _strNetworkNameSelected = Properties.Resources.strNetwork_ShowAll;
            }
            if (!bConnectedNetworkFound && _comboBoxEdit_ConnectedNetworks.Properties.Items.Count > 0)
            {
                _comboBoxEdit_ConnectedNetworks.SelectedItem = _comboBoxEdit_ConnectedNetworks.Properties.Items[0];
            }

            // Runs after the fallback above, so the selector never points at a network that was
            // just removed.
            _comboBoxEdit_Networks.SelectedItem = _strNetworkNameSelected;

            if (null != _ISummarySpeedControlLogic)
            {
                // Keeps the summary speeds showing the same network, or Show All, that the
                // selector now displays.
                _ISummarySpeedControlLogic.NetworkToSummarize = _strNetworkNameSelected;
            }
            _bUpdating = false;
        }

        /// <summary>
        /// Maps the selector's text to seconds by comparing it with localized resource strings: 30
        /// seconds gives 30, 1 minute gives 60, 5 minutes gives 300 and 60 minutes gives 3600. Text
        /// that matches none of these yields the default of 30.
        /// </summary>
        private int GetTimePeriodInSeconds()
        {
            int iTimePeriodInSeconds = 30;

            string strTimePeriod = _comboBoxEdit_TimePeriod.Properties.Items[_comboBoxEdit_TimePeriod.SelectedIndex].ToString();
            if (strTimePeriod == Properties.Resources.str30Seconds)
            {
                iTimePeriodInSeconds = 30;
            }
            else if (strTimePeriod == Properties.Resources.str1Minutes)
            {
                iTimePeriodInSeconds = 60;
            }
            else if (strTimePeriod == Properties.Resources.str5Minutes)
            {
                iTimePeriodInSeconds = 5 * 60;
            }
            else if (strTimePeriod == Properties.Resources.str60Minutes)
            {
                iTimePeriodInSeconds = 60 * 60;
            }
            return iTimePeriodInSeconds;
        }

        /// <summary>
        /// Returns true only when the selection text equals the Download resource string; every
        /// other entry means upload.
        /// </summary>
        private bool GetDirectionToGraph_Download()
        {
            bool bDirectionToGraph_Download = true;
            string strDirection = _comboBoxEdit_Direction.Properties.Items[_comboBoxEdit_Direction.SelectedIndex].ToString();
            if (strDirection == Properties.Resources.strDownload)
            {
                bDirectionToGraph_Download = true;
            }
            else
            {
                bDirectionToGraph_Download = false;
            }
            return bDirectionToGraph_Download;
        }


        /// <summary>
        /// Maps the view selection to a graph mode. Text matching neither resource string keeps the
        /// Top 3 apps default.
        /// </summary>
        private eWhatToGraph GetWhatToGraph()
        {
            eWhatToGraph eWhatToGraph = eWhatToGraph.eGRAPH_TOP3APPS;
            string strWhatToGraph = _comboBoxEdit_View.Properties.Items[_comboBoxEdit_View.SelectedIndex].ToString();
            if (strWhatToGraph == Properties.Resources.str_Top3Apps)
            {
                eWhatToGraph = eWhatToGraph.eGRAPH_TOP3APPS;
            }
            else if (strWhatToGraph == Properties.Resources.str_PinnedApps)
            {
                eWhatToGraph = eWhatToGraph.eGRAPH_PINNEDAPPS;
            }

            return eWhatToGraph;
        }

        /// <summary>
        /// Stores the new period in both this class and the list logic, then tracks the old and new
        /// seconds, for example 30 to 300.
        /// </summary>
        private void _comboBoxEdit_TimePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iPreviousValue = _iTimePeriodInSeconds;
            _processDomainListLogic.Graph_TimePeriodInSeconds = _iTimePeriodInSeconds = GetTimePeriodInSeconds();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eComboboxIndexChanged, (int)ETWUserExperienceDataValueIdentifier.eTimePeriodInSecondsChanged, iPreviousValue, GetTimePeriodInSeconds());
        }

        private void _comboBoxEdit_View_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updates the graph mode and then the legend title, which shows the selected view's
            // text.
            _processDomainListLogic.Graph_WhatToGraph = _eWhatToGraph = GetWhatToGraph();
            _IcustomChart.Legend_Title = _comboBoxEdit_View.Properties.Items[_comboBoxEdit_View.SelectedIndex].ToString();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eComboboxIndexChanged, (int)ETWUserExperienceDataValueIdentifier.eWhatToGraphChanged, 0, (int)_eWhatToGraph);
        }

        private void _comboBoxEdit_Direction_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tracks the direction as 0 for download and 1 for upload.
            _processDomainListLogic.Graph_Direction_Download = _bDirectionToGraph_Download = GetDirectionToGraph_Download();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eComboboxIndexChanged, (int)ETWUserExperienceDataValueIdentifier.eDirectionChanged, 0, _bDirectionToGraph_Download == true ? 0 : 1);
        }

        #region IDisposable Members

        /// <summary>
        /// Standard dispose pattern: managed cleanup runs in Dispose(true), and finalization is
        /// suppressed afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }
        #endregion // IDisposable Members

        /// <summary>
        /// Releases the worker and the list logic only when called from Dispose. The disposing ==
        /// false path frees nothing here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free other state (managed objects).
                // KillerBackgroundWorker cannot be disposed of anywhere since i need it until the class is destroyed.
                // it muust be disposed in the dispose method.
                //  Dispose() method which disposes of managed and unmanaged resources
                //  Clean another class which is used only by this class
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

        #region Network Events

        /// <summary>
        /// Begins the polling loop in BackgroundWorker_DoWork. Callers start it only while the page
        /// is showing and the service is connected.
        /// </summary>
        private void StartBackgroundThread()
        { 
            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Only requests cancellation. The loop exits the next time it checks CancellationPending,
        /// so at most one more tick may run.
        /// </summary>
        private void StopBackgroundThread()
        {
            _backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Assigns each connected adapter an icon numbered by its order within its kind. For
        /// example, two wired adapters and one wireless adapter get Ethernet1, Ethernet2 and WiFi1.
        /// The tags record the zero-based index (Ethernet0, Ethernet1, WiFi0). Adapters that are
        /// neither wired nor wireless get no entry and resolve to the -1 default.
        /// </summary>
        private void RebuildNetworkInterfaceInfoIDToImageMapping()
        {
            int iIndexEthernet = 0;
            int iIndexWiFi = 0;
            _dictionaryNetworkInterfaceInfoIDToImage.Clear();
            _dictionaryNetworkInterfaceInfoIDToImage[-1] = Properties.Resources.Adapter_Unknown; // Default
            _dictionaryNetworkInterfaceInfoIDToImage[-1].Tag = "NO_NETWORKINTERFACEID";

            // The icon numbering follows the order in which the network manager returns the
            // connected interfaces.
            List<INetworkInterfaceInfo> ListNetworkInterfaceInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
            foreach (INetworkInterfaceInfo networkInterfaceInfo in ListNetworkInterfaceInfoConnected)
            {
                if (networkInterfaceInfo.IsWired())
                {
                    _dictionaryNetworkInterfaceInfoIDToImage[networkInterfaceInfo.ID] = GetNetworkImageForIndex(_strImageEthernet_Base, iIndexEthernet);
                    _dictionaryNetworkInterfaceInfoIDToImage[networkInterfaceInfo.ID].Tag = _strImageEthernet_Base + iIndexEthernet.ToString();
                    iIndexEthernet++;
                }
                else if (networkInterfaceInfo.IsWireless())
                {
                    _dictionaryNetworkInterfaceInfoIDToImage[networkInterfaceInfo.ID] = GetNetworkImageForIndex(_strImageWiFi_Base, iIndexWiFi);
                    _dictionaryNetworkInterfaceInfoIDToImage[networkInterfaceInfo.ID].Tag = _strImageWiFi_Base + iIndexWiFi.ToString();
                    iIndexWiFi++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the priority-to-interface map used by
        /// EnsureAllActiveProcessDomainsHaveValidNetworkInterfaceInfoID. The map stays empty unless
        /// multi-interface mode is enabled, so every item then falls back to the default interface.
        /// </summary>
        private void UpdatePriorityRouting()
        {
            bool bMultiInterfaceEnabled = false;
            _dictPriorityToNetworkInterface.Clear();
            _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bMultiInterfaceEnabled);
            if (bMultiInterfaceEnabled)
            {
                List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoDetailedConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoDetailedList();
                _dictPriorityToNetworkInterface = PriorityRoutingDialog.BuildPriotyToNetworkInterfaceMapping(_IPrivoTia, listNetworkInterfaceInfoDetailedConnected);
            }
        }

        /// <summary>
        /// Fills in a missing interface ID (-1) on active items only. Items whose priority has an
        /// entry in the routing map take that interface's ID; others take the first connected
        /// interface's ID, or keep -1 when no interface is connected. For example, an active item
        /// with priority 2 and ID -1 gets the interface mapped to 2, or else the first connected
        /// one.
        /// </summary>
        private void EnsureAllActiveProcessDomainsHaveValidNetworkInterfaceInfoID(ref Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionaryPDNameToIItemStatistics)
        {
            int iNetworkInterfaceInfoID = -1;

            // The network driver will attempt to route based upon priority, but we need the id to do the routing, so we try to figure it out here and hopefully update it
            // if it's not updated, we don't do the routing, the network driver will do the smart thing, so it shouldn't really hurt our graphing data either
            List<INetworkInterfaceInfo> ListNetworkInterfaceInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
            if (ListNetworkInterfaceInfoConnected.Count > 0)
            {
                iNetworkInterfaceInfoID = ListNetworkInterfaceInfoConnected[0].ID; // Default
            }

            // The items are changed in place, so the updated IDs show up in the list built from
            // the same values in UpdateActiveProcessDomainList.
            foreach (IItemStatistics<IProcessDomainInfo> processDomain in dictionaryPDNameToIItemStatistics.Values)
            {
                if (processDomain.ItemDetails.Active && processDomain.ItemDetails.NetworkInterfaceInfoID == -1)
                {
                    INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed = null;
                    if (_dictPriorityToNetworkInterface.TryGetValue(processDomain.ItemDetails.Priority, out networkInterfaceInfoDetailed))
                    {
                        processDomain.ItemDetails.NetworkInterfaceInfoID = networkInterfaceInfoDetailed.ID;
                    }
                    else
                    {
                        processDomain.ItemDetails.NetworkInterfaceInfoID = iNetworkInterfaceInfoID;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the automatic label whenever dynamic bandwidth is enabled. Otherwise it shows the
        /// first connected network's download limit formatted in Mbps, or empty text while no limit
        /// is known (still -1).
        /// </summary>
        private void UpdateCurrentBandwidthLabel()
        {
            if (_dynamicBandwidthServiceMode != DynamicBandwidthServiceMode.DBSM_DISABLED)
            {
                _labelControl_CurrentBandwidth.Text = Properties.Resources.strAuto;
            }
            else
            {
                long lUploadLimit = -1;
                long lDownloadLimit = -1;
                // The connected list is replaced by the worker thread, so it is read under the
                // same lock the worker uses to write it.
                lock (_oLockListNetworkInfoConnected)
                {
                    if (_listNetworkInfoConnected.Count > 0)
                    {
                        INetworkInfo networkInfo = _listNetworkInfoConnected[0];
                        GetCurrentUploadDownloadLimitsForNetworkInterfaceInfo(networkInfo, out lUploadLimit, out lDownloadLimit);
                    }
                }
                if (lDownloadLimit != -1)
                {
                    _labelControl_CurrentBandwidth.Text = Utils.DisplayStringFromBitsPerSecond(lDownloadLimit) + " " + Properties.Resources.strMbps;
                }
                else
                {
                    _labelControl_CurrentBandwidth.Text = ""; // Hide the number until we know what it is
                }
            }
        }

        /// <summary>
        /// Runs once per worker tick and applies the tick's results to the UI. It syncs show-all
        /// and sort state from the fields the worker read from settings, rebuilds adapter icons,
        /// updates the bandwidth label, refreshes the list, and finally raises the width
        /// notification if the network count changed.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // We do everything in the gui 

            TestAndUpdateShowAllApplicationsDomains();
            _processDomainListLogic.SortAscending = _bSortAscending;
            _processDomainListLogic.SortedColumnNumber = _SortColumnNumber;


            // network interface info ids can be moved around between networks and processes, we need to refresh that every time
            RebuildNetworkInterfaceInfoIDToImageMapping();


            UpdateCurrentBandwidthLabel();

            List<INetworkInfo> listNetworkInfoConnected = null;
            int iNumberNetworksConnected;
            // Takes a copy of the connected list and the count under the lock, so UpdateAll works
            // with stable values while the worker may replace the list.
            lock (_oLockListNetworkInfoConnected)
            {
                listNetworkInfoConnected = new List<INetworkInfo>(_listNetworkInfoConnected);
                iNumberNetworksConnected = _iNumberNetworksConnected;
            }

            bool bNotifyParentControlIfWidthChanged = false;

            // Reads and clears the flag in one locked step, so a change the worker sets after this
            // point is kept for the next tick and not lost.
            lock (_oLockForbNotifyWidthChanged)
            {
                bNotifyParentControlIfWidthChanged = _bNotifyWidthChanged;

                _bNotifyWidthChanged = false;
            }

            UpdateAll(listNetworkInfoConnected, iNumberNetworksConnected);


            // The notification is raised after UpdateAll, so the new rows and layout are in place
            // before containers ask for a new width.
            if (bNotifyParentControlIfWidthChanged)
            {
                if (null != _PreferredWidthChanged)
                {
                    _PreferredWidthChanged(this, null);
                }
            }
        }

        /// <summary>
        /// This polls more quickly than it needs to since it is polled from the same place the other values greater than a process domain are polled
        /// but between polls on unimportant values, it's needed to keep the process domain stats up to date
        /// </summary>
        private void UpdateActiveProcessDomainList()
        {
            // Make a copy of the pd statistics from the traffic statistics module
            Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionaryPDNameToIItemStatistics = TrafficStatistics.Default.GetDictionaryPDStatistics();

            // Interface IDs are filled in before the snapshot is copied, so both the stored
            // dictionary and the list below see the corrected IDs.
            EnsureAllActiveProcessDomainsHaveValidNetworkInterfaceInfoID(ref dictionaryPDNameToIItemStatistics);

            // Shallow copy dictionary that I will need to pull the max current bandwidth out of
            lock (_oLockDictionaryPDNameToIItemStatistics)
            {
                // A new dictionary replaces the field rather than being changed in place, so
                // readers holding the old reference are not affected.
                _dictionaryPDNameToIItemStatistics = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>(dictionaryPDNameToIItemStatistics);
            }

            // Make a simple List<IProcessDomainInfo> out of the InfoStatistics that hold the critical information
            List<IProcessDomainInfo> listProcessDomainInfo = new List<IProcessDomainInfo>();
            foreach (IItemStatistics<IProcessDomainInfo> itemStatistics in dictionaryPDNameToIItemStatistics.Values)
            {
                listProcessDomainInfo.Add(itemStatistics.ItemDetails);

            }

            // Set the _listProcessDomainInfo using much needed thread safe coding
            lock (_oLockListProcessDomainInfo)
            {
                // Holds only active items at this point. The worker may then append inactive items
                // to this same list while it still holds the lock.
                _listProcessDomainInfo = new List<IProcessDomainInfo>(listProcessDomainInfo);
            }
        }

        /// <summary>
        /// Setting the counter to 0 makes the modulo test pass on the next tick, so a rule change
        /// to an inactive app shows up without waiting for the normal fetch spacing.
        /// </summary>
        private void ResetInactiveProcessDomainUpdateInterval()
        {
            _iNumberIntervalsSinceReceivedInactiveApps = 0;
        }

        private void UpdateInactiveProcessDomainList()
        {
            // Inactive entries are fetched only every (_iPollInactiveAppsInterval /
            // _iPollInterval) ticks. For example, 5000 / 1000 = 5, so the fetch runs on ticks 0,
            // 5, 10 and so on. A poll interval larger than 5000 fetches on every tick, and one
            // not yet retrieved (0) is taken as 1.
            if (0 == (_iNumberIntervalsSinceReceivedInactiveApps % Math.Max(1, _iPollInactiveAppsInterval / Math.Max(1, _iPollInterval))))
            {
                List<IProcessDomainInfo> listProcessDomainInfoInactiveApps = new List<IProcessDomainInfo>();
                // On failure the previous inactive list is kept, and the counter still restarts at
                // 1 below, so the next attempt waits a full spacing.
                bool bSuccessRetreivingList = _IPrivoTia.RulesManager.GetProcessDomainlist(false, out listProcessDomainInfoInactiveApps);
                if (bSuccessRetreivingList)
                {
                    // Set the _listProcessDomainInfo using much needed thread safe coding
                    lock (_oLockListProcessDomainInfoInactiveApps)
                    {
                        _listProcessDomainInfoInactiveApps = new List<IProcessDomainInfo>(listProcessDomainInfoInactiveApps);
                    }
                }
                _iNumberIntervalsSinceReceivedInactiveApps = 1;
            }
            else
            {
                _iNumberIntervalsSinceReceivedInactiveApps++;
            }
        }

        /// <summary>
        /// Called for and from the KillerBackgroundworker
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs the polling loop on a worker thread until cancellation is requested. Each tick
            // gathers networks, active and optionally inactive items, settings and summary speeds,
            // then reports progress. Any exception only costs one tick: the loop sleeps and tries
            // again.
            KillerBackgroundWorker worker = sender as KillerBackgroundWorker;
            if (worker != null)
            {
                while (!worker.CancellationPending)
                {
                    try
                    {
                        // Need to get network interfaces before doing;
                        // - UpdateScreenForCurrentNetworkStats
                        // - UpdateActiveProcessDomainList()
                        // Child classes will update themselves as well;
                        // - Child classes need access to network interfaces
                        lock (_oLockListNetworkInfoConnected)
                        {
                            // Replaced under the lock because ProgressChanged and
                            // UpdateCurrentBandwidthLabel read this list from the UI thread.
                            _listNetworkInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
                            if (_listNetworkInfoConnected == null)
                            {
                                _listNetworkInfoConnected = new List<INetworkInfo>(); // Want this in both normal use and testing.
                            }

                            if (_iNumberNetworksConnected != _listNetworkInfoConnected.Count)
                            {
                                _iNumberNetworksConnected = _listNetworkInfoConnected.Count;
                                // Notify that the number of network adapters changed. This notification will notify the control that contains
                                // this control that the preferred width has changed, which means it will ask 'How wide do you want to be' and
                                // the container control and container container control and things will all resize around that. 
                                lock (_oLockForbNotifyWidthChanged)
                                {
                                    _bNotifyWidthChanged = true;
                                }
                            }
                            // List<NetworkInfo> is a List<base class>, networkinterfaces can be NetworkInterfaceInfo or NetworkInterfaceInfoDetailed
                        }

                        // The list logic does its own background work here, after the connected
                        // networks for this tick are known.
                        _processDomainListLogic.BackgroundWorker_DoWork();

                        // Monitor locks are reentrant, so UpdateActiveProcessDomainList can take
                        // this same lock again on this thread without blocking. Lock order here is
                        // the active list, then the inactive list.
                        lock (_oLockListProcessDomainInfo)
                        {
                            UpdateActiveProcessDomainList();

                            // The toggle's state is read directly from the worker thread.
                            if (_toggleSwitch_ShowAllApplications.IsOn)
                            {
                                lock (_oLockListProcessDomainInfoInactiveApps)
                                {
                                    UpdateInactiveProcessDomainList();

                                    // Drops inactive entries whose name matches an active one,
                                    // then appends the rest. For example, if "Game" is both active
                                    // and in the inactive list, only the active entry remains. The
                                    // list being enumerated is not modified inside the loop.
                                    foreach (IProcessDomainInfo processDomainInfo in _listProcessDomainInfo)
                                    {
                                        IProcessDomainInfo ProcessDomainInfoForInActiveButCurrentlyUsing = _listProcessDomainInfoInactiveApps.Find(x => x.Name == processDomainInfo.Name);
                                        if (ProcessDomainInfoForInActiveButCurrentlyUsing != null)
                                        {
                                            // We don't want to show any active ones, this could happen when the UI went and got the list but it wasn't updated yet
                                            _listProcessDomainInfoInactiveApps.Remove(ProcessDomainInfoForInActiveButCurrentlyUsing);
                                        }
                                    }
                                    _listProcessDomainInfo.AddRange(_listProcessDomainInfoInactiveApps);
                                }
                            }
                        }
                        // These settings values are applied to the UI in the next ProgressChanged,
                        // so a change made elsewhere in the settings reaches the toggle and sort
                        // within one tick.
                        _bShowAllApplicationsDomains = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;
                        _bSortAscending = _IPrivoTia.SettingsManager.GetKillerSettings(true).SortAscending;
                        _SortColumnNumber = (ColumnNumbers)_IPrivoTia.SettingsManager.GetKillerSettings(true).SortColumnNumber;


                        // Writes the static field shared by all instances, which
                        // UpdateCurrentBandwidthLabel reads on the UI thread.
                        _IPrivoTia.ConfigurationManager.GetDynamicBandwidthServiceMode(out _dynamicBandwidthServiceMode);

                        if (_ISummarySpeedControlLogic != null) // This will be null in child of this class that don't have a summary speed control
                        {
                            lock (_oLockListNetworkInfoConnected)
                            {
                                _ISummarySpeedControlLogic.UpdateData(_listNetworkInfoConnected);
                            }
                        }

                        // everything after here is going to get called in the gui thread
                        // __this__ thread here really just exists to call things at a specific time, it really is just a timer
                        worker.ReportProgress(0);

                        // The sleep sets the tick rate, using the interval retrieved in
                        // InitializeDataOnServiceConnection.
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                    catch (System.Exception)
                    {
                        // Know that this thread might go away at any time because BackgroundWorker_DoWork is run on a thread pool thread, 
                        // just try to keep it from creating infinite exceptions and crashing the app later
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                }
            }
        }
        #endregion // Network Events

        /// <summary>
        /// Loads the poll interval and network list when the page loads. A failure is swallowed, so
        /// the page can load before the service accepts commands.
        /// </summary>
        internal void OnPageLoad()
        {
            try
            {
                InitializeDataOnServiceConnection();
            }
            catch (System.Exception)
            {
                // Weird case where the service is running but in an initializing state not really able to accept commands yet
            }
        }

        /// <summary>
        /// Queues connect or disconnect handling onto the scrollable control's thread with
        /// BeginInvoke, which returns without waiting. Null event args are ignored.
        /// </summary>
        void Service_ConnectionChangedState(object sender, ServiceConnectionStateEventArgs serviceConnectionStateEventArgs)
        {
            if (serviceConnectionStateEventArgs != null)
            {
                if (serviceConnectionStateEventArgs.Connected)
                {
                    _xtraScrollableControl.BeginInvoke(new InvokeDelegate(ServiceConnected));
                }
                else
                {
                    _xtraScrollableControl.BeginInvoke(new InvokeDelegate(ServiceDisconnected));
                }
            }
        }

        /// <summary>
        /// Loads the poll interval and network list before starting the worker, so the loop's sleep
        /// uses the retrieved value.
        /// </summary>
        private void ServiceConnected()
        {
            InitializeDataOnServiceConnection();

            // Don't want to connect the worker if the page isn't in view causing the cpu to be impacted
            if (_bPageShowing)
            {
                StartBackgroundThread();
            }
        }
        /// <summary>
        /// Stops polling and then empties the list logic and the host control, so no rows remain
        /// from the lost connection.
        /// </summary>
        private void ServiceDisconnected()
        {
            StopBackgroundThread();

            // Ensure that all ApplicationsBWC derived classes that live in _processDomainListLogic are gone from the UI
            _processDomainListLogic.Cleanup();
            _xtraScrollableControl.Controls.Clear();
        }

        /// <summary>
        /// Clicking the current sort column flips its direction; clicking another column sorts it
        /// ascending. For example, clicking the current column while it is ascending makes it
        /// descending. The header image and the persisted settings are updated to match. The
        /// excluded column is ignored entirely.
        /// </summary>
        void columnHeaders1_ColumnClicked(object sender, MivaVio.DataEventArgs<ColumnNumbers> sortedColumnNumber)
        {
            // Dont flip Name column. It has a different sorting algorithm then the rest of the columns.
            if (sortedColumnNumber.Value != ColumnNumbers.cNO_S__F)
            {
                if (_processDomainListLogic.SortedColumnNumber == sortedColumnNumber.Value)
                {
                    _processDomainListLogic.SortAscending = !_processDomainListLogic.SortAscending;
                }
                else
                {
                    _processDomainListLogic.SortAscending = true;
                }

                _processDomainListLogic.SortedColumnNumber = sortedColumnNumber.Value;

                _columnHeaders.SetColumnImageSate(_processDomainListLogic.SortedColumnNumber, _processDomainListLogic.SortAscending ? ColumnHeaderButton.ImageState.AscenderDown : ColumnHeaderButton.ImageState.AscenderUp);
                // Persisting here also keeps the worker's next settings read from undoing the
                // user's choice.
                _IPrivoTia.SettingsManager.GetKillerSettings(true).SortAscending = _processDomainListLogic.SortAscending;
                _IPrivoTia.SettingsManager.GetKillerSettings(true).SortColumnNumber = (int)_processDomainListLogic.SortedColumnNumber;
            }
        }
        /// <summary>
        /// Applies the toggle's new state, saves it through
        /// TestAndUpdateShowAllApplicationsDomains, and tracks it as 1 for on or 0 for off.
        /// </summary>
        void toggleSwitch_ShowAllApplications_Toggled(object sender, EventArgs e)
        {
            _bShowAllApplicationsDomains = _toggleSwitch_ShowAllApplications.IsOn;
            TestAndUpdateShowAllApplicationsDomains();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eToggleSwitchUsedLeftRight, (int)ETWUserExperienceDataValueIdentifier.eShowAppsToggleChanged, 0, _bShowAllApplicationsDomains == true ? 1 : 0);
        }

        /// <summary>
        /// Pushes the field's value to the toggle. The settings and the list logic are written only
        /// when the list logic disagrees, so repeated calls with the same value do nothing beyond
        /// the toggle assignment.
        /// </summary>
        private void TestAndUpdateShowAllApplicationsDomains()
        {
            _toggleSwitch_ShowAllApplications.IsOn = _bShowAllApplicationsDomains;

            if (_processDomainListLogic.ShowAllApplications != _bShowAllApplicationsDomains)
            {
                _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains = _bShowAllApplicationsDomains;
                // The list logic is given the value read back from the settings just written.
                _processDomainListLogic.ShowAllApplications = _IPrivoTia.SettingsManager.GetKillerSettings(true).ShowAllApplicationsDomains;
            }
        }

        /// <summary>
        /// The count is the number of child controls in the scroll host. For example, 12 rows give
        /// "12 " followed by the saved label text.
        /// </summary>
        private void UpdateResultsText()
        {
            _labelControl_ResultsCount.Text = _xtraScrollableControl.Controls.Count.ToString() + " " + _stringResultsText;
        }

        /// <summary>
        /// Updats Applications or Domains
        /// </summary>
        private bool UpdateList(bool bUpdateMaxUsage = false)
        {
            bool bSuccess = false;
            List<IProcessDomainInfo> listProcessDomainInfo = null;
            lock (_oLockListProcessDomainInfo)
            {
                // Copying under the lock lets the worker replace or extend the shared list while
                // the list logic works on a stable copy.
                listProcessDomainInfo = new List<IProcessDomainInfo>(_listProcessDomainInfo);
            }

            _processDomainListLogic.Update(listProcessDomainInfo);

            // Do this when in the summary screen, so the max bandwidth usage graph will have the right value, not based on skipping
            // items because the user can only see 5 apps in summary mode
            if (bUpdateMaxUsage)
            {
                _processDomainListLogic.UpdateMaxBandwidthUsage(listProcessDomainInfo);
            }

            UpdateResultsText();

            bSuccess = true;

            return bSuccess;
        }

        /// <summary>
        /// Static, so a pause requested by a block action on any instance skips the next UpdateAll
        /// call of whichever instance runs first.
        /// </summary>
        static int _iNumTimesToPauseUIUpdates = 0;
        /// <summary>
        /// Skips one full refresh after a block or unblock, then resumes. For example, a count of 1
        /// makes the next call only decrement it to 0, and the call after that refreshes normally.
        /// It returns true in every case; the network arguments are not used.
        /// </summary>
        private bool UpdateAll(List<INetworkInfo> listNetworkInfoConnected, int iNumberNetworksConnected)
        {
            if (_iNumTimesToPauseUIUpdates > 0)
            {
                _iNumTimesToPauseUIUpdates--;
            }
            else
            {

                bool updateResult = UpdateList(_bFirstUpdateToList);

                if (_ISummarySpeedControlLogic != null)
                {
                    _ISummarySpeedControlLogic.UpdateUI();
                }

                if (_UpdateLayout != null)
                {
                    _UpdateLayout();
                }
            }
            return true;
        }

        #region IUXActions Members

        /// <summary>
        /// Looks the ID up in the icon map, then falls back to the -1 entry, and finally to the
        /// unknown-adapter resource when the map is empty.
        /// </summary>
        public SvgImage GetImageForNetworkInterfaceInfoID(int iID)
        {
            SvgImage networkInterfaceInfoImage = Properties.Resources.Adapter_Unknown; // Set to default

            if (_dictionaryNetworkInterfaceInfoIDToImage.ContainsKey(iID))
            {
                networkInterfaceInfoImage = _dictionaryNetworkInterfaceInfoIDToImage[iID];
            }
            else if (_dictionaryNetworkInterfaceInfoIDToImage.ContainsKey(-1))
            {
                networkInterfaceInfoImage = _dictionaryNetworkInterfaceInfoIDToImage[-1];
            }
            return networkInterfaceInfoImage;
        }

        /// <summary>
        /// Both color lookups index into a hidden list box that acts as a palette, through
        /// Utils.GetColorForIndexFromListBox.
        /// </summary>
        public Color GetColorForUploadDownload(int iIndex)
        {
            return Utils.GetColorForIndexFromListBox(_listBoxUploadDownloadColors, iIndex);
        }

        public Color GetColorForGraphItems(int iIndex)
        {
            return Utils.GetColorForIndexFromListBox(_ListBoxGraphItemColors, iIndex);
        }
        /// <summary>
        /// Loads the resource named base plus a one-based index. For example, base "WiFi" with
        /// index 0 loads "WiFi1". A missing resource returns the unknown-adapter image.
        /// </summary>
        SvgImage GetNetworkImageForIndex(string strBaseImageName, int iIndex)
        {
            SvgImage imageToReturn = Properties.Resources.Adapter_Unknown; // Default

            // Converts the zero-based adapter index to the one-based number used in the resource
            // names.
            iIndex++; // No 0 icon

            // This is just to make it easier to read
            string strFullImageName = strBaseImageName + iIndex.ToString();

            // Get the image from the resource file

            object Icon = Properties.Resources.ResourceManager.GetObject(strFullImageName, Properties.Resources.Culture);
            if (Icon != null)
            {
                // The "as" cast yields null when the resource exists but is not an SvgImage.
                imageToReturn = Icon as SvgImage;
            }
            return imageToReturn;
        }

        /// <summary>
        /// Uses the network ID directly as an index into the palette list box. An ID outside the
        /// list passes an empty string to the color parser instead.
        /// </summary>
        public Color GetColorForNetworkID(int iID)
        {
            string strColor = "";
            if (iID >= 0 && iID < _listBoxNetworkColors.Items.Count)
            {
                strColor = _listBoxNetworkColors.Items[iID].ToString();
            }

            return Utils.GetColorForARGBString(strColor);
            
        }

        /// <summary>
        /// Resolves the interface's network first. When that lookup fails, the default Color value
        /// is returned.
        /// </summary>
        public Color GetColorForNetworkIDByNetworkInterfaceInfoID(int iNetworkInterfaceInfoID)
        {
            Color colorReturn = new Color();
            int iNetworkInfoID = -1;
            bool bSuccess = _IPrivoTia.NetworkManager.GetNetworkInfoIDFromNetworkInterfaceInfoID(iNetworkInterfaceInfoID, out iNetworkInfoID);
            if (bSuccess)
            {
                colorReturn = GetColorForNetworkID(iNetworkInfoID);
            }
            return colorReturn;
        }

        /// <summary>
        /// Finds the network that owns the interface and delegates to the overload below. A null
        /// network gives false with both limits at -1.
        /// </summary>
        public bool GetCurrentUploadDownloadLimitsForNetworkInterfaceInfoID(int iID, out long lUploadLimit, out long lDownloadLimit)
        {
            bool bSuccess = false;

            INetworkInfo networkInfo = _IPrivoTia.NetworkManager.GetNetworkInfoForNetworkInterfaceInfoID(iID);
            bSuccess = GetCurrentUploadDownloadLimitsForNetworkInterfaceInfo(networkInfo, out lUploadLimit, out lDownloadLimit);

            return bSuccess;
        }

        /// <summary>
        /// Both limits start at -1, so callers see -1 for a null network or a failed query.
        /// </summary>
        public bool GetCurrentUploadDownloadLimitsForNetworkInterfaceInfo(INetworkInfo networkInfo, out long lUploadLimit, out long lDownloadLimit)
        {
            bool bSuccess = false;
            lUploadLimit = -1;
            lDownloadLimit = -1;
            if (networkInfo != null)
            {
                bSuccess = _IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out lUploadLimit, out lDownloadLimit);
            }
            return bSuccess;
        }

        /// <summary>
        /// Queries the poll interval only until a query succeeds, storing the default on failure,
        /// and passes it to the list logic. The network list is rebuilt on every call.
        /// </summary>
        private void InitializeDataOnServiceConnection()
        {
            if (!_bPollIntervalRetrieved)
            {
                _bPollIntervalRetrieved = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);
                if (!_bPollIntervalRetrieved)
                {
                    _iPollInterval = Constants.DefatulPollInterval;
                }
                _processDomainListLogic.PollInterval = _iPollInterval;
            }
            UpdateNetworkList();
        }

        /// <summary>
        /// Could be called wither through the slider control or through the blockbutton.
        /// </summary>
        public void UpdateBlockedButton(IAppBandwidthSettings applicationBWC, int iCurrentBandwidthLimitUp, int iCurrentBandwidthLimitDown)
        {
            if (iCurrentBandwidthLimitDown == applicationBWC.Min_BandwidthLimitDown &&
                iCurrentBandwidthLimitUp == applicationBWC.Min_BandwidthLimitUp &&
                !applicationBWC.Blocked) // Don't bother setting it if it's already set.
            {
                applicationBWC.Blocked = true;
            }
            else if (iCurrentBandwidthLimitDown != applicationBWC.Min_BandwidthLimitDown ||
                iCurrentBandwidthLimitUp != applicationBWC.Min_BandwidthLimitUp)
            {
                // it's quite possible with that maximum remapping going on that the value won't exactly match the blocked value
                if (applicationBWC.Blocked)
                {
                    applicationBWC.Blocked = false;
                }
            }
        }

        /// <summary>
        /// Shows the multi-interface warning once, the first time a priority change hits a browser
        /// while multi-interface mode is on. A stored count of 0 means not yet shown. Domains
        /// always count as browsers. An application counts as one when its lowercased name ends
        /// with any comma-separated entry of the browser list; for example, "Chrome.exe" matches
        /// "chrome.exe". After the warning, the count becomes 1 and the check no longer passes.
        /// </summary>
        private void TestNotifyUserPriorityChangeAndMultiInterfaceEnabled(IProcessDomainInfo processDomainInfo)
        {
            int iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange;

            // 0 = Notify until user learns, -1 = never notify, >0 = has been notified
            if (iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange == 0) // Notify until user learns
            {
                bool bMultiInterfaceEnabled = false;
                _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bMultiInterfaceEnabled);

                bool bBrowser = false;
                if (bMultiInterfaceEnabled) // Time to notify the user
                {
                    if (processDomainInfo.Type == ProcessDomainType.DOMAIN) // We know it's a domain, it's definitly a browser
                    {
                        bBrowser = true;
                    }
                    else if (processDomainInfo.Type == ProcessDomainType.APPLICATION)
                    {
                        // Knowing it's an application doesn't mean that the application isn't a browser
                        // This complicated mess is to determine if this program is a browser without manually specifying
                        // every browser that might possibly be in existance
                        string strBrowserProcessesList = _IPrivoTia.SettingsManager.GetKillerSettings(true).BrowserProcessesList;
                        strBrowserProcessesList = strBrowserProcessesList.ToLower();
                        // Empty entries are removed so that a stray comma cannot produce an empty
                        // suffix, which EndsWith would match for every name.
                        string[] strArrayBrowserProcessesList = strBrowserProcessesList.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (strArrayBrowserProcessesList.Count() > 0
                            && Array.Exists(strArrayBrowserProcessesList, element => processDomainInfo.Name.ToLower().EndsWith(element)))
                        {
                            bBrowser = true;
                        }
                    }
                }
                if (bBrowser)
                {
                    DialogUtils.ShowMessageBox(null, Properties.Resources.strPriorityChangedMultiInterfaceWarning, new DialogResult[]{DialogResult.OK});
                    _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange + 1; // So we don't notify anymore
                }
            }
        }

        /// <summary>
        /// Ensures the "UserDefined" category exists before rules are filed under it. The name is
        /// matched exactly, and nothing is created when the category list cannot be read.
        /// </summary>
        private void CreateUserDefinedCategoryIfNotExists()
        {
            List<ICategoryInfo> listCategoryInfoReturned = new List<ICategoryInfo>();
            bool bSuccess = _IPrivoTia.CategoriesManager.GetCategoryList(out listCategoryInfoReturned);
            if (bSuccess)
            {
                // "UserDefined"
                ICategoryInfo categoryInfo = listCategoryInfoReturned.Find(x => x.Name == "UserDefined");
                if (categoryInfo == null)
                {
                    ICategoryInfo categoryInfoToAdd = CategoryInfoFactory.CreateCategoryInfo("UserDefined");
                    _IPrivoTia.CategoriesManager.UpdateCategory(categoryInfoToAdd);
                }
            }
        }

        /// <summary>
        /// Compares the control's priority and limits with a copy of the item and copies over each
        /// value that differs, tracking old and new values. If anything changed, the copy is filed
        /// under "UserDefined" and saved as a rule; the blocked state is synced either way.
        /// Inactive items force an inactive-list fetch on the next tick so the change appears.
        /// </summary>
        public void ApplicationBWC_ValuesChanged(IAppBandwidthSettings applicationBWC, IProcessDomainInfo processDomainInfo)
        {
            // We don't know the origin of the change, so we need to be smart of when, the change really needs to happen.
            bool bSettingsChanged = false;
            // Get a copy of the processDomainInfo that we can change in simple places, like priority and bandwidth limits
    
            if (applicationBWC != null && processDomainInfo != null)
            {
                // Working on a copy leaves the caller's item, which may still be in the shared
                // list, untouched until the rule is saved.
                IProcessDomainInfo newProcessDomainInfo = ProcessDomainInfoFactory.CopyProcessDomainInfo(processDomainInfo);
                // Controls don't say enough to know exactly what changed, so we'll just compare all values and then set down
                // only what changed.
                if (applicationBWC.Priority != newProcessDomainInfo.Priority)
                {
                    int iExistingValue = newProcessDomainInfo.Priority;
                    newProcessDomainInfo.Priority = applicationBWC.Priority;
                    // Priority 1 sets both control limits to 100 before the limit comparisons
                    // below. For example, limits of 40 and 60 become 100 and 100, and those values
                    // are then saved with the rule.
                    if (applicationBWC.Priority == 1)
                    {
                        applicationBWC.BandwidthLimitUp = 100;
                        applicationBWC.BandwidthLimitDown = 100;
                    }
                    bSettingsChanged = true;
                    TestNotifyUserPriorityChangeAndMultiInterfaceEnabled(newProcessDomainInfo);
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eSliderBarValueChanged, (int)ETWUserExperienceDataValueIdentifier.eUserDidQoSSlider, iExistingValue, newProcessDomainInfo.Priority);
                }
                if (applicationBWC.BandwidthLimitUp != newProcessDomainInfo.BandwidthLimitUp)
                {
                    int iExistingValue = newProcessDomainInfo.BandwidthLimitUp;
                    newProcessDomainInfo.BandwidthLimitUp = applicationBWC.BandwidthLimitUp;
                    bSettingsChanged = true;
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eSliderBarValueChanged, (int)ETWUserExperienceDataValueIdentifier.eUserDidBandwithUpSlider, iExistingValue, newProcessDomainInfo.BandwidthLimitUp);
                }
                if (applicationBWC.BandwidthLimitDown != newProcessDomainInfo.BandwidthLimitDown)
                {
                    int iExistingValue = newProcessDomainInfo.BandwidthLimitDown;
                    newProcessDomainInfo.BandwidthLimitDown = applicationBWC.BandwidthLimitDown;
                    bSettingsChanged = true;
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eSliderBarValueChanged, (int)ETWUserExperienceDataValueIdentifier.eUserDidBandwithDownSlider, iExistingValue, newProcessDomainInfo.BandwidthLimitDown);
                }

                // Uses the copy's limits, which now match the control, so the blocked state
                // reflects what is being saved.
                UpdateBlockedButton(applicationBWC, newProcessDomainInfo.BandwidthLimitUp, newProcessDomainInfo.BandwidthLimitDown);

                // So none of these are stored in the categories list, store them in a category "User Defined", so they can be deleted and modified later.
                if (bSettingsChanged)
                {
                    CreateUserDefinedCategoryIfNotExists();
                    newProcessDomainInfo.Category = "UserDefined";
                    _IPrivoTia.RulesManager.UpdateRule(newProcessDomainInfo);
                }

                if (!newProcessDomainInfo.Active)
                {
                    ResetInactiveProcessDomainUpdateInterval();
                }

            }
        }

        /// <summary>
        /// Moves both limits to their minimums (blocked) or maximums (unblocked) and saves them
        /// through ApplicationBWC_ValuesChanged, which also syncs the blocked state. It then skips
        /// one list refresh and tracks the click as 1 for block and 0 for unblock.
        /// </summary>
        public void ApplicationBWC_Block(IAppBandwidthSettings applicationBWC, IProcessDomainInfo processDomainInfo, bool bBlocked)
        {
            if (applicationBWC != null && processDomainInfo != null)
            {
                // Controls don't say enough to know exactly what happened, so we'll just compare all values and then set down
                // only what changed.
                if (bBlocked)
                {
                    applicationBWC.BandwidthLimitUp = applicationBWC.Min_BandwidthLimitUp;
                    applicationBWC.BandwidthLimitDown = applicationBWC.Min_BandwidthLimitDown;
                    ApplicationBWC_ValuesChanged(applicationBWC, processDomainInfo);

                }
                else
                {
                    applicationBWC.BandwidthLimitUp = applicationBWC.Max_BandwidthLimitUp;
                    applicationBWC.BandwidthLimitDown = applicationBWC.Max_BandwidthLimitDown;
                    ApplicationBWC_ValuesChanged(applicationBWC, processDomainInfo);
                }
                // Pausing one refresh keeps a worker tick that may still hold the old limits from
                // redrawing the row before the saved rule shows up in polled data.
                _iNumTimesToPauseUIUpdates = 1;
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eClicked, (int)ETWUserExperienceDataValueIdentifier.eBlockButtonClicked, 0, bBlocked == true ? 1 : 0);
            }
        }

        /// <summary>
        /// Changes the pinned state only when it differs. A rule outside "UserDefined" is reset to
        /// automatic values (-1) before being saved. The copy replaces the original in the shared
        /// list so the row updates at once, without waiting for the next poll.
        /// </summary>
        public void ApplicationBWC_Pin(IAppBandwidthSettings applicationBWC, IProcessDomainInfo processDomainInfo, bool bPinned)
        {
            if (applicationBWC != null && processDomainInfo != null)
            {
                if (bPinned != processDomainInfo.Pinned) // If they aren't equal, we need to do something
                {
                    // Get a copy of the processDomainInfo that we can change in simple places, like priority and bandwidth limits
                    IProcessDomainInfo newProcessDomainInfo = ProcessDomainInfoFactory.CopyProcessDomainInfo(processDomainInfo);

                    if (newProcessDomainInfo.Category != "UserDefined") // We need to delete the values
                    {
                        newProcessDomainInfo.BandwidthLimitDown = -1;
                        newProcessDomainInfo.BandwidthLimitUp = -1;
                        newProcessDomainInfo.Priority = -1; // Auto, delete all the feature values back to their default
                    }
                    newProcessDomainInfo.Pinned = bPinned;
                    _IPrivoTia.RulesManager.UpdateRule(newProcessDomainInfo);
                    if (!newProcessDomainInfo.Active)
                    {
                        ResetInactiveProcessDomainUpdateInterval();
                    }

                    lock (_oLockListProcessDomainInfo)
                    {
                        // The copy is added only if the original was still in the list; if the
                        // worker has already replaced the list, the next poll supplies the updated
                        // item.
                        if (_listProcessDomainInfo.Remove(processDomainInfo))
                        {
                            _listProcessDomainInfo.Add(newProcessDomainInfo);
                        }
                    }

                    UpdateList();
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, (int)ETWUserExperienceDataElementActionType.eClicked, (int)ETWUserExperienceDataValueIdentifier.ePinButtonClicked, 0, bPinned == true ? 1 : 0);
                }
            }
        }

        #endregion

        /// <summary>
        /// Forwards to the list logic; this class keeps no data of its own to refresh.
        /// </summary>
        public void RefreshData()
        {
            _processDomainListLogic.RefreshData();
        }

        /// <summary>
        /// Showing the page refreshes the list logic and the priority routing, then starts polling
        /// if the service is connected; hiding it requests that polling stop. The first-update flag
        /// is reset in both cases.
        /// </summary>
        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;
            _bFirstUpdateToList = true;

            if (_bPageShowing)
            {
                _processDomainListLogic.RefreshData();
                // Routing is rebuilt only here, so changes to the multi-interface setting while
                // the page stays visible apply after the page is shown again.
                UpdatePriorityRouting();

                // This service also has to be connected already
                if (_IPrivoTia.ServiceConnected())
                {
                    StartBackgroundThread();
                }
            }
            else
            {
                StopBackgroundThread();
            }
        }
    }
}
