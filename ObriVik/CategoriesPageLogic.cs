/*
 * Runs a page that shows one row per traffic category with live upload and download graphs, lets
 * the user reorder categories by priority, and fills in a speed summary and a performance status.
 * The constructor wires the host's controls and the service's events; ShowPage(true) loads poll
 * interval, category display names and the network list, then starts a background worker. Each
 * loop of that worker polls the service and traffic statistics into lock-guarded snapshots, feeds
 * the graphing helper and reports progress. The progress handler runs UpdateAll, which rebuilds
 * the category rows, totals, graphs and status from copies of those snapshots. Static dictionaries
 * map category names to localized display names, with optional renames read from the registry.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;
using ZaldeLio;
using DevExpress.XtraCharts;
using KillerUtils;
using System.Drawing;
using PriraRio;
using RNTypes;
using RNUserControls;
using System.Linq;
using DevExpress.XtraEditors;
using KillerAddIn;
using DevExpress.XtraBars.FormShadowing;

namespace ObriVik
{
    /// <summary>
    /// Owns the page's polling worker and the category controls it places in the scrollable
    /// control. Disposing only disposes the worker; ShowPage(false) is what stops polling and
    /// clears the controls.
    /// </summary>
    public class CategoriesPageLogic : IDisposable
    {
        /// <summary>
        /// Set by ShowPage; ServiceConnected reads it so a reconnect restarts polling only while
        /// the page is visible.
        /// </summary>
        protected bool _bPageShowing = false;
        #region MemberVariables

        #region Services
        /// <summary>
        /// Static because the static display-name helpers also use it; each new instance overwrites
        /// it, and InitializeCategoryDictionariesDisplayNames skips the service call while it is
        /// still null.
        /// </summary>
        private static ZaldeLio.IPrivoTia _IPrivoTia = null;
        private IKillerAddInHost _IKillerAddInHost = null;
        #endregion
        #region Strings
        /// <summary>
        /// Registry value holding comma-separated "name|redirect" pairs, parsed by
        /// RefreshCategoryNameToRedirectedNameForDisplay into
        /// _dictCategoryNameToRedirectedNameForDisplay.
        /// </summary>
        private const string REGKEY_VALUE_CATEGORYDISPLAYREDIRECTIONS = "App_CategoryDisplayRedirections";
        /// <summary>
        /// UpdateList gives no row to any category whose name starts with this prefix, and removes
        /// a row it built for such a name earlier.
        /// </summary>
        internal const string _strHiddenCategoryNamePrefix = "__";
        /// <summary>
        /// UpdateList pulls this category out before sorting and always places its row last, with
        /// both arrows disabled; CreateUserDefinedCategoryIfNotExists adds it to the service when
        /// absent.
        /// </summary>
        internal const string _strCategory_UserDefined = "UserDefined";
        private const string _strSeriesUpload = "Upload";
        private const string _strSeriesDownload = "Download";
        /// <summary>
        /// Resource name prefixes: an SVG category image is looked up as the prefix plus the
        /// priority, so priority 3 gives "Category_3", and a display string as "strCategory_" plus
        /// the category name.
        /// </summary>
        private const string _strImageCategory_Base = "Category_";
        private const string _strImageEthernet_Base = "Ethernet";
        private const string _strImageWiFi_Base = "WiFi";
        private const string _strStringCategory_Base = "strCategory_";
        #endregion
        #region Constants
        /// <summary>
        /// Passed to the graphing helper as the number of samples per graph;
        /// UpdateUXWithCategoryTotals also uses the helper's value as every row's X-axis maximum.
        /// </summary>
        private const int _iDesiredGraphPoints = 60;
        #endregion
        /// <summary>
        /// The poll interval is fetched from the service once per instance; it stays 0 until
        /// InitializeDataOnServiceConnection runs, which ShowPage and ServiceConnected both call
        /// before starting the worker.
        /// </summary>
        private bool _bPollIntervalRetrieved = false;
        private int _iPollInterval = 0;
        /// <summary>
        /// Set by the worker when the number of connected networks changes; the progress handler
        /// reads and resets it under the lock, so each change raises _PreferredWidthChanged once.
        /// </summary>
        private bool _bNotifyWidthChanged = false;
        private readonly Object _oLockForbNotifyWidthChanged = new Object();
        private event EventHandler _PreferredWidthChanged;
        #region Dictionaries
        /// <summary>
        /// The two display-name maps are filled together by
        /// LoadCategoryDisplayNameByNameUpdateDictionaries and shared by every instance; they hold
        /// no lock and are keyed by the name after any registry redirection.
        /// </summary>
        private static Dictionary<string, string> _dictCategoryDisplayNameToCategoryName = new Dictionary<string, string>();
        private static Dictionary<string, string> _dictCategoryNameToCategoryDisplayName = new Dictionary<string, string>();
        /// <summary>
        /// Category name to the name whose display string should be shown instead; an empty
        /// registry value leaves it empty.
        /// </summary>
        private static Dictionary<string, string> _dictCategoryNameToRedirectedNameForDisplay = new Dictionary<string, string>();
        #endregion

        /// <summary>
        /// Captured from the results label's text when the page is built.
        /// </summary>
        private string _stringResultsText = "";

        private PriraRio.ISummarySpeeds _IsummarySpeeds = null;

        private Control _controlHost = null;
        private Control _Control_NoNetworkInterfaces = null;
        private XtraScrollableControl _xtraScrollableControl = null;
        private SimpleButton _simpleButtonManageByApplications = null;
        private ListBox _listBoxNetworkColors = null;
        private ListBox _listBoxWirelessDeviceColors = null;
        private ListBox _listBoxWiredDeviceColors = null;
        private ListBox _listBoxUploadDownloadColors = null;
        private LabelControl _labelControl_ResultsCount = null;
        private ComboBoxEdit _comboBoxNetworks = null;

        private PriraRio.IPerformanceStatus _performanceStatus = null;
        private PriraRio.ICountMessageDetails _countMessageDetails = null;

        private bool _bSortAscending = true;
        private bool _bBandwidthControlEnabled = false;
        private bool _bBandwidthNotSetForSomeGateway = false;
        private bool _bNotificationsExist = false;
        private bool _bShowToastNotifications = false;
        /// <summary>
        /// Cache of category images keyed by resource name; the unknown-category fallback is never
        /// stored, so a missing resource is looked up again on each call.
        /// </summary>
        private static Dictionary<string, DevExpress.Utils.Svg.SvgImage> _dictionaryNameToImageCache = new Dictionary<string, DevExpress.Utils.Svg.SvgImage>();
        private static DevExpress.Utils.Svg.SvgImage _svgImageCategoryUnknown = global::ObriVik.Properties.Resources.Category_Unknown;

        /// <summary>
        /// Display name of the network picked in the combo box; UpdateUploadDownloadTotals turns it
        /// into a network ID, and the "show all" text maps to no filter.
        /// </summary>
        string _strNetworkNameSelected = ObriVik.Properties.Resources.strNetwork_ShowAll;

        /// <summary>
        /// Replaced whole by the worker under _oLockListCategory; readers copy it under the same
        /// lock, but the ICategoryInfo objects inside are shared, so priority changes made on them
        /// are seen by every copy.
        /// </summary>
        private List<ICategoryInfo> _listCategory = new List<ICategoryInfo>();
        private object _oLockListCategory = new object();

        /// <summary>
        /// Category name to its row control; used only on the UI thread by UpdateList, the arrow
        /// handlers and UpdateUXWithCategoryTotals.
        /// </summary>
        private Dictionary<string, CategoryItemControl> _dictCategoryNameToCategoryItemControl = new Dictionary<string, CategoryItemControl>();
        /// <summary>
        /// Rebuilt by UpdateNetworkList; the "show all" entry maps to null so the lookup in
        /// UpdateUploadDownloadTotals leaves the filter at -1.
        /// </summary>
        private Dictionary<string, INetworkInfo> _dictionaryNetworkDisplayNameToNetworkInfo = new Dictionary<string, INetworkInfo>();
        /// <summary>
        /// Per category name, the upload (Item1) and download (Item2) scrolling-window data
        /// sources; cleared and rebuilt on the first poll after ShowPage and on each time-period
        /// change.
        /// </summary>
        private Dictionary<string, Tuple<IScrollingWindowDataSource, IScrollingWindowDataSource>> _dictNameToDataSource = new Dictionary<string, Tuple<IScrollingWindowDataSource, IScrollingWindowDataSource>>();
        private ComboBoxEdit _comboBoxEdit_TimePeriod = null;

        #region BackgroundWorker
        KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();
        /// <summary>
        /// Starts at -1 so the first poll always differs from the real count and raises one width
        /// notification.
        /// </summary>
        int _iNumberNetworksConnected = -1;
        object _oLockDictionaryPDNameToIItemStatistics = new object();
        /// <summary>
        /// Process-domain statistics snapshot, replaced whole by the worker each poll and copied by
        /// UpdateUploadDownloadTotals under the lock.
        /// </summary>
        Dictionary<string, IItemStatistics<IProcessDomainInfo>> _dictionaryPDNameToIItemStatistics = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>();
        object _oLockDictionaryCategoryNameToIItemStatistics = new object();
        /// <summary>
        /// Category statistics snapshot; its lock also serializes rebuilding and updating of
        /// _dictNameToDataSource between the worker and the time-period setter.
        /// </summary>
        Dictionary<string, IItemStatistics<ICategoryInfo>> _dictionaryCategoryNameToIItemStatistics = new Dictionary<string, IItemStatistics<ICategoryInfo>>();

        private object _oLockListNetworkInfoConnected = new object();
        private List<INetworkInfo> _listNetworkInfoConnected = new List<INetworkInfo>();

        private object _oLockListNetworkInterfaceInfoConnected = new object();
        private List<INetworkInterfaceInfo> _listNetworkInterfaceInfoConnected = new List<INetworkInterfaceInfo>();

        /// <summary>
        /// True while UpdateNetworkList refills the combo box, so the selection events it causes
        /// are not tracked as user choices.
        /// </summary>
        bool _bUpdating = false;

        UpdateLayout _UpdateLayout = null;
        int _iTimePeriodInSeconds = 30;
        StatisticsGraphingSamplesHelper _statisticsGraphingSamplesHelper = null;
        /// <summary>
        /// Key registered with the graphing helper at construction.
        /// </summary>
        const string _strSingletonItem = "SingletonItem";
        /// <summary>
        /// Reset by ShowPage; the first poll after that rebuilds every data source, later polls
        /// only update them.
        /// </summary>
        bool _bFirstUpdate = true;

        /// <summary>
        /// Priority number to network interface, filled by UpdatePriorityRouting only when
        /// multi-interface is enabled; otherwise empty, so every unassigned process domain gets the
        /// default interface.
        /// </summary>
        Dictionary<int, ZaldeLio.INetworkInterfaceInfoDetailed> _dictPriorityToNetworkInterface = new Dictionary<int, INetworkInterfaceInfoDetailed>();
        #endregion
        #endregion

        private delegate void InvokeDelegate();
        public delegate void UpdateLayout();

        /// <summary>
        /// Stores the controls and services, subscribes to their events and sets up the worker and
        /// graphing helper; only IprivoTia is checked for null, and the label, combo boxes,
        /// scrollable control, button and performance status are used at once, so they must be
        /// non-null too. Polling does not start here.
        /// </summary>
        public CategoriesPageLogic(ZaldeLio.IPrivoTia IprivoTia, System.Windows.Forms.Control controlHost, IKillerAddInHost IkillerAddInHost,
            PriraRio.ISummarySpeeds IsummarySpeeds, System.Windows.Forms.Control control_NoNetworkInterfaces, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TimePeriod,
            XtraScrollableControl xtraScrollableControl, LabelControl labelControl_ResultsCount, SimpleButton simpleButtonManageByApplications, ListBox listBoxWirelessDeviceColors, ListBox listBoxWiredDeviceColors, ListBox listBoxNetworkColors,
            ListBox listBoxUploadDownloadColors, ComboBoxEdit comboBoxNetworks, PriraRio.IPerformanceStatus performanceStatus, PriraRio.ICountMessageDetails countMessageDetails,
            UpdateLayout updateLayout, EventHandler PreferredWidthChanged)
        {
            if (IprivoTia == null) { throw new ArgumentNullException(); }

            _IKillerAddInHost = IkillerAddInHost;

            _controlHost = controlHost;
            _comboBoxEdit_TimePeriod = comboBoxEdit_TimePeriod;
            _xtraScrollableControl = xtraScrollableControl;
            _labelControl_ResultsCount = labelControl_ResultsCount;
            // Keeps the label's design-time text from construction.
            _stringResultsText = _labelControl_ResultsCount.Text;
            _simpleButtonManageByApplications = simpleButtonManageByApplications;
            _listBoxWirelessDeviceColors = listBoxWirelessDeviceColors;
            _listBoxWiredDeviceColors = listBoxWiredDeviceColors;
            _listBoxNetworkColors = listBoxNetworkColors;
            _listBoxUploadDownloadColors = listBoxUploadDownloadColors;
            _IsummarySpeeds = IsummarySpeeds;
            _Control_NoNetworkInterfaces = control_NoNetworkInterfaces;
            

            _IPrivoTia = IprivoTia;
            _comboBoxNetworks = comboBoxNetworks;
            _performanceStatus = performanceStatus;
            _countMessageDetails = countMessageDetails;
            
            //Developer Note: The Scrollabel Control is cleaned up gracefully
            //                regardless of it containing any controls.
            _xtraScrollableControl.Controls.Clear();

            _simpleButtonManageByApplications.Click += new EventHandler(simpleButtonManageApplication_Click);

            // Service and network events may be raised off the UI thread; their handlers marshal
            // to the UI thread before touching controls.
            _IPrivoTia.ServiceConnectionChangedState += Service_ConnectionChangedState;
            _IPrivoTia.NetworkManager.NetworkInfoChanged += NetworkManager_NetworkInfoChanged;
            _comboBoxEdit_TimePeriod.SelectedIndexChanged += comboBoxEdit_TimePeriod_SelectedIndexChanged;


            _UpdateLayout = updateLayout;
            _PreferredWidthChanged = PreferredWidthChanged;

            // The loop in BackgroundWorker_DoWork checks for cancellation before each poll, and
            // its progress reports are what drive every UI refresh.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
            _comboBoxNetworks.SelectedValueChanged += comboBoxNetworks_SelectedValueChanged;

          
            // Must come before the helper is built, because the next line reads
            // Graph_TimePeriodInSeconds; the field is set directly so the property setter, which
            // uses the helper, is not called while the helper is null.
            _iTimePeriodInSeconds = GetTimePeriodInSeconds();
            // Starts with the traffic statistics' poll interval; InitializeDataOnServiceConnection
            // later replaces it with the service's value.
            _statisticsGraphingSamplesHelper = new StatisticsGraphingSamplesHelper(_iDesiredGraphPoints, Graph_TimePeriodInSeconds, TrafficStatistics.Default.PollInterval);
            _statisticsGraphingSamplesHelper.Add(_strSingletonItem);



            _performanceStatus.MouseClicked += _performanceStatus_MouseClicked;
            _xtraScrollableControl.SizeChanged += _xtraScrollableControl_SizeChanged;

            // Reads a machine-wide registry number that defaults to 0; the flag is true only when
            // it shares a bit with the mask, so with the default UpdateNotificationsExist never
            // queries the activity log.
            int iHWConfig = RegistryUtils.GetRegKeyValue(Registry.LocalMachine, "SOFTWARE\\CalviVel", "Killer_HWConfig", 0);
            _bShowToastNotifications = ((iHWConfig & 0x3E000E0) != 0);

            // The shared unknown image carries the localized "unknown" text as its tag.
            _svgImageCategoryUnknown.Tag = global::ObriVik.Properties.Resources.strCategory_Unknown;
        }

        /// <summary>
        /// Gives every child 98% of the container's width and an equal share of its height, e.g.
        /// 500×400 with 4 rows gives 490×100 each. With no children the loop body, and its
        /// division, never runs. The stored size lets UpdateList tell whether a relayout is due;
        /// UpdateList also calls this directly with null arguments.
        /// </summary>
        private void _xtraScrollableControl_SizeChanged(object sender, EventArgs e)
        {
            _xtraScrollableControl.SuspendLayout();
            var numberOfContent = _xtraScrollableControl.Controls.Count;
            foreach (var item in _xtraScrollableControl.Controls)
            {
                Control control = item as Control;
                control.Width = (int)((_xtraScrollableControl.Width) * 0.98);
                control.Height = (_xtraScrollableControl.Height / numberOfContent);
            }
            _xtraScrollableControl.ResumeLayout();
            _sizeXtraScrollableControl = new Size(_xtraScrollableControl.Width, _xtraScrollableControl.Height);
        }

        /// <summary>
        /// Size and child count at the last relayout; ShowPage resets the size to 0,0 so the first
        /// UpdateList after showing always relays out.
        /// </summary>
        Size _sizeXtraScrollableControl = new Size(0,0);
        int _iNumberXtraScrollableControlControls = 0;
        /// <summary>
        /// Records a user-experience event for a click on the performance status.
        /// </summary>
        private void _performanceStatus_MouseClicked(object sender, EventArgs e)
        {
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_PageReferenceGroup.eCONNECTIVITY, ETW_PageReference.eDASHBOARD_STATUS_PERFORMANCE, ETW_ControlReference.ePERFROMANCESTATUS_MODEMREDIRECT);
        }

        private void _performanceOptimization_MouseClicked(object sender, EventArgs e)
        {
        }

        #region TimePeriod
        /// <summary>
        /// Maps the selected item's text to seconds by comparing it with the localized option
        /// strings: 30 seconds, 1, 5 or 60 minutes give 30, 60, 300 or 3600. Any other text falls
        /// back to 30.
        /// </summary>
        private int GetTimePeriodInSeconds()
        {
            int iTimePeriodInSeconds = 30;
            var itemSelected = _comboBoxEdit_TimePeriod.Properties.Items[_comboBoxEdit_TimePeriod.SelectedIndex];
            string strTimePeriodPeriod = itemSelected.ToString();
            if (strTimePeriodPeriod == global::ObriVik.Properties.Resources.str30Seconds)
            {
                iTimePeriodInSeconds = 30;
            }
            else if (strTimePeriodPeriod == global::ObriVik.Properties.Resources.str1Minutes)
            {
                iTimePeriodInSeconds = 60;
            }
            else if (strTimePeriodPeriod == global::ObriVik.Properties.Resources.str5Minutes)
            {
                iTimePeriodInSeconds = 300;
            }
            else if (strTimePeriodPeriod == global::ObriVik.Properties.Resources.str60Minutes)
            {
                iTimePeriodInSeconds = 3600;
            }
            return iTimePeriodInSeconds;
        }
        /// <summary>
        /// The setter pushes the period to the graphing helper and rebuilds all data sources under
        /// the category statistics lock, the same lock the worker holds while it rebuilds or
        /// updates them, so the two never run at once.
        /// </summary>
        public int Graph_TimePeriodInSeconds
        {
            get { return _iTimePeriodInSeconds; }
            set
            {
                _iTimePeriodInSeconds = value;
                _statisticsGraphingSamplesHelper.Graph_TimePeriodInSeconds = value;

                lock (_oLockDictionaryCategoryNameToIItemStatistics)
                {

                    RebuildDictionaryOfStatisticsToGraph(_dictionaryCategoryNameToIItemStatistics);
                }
            }
        }
        /// <summary>
        /// Reads the old period before assigning, so the tracked event carries old and new values,
        /// e.g. 30 then 300 when switching to 5 minutes.
        /// </summary>
        private void comboBoxEdit_TimePeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iOriginalValue = Graph_TimePeriodInSeconds;
            Graph_TimePeriodInSeconds = GetTimePeriodInSeconds();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_PageReferenceGroup.eCONNECTIVITY, ETW_PageReference.eDASHBOARD_SPEED_CONTROL, ETW_ControlReference.eSPEEDCONTROL_TIMEPERIOD_SELECTED, iOriginalValue, Graph_TimePeriodInSeconds);
        }
        #endregion
        #region NetworkComboBox
        /// <summary>
        /// Stores the chosen network name for the next totals update; the tracked value is 1 for
        /// "show all" and 0 for a single network, and nothing is tracked while UpdateNetworkList is
        /// refilling the list.
        /// </summary>
        private void comboBoxNetworks_SelectedValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ComboBoxEdit combobox = sender as DevExpress.XtraEditors.ComboBoxEdit;
            if (combobox != null)
            {
                _strNetworkNameSelected = combobox.Text;
            }
            int iNetworkSelected = 0;
            if (_strNetworkNameSelected == ObriVik.Properties.Resources.strNetwork_ShowAll)
            {
                iNetworkSelected = 1;
            }
            
            if(!_bUpdating)
            {
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_PageReferenceGroup.eCONNECTIVITY, ETW_PageReference.eDASHBOARD_SPEED_CONTROL, ETW_ControlReference.eSPEEDCONTROL_NETWORKS_SELECTED, 0, iNetworkSelected);
            }
        }
        #endregion
        /// <summary>
        /// Invoke blocks the raising thread until UpdateNetworkList has run on the host control's
        /// thread, since it rewrites the combo box.
        /// </summary>
        private void NetworkManager_NetworkInfoChanged(object sender, NetworkInfoChangedEventArgs e)
        {
            if (_controlHost.InvokeRequired)
            {
                MethodInvoker methodInvoker = delegate
                {
                    UpdateNetworkList();
                };
                _controlHost.Invoke(methodInvoker);
            }
            else
            {
                UpdateNetworkList();
            }
        }

        /// <summary>
        /// Drops the process-domain snapshot under its lock and the UI-side rows and data sources;
        /// the next UpdateList recreates rows, and the next rebuild or update recreates data
        /// sources.
        /// </summary>
        internal void Cleanup()
        {
            lock (_oLockDictionaryPDNameToIItemStatistics)
            {
                _dictionaryPDNameToIItemStatistics.Clear();
            }
            _dictCategoryNameToCategoryItemControl.Clear();
            _xtraScrollableControl.Controls.Clear();
            _dictNameToDataSource.Clear();
        }

        private void simpleButtonManageApplication_Click(object sender, EventArgs e)
        {
        }

        #region Dispose
        /// <summary>
        /// Dispose(true) disposes the worker; the virtual Dispose(bool) lets a subclass release
        /// more.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this); // finalizer not needed as resource freed above
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_backgroundWorker != null)
                {
                    _backgroundWorker.Dispose();
                }
            }
        }
        #endregion

        private void StartBackgroundThread()
        {
            // Runs BackgroundWorker_DoWork until cancellation is requested.
            _backgroundWorker.RunWorkerAsync();
        }

        private void StopBackgroundThread()
        {
            // Only requests a stop; the loop sees it on its next check, after the current poll and
            // sleep finish.
            _backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Clears the map first, so when multi-interface is disabled it stays empty; otherwise the
        /// currently connected interfaces are mapped by priority through PriorityRoutingDialog.
        /// </summary>
        private void UpdatePriorityRouting()
        {
            bool bEnabled = false;
            _dictPriorityToNetworkInterface.Clear();
            _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bEnabled);
            if (bEnabled)
            {
                List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoDetailed = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoDetailedList();
                _dictPriorityToNetworkInterface = PriorityRoutingDialog.BuildPriotyToNetworkInterfaceMapping(_IPrivoTia, listNetworkInterfaceInfoDetailed);
            }
        }

        /// <summary>
        /// Gives each active process domain that has interface ID -1 the interface mapped to its
        /// priority, else the first connected interface, else -1 when none is connected. Example:
        /// priority 2 mapped to interface 7 gets 7; priority 4 unmapped with first connected
        /// interface 3 gets 3. The statistics' item details are changed in place.
        /// </summary>
        private void EnsureAllActiveProcessDomainsHaveValidNetworkInterfaceInfoID(ref Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionaryPDNameToIItemStatistics)
        {
            int iDefaultNetworkInterfaceInfoID = -1;
            List<INetworkInterfaceInfo> listNetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
            if (listNetworkInterfaceInfo.Count > 0)
            {
                iDefaultNetworkInterfaceInfoID = listNetworkInterfaceInfo[0].ID;
            }

            foreach (IItemStatistics<IProcessDomainInfo> statistics in dictionaryPDNameToIItemStatistics.Values)
            {
                if (statistics.ItemDetails.Active && statistics.ItemDetails.NetworkInterfaceInfoID == -1)
                {
                    INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed = null;
                    if (_dictPriorityToNetworkInterface.TryGetValue(statistics.ItemDetails.Priority, out networkInterfaceInfoDetailed))
                    {
                        statistics.ItemDetails.NetworkInterfaceInfoID = networkInterfaceInfoDetailed.ID;
                    }
                    else
                    {
                        statistics.ItemDetails.NetworkInterfaceInfoID = iDefaultNetworkInterfaceInfoID;
                    }
                }
            }
        }

        /// <summary>
        /// Only when toasts are enabled; otherwise _bNotificationsExist keeps its last value, false
        /// from construction.
        /// </summary>
        private void UpdateNotificationsExist()
        {
            if (_bShowToastNotifications)
            {
                List<IActivityLogEvent> listActivityLogEvents = ActivityLog.Default.GetActivities();
                listActivityLogEvents = NotificationsControlLogic.GetActiveNotificationEventsNeedsUserAction(listActivityLogEvents, true);
                _bNotificationsExist = listActivityLogEvents.Count > 0;
            }
        }

        /// <summary>
        /// Does UI work, so it depends on being raised on the UI thread. Copies the network
        /// snapshot under its lock, reads and clears the width flag, refreshes everything through
        /// UpdateAll, and only then raises the width event with null event arguments.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            List<INetworkInfo> listNetworkInfoConnected = null;
            int iNumberNetworksConnected;
            lock (_oLockListNetworkInfoConnected)
            {
                listNetworkInfoConnected = new List<INetworkInfo>(_listNetworkInfoConnected);
                iNumberNetworksConnected = _iNumberNetworksConnected;
            }

            bool bNotifyWidthChanged = false;
            lock (_oLockForbNotifyWidthChanged)
            {
                bNotifyWidthChanged = _bNotifyWidthChanged;
                _bNotifyWidthChanged = false;
            }

            UpdateAll(listNetworkInfoConnected, iNumberNetworksConnected);

            if (bNotifyWidthChanged && _PreferredWidthChanged != null)
            {
                _PreferredWidthChanged(this, null);
            }
        }

        /// <summary>
        /// True when any connected network reports -1 for either bandwidth direction; an empty list
        /// gives false.
        /// </summary>
        private bool BandwidthLimitNotSetForSomeGateway()
        {
            bool bNotSet = false;
            lock (_oLockListNetworkInfoConnected)
            {
                foreach (INetworkInfo networkInfo in _listNetworkInfoConnected)
                {
                    if (networkInfo.BandwidthUp == -1 || networkInfo.BandwidthDown == -1)
                    {
                        bNotSet = true;
                        break;
                    }
                }
            }
            return bNotSet;
        }

        /// <summary>
        /// One poll per loop: notifications, bandwidth-control flag, connected interfaces and
        /// networks, category list, process-domain and category statistics, graph samples, then a
        /// progress report. Any exception skips the rest of that poll and the loop sleeps and
        /// retries. bCategoriesRetrieved stays true once a non-empty category list has been seen,
        /// so progress is reported from then on.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            bool bCategoriesRetrieved = false;
            KillerBackgroundWorker backgroundWorker = sender as KillerBackgroundWorker;
            if (backgroundWorker != null)
            {
                while (!backgroundWorker.CancellationPending)
                {
                    try
                    {
                        UpdateNotificationsExist();
                        // Written on the worker thread and read by UpdatePerformanceSummary on the
                        // UI thread.
                        _IPrivoTia.ConfigurationManager.GetBandwidthControlEnabled(out _bBandwidthControlEnabled);

                        List<INetworkInterfaceInfo> listNetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
                        lock (_oLockListNetworkInterfaceInfoConnected)
                        {
                            // Stores a copy so the UI side never works on the list the service
                            // returned.
                            _listNetworkInterfaceInfoConnected = new List<INetworkInterfaceInfo>(listNetworkInterfaceInfo);
                        }

                        List<INetworkInfo> listNetworkInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
                        lock (_oLockListNetworkInfoConnected)
                        {
                            // A null network list becomes an empty snapshot.
                            if (listNetworkInfo == null)
                            {
                                _listNetworkInfoConnected = new List<INetworkInfo>();
                            }
                            else
                            {
                                _listNetworkInfoConnected = new List<INetworkInfo>(listNetworkInfo);
                            }
                        }
                        _bBandwidthNotSetForSomeGateway = BandwidthLimitNotSetForSomeGateway();

                        // A change in the number of connected networks, e.g. 1 to 2, flags the
                        // host to recompute its preferred width.
                        if (_iNumberNetworksConnected != listNetworkInfo.Count)
                        {
                            _iNumberNetworksConnected = listNetworkInfo.Count;
                            lock (_oLockForbNotifyWidthChanged)
                            {
                                _bNotifyWidthChanged = true;
                            }
                        }

                        List<ICategoryInfo> listCategory;
                        _IPrivoTia.CategoriesManager.GetCategoryList(out listCategory);
                        lock (_oLockListCategory)
                        {
                            _listCategory = new List<ICategoryInfo>(listCategory);
                            if (_listCategory.Count > 0)
                            {
                                bCategoriesRetrieved = true;
                            }
                        }

                        Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionaryPDNameToIItemStatistics = TrafficStatistics.Default.GetDictionaryPDStatistics();
                        // Fills in missing interface IDs before the snapshot is stored, so
                        // UpdateUploadDownloadTotals can attribute each process domain's rate to a
                        // network.
                        EnsureAllActiveProcessDomainsHaveValidNetworkInterfaceInfoID(ref dictionaryPDNameToIItemStatistics);
                        lock (_oLockDictionaryPDNameToIItemStatistics)
                        {
                            _dictionaryPDNameToIItemStatistics = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>(dictionaryPDNameToIItemStatistics);
                        }

                        Dictionary<string, IItemStatistics<ICategoryInfo>> dictionaryCategoryNameToIItemStatistics = TrafficStatistics.Default.GetDictionaryCategoryStatistics();
                        lock (_oLockDictionaryCategoryNameToIItemStatistics)
                        {
                            _dictionaryCategoryNameToIItemStatistics = new Dictionary<string, IItemStatistics<ICategoryInfo>>(dictionaryCategoryNameToIItemStatistics);
                        }

                        // Called each poll before the data sources are rebuilt or updated from the
                        // new statistics.
                        _statisticsGraphingSamplesHelper.HandleInterval();

                        lock (_oLockDictionaryCategoryNameToIItemStatistics)
                        {
                            // The first poll after ShowPage clears and refreshes every data
                            // source; later polls pass the new samples to the existing ones and
                            // create sources only for new category names.
                            if (_bFirstUpdate)
                            {
                                _bFirstUpdate = false;
                                RebuildDictionaryOfStatisticsToGraph(_dictionaryCategoryNameToIItemStatistics);
                            }
                            else
                            {
                                UpdateDictionaryOfStatisticsToGraph(_dictionaryCategoryNameToIItemStatistics);
                            }
                        }

                        UpdateNumberOptimizations();

                        // No progress is reported until the service has returned at least one
                        // category, so the page is not built from an empty list.
                        if (bCategoriesRetrieved)
                        {
                            backgroundWorker.ReportProgress(0);
                        }
                        Thread.Sleep(_iPollInterval);
                    }
                    catch (Exception)
                    {
                        Thread.Sleep(_iPollInterval);
                    }
                }
            }
        }

        private void UpdateNumberOptimizations()
        {
            int iNumberOptimizations = 0;
            List<IActivityLogEvent> listActivityLogEvents = ActivityLog.Default.GetActivities();
            foreach (IActivityLogEvent activityLogEvent in listActivityLogEvents)
            {
                if (activityLogEvent.ToString() != "" && activityLogEvent.EventCategory != ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED)
                {
                    iNumberOptimizations++;
                }
            }
        }

        internal void OnPageLoad()
        {
            // Any failure while loading, such as the service being unreachable, is swallowed;
            // ServiceConnected loads the data again later.
            try
            {
                InitializeDataOnServiceConnection();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// BeginInvoke queues the connect or disconnect work on the UI thread without blocking the
        /// service's thread; null event arguments are ignored.
        /// </summary>
        private void Service_ConnectionChangedState(object sender, ServiceConnectionStateEventArgs serviceConnectionStateEventArgs)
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

        private void ServiceConnected()
        {
            // Reloads the poll interval, names and networks, then restarts polling only if the
            // page is visible.
            InitializeDataOnServiceConnection();
            if (_bPageShowing)
            {
                StartBackgroundThread();
            }
        }

        private void ServiceDisconnected()
        {
            // Requests the worker to stop and drops the rows and snapshots.
            StopBackgroundThread();
            Cleanup();
            _xtraScrollableControl.Controls.Clear();
        }

        #region Images
        /// <summary>
        /// Looks up "Category_" plus the name; the unknown image is kept only when no resource of
        /// that name exists.
        /// </summary>
        private Image GetCategoryImageByName(string strName)
        {
            Image image = ObriVik.Properties.Resources.imgCategory_Unknown;
            string strResourceName = _strImageCategory_Base + strName;
            object objectResource = global::ObriVik.Properties.Resources.ResourceManager.GetObject(strResourceName, global::ObriVik.Properties.Resources.Culture);
            if (objectResource != null)
            {
                image = objectResource as Bitmap;
            }
            return image;
        }

        /// <summary>
        /// Builds a name such as "Category_3" and serves it from the cache. On a miss TryGetValue
        /// sets svgImage to null, which is why the fallback is assigned again when the resource is
        /// absent or not an SVG image. A found image is cached with its resource name as tag.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage GetCategoryImageByPriority(int iPriority)
        {
            DevExpress.Utils.Svg.SvgImage svgImage = _svgImageCategoryUnknown;
            string strResourceName = _strImageCategory_Base + iPriority.ToString();
            if (!_dictionaryNameToImageCache.TryGetValue(strResourceName, out svgImage))
            {
                object objectResource = global::ObriVik.Properties.Resources.ResourceManager.GetObject(strResourceName, global::ObriVik.Properties.Resources.Culture);
                if (objectResource != null)
                {
                    svgImage = objectResource as DevExpress.Utils.Svg.SvgImage;
                }
                if (svgImage != null)
                {
                    _dictionaryNameToImageCache[strResourceName] = svgImage;
                    svgImage.Tag = strResourceName;
                }
                else
                {
                    svgImage = _svgImageCategoryUnknown;
                }
            }
            return svgImage;
        }

        /// <summary>
        /// Resource suffixes are one-based: index 0 with base "WiFi" looks up "WiFi1". Returns null
        /// when no resource of that name exists.
        /// </summary>
        private Image GetNetworkImageForIndex(string strBaseImageName, int iIndex)
        {
            Image image = null;
            iIndex++;
            string strResourceName = strBaseImageName + iIndex.ToString();
            object objectResource = global::ObriVik.Properties.Resources.ResourceManager.GetObject(strResourceName, global::ObriVik.Properties.Resources.Culture);
            if (objectResource != null)
            {
                image = (Bitmap)objectResource;
            }
            return image;
        }
        #endregion

        #region CategoryDisplayNames
        /// <summary>
        /// Loads the dictionaries only while they are empty, then looks up the name directly; on a
        /// miss it loads just that name. A name with a registry redirection is stored under the
        /// redirected name, so it misses here every time and is reloaded. Returns "" when no
        /// display string exists.
        /// </summary>
        public static string GetCategoryDisplayNameByName(string strName)
        {
            InitializeCategoryDictionariesDisplayNames(false);
            string strDisplayName;
            if (!_dictCategoryNameToCategoryDisplayName.TryGetValue(strName, out strDisplayName))
            {
                strDisplayName = LoadCategoryDisplayNameByNameUpdateDictionaries(strName);
            }
            return strDisplayName;
        }

        /// <summary>
        /// Returns the name the display string was loaded for, which is the redirected name where a
        /// redirection exists, or "" when the display name is unknown.
        /// </summary>
        public static string GetCategoryNameByDisplayName(string strDisplayName)
        {
            InitializeCategoryDictionariesDisplayNames(false);
            string strName;
            if (!_dictCategoryDisplayNameToCategoryName.TryGetValue(strDisplayName, out strName))
            {
                strName = "";
            }
            return strName;
        }
        #endregion

        #region SortList
        /// <summary>
        /// Orders by priority ascending; for descending, Interlocked.Exchange puts c2 into c1 and
        /// returns the old c1 into c2, swapping the operands. Categories with equal priority
        /// compare as 0, and List.Sort does not keep their order.
        /// </summary>
        internal void SortList(List<ICategoryInfo> listCategory)
        {
            listCategory.Sort(delegate (ICategoryInfo c1, ICategoryInfo c2)
            {
                if (!_bSortAscending)
                {
                    c2 = Interlocked.Exchange<ICategoryInfo>(ref c1, c2);
                }

                int iComparison = 0;
                int iPriority = c1.Priority;
                int iPriority1 = c2.Priority;
                iComparison = iPriority.CompareTo(iPriority1);
               
                return iComparison;
            });
        }
        #endregion

        #region UpdateList
        /// <summary>
        /// Lays out rows top to bottom from the current scroll offset (AutoScrollPosition is
        /// negative when scrolled down). listNoLongerPresent starts as every existing row's name;
        /// each inserted category removes its own, and rows still named at the end are removed.
        /// Hidden-prefix categories are never inserted, so their rows are removed too. Always
        /// returns true.
        /// </summary>
        private bool UpdateList()
        {
            bool bSuccess = false;

            List<ICategoryInfo> listCategory = null;

            lock (_oLockListCategory)
            {
                listCategory = new List<ICategoryInfo>(_listCategory);
            }

            ICategoryInfo categoryInfoUserDefined = listCategory.Find(x => x.Name == _strCategory_UserDefined);
            var ypos = _xtraScrollableControl.AutoScrollPosition.Y;
            var xpos = _xtraScrollableControl.AutoScrollPosition.X;

            int iYLocation = ypos;
            int iXLocation = xpos;

            List<String> listNoLongerPresent = _dictCategoryNameToCategoryItemControl.Keys.ToList();
            if (categoryInfoUserDefined != null)
            {
                listCategory.Remove(categoryInfoUserDefined);
                // Removed here because UserDefined is inserted after the loop and must not be
                // treated as gone.
                listNoLongerPresent.Remove(_strCategory_UserDefined);
            }
            SortList(listCategory);

            _xtraScrollableControl.SuspendLayout();

            foreach (ICategoryInfo categoryInfo in listCategory)
            {
                //Skip catgory names starting with a special character. (This lets us write Kernel rules that are not "visible" in the addin)
                if (categoryInfo.Name.StartsWith(_strHiddenCategoryNamePrefix))
                {
                    continue;
                }
                // Each call places one row and advances iYLocation by that row's height.
                InsertCategoryIntoScrollableControl(listCategory, categoryInfo, ref iYLocation, iXLocation, listNoLongerPresent);
            }

            if (categoryInfoUserDefined != null)
            {
                // UserDefined was removed from listCategory above, so this call takes the
                // not-in-list branch and disables both of its arrows, keeping it pinned last.
                InsertCategoryIntoScrollableControl(listCategory, categoryInfoUserDefined, ref iYLocation, iXLocation, listNoLongerPresent);
            }

            foreach (string strCategoryNoLongerPresent in listNoLongerPresent)
            {
                CategoryItemControl categoryItemControl = null;
                if (_dictCategoryNameToCategoryItemControl.TryGetValue(strCategoryNoLongerPresent, out categoryItemControl))
                {
                    _xtraScrollableControl.Controls.Remove(categoryItemControl);
                    _dictCategoryNameToCategoryItemControl.Remove(strCategoryNoLongerPresent);
                }
            }

            // Relays out when the container's size or row count changed since the last relayout,
            // e.g. a row was added or removed.
            if (_xtraScrollableControl.Size != _sizeXtraScrollableControl || _iNumberXtraScrollableControlControls != _xtraScrollableControl.Controls.Count )
            {
                _xtraScrollableControl_SizeChanged(this, null);
            }
            _iNumberXtraScrollableControlControls = _xtraScrollableControl.Controls.Count;
            _xtraScrollableControl.ResumeLayout();

            bSuccess = true;
            return bSuccess;

        }

        /// <summary>
        /// Updates an existing row's priority and image or creates, initializes and registers a new
        /// row. The first category in the sorted list cannot move up and the last cannot move down;
        /// a category not in the list gets neither arrow. Then it places the row at the given
        /// position.
        /// </summary>
        private void InsertCategoryIntoScrollableControl(List<ICategoryInfo> listCategory, ICategoryInfo category, ref int iYLocation, int iXLocation, List<String> listNoLongerPresent)
        {
            bool bFound = false;

            #region determine if the item already is present
            CategoryItemControl categoryItemControl = null;
            bFound = _dictCategoryNameToCategoryItemControl.TryGetValue(category.Name, out categoryItemControl);

            if (bFound)
            {
                listNoLongerPresent.Remove(category.Name);

                categoryItemControl.PriorityNumber = category.Priority;
                categoryItemControl.CategorySVGImage = GetCategoryImageByPriority(category.Priority);
            }
            else
            {
                categoryItemControl = new CategoryItemControl();
                #region Initialize Item - CategoryItemControl
                categoryItemControl.PriorityNumber = category.Priority;
                categoryItemControl.CategoryName = GetCategoryDisplayNameByName(category.Name);
                categoryItemControl.CategorySVGImage = GetCategoryImageByPriority(category.Priority);
                categoryItemControl.Units = Properties.Resources.strMbps;
                categoryItemControl.Upload = 0;
                categoryItemControl.Download = 0;
                categoryItemControl.Color_Upload = GetColorForUploadDownload(0);
                categoryItemControl.Color_Download = GetColorForUploadDownload(1);
                // Initial width leaves room for margins and a vertical scrollbar; the next
                // relayout sets it to 98% of the container.
                categoryItemControl.Width = _xtraScrollableControl.Width - _xtraScrollableControl.Margin.Horizontal - SystemInformation.VerticalScrollBarWidth;
                categoryItemControl.UpButtonClicked += CategoryItemControl_UpButtonClicked;
                categoryItemControl.DownButtonClicked += CategoryItemControl_DownButtonClicked;
                #endregion
                // Registered before it is added to the container, so UpdateList and the arrow
                // handlers can find it by name.
                _dictCategoryNameToCategoryItemControl[category.Name] = categoryItemControl;

                _xtraScrollableControl.Controls.Add(categoryItemControl);
            }

            if (listCategory.Contains(category))
            {
                if (category == listCategory.First())
                {
                    categoryItemControl.UpButtonEnabled = false;
                }
                else
                {
                    categoryItemControl.UpButtonEnabled = true;
                }

                if (category == listCategory.Last())
                {
                    categoryItemControl.DownButtonEnabled = false;
                }
                else
                {
                    categoryItemControl.DownButtonEnabled = true;
                }
            }
            else
            {
                categoryItemControl.UpButtonEnabled = false;
                categoryItemControl.DownButtonEnabled = false;
            }
            #endregion


            try
            {
                // Any exception while placing the row is swallowed, and the Y position is then not
                // advanced.
                categoryItemControl.Location = new Point(iXLocation, iYLocation);
                iYLocation += categoryItemControl.Height; //needs to go after previous line
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Swaps two neighbours by priority number, e.g. Down on priority 2 swaps 2 and 3. The row
        /// controls swap numbers and images at once; the matching ICategoryInfo objects swap
        /// priorities in place and are sent to the service on a new thread so the UI does not wait.
        /// UpdateList then re-sorts from _listCategory, which holds those same objects. If either
        /// priority has no match, e.g. Up on the top row, nothing is swapped.
        /// </summary>
        private void SwapCategorysPrioritiesAndUpdateServcie(int iPriorityNumber1, int iPriorityNumber2)
        {
            //Update the UI
            //Until the next update
            ICategoryItemControl categoryItemControlToMoveDown = _dictCategoryNameToCategoryItemControl.Values.ToList().Find(x => x.PriorityNumber == iPriorityNumber1);
            ICategoryItemControl categoryItemControlToMoveUp = _dictCategoryNameToCategoryItemControl.Values.ToList().Find(x => x.PriorityNumber == iPriorityNumber2);

            //Update the Category Service
            ICategoryInfo categoryInfoToMoveDown = null;
            ICategoryInfo categoryInfoToMoveUp = null;
            lock (_oLockListCategory)
            {
                categoryInfoToMoveDown = _listCategory.Find(x => x.Priority == iPriorityNumber1);
                categoryInfoToMoveUp = _listCategory.Find(x => x.Priority == iPriorityNumber2);
            }

            if (categoryItemControlToMoveDown != null && categoryItemControlToMoveUp != null)
            {
                int iVisPriority = categoryItemControlToMoveDown.PriorityNumber;
                categoryItemControlToMoveDown.PriorityNumber = categoryItemControlToMoveUp.PriorityNumber;
                categoryItemControlToMoveUp.PriorityNumber = iVisPriority;

                categoryItemControlToMoveDown.CategorySVGImage = GetCategoryImageByPriority(categoryItemControlToMoveDown.PriorityNumber);
                categoryItemControlToMoveUp.CategorySVGImage = GetCategoryImageByPriority(categoryItemControlToMoveUp.PriorityNumber);
            }

            if (categoryInfoToMoveDown != null && categoryInfoToMoveUp != null)
            {
                int iPriority = categoryInfoToMoveDown.Priority;
                categoryInfoToMoveDown.Priority = categoryInfoToMoveUp.Priority;
                categoryInfoToMoveUp.Priority = iPriority;

                Thread thread = new Thread(() =>
                {
                    _IPrivoTia.CategoriesManager.UpdateCategory(categoryInfoToMoveDown);
                    _IPrivoTia.CategoriesManager.UpdateCategory(categoryInfoToMoveUp);
                });
                thread.Start();

            }
            UpdateList();
        }

        /// <summary>
        /// Down means the next priority number, iPriority + 1; the event records the new number
        /// first, then the old one.
        /// </summary>
        private void CategoryItemControl_DownButtonClicked(object sender, EventArgs e)
        {
            ICategoryItemControl categoryItemControl = sender as ICategoryItemControl;
            if (categoryItemControl != null)
            {
                int iPriority = categoryItemControl.PriorityNumber;
                SwapCategorysPrioritiesAndUpdateServcie(iPriority, iPriority + 1);
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_PageReferenceGroup.eCONNECTIVITY, ETW_PageReference.eDASHBOARD_SPEED_CONTROL, ETW_ControlReference.eSPEEDCONTROL_PRIORITY_CHANGED, iPriority + 1, iPriority, categoryItemControl.CategoryName, "");
            }
        }

        /// <summary>
        /// Up means the previous priority number, iPriority - 1.
        /// </summary>
        private void CategoryItemControl_UpButtonClicked(object sender, EventArgs e)
        {
            ICategoryItemControl categoryItemControl = sender as ICategoryItemControl;
            if (categoryItemControl != null)
            {
                int iPriority = categoryItemControl.PriorityNumber;
                SwapCategorysPrioritiesAndUpdateServcie(iPriority, iPriority - 1);
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_PageReferenceGroup.eCONNECTIVITY, ETW_PageReference.eDASHBOARD_SPEED_CONTROL, ETW_ControlReference.eSPEEDCONTROL_PRIORITY_CHANGED, iPriority - 1, iPriority, categoryItemControl.CategoryName, "");
            }
        }

        private void EnableUpDownArrows()
        {
            //We don't do anything here any more
            //This needs to be done while updating the list in the scrollable control.
            //I left this here so updating UI would be one spot call
        }


        #endregion

        /// <summary>
        /// Finds the category whose display name equals the control's text and sends its new
        /// priority to the service on the calling thread; no other category's priority is changed.
        /// </summary>
        private void ColoredCategoryBWC_ValuesChanged(object sender, EventArgs e)
        {
            ColoredCategoryBWC coloredCategoryBWC = sender as ColoredCategoryBWC;
            if (coloredCategoryBWC != null)
            {
                List<ICategoryInfo> listCategory = null;
                lock (_oLockListCategory)
                {
                    listCategory = new List<ICategoryInfo>(_listCategory);
                }

                ICategoryInfo categoryInfoMoveToPriority = listCategory.Find(x => GetCategoryDisplayNameByName(x.Name) == coloredCategoryBWC.Text);
                if (categoryInfoMoveToPriority != null)
                {
                    categoryInfoMoveToPriority.Priority = coloredCategoryBWC.Priority;
                    _IPrivoTia.CategoriesManager.UpdateCategory(categoryInfoMoveToPriority);
                }
            }
        }

        /// <summary>
        /// Copies the newer process-domain fields into the existing object, passing bandwidth and
        /// the newest latency samples through UpdateBandwidthAndLatency. The existing object's
        /// statistics blocks are then handed to the newer one.
        /// </summary>
        private void UpdateItem(ZaldeLio.IProcessDomainInfo processDomainInfoExisting, ZaldeLio.IProcessDomainInfo processDomainInfoNew)
        {
            processDomainInfoExisting.Active = processDomainInfoNew.Active;
            processDomainInfoExisting.NetworkInterfaceInfoID = processDomainInfoNew.NetworkInterfaceInfoID;
            processDomainInfoExisting.RuleState = processDomainInfoNew.RuleState;
            processDomainInfoExisting.Description = processDomainInfoNew.Description;
            processDomainInfoExisting.ImagePath = processDomainInfoNew.ImagePath;
            processDomainInfoExisting.UpdateBandwidthAndLatency(
                processDomainInfoNew.BandwidthUp.Bandwidth,
                processDomainInfoNew.BandwidthDown.Bandwidth,
                processDomainInfoNew.BandwidthDroppedUp.Bandwidth,
                processDomainInfoNew.BandwidthDroppedDown.Bandwidth,
                processDomainInfoNew.AverageLatencyUp.Newest(),
                processDomainInfoNew.AverageLatencyDown.Newest());
            processDomainInfoExisting.Priority = processDomainInfoNew.Priority;
            processDomainInfoExisting.BandwidthLimitUp = processDomainInfoNew.BandwidthLimitUp;
            processDomainInfoExisting.BandwidthLimitDown = processDomainInfoNew.BandwidthLimitDown;
            processDomainInfoExisting.Pinned = processDomainInfoNew.Pinned;
            processDomainInfoExisting.Category = processDomainInfoNew.Category;

            //These statistics block are owned by a different thread in the service ( TrafficStatistics running in the service)
            //If we don't have it reference it the new object, the next update will overwrite it to missing and 0s.
            processDomainInfoNew.BandwidthUp = processDomainInfoExisting.BandwidthUp;
            processDomainInfoNew.BandwidthDown = processDomainInfoExisting.BandwidthDown;
            processDomainInfoNew.AverageLatencyUp = processDomainInfoExisting.AverageLatencyUp;
            processDomainInfoNew.AverageLatencyDown = processDomainInfoExisting.AverageLatencyDown;
        }

        /// <summary>
        /// Checks in a fixed order and stops at the first that applies: no connected interface
        /// gives 1, bandwidth control off 2, some gateway without limits 3, pending notifications
        /// 4, otherwise 5. Example: interfaces connected, control on, all limits set, notifications
        /// present gives 4. The flags it reads are written by the worker.
        /// </summary>
        private void UpdatePerformanceSummary()
        {
            int iNumberChecked = 0;
            #region HasNetworkInterface
            lock (_oLockListNetworkInterfaceInfoConnected)
            {
                if (_listNetworkInterfaceInfoConnected.Count == 0)
                {
                    iNumberChecked = 1;
                    _performanceStatus.StatusMessage = global::ObriVik.Properties.Resources.strOptimized_1;
                }
            }
            #endregion
            #region Bandwidth
            if (iNumberChecked == 0)
            {
                if (_bBandwidthControlEnabled == false)
                {
                    iNumberChecked = 2;
                    _performanceStatus.StatusMessage = global::ObriVik.Properties.Resources.strOptimized_2;
                }
                else if (_bBandwidthNotSetForSomeGateway == true)
                {
                    iNumberChecked = 3;
                    _performanceStatus.StatusMessage = global::ObriVik.Properties.Resources.strOptimized_3;
                }
                else if (_bNotificationsExist == true)
                {
                    iNumberChecked = 4;
                    _performanceStatus.StatusMessage = global::ObriVik.Properties.Resources.strOptimized_4;
                }
                else
                {
                    iNumberChecked = 5;
                    _performanceStatus.StatusMessage = global::ObriVik.Properties.Resources.strOptimized_5;
                }
            }

            _performanceStatus.CheckMarkCount = iNumberChecked;
            #endregion
        }
        /// <summary>
        /// UpdateList runs first so every row exists before totals and graph data are pushed to it;
        /// the host's layout callback comes next and the performance status last.
        /// </summary>
        private bool UpdateAll(List<INetworkInfo> listNetworkInfoConnected, int iNumberNetworksConnected)
        {
            bool bSuccess = UpdateList();
            #region UI
            EnableUpDownArrows();
            UpdateUploadDownloadTotals(listNetworkInfoConnected, iNumberNetworksConnected);
            UpdateUXWithCategoryTotals(listNetworkInfoConnected);
            if (_UpdateLayout != null)
            {
                _UpdateLayout();
            }
            UpdatePerformanceSummary();

            #endregion
            return bSuccess;
        }

        /// <summary>
        /// Keeps the largest limit per direction across networks whose limits could be read, e.g.
        /// 10,000,000 and 50,000,000 give 50,000,000; -1 means none could be read.
        /// </summary>
        private void GetMaxUploadDownloadLimit(List<INetworkInfo> listNetworkInfoConnected, out long lUploadLimit, out long lDownloadLimit)
        {
            lUploadLimit = -1;
            lDownloadLimit = -1;
            foreach (INetworkInfo networkInfo in listNetworkInfoConnected)
            {
                long lInternalUploadLimit;
                long lInternalDownloadLimit;
                bool bSuccess = _IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out lInternalUploadLimit, out lInternalDownloadLimit);
                if (bSuccess == true)
                {
                    lUploadLimit = Math.Max(lUploadLimit, lInternalUploadLimit);
                    lDownloadLimit = Math.Max(lDownloadLimit, lInternalDownloadLimit);

                }
            }
        }
        /// <summary>
        /// Clears all data sources and creates and refreshes one pair per category from its full
        /// sample lists; the category name serves as key.
        /// </summary>
        private void RebuildDictionaryOfStatisticsToGraph(Dictionary<string, IItemStatistics<ICategoryInfo>> dictionaryNameToIItemStatistics)
        {

            _dictNameToDataSource.Clear();

            foreach (IItemStatistics<ICategoryInfo> theseStatistics in dictionaryNameToIItemStatistics.Values)
            {

                RefreshUpdateDataSource(theseStatistics.Name, theseStatistics.Name, theseStatistics.numberListUp, theseStatistics.numberListDown, false);
            }
        }

        /// <summary>
        /// Creates the upload and download data sources the first time a name is seen. bUpdate true
        /// passes the samples to GetDataSource, used on regular polls; false passes them to
        /// RefreshDataSource, used when rebuilding.
        /// </summary>
        private void RefreshUpdateDataSource(string strName, string strDescription, NumberList numberListToGraphUp, NumberList numberListToGraphDown, bool bUpdate)
        {
            #region Data Source
            //Up
            if (_dictNameToDataSource.ContainsKey(strName) == false)
            {
                IScrollingWindowDataSource scrollingWindowDataSourceUp = new ScrollingWindowDataSource(_statisticsGraphingSamplesHelper,
                    _strSeriesUpload, strName);
                IScrollingWindowDataSource scrollingWindowDataSourceDown = new ScrollingWindowDataSource(_statisticsGraphingSamplesHelper,
                    _strSeriesDownload, strName);
                _dictNameToDataSource.Add(strName, new Tuple<IScrollingWindowDataSource, IScrollingWindowDataSource>(scrollingWindowDataSourceUp, scrollingWindowDataSourceDown));

            }
            if (bUpdate)
            {
                _dictNameToDataSource[strName].Item1.GetDataSource(numberListToGraphUp, _strSeriesUpload, strName); //Up
                _dictNameToDataSource[strName].Item2.GetDataSource(numberListToGraphDown, _strSeriesDownload, strName); //Down
            }
            else
            {
                _dictNameToDataSource[strName].Item1.RefreshDataSource(numberListToGraphUp, _strSeriesUpload, strName); //Up
                _dictNameToDataSource[strName].Item2.RefreshDataSource(numberListToGraphDown, _strSeriesDownload, strName); //Down
            }
            #endregion
        }

        /// <summary>
        /// Unlike the rebuild it does not clear, so sources of categories that disappeared stay
        /// until the next rebuild.
        /// </summary>
        private void UpdateDictionaryOfStatisticsToGraph(Dictionary<string, IItemStatistics<ICategoryInfo>> dictionaryNameToIItemStatistics)
        {
            

            foreach (IItemStatistics<ICategoryInfo> theseStatistics in dictionaryNameToIItemStatistics.Values)
            {
                RefreshUpdateDataSource(theseStatistics.Name, theseStatistics.Name, theseStatistics.numberListUp, theseStatistics.numberListDown, true);

            }
            
        }
        /// <summary>
        /// For each row with data sources, the last sample in each list is the current upload and
        /// download value, and the graph gets upload samples followed by download samples. The Y
        /// maximum is tracked across all categories from a floor of 1, so every graph shares one
        /// scale: a peak of 5 gives 6 after the 1.2 factor, and UpdateCategoryGrpahsLimits sets 7.
        /// </summary>
        private void UpdateUXWithCategoryTotals(List<INetworkInfo> listNetworkInfoConnected)
        {
            int iPollInterval = TrafficStatistics.Default.PollInterval;
            int iNumberToGrabFromStatistics = (_iTimePeriodInSeconds * 1000) / iPollInterval;

            double dMaxYValue = 1;
            foreach (string strName in _dictCategoryNameToCategoryItemControl.Keys)
            {
                Tuple<IScrollingWindowDataSource, IScrollingWindowDataSource> scrollingWindowDataSource;

                if (_dictNameToDataSource.TryGetValue(strName, out scrollingWindowDataSource) == true && scrollingWindowDataSource != null)
                {
                    double dUpload = 0;
                    double dDownload = 0;

                    
                    List<INumericItem> graphValues = new List<INumericItem>();

                    var uploadSamples = scrollingWindowDataSource.Item1.GetDataSource();
                    if (uploadSamples.Count > 0)
                    {
         
                        dUpload = uploadSamples[uploadSamples.Count - 1].Value; //Latest Upload added
                    }
                    graphValues.AddRange(uploadSamples);
                    dMaxYValue = Math.Max(dMaxYValue, scrollingWindowDataSource.Item1.MaxValue());

                    var downloadSamples = scrollingWindowDataSource.Item2.GetDataSource();
                    if (downloadSamples.Count > 0)
                    {
                        dDownload = downloadSamples[downloadSamples.Count - 1].Value;  //Get latest Download added
                    }
                    graphValues.AddRange(downloadSamples);
                    dMaxYValue = Math.Max(dMaxYValue, scrollingWindowDataSource.Item2.MaxValue());

                    CategoryItemControl categoryItemControl = null;
                    if (_dictCategoryNameToCategoryItemControl.TryGetValue(strName, out categoryItemControl))
                    {
                        if (categoryItemControl != null)
                        {
                            categoryItemControl.DataSource = graphValues;
                            categoryItemControl.MaxXValue = _statisticsGraphingSamplesHelper.DesiredGraphPoints;
                            categoryItemControl.RefreshData();
                            categoryItemControl.Upload = dUpload;
                            categoryItemControl.Download = dDownload;
                        }
                    }
                }
            }
            UpdateCategoryGrpahsLimits(dMaxYValue * 1.2, _dictCategoryNameToCategoryItemControl.Values.ToList());
        }

        #region ManageUpDownSummery 

        /// <summary>
        /// Sums (not maxes) the limits of the chosen network, or of every network when the ID is
        /// -1, skipping networks whose limits cannot be read. Example: 100,000,000 and 20,000,000
        /// down give 120,000,000 for all, or 20,000,000 with the second selected.
        /// </summary>
        private void CalculateMaxUpDownForNetwork(int iNetworkInfoIDNetworkToReport, List<INetworkInfo> listNetworkInfoConnected, out long lMaxUploadLimit, out long lMaxDownloadLimit)
        {
            Int64 lUploadLimitTotal = 0;
            Int64 lDownloadLimitTotal = 0;

            foreach (INetworkInfo networkInfo in listNetworkInfoConnected)
            {
                if (iNetworkInfoIDNetworkToReport == -1 || iNetworkInfoIDNetworkToReport == networkInfo.ID)
                {
                    long lUploadLimit;
                    long lDownloadLimit;
                    bool bSuccess = _IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out lUploadLimit, out lDownloadLimit);
                    if (bSuccess == true)
                    {
                        lUploadLimitTotal += lUploadLimit;
                        lDownloadLimitTotal += lDownloadLimit;
                    }
                }
            }
            lMaxUploadLimit = lUploadLimitTotal;
            lMaxDownloadLimit = lDownloadLimitTotal;
        }
        /// <summary>
        /// Scales the summed limits by 1.2 and divides by 1,000,000, the factor the summary speeds
        /// use for display, then uses the larger direction: 50,000,000 down gives 60.0 and a
        /// maximum of 61.
        /// </summary>
        private void UpdateCategoryGrpahsLimits(List<INetworkInfo> listNetworkInfoConnected, List<CategoryItemControl> listCategoryItemControls)
        {
            long lMaxUploadLimit = 0;
            long lMaxDownloadLimit = 0;

            CalculateMaxUpDownForNetwork(-1, listNetworkInfoConnected, out lMaxUploadLimit, out lMaxDownloadLimit);
            UpdateCategoryGrpahsLimits(Math.Max(lMaxUploadLimit * 1.2 / 1000000.00, lMaxDownloadLimit * 1.2 / 1000000.00), listCategoryItemControls);
        }

        private void UpdateCategoryGrpahsLimits(double dMaxYValue, List<CategoryItemControl> listCategoryItemControls)
        {
            foreach (CategoryItemControl categoryItemControl in listCategoryItemControls)
            {
                // Adds 1 and truncates, so 6.0 becomes 7 and 0 becomes 1.
                categoryItemControl.MaxYValue = (long)(dMaxYValue + 1);
            }
        }

        /// <summary>
        /// The summary's range runs from 0 to the summed limits of the selected network, or of all
        /// networks when the ID is -1, with values shown divided by 1,000,000.
        /// </summary>
        private void UpdateSummarySpeedsLimits(int iNetworkInfoIDNetworkToReport, List<INetworkInfo> listNetworkInfoConnected)
        {
            Int64 lMaxUploadLimit = 0;
            Int64 lMaxDownloadLimit = 0;
            CalculateMaxUpDownForNetwork(iNetworkInfoIDNetworkToReport, listNetworkInfoConnected, out lMaxUploadLimit, out lMaxDownloadLimit);

            _IsummarySpeeds.UploadSpeedControlInfo.MinimumValueDown = 0;
            _IsummarySpeeds.DownloadSpeedControlInfo.MinimumValueDown = 0;

            _IsummarySpeeds.UploadSpeedControlInfo.ScaleFactorForTextDisplay = 1000000;
            _IsummarySpeeds.DownloadSpeedControlInfo.ScaleFactorForTextDisplay = 1000000;

            _IsummarySpeeds.UploadSpeedControlInfo.MaximumValueDown = lMaxUploadLimit;
            _IsummarySpeeds.DownloadSpeedControlInfo.MaximumValueDown = lMaxDownloadLimit;
        }
        /// <summary>
        /// Adds the per-network speeds for the selected network, or for every network when the ID
        /// is -1, and passes the totals to the summary.
        /// </summary>
        private void UpdateSummarySpeedsValues(int iNetworkInfoIDNetworkToReport, Dictionary<int, Tuple<Int64, Int64>> dictionaryNetworkInfoIDToSpeeds)
        {
            Int64 lCombinedSpeedUp = 0;
            Int64 lCombinedSpeedDown = 0;

            foreach (KeyValuePair<int, Tuple<Int64, Int64>> networkInfoIDAndSpeeds in dictionaryNetworkInfoIDToSpeeds)
            {
                int iNetworkInfoID = networkInfoIDAndSpeeds.Key;
                Tuple<Int64, Int64> speeds = networkInfoIDAndSpeeds.Value;

                if (iNetworkInfoIDNetworkToReport == -1 || iNetworkInfoIDNetworkToReport == iNetworkInfoID)
                {
                    lCombinedSpeedUp += speeds.Item1;
                    lCombinedSpeedDown += speeds.Item2;
                }
            }
            _IsummarySpeeds.UpdateSpeeds(lCombinedSpeedUp, lCombinedSpeedDown);
        }

        #endregion
        /// <summary>
        /// Groups the rates of active process domains by network: each domain's interface ID is
        /// turned into a network ID, and rates on the same network add up, e.g. up rates 100 and
        /// 300 give 400. Domains with interface -1, inactive ones and failed lookups are skipped.
        /// The combo box choice then decides which network the summary shows; "show all" maps to
        /// null and keeps -1.
        /// </summary>
        private void UpdateUploadDownloadTotals(List<INetworkInfo> listNetworkInfoConnected, int iNumberNetworksConnected)
        {
            //Install each to find to ProcessDomains
            //Then ProcessDomain has a field for its NetworkInterfaceInfoID
            //That NeworkInterfaceInfoID gets fed to the ID field on NetworkInfoEntity

            Dictionary<int, Tuple<Int64, Int64>> dictionaryNetworkInfoIDToSpeeds = new Dictionary<int, Tuple<long, long>>();
            Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionary;

            lock (_oLockDictionaryPDNameToIItemStatistics)
            {
                dictionary = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>(_dictionaryPDNameToIItemStatistics);
            }

            foreach (IItemStatistics<IProcessDomainInfo> statistics in dictionary.Values)
            {
                IProcessDomainInfo processDomainInfo = (statistics != null) ? statistics.ItemDetails : null;
                if (processDomainInfo != null &&
                    processDomainInfo.NetworkInterfaceInfoID != -1 &&
                    processDomainInfo.Active == true)
                {
                    #region UploadSpeed - DownloadSpeed
                    int iNetworkInfoID = -1;
                    bool bSuccess = _IPrivoTia.NetworkManager.GetNetworkInfoIDFromNetworkInterfaceInfoID(processDomainInfo.NetworkInterfaceInfoID, out iNetworkInfoID);
                    if (bSuccess == true && iNetworkInfoID != -1)
                    {
                        Tuple<Int64, Int64> speeds;
                        bSuccess = dictionaryNetworkInfoIDToSpeeds.TryGetValue(iNetworkInfoID, out speeds);
                        if (bSuccess == false)
                        {
                            speeds = new Tuple<long, long>(processDomainInfo.BandwidthUp.Rate, processDomainInfo.BandwidthDown.Rate);
                        }
                        else
                        {
                            speeds = new Tuple<Int64, Int64>(speeds.Item1 + processDomainInfo.BandwidthUp.Rate, speeds.Item2 + processDomainInfo.BandwidthDown.Rate);
                        }
                        dictionaryNetworkInfoIDToSpeeds[iNetworkInfoID] = speeds;
                    }
                    #endregion

                }
            }

            int iNetworkInfoIDNetworkToReport = -1;
            {
                INetworkInfo networkInfo;
                if (_dictionaryNetworkDisplayNameToNetworkInfo.TryGetValue(_strNetworkNameSelected, out networkInfo) && networkInfo != null)
                {
                    iNetworkInfoIDNetworkToReport = networkInfo.ID;
                }
            }

            UpdateSummarySpeedsLimits(iNetworkInfoIDNetworkToReport, listNetworkInfoConnected);
            UpdateSummarySpeedsValues(iNetworkInfoIDNetworkToReport, dictionaryNetworkInfoIDToSpeeds);
        }



        #region Colors
        /// <summary>
        /// Expects "A,R,G,B" in decimal. Any part that fails to parse is 0, and a string without
        /// exactly four parts gives all zeros, i.e. fully transparent black. Each value is clamped
        /// to 0–255, so "255,300,-5,10" becomes 255,255,0,10.
        /// </summary>
        public System.Drawing.Color GetColorForARGBString(string strARGB)
        {
            int iAlpha = 0;
            int iR = 0;
            int iG = 0;
            int iB = 0;

            if (strARGB != "")
            {
                string[] strings = strARGB.Split(new char[] { ',' });
                if (strings.Count() == 4)
                {
                    int.TryParse(strings[0], out iAlpha);
                    int.TryParse(strings[1], out iR);
                    int.TryParse(strings[2], out iG);
                    int.TryParse(strings[3], out iB);
                }
            }

            iAlpha = ValidColorValue(iAlpha);
            iR = ValidColorValue(iR);
            iG = ValidColorValue(iG);
            iB = ValidColorValue(iB);

            return Color.FromArgb(iAlpha, iR, iG, iB);
        }

        public System.Drawing.Color GetColorForUploadDownload(int iIndex)
        {
            return GetColorForIndexFromListBox(_listBoxUploadDownloadColors, iIndex);
        }
        public System.Drawing.Color GetColorForGraphItems(int iIndex)
        {
            return System.Drawing.Color.White;
        }

        private System.Drawing.Color GetColorForIndexFromListBox(System.Windows.Forms.ListBox listBoxColors, int iIndex)
        {
            string strColor = "";
            // An index outside the list leaves the string empty, giving transparent black.
            if (iIndex >= 0 && iIndex < listBoxColors.Items.Count)
            {
                strColor = listBoxColors.Items[iIndex].ToString();
            }
            return GetColorForARGBString(strColor);
        }

        private int ValidColorValue(int iARGBValue)
        {
            int iValidColorValue = iARGBValue;
            iValidColorValue = Math.Max(iValidColorValue, 0);
            iValidColorValue = Math.Min(iValidColorValue, 255);
            return iValidColorValue;
        }

        public System.Drawing.Color GetColorForNetworkID(int iID)
        {
            // The network ID is used directly as an index into the colour list.
            return GetColorForIndexFromListBox(_listBoxNetworkColors, iID);
        }
        public System.Drawing.Color GetColorForNetworkIDByNetworkInterfaceInfoID(int iNetworkInterfaceInfoID)
        {
            // Stays the default, empty colour when the interface ID cannot be mapped to a network.
            System.Drawing.Color color = new System.Drawing.Color();
            int iNetworkInfoID = -1;
            bool bSuccess = _IPrivoTia.NetworkManager.GetNetworkInfoIDFromNetworkInterfaceInfoID(iNetworkInterfaceInfoID, out iNetworkInfoID);
            if (bSuccess)
            {
                color = GetColorForNetworkID(iNetworkInfoID);
            }
            return color;
        }
        /// <summary>
        /// Returns false, with both limits at -1, when no network is found for the interface ID.
        /// </summary>
        public bool GetCurrentUploadDownloadLimitsForNetworkInterfaceInfoID(int iID, out long lUploadLimit, out long lDownloadLimit)
        {
            bool bSuccess = false;
            lUploadLimit = -1;
            lDownloadLimit = -1;
            INetworkInfo networkInfo = _IPrivoTia.NetworkManager.GetNetworkInfoForNetworkInterfaceInfoID(iID);
            if (networkInfo != null)
            {
                bSuccess = _IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out lUploadLimit, out lDownloadLimit);
            }
            return bSuccess;
        }

        #endregion
        #region CategoryDictionariesDisplayNames
        /// <summary>
        /// Applies any registry redirection, then looks up "strCategory_" plus the resulting name.
        /// On a redirect miss TryGetValue sets the out value to null, so the original name is put
        /// back. A found string is stored in both maps under the redirected name; a missing one
        /// yields "", replacing the unknown-text default.
        /// </summary>
        private static string LoadCategoryDisplayNameByNameUpdateDictionaries(string strCategoryName)
        {
            RefreshCategoryNameToRedirectedNameForDisplay(false);

            string strCategoryNameSearch = strCategoryName;
            if (_dictCategoryNameToRedirectedNameForDisplay.TryGetValue(strCategoryName, out strCategoryNameSearch) == false)
            {
                strCategoryNameSearch = strCategoryName;
            }

            string strDisplayName = ObriVik.Properties.Resources.strCategory_Unknown;
            string strResourceName = _strStringCategory_Base + strCategoryNameSearch;

            object objectResource = global::ObriVik.Properties.Resources.ResourceManager.GetObject(strResourceName, global::ObriVik.Properties.Resources.Culture);
            if (objectResource != null)
            {
                strDisplayName = (string)objectResource;

                _dictCategoryDisplayNameToCategoryName[strDisplayName] = strCategoryNameSearch;
                _dictCategoryNameToCategoryDisplayName[strCategoryNameSearch] = strDisplayName;
            }
            else
            {
                strDisplayName = "";
            }

            return strDisplayName;
        }

        /// <summary>
        /// Splits "name|redirect"; any entry without exactly one '|' becomes an empty key and
        /// value.
        /// </summary>
        private static KeyValuePair<string, string> MyKVPConverter(string strKVP)
        {
            String strNameSearch = "";
            String strRedirection = "";
            string[] strs = strKVP.Split(new char[] { '|' });
            if (strs.Length == 2)
            {
                strNameSearch = strs[0];
                strRedirection = strs[1];
            }
            return new KeyValuePair<string, string>(strNameSearch, strRedirection);
        }

        /// <summary>
        /// Reloads when forced or when the map is empty; when the registry value is empty the map
        /// stays empty, so every unforced call reads the registry again.
        /// </summary>
        private static void RefreshCategoryNameToRedirectedNameForDisplay(bool bAlways = true)
        {
            if (bAlways || _dictCategoryNameToRedirectedNameForDisplay.Count == 0)
            {
                _dictCategoryNameToRedirectedNameForDisplay.Clear();

                string strCategoryDisplayRedirections = RegistryUtils.GetRegKeyValue(Registry.LocalMachine,
                    @"SYSTEM\CurrentControlSet\Services\PrivoTia\AppCFG",
                    REGKEY_VALUE_CATEGORYDISPLAYREDIRECTIONS, "");

                if (strCategoryDisplayRedirections != "")
                {
                    string[] strings = strCategoryDisplayRedirections.Split(new char[] { ',' });
                    KeyValuePair<string, string>[] kvpArray = Array.ConvertAll<string, KeyValuePair<string, string>>(strings, MyKVPConverter);

                    Array.ForEach(kvpArray, kvp => { _dictCategoryNameToRedirectedNameForDisplay[kvp.Key] = kvp.Value; });
                }

            }
        }

        /// <summary>
        /// Called without arguments from InitializeDataOnServiceConnection, so each connection
        /// forces a full reload of both maps; the public getters pass false and reload only while a
        /// map is empty. Names without a display string add nothing.
        /// </summary>
        private static void InitializeCategoryDictionariesDisplayNames(bool bAlways = true)
        {
            RefreshCategoryNameToRedirectedNameForDisplay(bAlways);
            if (bAlways || _dictCategoryDisplayNameToCategoryName.Count == 0 || _dictCategoryNameToCategoryDisplayName.Count == 0 )
            {
                _dictCategoryDisplayNameToCategoryName.Clear();
                _dictCategoryNameToCategoryDisplayName.Clear();

                List<ICategoryInfo> listCategory = new List<ICategoryInfo>();


                if (_IPrivoTia != null)
                {
                    _IPrivoTia.CategoriesManager.GetCategoryList(out listCategory);
                    foreach (ICategoryInfo categoryInfo in listCategory)
                    {
                        LoadCategoryDisplayNameByNameUpdateDictionaries(categoryInfo.Name);
                    }
                }
            }
        }


        #endregion

        /// <summary>
        /// Refills the combo box with "show all" followed by each connected network's display name.
        /// The current choice is kept if a network with that name is still connected, otherwise
        /// reset to "show all". With duplicate display names both appear in the list, but the
        /// dictionary keeps the last network.
        /// </summary>
        private void UpdateNetworkList()
        {
            _bUpdating = true;
            _comboBoxNetworks.Properties.Items.Clear();
            _dictionaryNetworkDisplayNameToNetworkInfo.Clear();

            List<INetworkInfo> listNetworkInfos = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
            _comboBoxNetworks.Properties.Items.Add(ObriVik.Properties.Resources.strNetwork_ShowAll);
            _dictionaryNetworkDisplayNameToNetworkInfo[ObriVik.Properties.Resources.strNetwork_ShowAll] = null;

            bool bInNewList = false;
            foreach (INetworkInfo networkInfo in listNetworkInfos)
            {
                if (networkInfo != null)
                {
                    if (_strNetworkNameSelected == networkInfo.DisplayName)
                    {
                        bInNewList = true;
                    }
                    _comboBoxNetworks.Properties.Items.Add(networkInfo.DisplayName);
                    _dictionaryNetworkDisplayNameToNetworkInfo[networkInfo.DisplayName] = networkInfo;
                }
            }
            if (bInNewList == false)
            {
                _strNetworkNameSelected = ObriVik.Properties.Resources.strNetwork_ShowAll;
            }
            _comboBoxNetworks.SelectedItem = _strNetworkNameSelected;
            _bUpdating = false;
        }

        /// <summary>
        /// Asks the service for the poll interval only until one call succeeds; after a failure the
        /// default constant is used for this call and the next call asks again. The interval is
        /// pushed to the graphing helper before names and networks are reloaded.
        /// </summary>
        private void InitializeDataOnServiceConnection()
        {
            if (_bPollIntervalRetrieved == false)
            {
                _bPollIntervalRetrieved = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);
                if (_bPollIntervalRetrieved == false)
                {
                    _iPollInterval = Constants.DefatulPollInterval;
                }
            }
            _statisticsGraphingSamplesHelper.PollInterval = _iPollInterval;

            InitializeCategoryDictionariesDisplayNames();

            UpdateNetworkList();
        }

        /// <summary>
        /// Shows the warning at most once, tracked by a settings counter: only while the counter is
        /// 0, multi-interface is enabled, and the process domain is standard or a browser whose
        /// lower-cased name ends with an entry of the lower-cased comma list. An empty entry, as
        /// from a trailing comma, matches every name.
        /// </summary>
        private void TestNotifyUserPriorityChangeAndMultiInterfaceEnabled(IProcessDomainInfo processDomainInfo)
        {
            int iTimesDisplayed = _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange;
            if (iTimesDisplayed == 0)
            {
                bool bEnabled = false;
                _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bEnabled);

                bool bDisplayWarning = false;
                if (bEnabled)
                {
                    if (processDomainInfo.Type == ProcessDomainType.ePROCESS_STANDARD) { bDisplayWarning = true; }
                    else if (processDomainInfo.Type == ProcessDomainType.ePROCESS_BROWSER)
                    {
                        String strProcesses = _IPrivoTia.SettingsManager.GetKillerSettings(true).BrowserProcessesList;
                        strProcesses = strProcesses.ToLower();
                        string[] strs = strProcesses.Split(new char[] { ',' });

                        if (strs.Count() > 0)
                        {
                            //Does it end with a browser
                            if (Array.Exists<String>(strs, element => processDomainInfo.Name.ToLower().EndsWith(element)) == true)
                            {
                                bDisplayWarning = true;
                            }
                        }
                    }
                }
                if (bDisplayWarning)
                {
                  DialogUtils.ShowMessageBox(null, Properties.Resources.strPriorityChangedMultiInterfaceWarning, System.Windows.Forms.DialogResult.OK);
                    _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = iTimesDisplayed + 1;
                }
            }
        }

        /// <summary>
        /// Adds UserDefined through UpdateCategory only when the category list could be read and it
        /// is not already present.
        /// </summary>
        private void CreateUserDefinedCategoryIfNotExists()
        {
            List<ICategoryInfo> listCategory = new List<ICategoryInfo>();
            bool bSuceess = _IPrivoTia.CategoriesManager.GetCategoryList(out listCategory);
            if (bSuceess)
            {
                ICategoryInfo categoryInfoUserDefined = listCategory.Find(x => x.Name == _strCategory_UserDefined);
                if (categoryInfoUserDefined == null)
                {
                    ICategoryInfo categoryInfoNew = CategoryInfoFactory.CreateCategoryInfo(_strCategory_UserDefined);
                    _IPrivoTia.CategoriesManager.UpdateCategory(categoryInfoNew);
                }
            }
        }

        /// <summary>
        /// Showing resets the cached size and first-update flag, so the first poll rebuilds data
        /// sources and the first refresh relays out, and refreshes priority routing. Polling starts
        /// now only if the service is connected; otherwise ServiceConnected starts it later because
        /// _bPageShowing is already true. Hiding requests the worker to stop and clears the rows.
        /// </summary>
        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;

            if (_bPageShowing)
            {
                _sizeXtraScrollableControl = new Size(0,0);
                _bFirstUpdate = true;
                UpdatePriorityRouting();
                
                if (_IPrivoTia.ServiceConnected())
                {
                    InitializeDataOnServiceConnection();
                    StartBackgroundThread();
                }
            }
            else
            {
                StopBackgroundThread();
                Cleanup();
            }
        }
    }
}
