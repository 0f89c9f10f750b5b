/*
 * Settings page control that shows and writes service settings, and lists the machine's network
 * interfaces. The constructor reads registry flags that decide which controls are shown or
 * enabled. While the page is showing, a background worker polls the service, replacing cached
 * lists under their own locks, and each progress report runs UpdateAll, which copies those lists
 * and sets every toggle from cached fields. Each Toggled or Click handler compares the control
 * with its cached field and writes to the service only on a difference, so UpdateAll's own IsOn
 * assignments cause no writes. The VR hotspot logic and several visibility flags are static, so
 * every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using KillerAddIn;
using ZaldeLio;
using KillerUtils;
using PriraRio;
using Microsoft.Win32;
using System.Text;
using System.Threading;

namespace ObriVik
{
    public partial class Page_Settings : DevExpress.XtraEditors.XtraUserControl, IKillerWindowedAddIn, INavPage
    {
        #region Constancs
        private const string REGKEY_VALUE_DATACOLLECTION = "DataCollection";
        /// <summary>
        /// Its value is read into a local in the constructor, but that local is not used afterward.
        /// </summary>
        private const string REGKEY_VALUE_OVERRIDEDEVICECHECK = "App_OverrideDeviceCheck";
        /// <summary>
        /// Read from the AppCFG key under HKLM with a default of 1, so the data collection controls
        /// stay visible unless the value is present and set to 0.
        /// </summary>
        private const string REGKEY_VALUE_SHOWDATACOLLECTION = "App_ShowDataCollection";
        /// <summary>
        /// Read with a default of 0, so the Extreme checkbox stays hidden unless the value is
        /// present and nonzero.
        /// </summary>
        private const string REGKEY_VALUE_SHOWDYNAMICBANDWIDTHMODE = "App_ShowDynamicBandwidthMode";
        /// <summary>
        /// Read by ShowHideApplicationMode with a default of 1; only an explicit 0 hides the
        /// application mode tile bar.
        /// </summary>
        private const string REGKEY_VALUE_APP_SHOWAPPLICATIONMODEBUTTONS = "App_ShowApplicationModeButtons";
        /// <summary>
        /// Name of the configuration attribute whose string InitializeDataOnServiceConnection loads
        /// into _strCFG_Comment on each service connection.
        /// </summary>
        private const string CONFIG_ITEM_NAME_COMMENT = "Comment";
        /// <summary>
        /// Configuration attribute that holds the toast preference; it is read only when the
        /// hardware flag enables the toast controls, and the toggle handler writes it.
        /// </summary>
        private const string CONFIG_ITEM_NAME_SHOWTOASTNOTIFICATIONS = "ShowToastNotifications";
        /// <summary>
        /// PreprocessHelpFilePath appends this suffix when the data collection help button has
        /// focus, so help opens at that section.
        /// </summary>
        private const string DATACOLLECTION_HELP_PAGE_ANCHOR = "_DataCollection";
        #endregion
        #region Private Members
        /// <summary>
        /// Cached service flag for bandwidth control. The worker writes it under _oLockUpdating,
        /// the toggle handler writes it on user changes, and UpdateAll copies it into the toggle.
        /// </summary>
        private bool _bBandwidthControlEnabled;
        private bool _bMultiInterfaceEnabled = false;
        /// <summary>
        /// Data collection setting held as an int of RegistryUtils.eDataCollection. It is loaded on
        /// service connection and compared with the toggle to detect a user change.
        /// </summary>
        private int _iCollectData;
        private const int MAX_DEVICES = 3;
        /// <summary>
        /// Milliseconds the busy form's work sleeps: 30 s before collection is turned off, and 10 s
        /// after it is turned on.
        /// </summary>
        private const int DATACOLLECTION_WAIT_OFF = 30000;
        private const int DATACOLLECTION_WAIT_ON  = 10000; 
        /// <summary>
        /// Starts true, so the toggle shows on until the first poll reads the real value.
        /// </summary>
        private bool _bRunAPSuggestionService = true;
        /// <summary>
        /// Written by the worker under _oLockListNetworkInfoConnected and read by UpdateAll under
        /// that lock; it ends up as an argument to EnableControls.
        /// </summary>
        private int _iNumberNetworksConnected;
        private int _iNumberDevicesConnected;
        /// <summary>
        /// Each list has its own lock. The worker swaps in new list references inside the lock, and
        /// readers copy the list inside it, so the UI only iterates snapshots.
        /// </summary>
        private readonly object _oLockListNetworkInterfaceInfo = new object();
        private List<INetworkInterfaceInfo> _listNetworkInterfaceInfo = new List<INetworkInterfaceInfo>();
        private readonly object _oLockListNetworkInfo = new object();
        private List<INetworkInfo> _listNetworkInfo = new List<INetworkInfo>();
        private readonly object _oLockListNetworkInfoConnected = new object();
        private List<INetworkInfo> _listNetworkInfoConnected = new List<INetworkInfo>();
        /// <summary>
        /// Drives the polling loop. Cancellation comes from ShowPage(false), and each
        /// ReportProgress call raises ProgressChanged, which runs UpdateAll.
        /// </summary>
        private KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();
        /// <summary>
        /// True between ShowPage(true) and ShowPage(false); AddInState reports visibility from it.
        /// </summary>
        protected bool _bPageShowing;
        private IPrivoTia _IPrivoTia;
        /// <summary>
        /// Guards the three flags the worker refreshes and the block in UpdateAll that copies them
        /// into controls.
        /// </summary>
        private readonly object _oLockUpdating = new object();
        /// <summary>
        /// Becomes true only when the service returns a poll interval. After a failure it stays
        /// false, so the next connection or show tries again, while the default interval is used
        /// meanwhile.
        /// </summary>
        private bool _bPollIntervalRetrieved = false;
        /// <summary>
        /// Milliseconds the worker sleeps between polls; also passed to the hotspot logic.
        /// </summary>
        private int _iPollInterval = 0;
        /// <summary>
        /// Last application mode seen by UpdateUI; it starts empty, so the first call always
        /// records the current mode.
        /// </summary>
        private string _strApplicationMode = "";
        /// <summary>
        /// Static so that at most one download thread runs across all instances. The thread clears
        /// it under _oLockThread when it finishes, and only then can a later click start another.
        /// </summary>
        private static Thread _threadDownloadDataFiles;
        private static readonly object _oLockThread = new object();
        /// <summary>
        /// Owner form for dialogs and message boxes, set by Initialize from the host's main window;
        /// it stays null if Initialize is never called or the window is not a Form.
        /// </summary>
        private System.Windows.Forms.Form _formParent;
        private IKillerAddInHost _IkillerAddInHost;
        /// <summary>
        /// The static visibility flags below are recomputed from the registry by each constructor,
        /// so the last page built decides them for all instances.
        /// </summary>
        private static bool _bShowRunAPSuggestionService_UXElements = true;
        private static bool _bShowDataCollection_UXElements = true;
        private static bool _bShowDynamicBandwidthMode_UXElements = false;
        private static bool _bShowToastNotifications_UXElements = true;
        private static bool _bDualStation_HardwarePresent = false;
        /// <summary>
        /// Cached toast preference, shared by the static GetShowToastNotifications and the page
        /// instance.
        /// </summary>
        private static bool _bShowToastNotifications = false;
        /// <summary>
        /// Set once the toast preference has been read from or written to the service. The reset
        /// button clears it so the next GetShowToastNotifications call reads it again.
        /// </summary>
        private static bool _bShowToastNotificationDataInitialized = false;
        private static MultiInterfaceRoutingManagerType _multiInterfaceRoutingType = MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGTYPE_static;
        /// <summary>
        /// Last dynamic bandwidth mode, read in UpdateAll or set by the toggle and checkbox
        /// handlers. OFF, STANDARD and EXTREME map to toggle off, toggle on and unchecked, and
        /// toggle on and checked.
        /// </summary>
        private static MibeNo.DynamicBandwidthServiceMode _dynamicBandwidthServiceMode = MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_OFF;

        /// <summary>
        /// Interface the user picked in the combo box. Later rebuilds match it by MAC address, so
        /// the choice survives the list being replaced with new objects.
        /// </summary>
        private INetworkInterfaceInfo _networkInterfaceInfoSelected;
        /// <summary>
        /// Set by the worker when the interface list or the connected networks differ from the
        /// previous poll. UpdateNetworkAndInterfaceDisplayItems clears it after rebuilding the
        /// combo box and details.
        /// </summary>
        private bool _bUpdateNetworkinterface_info;
        /// <summary>
        /// Becomes true once an adapter suffix has been appended to the VR network name, which
        /// stops UpdateAll from rebuilding the name on every pass unless interface data changes.
        /// </summary>
        private bool _bVRModeNetworkNameUpdated = false;
        /// <summary>
        /// True while FillNetworkInterfaceList repopulates the combo box, so SelectedIndexChanged
        /// does not treat the programmatic selection as a user pick.
        /// </summary>
        private bool _bUpdatingNetworkInfo = false;
        /// <summary>
        /// True while the hotspot event handler moves the VR toggle, so toggleSwitch_VRMode_Toggled
        /// ignores that change.
        /// </summary>
        private bool _bUpdatingVRMode = false;
        /// <summary>
        /// Set when the user turns VR mode on. The next ActiveStateChanged then reports the state
        /// to the external state manager and shows the explanation once.
        /// </summary>
        private bool _bUpdateStateToActive = false;
        private static string _strCFG_Comment = "";
        private static IVRModeMobileHotspotLogic _vrModeMobileHotspotLogic = new VRModeMobileHotspotLogic();
        /// <summary>
        /// Number of UpdateAll calls to skip; the VR toggle handler sets it to 3 so the stale
        /// cached state does not flip the switch back at once.
        /// </summary>
        private static int _iNumTimesToPauseUIUpdates = 0;
        /// <summary>
        /// VR network name text loaded by the designer, captured in the constructor; UpdateAll
        /// appends an adapter suffix to it.
        /// </summary>
        private static string _strBaseVRMode_NetworkName;
        /// <summary>
        /// Message shown in labelControl_Information; UpdateAll re-applies it on every pass.
        /// </summary>
        private InformationMessageType _informationMessageType;
        /// <summary>
        /// SetInformationDisplay builds the resource key "strInformation_" plus the member name, so
        /// renaming a member needs a matching resource string.
        /// </summary>
        private enum InformationMessageType
        {
            eNONE = 0,
            eNO_SPEED_SET = 1,
            eDOWNLOAD_INPROGRESS,
            eDOWNLOAD_SUCCESS,
            eDOWNLOAD_ERROR,
            eCFG_COMMENT,
        }
        /// <summary>
        /// Used with BeginInvoke to run the service connection handlers on the control's thread.
        /// </summary>
        private delegate void InvokeDelegate();
        #endregion
        /// <summary>
        /// A null service interface throws before any control is created. InitializeComponent must
        /// run before every later step, because each of them touches controls that it creates.
        /// </summary>
        public Page_Settings(IPrivoTia IprivoTia)
        {
            if (IprivoTia == null)
            {
                throw new ArgumentNullException();
            }

            _IPrivoTia = IprivoTia;
            InitializeComponent();
            ShowHideApplicationMode();
            PriraRio.DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);
            UpdateApplicationModeSelection();
            // The hotspot logic is static, so each constructed page initializes the same object
            // again and adds its own handler to its event.
            _vrModeMobileHotspotLogic.Initialize(_IPrivoTia);
            _vrModeMobileHotspotLogic.ActiveStateChanged += VRModeMobileHotspotLogic_ActiveStateChanged;

            // Hiding the horizontal bar and moving the body into the scrollable control makes the
            // page scroll only vertically; Page_Settings_SizeChanged hides the bar again on every
            // resize.
            xtraScrollableControl1.HorizontalScroll.Visible = false;
            xtraScrollableControl1.Controls.Add(panelControl_Body);
            labelControl_Version.Text = ObriVik.Properties.Resources.strVersion + " " + typeof(Page_Settings).Assembly.GetName().Version.ToString();

            // The service may raise this from any thread; the handler posts the work with
            // BeginInvoke instead of touching controls directly.
            _IPrivoTia.ServiceConnectionChangedState += Service_ConnectionChangedState;

            int iRegKeyValue = RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG", REGKEY_VALUE_OVERRIDEDEVICECHECK, 0);
            // A missing value reads as 0, which clears all three hardware flags below.
            int iHardwareSettings = RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, "SOFTWARE\\CalviVel", "Killer_HWConfig", 0);
            // Each flag is set when the value shares any bit with its mask. For example, a value
            // of 0x2000000 sets all three flags, because that bit lies inside both larger masks.
            _bShowRunAPSuggestionService_UXElements = ((iHardwareSettings & 0x3E00000) != 0);
            _bShowToastNotifications_UXElements = ((iHardwareSettings & 0x3E000E0) != 0);
            _bDualStation_HardwarePresent = ((iHardwareSettings & 0x2000000) != 0);
            // Default 1: the data collection controls show unless the value is present and 0.
            int iDataCollection = RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG", REGKEY_VALUE_SHOWDATACOLLECTION, 1);
            _bShowDataCollection_UXElements = (iDataCollection != 0);
            int iShowDynamicBandwidthMode = RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG", REGKEY_VALUE_SHOWDYNAMICBANDWIDTHMODE, 0);
            _bShowDynamicBandwidthMode_UXElements = (iShowDynamicBandwidthMode != 0);
            // Must follow the registry reads, because it applies the flags they just set.
            ShowHideUXElements();
            // Cancellation lets ShowPage(false) end the loop, and progress reporting is how each
            // poll reaches UpdateAll.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
	        tileBarItem_AppModeCreator.Text = CategoriesPageLogic.GetCategoryDisplayNameByName("Creator");
	        // Captured after InitializeComponent has loaded the localized text, and before
	        // UpdateAll starts appending a suffix to the field.
	        _strBaseVRMode_NetworkName = textEdit_VRMode_NetworkName.Text;
            // ToolTipController.DefaultController is a shared instance, so the SuperTip type and
            // 500-pixel width also apply to every other control that uses it.
            toggleSwitch_VRMode.ToolTipController = DevExpress.Utils.ToolTipController.DefaultController;
            toggleSwitch_VRMode.ToolTipController.ToolTipType = ToolTipType.SuperTip;
            toggleSwitch_VRMode.ToolTipController.SuperTipMaxWidth = 500;
            
            toggleSwitch_VRMode.ToolTip = ObriVik.Properties.Resources.strVRMode_SuperTipText;
        }

        /// <summary>
        /// The toggle is moved inside the _bUpdatingVRMode bracket so its Toggled handler ignores
        /// the change. Only a pending user turn-on then reports the new state (1 or 0) to the
        /// external state manager and shows the explanation with the network name and password. The
        /// flag is cleared first, so this happens once per turn-on, and the message box appears
        /// whether or not activation succeeded.
        /// </summary>
        private void VRModeMobileHotspotLogic_ActiveStateChanged(object sender, EventArgs e)
        {
            _bUpdatingVRMode = true;

            bool bIsOn = _vrModeMobileHotspotLogic.Active;
            toggleSwitch_VRMode.IsOn = bIsOn;
            _bUpdatingVRMode = false;
            if (_bUpdateStateToActive)
            {
                _bUpdateStateToActive = false;
                _IPrivoTia.ExternalStateManager.SetState((int)ExternalButtonType.eExternalButton_VRMode, 0, bIsOn ? 1 : 0, 0);


                var strMessage = string.Format(ObriVik.Properties.Resources.strVRMode_Explanation, textEdit_VRMode_NetworkName.Text, textEdit_VRMode_NetworkPassword.Text);
                DialogUtils.ShowMessageBox(_formParent, strMessage, new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK});
              
            }
        }

        /// <summary>
        /// Starts the polling loop; ShowPage calls it only when the service is connected.
        /// </summary>
        private void StartBackgroundThread()
        {
            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Only requests cancellation. The loop checks the request at the top of each pass, so it
        /// ends after the current sleep.
        /// </summary>
        private void StopBackgroundThread()
        {
            _backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Handle the notification of progress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs once per poll, after the worker has refreshed the cached lists.
            UpdateAll();
        }

        /// <summary>
        /// This thread provides background checking interface data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The loop continues until cancellation is requested. Each pass refreshes the cached
            // data, reports progress and sleeps _iPollInterval ms. An exception skips that pass's
            // report but keeps the same sleep, so a failing service call only delays the UI
            // refresh.
            KillerBackgroundWorker backgroundWorker = sender as KillerBackgroundWorker;

            if (backgroundWorker != null)
            {
                while (!backgroundWorker.CancellationPending)
                {
                    try
                    {
                        UpdateNetworkInterfaceInformation();
                        backgroundWorker.ReportProgress(0);
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                    catch (Exception)
                    {
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                }
            }
        }

        /// <summary>
        /// Null arguments are ignored. BeginInvoke queues the handler on the control's thread and
        /// returns at once, which needs the control's window handle to exist.
        /// </summary>
        private void Service_ConnectionChangedState(object sender, ServiceConnectionStateEventArgs serviceConnectionStateEventArgs)
        {
            if (serviceConnectionStateEventArgs != null)
            {
                if (serviceConnectionStateEventArgs.Connected)
                {
                    BeginInvoke(new InvokeDelegate(ServiceConnected));
                }
                else
                {
                    BeginInvoke(new InvokeDelegate(ServiceDisconnected));
                }
            }
        }

        /// <summary>
        /// Tracks MinimumSize.Width, which UpdatePageWidth sets to the right edge of the settings
        /// panel.
        /// </summary>
        public int PreferredWidth
        {
            get
            {
                return MinimumSize.Width;
            }
        }

        /// <summary>
        /// Reloads the poll interval, data collection, comment and toast preference after a
        /// reconnection.
        /// </summary>
        void ServiceConnected()
        {
            InitializeDataOnServiceConnection();
        }

        void ServiceDisconnected()
        {
        }

        /// <summary>
        /// The body width follows the page width. After the data is loaded, PreferredWidthChanged
        /// is raised, with null args, only if UpdatePageWidth changed MinimumSize.
        /// </summary>
        private void Page_Settings_Load(object sender, EventArgs e)
        {
            panelControl_Body.Width = Width;
            InitializeDataOnServiceConnection();

            if (UpdatePageWidth())
            {
                if (PreferredWidthChanged != null)
                {
                    PreferredWidthChanged(this, null);
                }
            }
        }

        private void toggleSwitch_AdvancedStreamDetect_Toggled(object sender, EventArgs e)
        {
            // UpdateAll sets IsOn from this same cache, so only a user change passes this check
            // and reaches the service and telemetry.
            if (_bBandwidthControlEnabled != toggleSwitch_AdvancedStreamDetect.IsOn)
            {
                _bBandwidthControlEnabled = toggleSwitch_AdvancedStreamDetect.IsOn;
                _IPrivoTia.ConfigurationManager.SetBandwidthControlEnabled(_bBandwidthControlEnabled);
		        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Gaming, (int)eGaming.wBANDWIDTHBOOSTER_ON_TAP, (int)eGamingBandwidthBooster.wBANDWIDTH_BOOSTER_SELECTED, 0, (_bBandwidthControlEnabled? 1 : 0));
            }
        }

        /// <summary>
        /// Reads the preference at most once, while it is uninitialized and the service is
        /// connected; otherwise it returns the static cache. When the hardware flag is off, the
        /// cache keeps its previous value (false at start) but is still marked initialized. The
        /// registry read here also refreshes the static visibility flag.
        /// </summary>
        public static bool GetShowToastNotifications(IPrivoTia IprivoTia)
        {
            if (!_bShowToastNotificationDataInitialized && IprivoTia != null && IprivoTia.ServiceConnected())
            {
                int iHardwareSettings = RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, "SOFTWARE\\CalviVel", "Killer_HWConfig", 0);
                _bShowToastNotifications_UXElements = ((iHardwareSettings & 0x3E000E0) != 0);

                if (_bShowToastNotifications_UXElements)
                {
                    IprivoTia.ConfigurationManager.GetConfigurationAttribute(CONFIG_ITEM_NAME_SHOWTOASTNOTIFICATIONS, out _bShowToastNotifications);
                }

                _bShowToastNotificationDataInitialized = true;
            }

            return _bShowToastNotifications;
        }

        private bool AtLeastOneDeviceSupportsCustomPriorityRouting()
        {
            return true;
        }

        /// <summary>
        /// Unsupported AP suggestion and toast controls are disabled but stay visible. The data
        /// collection controls, the Extreme checkbox and the VR controls are hidden instead.
        /// </summary>
        private void ShowHideUXElements()
        {
            labelControlAPSuggestionService.Enabled = _bShowRunAPSuggestionService_UXElements;
            toggleSwitch_APSuggestionService.Enabled = _bShowRunAPSuggestionService_UXElements;

            toggleSwitch_CollectData.Visible = _bShowDataCollection_UXElements;
            labelControl_CollectData.Visible = _bShowDataCollection_UXElements;
            customSimpleButton_HelpDataCollection.Visible = _bShowDataCollection_UXElements;

            checkEdit_ExtremeGameMode.Visible = _bShowDynamicBandwidthMode_UXElements;

            toggleSwitch_ShowToastNotifications.Enabled = _bShowToastNotifications_UXElements;
            labelControl_ShowToastNotifications.Enabled = _bShowToastNotifications_UXElements;


            var VRModeVisible = _bDualStation_HardwarePresent;
            labelControl_VRModeStatus.Visible = VRModeVisible;
            labelControl_VRMode_NetworkName.Visible = VRModeVisible;
            labelControl_VRMode_NetworkPassword.Visible = VRModeVisible;
            toggleSwitch_VRMode.Visible = VRModeVisible;
            textEdit_VRMode_NetworkName.Visible = VRModeVisible;
            textEdit_VRMode_NetworkPassword.Visible = VRModeVisible;
        }

        private void EnableControls(int iNumberDevices, int iNumberDevicesConnected, int iNumberNetworks, int iNumberNetworksConnected)
        {
        }

        /// <summary>
        /// Builds one display row per non-null network. The service's current limits are used when
        /// GetCurrentUploadDownloadLimits succeeds, and the network's own bandwidth otherwise. A
        /// null detail control or an empty list leaves the existing ListNetworks untouched.
        /// </summary>
        private void FillNetworkInfoSettingsDetail(NetworkInfoSettingsDetail networkInfoSettingsDetail, List<INetworkInfo> listNetworkInfo, List<INetworkInterfaceInfo> listNetworkInterfaceInfo)
        {
            bool bRetVal = false;

            if (networkInfoSettingsDetail != null && listNetworkInfo != null && listNetworkInfo.Count > 0)
            {
                List<PriraRio.INetworkDisplayInfo> listNetworkDisplayInfo = new List<PriraRio.INetworkDisplayInfo>();
                foreach (INetworkInfo networkInfo in listNetworkInfo)
                {
                    if (networkInfo != null)
                    {
                        // We need to compare the wifi priorities against the priority to determine whether we have overridden them.

                        long wifiPriorityDown;
                        long wifiPriorityUp;

                        // Note the out parameter order: upload first, then download.
                        bRetVal = _IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out wifiPriorityUp, out wifiPriorityDown);

                        if (!bRetVal)
                        {
                            wifiPriorityUp = networkInfo.BandwidthUp;
                            wifiPriorityDown = networkInfo.BandwidthDown;
                        }

                        // Set up state string.
                        string strState = ObriVik.Properties.Resources.strNetwork_State_Connected;
                        // For a disconnected network, an HTML-style line break joins the state
                        // text and the last connection time, converted to local time.
                        if (!networkInfo.Connected)
                        {
                            strState = ObriVik.Properties.Resources.strNetwork_State_NotConnected;

                            strState += "<br>" + ObriVik.Properties.Resources.strLastConnected;
                            strState += " " + networkInfo.TimeLastConnected.ToLocalTime().ToString();
                        }

                        // Both speeds go through Utils.DisplayStringFromBitsPerSecond and get a
                        // Mbps suffix; the true flag marks the row as a known network.
                        listNetworkDisplayInfo.Add(new NetworkDisplayInfo(networkInfo.DisplayName, networkInfo.ID, Utils.DisplayStringFromBitsPerSecond(wifiPriorityUp) + " " + ObriVik.Properties.Resources.strMbps, Utils.DisplayStringFromBitsPerSecond(wifiPriorityDown) + " " + ObriVik.Properties.Resources.strMbps, true, strState));
                    }
                }

                // The unknown network is really the connection.
                foreach(INetworkInterfaceInfo networkInterfaceInfo in listNetworkInterfaceInfo)
                {
                    // Adds at most one "unknown" row, for the first interface whose NetworkInfoID
                    // is -1, with empty speeds and the known flag false; break stops the scan
                    // after it.
                    if (networkInterfaceInfo != null && networkInterfaceInfo.NetworkInfoID == -1)
                    {
                        string strState = ObriVik.Properties.Resources.strNetwork_State_NotPresent;
                        listNetworkDisplayInfo.Add(new NetworkDisplayInfo(ObriVik.Properties.Resources.strNetwork_Unknown, -1, "", "", false, strState));
                        break;
                    }
                }

                networkInfoSettingsDetail.ListNetworks = listNetworkDisplayInfo;
            }
        }

        /// <summary>
        /// Items are rebuilt from interface names. The selected index is the position of the entry
        /// that is the same object as networkInterfaceInfo, and 0 if none is. For example, with [A,
        /// B, C] and C passed in, index 2 is selected.
        /// </summary>
        private void FillNetworkInterfaceList(ComboBoxEdit comboBoxEditNetworkInterfaces, List<INetworkInterfaceInfo> listNetworkInterfaceInfo, INetworkInterfaceInfo networkInterfaceInfo)
        {
            // Raised before Clear and SelectedIndex change, so SelectedIndexChanged fired during
            // the rebuild does not run the selection handler again.
            _bUpdatingNetworkInfo = true;
            comboBoxEditNetworkInterfaces.Properties.Items.Clear();
            int iIndexSelected = 0;
            int iIndex = 0;
            foreach (INetworkInterfaceInfo networkInterfaceInfoCompare in listNetworkInterfaceInfo)
            {
                if (networkInterfaceInfo == networkInterfaceInfoCompare)
                {
                    iIndexSelected = iIndex;
                }
                iIndex++;
                comboBoxEdit_NetworkInterfaces.Properties.Items.Add(networkInterfaceInfoCompare.Name);
            }
            comboBoxEditNetworkInterfaces.SelectedIndex = iIndexSelected;
            _bUpdatingNetworkInfo = false;
        }

        /// <summary>
        /// Details are looked up by MAC address. If the lookup fails, the control still receives an
        /// empty list, which clears the rows shown before.
        /// </summary>
        private void FillNetworkInterfaceSettingsDetail(NetworkInterfaceSettingsDetail networkInterfaceDeviceSettingsDetail, INetworkInterfaceInfo networkInterfaceInfo)
        {
            bool bRetVal = false;

            if (networkInterfaceInfo != null && networkInterfaceDeviceSettingsDetail != null)
            {
                List<PriraRio.INetworkInterfaceDeviceSettingsDetail> listNetworkInterfaceDeviceSettingsDetail = new List<PriraRio.INetworkInterfaceDeviceSettingsDetail>();

                {
                    INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed = null;

                    // Get the device settings.
                    bRetVal = _IPrivoTia.NetworkManager.GetNetworkInterfaceDetails(networkInterfaceInfo.MACAddress, out networkInterfaceInfoDetailed);
                    if (bRetVal && networkInterfaceInfoDetailed != null)
                    {
                        string strModeText = "";
                        // Link modes other than station and ad hoc leave the mode text empty.
                        switch (networkInterfaceInfoDetailed.WirelessLinkMode)
                        {
                            case MibeNo.WirelessLinkMode.WIRELESSLINKMODE_STATION:
                                strModeText = LanguageUtils.GetString(this, "strWirelessLinkMode_Station");
                                break;
                            case MibeNo.WirelessLinkMode.WIRELESSLINKMODE_IBSS_ADHOC_WFD:
                                strModeText = LanguageUtils.GetString(this, "strWirelessLinkMode_AdHoc");
                                break;
                        }

                        string strBand = "";
                        // BAND_UNKNOWN is shown as 2.4GHz. A band value not listed here leaves the
                        // text empty.
                        switch (networkInterfaceInfoDetailed.WirelessAPBand)
                        {
                            case MibeNo.APBand.BAND_UNKNOWN:
                                strBand = "2.4GHz";	
                                break;
                            case MibeNo.APBand.BAND_2_4GHZ:
                                strBand = "2.4GHz";	
                                break;
                            case MibeNo.APBand.BAND_3_6GHZ:
                                strBand = "3.6GHz";	
                                break;
                            case MibeNo.APBand.BAND_4_9GHZ:
                                strBand = "4.9GHz";	
                                break;
                            case MibeNo.APBand.BAND_5GHZ:
                                strBand = "5GHz";	
                                break;
                            case MibeNo.APBand.BAND_5_9GHZ:
                                strBand = "5.9GHz";	
                                break;
                            case MibeNo.APBand.BAND_60GHZ:
                                strBand = "60GHz";	
                                break;
                            case MibeNo.APBand.BAND_6GHZ:
                                strBand = "6GHz";	
                                break;
                            case MibeNo.APBand.BAND_900GHZ:
                                strBand = "900GHz";	
                                break;
                        }

                        // A negative value means unavailable and is shown as empty text rather
                        // than a number.
                        string strWirelessSignalStrength = networkInterfaceInfoDetailed.WirelessSignalstrength >= 0 ? networkInterfaceInfoDetailed.WirelessSignalstrength.ToString() : "";
                        string strLinkSpeedDown = networkInterfaceInfoDetailed.LinkSpeedDown >= 0 ? networkInterfaceInfoDetailed.LinkSpeedDown.ToString() : "";
                        string strLinkSpeedUp = networkInterfaceInfoDetailed.LinkSpeedUp >= 0 ? networkInterfaceInfoDetailed.LinkSpeedUp.ToString() : "";

                        listNetworkInterfaceDeviceSettingsDetail.Add(new NetworkInterfaceDeviceSettingsDetail(networkInterfaceInfoDetailed.Name, networkInterfaceInfoDetailed.IPV4Address, networkInterfaceInfoDetailed.IPV6Address, networkInterfaceInfoDetailed.DefaultGateway, networkInterfaceInfoDetailed.SubnetMask, networkInterfaceInfoDetailed.MACAddress, strLinkSpeedUp, strLinkSpeedDown, strModeText, strBand, strWirelessSignalStrength, networkInterfaceInfoDetailed.IsWireless()));
                    }
                }

                networkInterfaceDeviceSettingsDetail.ListDeviceSettings = listNetworkInterfaceDeviceSettingsDetail;
            }
        }

        /// <summary>
        /// Only the network adapter monitor index maps to the detail control; any other index
        /// returns null.
        /// </summary>
        private PriraRio.INetworkInterfaceDeviceSettingsDetail GetNetworkInterfaceSettingsDetailForIndex(int iIndex)
        {
            PriraRio.INetworkInterfaceDeviceSettingsDetail networkInterfaceSettingsDetail = null;
            if (iIndex == (int)MonitorType.eNetworkAdapter)
            {
                networkInterfaceSettingsDetail = networkInterfaceSettingsDetail1;
            }
            
            return networkInterfaceSettingsDetail;
        }

        /// <summary>
        /// Re-applies the stored message so UpdateAll keeps showing what the last event set.
        /// </summary>
        private void SetInformationDisplay()
        {
            SetInformationDisplay(_informationMessageType);
        }


        /// <summary>
        /// Keeps the message shown on later updates; eNONE hides the label.
        /// </summary>
        private void SetInformationDisplay(InformationMessageType informationMessageType)
        {
            _informationMessageType = informationMessageType;
            // For example, eDOWNLOAD_SUCCESS looks up "strInformation_eDOWNLOAD_SUCCESS" in the
            // current culture. A missing key yields null text, and eNONE is looked up too but the
            // label is hidden.
            labelControl_Information.Text = Properties.Resources.ResourceManager.GetString("strInformation_" + informationMessageType, Properties.Resources.Culture);
            labelControl_Information.Visible = informationMessageType != InformationMessageType.eNONE;
        }

        /// <summary>
        /// Set UI controls according to selected values
        /// </summary>
        private void UpdateUI()
        {
            // Only records the current application mode; the controls it affects are set
            // elsewhere.
            string strApplicationMode = ApplicationModeUtils.GetApplicationMode();
            if (_strApplicationMode != strApplicationMode)
            {
                _strApplicationMode = strApplicationMode;
            }
        }

        private INetworkInterfaceInfo GetSelectedNetworkInterface()
        {
            INetworkInterfaceInfo networkInterfaceInfo = null;
            // With no selection (index -1), the first interface is used; a list shorter than the
            // index gives null.
            int iSelectedIndex = comboBoxEdit_NetworkInterfaces.SelectedIndex < 0 ? 0 : comboBoxEdit_NetworkInterfaces.SelectedIndex;
            lock (_oLockListNetworkInterfaceInfo)
            {
                if (_listNetworkInterfaceInfo.Count > iSelectedIndex)
                {
                    networkInterfaceInfo = _listNetworkInterfaceInfo[iSelectedIndex];
                }
            }
            return networkInterfaceInfo;
        }

        /// <summary>
        /// Update UI data.
        /// </summary>
        private void UpdateAll()
        {
            // Each skipped call uses up one of the passes set by the VR toggle handler, so the
            // cached state cannot override the user's choice before the service catches up.
            if (_iNumTimesToPauseUIUpdates > 0)
            {
                // skip updating if the toggle switch has already been set based on user input
                _iNumTimesToPauseUIUpdates--;
                return;
            }

            // Runs while interface data changed, or until a suffix has been appended. The name is
            // reset to the base and then given the last four characters of the adapter ID in upper
            // case. For example, ID "ab12cd34" adds "CD34". An ID of four or fewer characters adds
            // nothing and leaves the flag false, so the next pass tries again.
            if (_bUpdateNetworkinterface_info || !_bVRModeNetworkNameUpdated)
            {
                textEdit_VRMode_NetworkName.Text = _strBaseVRMode_NetworkName;
                if (_vrModeMobileHotspotLogic.AdapterID.Length > 4)
                {
                    textEdit_VRMode_NetworkName.Text += _vrModeMobileHotspotLogic.AdapterID.Substring(_vrModeMobileHotspotLogic.AdapterID.Length - 4).ToUpper();
                    _bVRModeNetworkNameUpdated = true;
                }
            }

            // All known networks.
            List<ZaldeLio.INetworkInfo> listNetworkInfo = null;
            // Each list is copied under its own lock, so the rest of the method works on stable
            // snapshots while the worker may replace the originals.
            lock (_oLockListNetworkInfo)
            {
                listNetworkInfo = new List<ZaldeLio.INetworkInfo>(_listNetworkInfo);
            }

            // The currently connected networks.
            List<ZaldeLio.INetworkInfo> listNetworkInfoConnected = null;
            int iNumberNetworksConnected;
            lock (_oLockListNetworkInfoConnected)
            {
                listNetworkInfoConnected = new List<ZaldeLio.INetworkInfo>(_listNetworkInfoConnected);
                iNumberNetworksConnected = _iNumberNetworksConnected;
            }

            // The currently connected network interfaces.
            List<ZaldeLio.INetworkInterfaceInfo> listNetworkInterfaceInfo = null;
            lock (_oLockListNetworkInterfaceInfo)
            {
                listNetworkInterfaceInfo = new List<ZaldeLio.INetworkInterfaceInfo>(_listNetworkInterfaceInfo);
            }

            _multiInterfaceRoutingType = _IPrivoTia.MultiInterfaceManager.RoutingType;

            EnableControls(listNetworkInterfaceInfo.Count, _iNumberDevicesConnected, listNetworkInfo.Count, iNumberNetworksConnected);
            // The display rebuild needs at least one interface, because its last fallback takes
            // element 0.
            if (listNetworkInterfaceInfo.Count > 0)
            {
                INetworkInterfaceInfo networkInterfaceInfo = GetSelectedNetworkInterface();

                UpdateNetworkAndInterfaceDisplayItems(listNetworkInfoConnected, listNetworkInterfaceInfo, _bUpdateNetworkinterface_info);
            }

            _IPrivoTia.ConfigurationManager.GetDynamicBandwidthServiceMode(out _dynamicBandwidthServiceMode);

            // The toast preference is refreshed from the service only when the hardware supports
            // it; otherwise the cached value stands.
            if (_bShowToastNotifications_UXElements)
            {
                _IPrivoTia.ConfigurationManager.GetConfigurationAttribute(CONFIG_ITEM_NAME_SHOWTOASTNOTIFICATIONS, out _bShowToastNotifications);
            }

            SetInformationDisplay();
            // Holding this lock stops the worker from changing the cached flags halfway through.
            // The Toggled handlers fired by these IsOn assignments see equal values and write
            // nothing.
            lock (_oLockUpdating)
            {
                UpdateUI();

                toggleSwitch_AdvancedStreamDetect.IsOn = _bBandwidthControlEnabled;
                toggleSwitch_APSuggestionService.IsOn = _bRunAPSuggestionService;
                toggleSwitch_CollectData.IsOn = (_iCollectData == (int)RegistryUtils.eDataCollection.YES ? true : false);
                toggleSwitch_ShowToastNotifications.IsOn = _bShowToastNotifications;
                // The set-bandwidth button needs dynamic bandwidth to be off and at least one
                // connected network.
                simpleButton_SetBandwidth.Enabled = (_dynamicBandwidthServiceMode == (MibeNo.DynamicBandwidthServiceMode)MibeNo.DynamicBandwidthSetting.DYNAMICBANDWIDTHSETTING_OFF) && _listNetworkInfoConnected.Count > 0;

                toggleSwitch_DynamicBandwidthMode.IsOn = (_dynamicBandwidthServiceMode != (MibeNo.DynamicBandwidthServiceMode)MibeNo.DynamicBandwidthSetting.DYNAMICBANDWIDTHSETTING_OFF);
                // Enabled is set before Checked. When the mode is OFF, the checkbox handler then
                // sees it disabled and writes nothing; for EXTREME, the handler sees no change.
                checkEdit_ExtremeGameMode.Enabled = toggleSwitch_DynamicBandwidthMode.IsOn;
                checkEdit_ExtremeGameMode.Checked = (_dynamicBandwidthServiceMode == MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_EXTREME);

                toggleSwitch_MultiInterface.IsOn = _bMultiInterfaceEnabled;

                toggleSwitch_VRMode.IsOn = _vrModeMobileHotspotLogic.Active;
                labelControl_VRModeStatus.Text = GetVRModeStatus();
                // The VR toggle is enabled only when the hotspot logic reports READY and the
                // password has at least 8 characters.
                toggleSwitch_VRMode.Enabled = _vrModeMobileHotspotLogic.Status == eVRMode_Status.eVRMODE_STATUS_READY && textEdit_VRMode_NetworkPassword.Text.Length >= 8;
            }

            // The settings panel may have moved or resized, so the host is told when the preferred
            // width changes.
            if (UpdatePageWidth())
            {
                if (PreferredWidthChanged != null)
                {
                    PreferredWidthChanged(this, null);
                }
            }
        }


        /// <summary>
        /// Builds the status text from the hotspot status, joining the error prefix and reasons
        /// with spaces. A status not listed gives an empty base. A password shorter than 8
        /// characters always adds the size warning after two spaces; for example, READY with a
        /// 5-character password gives the ready text, two spaces, then the warning.
        /// </summary>
        string GetVRModeStatus()
        {
            string strRetVal = "";

            switch (_vrModeMobileHotspotLogic.Status)
            {
                   case eVRMode_Status.eVRMODE_STATUS_READY:
                    strRetVal = ObriVik.Properties.Resources.strVRModeReady;
                    break;
                case eVRMode_Status.eVRMODE_STATUS_NETWORK_ISSUES:
                    strRetVal = ObriVik.Properties.Resources.strVRModeError;
                    strRetVal = strRetVal + " " + ObriVik.Properties.Resources.strVRModeError_NoNetwork;
                    break;
                case eVRMode_Status.eVRMODE_STATUS_NOSERVICE:
                    strRetVal = ObriVik.Properties.Resources.strVRModeError;
                    strRetVal = strRetVal + " " + ObriVik.Properties.Resources.strVRModeError_NoService;
                    break;
                case eVRMode_Status.eVRMODE_STATUS_NOSERVICE_NETWORK_ISSUES:
                    strRetVal = ObriVik.Properties.Resources.strVRModeError;
                    strRetVal = strRetVal + " " + ObriVik.Properties.Resources.strVRModeError_NoNetwork;
                    strRetVal = strRetVal + " " + ObriVik.Properties.Resources.strVRModeError_NoService;
                    break;
                case    eVRMode_Status.eVRMODE_STATUS_MOBILEHOTSPOT_ISSUES:
                    strRetVal = ObriVik.Properties.Resources.strVRModeError_MobileHotspot;
                    break;
            }

            if (textEdit_VRMode_NetworkPassword.Text.Length < 8)
            {
                strRetVal = strRetVal + "  " + ObriVik.Properties.Resources.strVRModeError_PWSize;
            }


            return strRetVal;
        }

        /// <summary>
        /// The shown interface is chosen in this order: the user's pick matched by MAC, then the
        /// first connected interface, then element 0, so the list must not be empty. The network
        /// label changes only when a connected network matches the interface; otherwise it keeps
        /// its old text. The flag is cleared after the rebuild.
        /// </summary>
        private void UpdateNetworkAndInterfaceDisplayItems(List<ZaldeLio.INetworkInfo> listNetworkInfoConnected, List<ZaldeLio.INetworkInterfaceInfo> listNetworkInterfaceInfo, bool bUpdateNetworkinterface_info)
        {
            // Update Network Adapter page.
            if (bUpdateNetworkinterface_info)
            {
                INetworkInterfaceInfo networkInterfaceInfo = null;

                if (_networkInterfaceInfoSelected != null)
                {
                    networkInterfaceInfo = listNetworkInterfaceInfo.Find(x => { return x.MACAddress == _networkInterfaceInfoSelected.MACAddress; });
                }

                if (networkInterfaceInfo == null)
                {
                    networkInterfaceInfo = listNetworkInterfaceInfo.Find(x => { return x.Connected; });
                }

                if (networkInterfaceInfo == null)
                {
                    networkInterfaceInfo = listNetworkInterfaceInfo[0];
                }

                if (networkInterfaceInfo != null)
                {
                    FillNetworkInterfaceSettingsDetail(networkInterfaceSettingsDetail1, networkInterfaceInfo);

                    {
                        INetworkInfo networkInfo = listNetworkInfoConnected.Find(x => { return x.ID == networkInterfaceInfo.NetworkInfoID; });
                        if (networkInfo != null)
                        {
                            labelControl_Network.Text = networkInfo.DisplayName;
                        }
                    }
                }

                FillNetworkInterfaceList(comboBoxEdit_NetworkInterfaces, listNetworkInterfaceInfo, networkInterfaceInfo);
                _bUpdateNetworkinterface_info = false;
            }
        }

        /// <summary>
        /// The minimum width becomes the settings panel's right edge, and the height is kept. For
        /// example, a panel at X = 20 with width 600 gives a minimum width of 620. The method
        /// returns true only when that differs from the current MinimumSize.
        /// </summary>
        private bool UpdatePageWidth()
        {
            // Set the size of the UX.
            bool bChanged = false;
            int iPanelWidth = panelControl_Settings.Location.X + panelControl_Settings.Width;
            System.Drawing.Size PageControlSize = new System.Drawing.Size(iPanelWidth, MinimumSize.Height);
            System.Drawing.Size sizeDiff = MinimumSize - PageControlSize;
            if (!sizeDiff.IsEmpty)
            {
                bChanged = true;
                MinimumSize = PageControlSize;
            }
            return bChanged;
        }

        /// <summary>
        /// Compares the lists as sets using Contains, which relies on each element's Equals, so
        /// order and duplicate counts are ignored. For example, [A, A, B] and [B, A] count as the
        /// same. Both lists must be non-null.
        /// </summary>
        private bool ListsSame<T>(List<T> list1, List<T> list2)
        {
            bool bRetVal = false;

            List<T> listDiff1 = new List<T>();
            List<T> listDiff2 = new List<T>();

            foreach(T t in list1)
            {
                if (!list2.Contains(t))
                {
                    listDiff1.Add(t);
                }
            }

            foreach (T t in list2)
            {
                if (!list1.Contains(t))
                {
                    listDiff2.Add(t);
                }
            }

            bRetVal = !listDiff1.Any() && !listDiff2.Any();

            return bRetVal;
        }

        /// <summary>
        /// Runs on the worker thread and only replaces cached data and flags; the UI reads them
        /// later in UpdateAll.
        /// </summary>
        private void UpdateNetworkInterfaceInformation()
        {
            // List of known network interfaces.
            lock (_oLockListNetworkInterfaceInfo)
            {
                List<INetworkInterfaceInfo> listNetworkInterfaceInfoPrevious = null;

                {
                    // A copy of the old list is taken before the reference is replaced, so the
                    // comparison below sees the previous poll's contents.
                    listNetworkInterfaceInfoPrevious = new List<INetworkInterfaceInfo>(_listNetworkInterfaceInfo);
                }

                _listNetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetNetworkInterfaceInfoList();

                _bUpdateNetworkinterface_info = !ListsSame(listNetworkInterfaceInfoPrevious, _listNetworkInterfaceInfo);
            }

            // List of currently connected network interfaces.
            List<INetworkInterfaceInfo> listNetworkInterfaceInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();

            // A null result leaves the previous device count in place.
            if (listNetworkInterfaceInfoConnected != null)
            {
                _iNumberDevicesConnected = listNetworkInterfaceInfoConnected.Count();
            }

            lock (_oLockListNetworkInfo)
            {
                _listNetworkInfo = _IPrivoTia.NetworkManager.GetNetworkInfoList();
            }

            lock (_oLockListNetworkInfoConnected)
            {
                List<INetworkInfo> listNetworkInfoConnectedPrevious = null;

                {
                    listNetworkInfoConnectedPrevious = new List<INetworkInfo>(_listNetworkInfoConnected);
                }

                _listNetworkInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();

                _iNumberNetworksConnected = _listNetworkInfoConnected.Count;

                // The connected networks are compared only when the interfaces were unchanged,
                // because a single difference is enough to request a rebuild.
                if (!_bUpdateNetworkinterface_info)
                {
                    lock (_oLockListNetworkInfoConnected)
                    {
                        _bUpdateNetworkinterface_info = !ListsSame(listNetworkInfoConnectedPrevious, _listNetworkInfoConnected);
                    }
                }
            }

            // After a change in interfaces or networks, the hotspot logic refreshes so its adapter
            // and status follow the new configuration.
            if (_bUpdateNetworkinterface_info) { _vrModeMobileHotspotLogic.Refresh(); }

            // Other values.
            lock (_oLockUpdating)
            {
                bool bFlag0 = false;
                bool bFlag1 = false;
                bool bFlag2 = false;

                // Values are read into locals first and then assigned together while the lock is
                // held, so UpdateAll never sees a mix of old and new flags.
                _IPrivoTia.ConfigurationManager.GetBandwidthControlEnabled(out bFlag0);
                _IPrivoTia.ConfigurationManager.GetRunAPSuggestionService(out bFlag1);
                _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bFlag2);

                _bBandwidthControlEnabled = bFlag0;
                _bRunAPSuggestionService = bFlag1;
                _bMultiInterfaceEnabled = bFlag2;
            }
        }

        /// <summary>
        /// Called on load, on each service connection and on each show. Everything it sets except
        /// the poll interval is read again every time.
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
            }


            // Passed on every call, so the hotspot logic also gets the fallback interval when the
            // service read failed.
            _vrModeMobileHotspotLogic.PollInterval = _iPollInterval;

            _IPrivoTia.ConfigurationManager.GetDataCollection(out _iCollectData);

            _IPrivoTia.ConfigurationManager.GetConfigurationAttribute(CONFIG_ITEM_NAME_COMMENT, out _strCFG_Comment);


            // The static getter returns its cache after the first successful read, so this changes
            // only after reset or the first connection.
            _bShowToastNotifications = GetShowToastNotifications(_IPrivoTia);

        }

        private void simpleButton_AccessPointList_Click(object sender, EventArgs e)
        {
            // Opens the interface list dialog, then logs telemetry.
            DialogUtils.NetworkInterfaceList(_IPrivoTia, _formParent);
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)eGlobalSettings.GLOBAL_SETTINGS_GLOBAL_NETWORK_INTERFACE);
        }

        private void simpleButton_SetPriorityConnectionCountServices_Click(object sender, EventArgs e)
        {
            DialogUtils.ConfigureWin32ServicesControlByPriority(_IPrivoTia, _formParent);
        }

        /// <summary>
        /// Showing reloads the configuration, then starts hotspot monitoring and polling only if
        /// the service is connected; the message type and tile selection are set either way. Hiding
        /// stops monitoring and requests that the worker stop.
        /// </summary>
        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;

            if (_bPageShowing)
            {
                InitializeDataOnServiceConnection();

                if (_IPrivoTia.ServiceConnected())
                {
                    if (_bDualStation_HardwarePresent)
                    {
                        _vrModeMobileHotspotLogic.Refresh();
                        _vrModeMobileHotspotLogic.MonitorStatus(true);
                    }
                    StartBackgroundThread();
                }

                // Only sets the message type; the label changes at the next UpdateAll.
                _informationMessageType = InformationMessageType.eCFG_COMMENT;

                UpdateApplicationModeSelection();
            }
            else
            {
                if (_bDualStation_HardwarePresent)
                {
                    _vrModeMobileHotspotLogic.MonitorStatus(false);
                }
                StopBackgroundThread();
            }
        }

        public string ID
        {
            get
            {
                return "Page_Settings";
            }
        }

        public KillerAddIn.IKillerAddInFactory Factory
        {
            get
            {
                return null;
            }
        }

        public string Title
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// The explicit INavPage member returns a null bitmap, while the public property returns a
        /// null SVG image.
        /// </summary>
        System.Drawing.Image INavPage.Image => null;
        public DevExpress.Utils.Svg.SvgImage Image
        {
            get
            {
                return null;
            }
        }

        public KillerAddIn.KillerAddInTypes AddInType
        {
            get
            {
                return KillerAddIn.KillerAddInTypes.eDefaultAddIn;
            }
        }

        /// <summary>
        /// Reflects _bPageShowing. The setter passes the request to ShowPage, and any state other
        /// than eVisible hides the page.
        /// </summary>
        public KillerAddIn.KillerAddInState AddInState
        {
            get
            {
                if (_bPageShowing)
                {
                    return KillerAddIn.KillerAddInState.eVisible;
                }
                else
                {
                    return KillerAddIn.KillerAddInState.eHidden;
                }
            }
            set
            {
                ShowPage(value == KillerAddIn.KillerAddInState.eVisible);
            }
        }

        /// <summary>
        /// Raised, with null args, when UpdatePageWidth changes the minimum width, on load or in
        /// UpdateAll.
        /// </summary>
        public event EventHandler PreferredWidthChanged;

        /// <summary>
        /// Maps the add-in interface's Parent onto the control's own Parent property.
        /// </summary>
        System.Windows.Forms.Control IKillerWindowedAddIn.Parent
        {
            get
            {
                return Parent;
            }
            set
            {
                Parent = value;
            }
        }

        /// <summary>
        /// Uses only the host argument, keeping the host for help and its main window as the owner
        /// form; it always returns true.
        /// </summary>
        public bool Initialize(KillerAddIn.IKillerAddInHost IkillerAddInHost, ZaldeLio.IPrivoTia IprivoTia)
        {
            _IkillerAddInHost = IkillerAddInHost;

            if (_IkillerAddInHost != null)
            {
                _formParent = _IkillerAddInHost.MainWindow as System.Windows.Forms.Form;
            }

            return true;
        }

        public string HelpPage
        {
            get
            {
                return "Settings";
            }
        }

        /// <summary>
        /// Adds the data collection anchor when that help button has focus. For example, "Settings"
        /// becomes "Settings_DataCollection"; otherwise the path is returned unchanged.
        /// </summary>
        public string PreprocessHelpFilePath(string strHelpFilePath)
        {
            string strNewHelpFilePath = strHelpFilePath;

            if (customSimpleButton_HelpDataCollection.Focused)
            {
                strNewHelpFilePath += DATACOLLECTION_HELP_PAGE_ANCHOR;
            }

            return strNewHelpFilePath;
        }

        /// <summary>
        /// Shows "in progress" at once, even when a download is already running. The lock ensures
        /// only one download thread exists at a time.
        /// </summary>
        private void simpleButton_DownloadPriorities_Click(object sender, EventArgs e)
        {
            SetInformationDisplay(InformationMessageType.eDOWNLOAD_INPROGRESS);

            lock (_oLockThread)
            {
                if (_threadDownloadDataFiles == null)
                {
                    _threadDownloadDataFiles = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadDownloadDataFiles_Method));
                    _threadDownloadDataFiles.Start();
                }
            }

            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)eGlobalSettings.ACTIVATIE_PRIORITY_LISTS);
        }

        /// <summary>
        /// Runs on its own thread. The result is passed to the UI thread with Invoke, which waits
        /// for it, and the static reference is cleared last so a new click can start another
        /// download.
        /// </summary>
        private void ThreadDownloadDataFiles_Method()
        {
            InformationMessageType informationMessageType = InformationMessageType.eNONE;

            bool bSucceeded = _IPrivoTia.ConfigurationFileManager.DownloadDataFiles();

            if (!bSucceeded)
            {
                informationMessageType = InformationMessageType.eDOWNLOAD_ERROR;
            }
            else
            {
                informationMessageType = InformationMessageType.eDOWNLOAD_SUCCESS;
            }

            if (InvokeRequired)
            { // following code exectued in UI thread
                this.Invoke((System.Windows.Forms.MethodInvoker)delegate
                {
                    SetInformationDisplay(informationMessageType);
                });
            }
            else
            {
                SetInformationDisplay(informationMessageType);
            }

            lock (_oLockThread)
            {
                _threadDownloadDataFiles = null;
            }
        }

        /// <summary>
        /// Keeps the body as wide as the page, so the settings panel fits, and hides the horizontal
        /// bar again after every resize.
        /// </summary>
        private void Page_Settings_SizeChanged(object sender, EventArgs e)
        {
            // Adjust the width as the page size changes so that the body is
            // large enough to show the panelControl_Settings.
            panelControl_Body.Width = Width;
            xtraScrollableControl1.HorizontalScroll.Visible = false;
        }

        private void simpleButton_AddWebsite_Click(object sender, EventArgs e)
        {
            // The dialog opens modally. The telemetry call runs even when the service interface is
            // null.
            if (_IPrivoTia != null)
            {
                AddDomainToCategory addDomainToCategory = new AddDomainToCategory(_IPrivoTia, _formParent);

                addDomainToCategory.ShowDialog();
            }
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)eGlobalSettings.ADD_WEBSITE_TO_APPLICATION);
        }

        private void toggleSwitch_APSuggestionService_Toggled(object sender, EventArgs e)
        {
            // Only a user change differs from the cache, which UpdateAll also uses to set the
            // toggle, so only user changes reach the service.
            if (_bRunAPSuggestionService != toggleSwitch_APSuggestionService.IsOn)
            {
                _bRunAPSuggestionService = toggleSwitch_APSuggestionService.IsOn;
                _IPrivoTia.ConfigurationManager.SetRunAPSuggestionService(_bRunAPSuggestionService);
		        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Gaming, (int)eGaming.GAMING_SETTINGS, (int)eGamingSettings.GAMING_SETTINGS_USE_WIFI_SUGGESTIONS, 0, _bRunAPSuggestionService? 1: 0);
            }
        }

        private void toggleSwitch_CollectData_Toggled(object sender, EventArgs e) 
        {
            // Maps the toggle to YES or NO and compares it with the cached setting, so setting
            // IsOn programmatically changes nothing.
            if (_iCollectData != (toggleSwitch_CollectData.IsOn ? (int)RegistryUtils.eDataCollection.YES : (int)RegistryUtils.eDataCollection.NO))
            {
                int iOldDataCollection = _iCollectData;

                _iCollectData = toggleSwitch_CollectData.IsOn ? (int)RegistryUtils.eDataCollection.YES : (int)RegistryUtils.eDataCollection.NO;

                // When turning off, telemetry is logged before the busy form's work stops
                // collection 30 s later. When turning on, the work writes YES first and then waits
                // 10 s, and telemetry is logged after the Show call.
                if (_iCollectData == (int)RegistryUtils.eDataCollection.NO)
                {
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)eGlobalSettings.GLOBAL_SETTINGS_COLLECT_DATA, iOldDataCollection, _iCollectData);

                    BusyMessageForm busyMessageForm = new BusyMessageForm(StopDataCollection_BusyWork);
                    busyMessageForm.Show(_formParent, LanguageUtils.GetString(this, "strDataCollection_Stopping"), null, false, null);
                }
                else
                {
                    BusyMessageForm busyMessageForm = new BusyMessageForm(StartDataCollection_BusyWork);
                    busyMessageForm.Show(_formParent, LanguageUtils.GetString(this, "strDataCollection_Starting"), null, false, null);
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)eGlobalSettings.GLOBAL_SETTINGS_COLLECT_DATA, iOldDataCollection, _iCollectData);
                }
            }
        }

        /// <summary>
        /// Run by the busy form; it reads _iCollectData when it runs, after its sleep.
        /// </summary>
        private void StopDataCollection_BusyWork(object o)
        {
            System.Threading.Thread.Sleep(DATACOLLECTION_WAIT_OFF);
            _IPrivoTia.ConfigurationManager.SetDataCollection(_iCollectData);
        }

        /// <summary>
        /// Writes the setting first and then keeps the busy form up for the wait.
        /// </summary>
        private void StartDataCollection_BusyWork(object o)
        {
            _IPrivoTia.ConfigurationManager.SetDataCollection(_iCollectData);
            System.Threading.Thread.Sleep(DATACOLLECTION_WAIT_ON);
        }

        private void toggleSwitch_ShowNotifications_Toggled(object sender, EventArgs e)
        {
            if (_bShowToastNotifications != toggleSwitch_ShowToastNotifications.IsOn)
            {
                _bShowToastNotifications = toggleSwitch_ShowToastNotifications.IsOn;
                _IPrivoTia.ConfigurationManager.SetConfigurationAttribute(CONFIG_ITEM_NAME_SHOWTOASTNOTIFICATIONS, _bShowToastNotifications);
                // Marks the preference initialized, so GetShowToastNotifications keeps the user's
                // value instead of reading it again from the service.
                _bShowToastNotificationDataInitialized = true;
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)eGlobalSettings.GLOBAL_SETTINGS_SHOW_TOAST_NOTIFICATION, _bShowToastNotifications? 0 : 1, _bShowToastNotifications? 1 : 0);
            }
        }

        
        private void customSimpleButton_HelpDataCollection_Click(object sender, EventArgs e)
        {
            if (_IkillerAddInHost != null)
            {
                _IkillerAddInHost.ShowHelp();
            }
        }

        private void toggleSwitch_DynamicBandwidthMode_Toggled(object sender, EventArgs e)
        {
            // Turning the toggle on always selects STANDARD. If the mode is already EXTREME and
            // the toggle stays on, the check below finds no change and the mode is kept.
            MibeNo.DynamicBandwidthServiceMode newMode = toggleSwitch_DynamicBandwidthMode.IsOn ? MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_STANDARD : MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_OFF;

            if ((_dynamicBandwidthServiceMode != MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_OFF) != toggleSwitch_DynamicBandwidthMode.IsOn)
            {
                _dynamicBandwidthServiceMode = newMode;
                _IPrivoTia.ConfigurationManager.SetDynamicBandwidthServiceMode(_dynamicBandwidthServiceMode);
		        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Gaming, (int)eGaming.GAMING_SETTINGS, (int)eGamingSettings.GAMING_SETTINGS_GAMING_ALGO_MODE);
            }
        }

        private void checkEdit_ExtremeGameMode_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored while disabled, which covers UpdateAll setting Checked when the mode is OFF.
            if (checkEdit_ExtremeGameMode.Enabled)
            {
                // Checked selects EXTREME and unchecked selects STANDARD; the service is written
                // only when this differs from the cached mode.
                MibeNo.DynamicBandwidthServiceMode newMode = checkEdit_ExtremeGameMode.Checked ? MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_EXTREME : MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_STANDARD;

                if (_dynamicBandwidthServiceMode != newMode)
                {
                    _dynamicBandwidthServiceMode = newMode;
                    _IPrivoTia.ConfigurationManager.SetDynamicBandwidthServiceMode(_dynamicBandwidthServiceMode);
		            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Gaming, (int)eGaming.GAMING_SETTINGS, (int) eGamingSettings.GAMING_SETTINGS_GAMING_ALGO_MODE_OPTION);
                }
            }
        }

        private void comboBoxEdit_NetworkInterfaces_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during FillNetworkInterfaceList. Otherwise the user's pick is stored and the
            // display is rebuilt, with both lists held. The other shown methods take these two
            // locks one at a time, never nested.
            if (!_bUpdatingNetworkInfo)
            {
                _networkInterfaceInfoSelected = GetSelectedNetworkInterface();
                lock (_oLockListNetworkInterfaceInfo)
                {
                    lock (_oLockListNetworkInfoConnected)
                    {
                        UpdateNetworkAndInterfaceDisplayItems(_listNetworkInfoConnected, _listNetworkInterfaceInfo, true);
                    }
                }
            }
        }

        private void ShowHideApplicationMode()
        {
            var bShowApplicationMode = false;
            int iRegKeyValue = RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG", REGKEY_VALUE_APP_SHOWAPPLICATIONMODEBUTTONS, 1);

            // Any nonzero value, including the default 1, shows the mode buttons.
            if (iRegKeyValue != 0) { bShowApplicationMode = true; }

            tileBar_ApplicationMode.Visible = bShowApplicationMode;
        }

        private void UpdateApplicationModeSelection()
        {
            // Any mode other than "Gaming" selects the Creator tile. Tile colors are initialized
            // again after each selection.
            var strMode = ApplicationModeUtils.GetApplicationMode();

            if (strMode == "Gaming") // If Gaming mode
            {
                tileBar_ApplicationMode.SelectedItem = tileBarItem_AppModeGaming;
            }
            else // If Creator mode
            {
                tileBar_ApplicationMode.SelectedItem = tileBarItem_AppModeCreator;
            }

            DevExpresssUtils.InitializeTileBarItemColors(LookAndFeel, tileBarGroup_ApplicationMode);
        }

        private void tileBarItem_AppModeGaming_ItemClick(object sender, TileItemEventArgs e)
        {
            // Switches only when the current mode is not Gaming; telemetry is logged on every
            // click, with value 0 here and 1 for Creator.
            if (ApplicationModeUtils.GetApplicationMode() != "Gaming")
            {
                ApplicationModeUtils.SwitchApplicationMode();
                UpdateApplicationModeSelection();
            }
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)(eGlobalSettings.GLOBAL_SETTINGS_GAMING_MODE), 0, 0);
        }

        private void tileBarItem_AppModeCreator_ItemClick(object sender, TileItemEventArgs e)
        {
            // Switches only when the current mode is not Creator, then refreshes the tile
            // selection.
            if (ApplicationModeUtils.GetApplicationMode() != "Creator")
            {
                ApplicationModeUtils.SwitchApplicationMode();
                UpdateApplicationModeSelection();
            }
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Creator, (int)eGlobal.GLOBAL_SETTINGS, (int)(eGlobalSettings.GLOBAL_SETTINGS_GAMING_MODE), 0, 1);
        }

        private void SimpleButton_Reset_Click(object sender, EventArgs e)
        {
            if (this._IPrivoTia != null)
            {
                // Clearing the flag makes GetShowToastNotifications read the preference again
                // after the reset.
                ServiceUtils.ResetAllData(_IPrivoTia);
                _bShowToastNotificationDataInitialized = false;
            }
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)(eGlobalSettings.GLOBAL_SETTINGS_GENERIC_UI_ELEMENT));
        }

        private void simpleButton_SetBandwidth_Click(object sender, EventArgs e)
        {
            // Opens the network settings dialog for the first connected network only.
            if (_listNetworkInfoConnected.Count > 0)
            {
                ZaldeLio.INetworkInfo networkInfo = _listNetworkInfoConnected[0];
                DialogUtils.SetNetworkSettings(_IPrivoTia, _formParent, networkInfo);
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Gaming, (int)eGaming.GAMING_BANDWIDTH_SPEED_TEST, (int)eGamingSpeedTest.GAMING_SPEED_TEST_SCAN);
            }
        }

        private void toggleSwitch_MultiInterface_Toggled(object sender, EventArgs e)
        {
            if (_bMultiInterfaceEnabled != toggleSwitch_MultiInterface.IsOn)
            {
                // The cache changes only after the service is told. Telemetry is logged even when
                // the service interface is null, and then the cache stays stale.
                if (_IPrivoTia != null)
                {
                    _IPrivoTia.MultiInterfaceManager.SetMultiInterfaceEnabled(toggleSwitch_MultiInterface.IsOn);
                    _bMultiInterfaceEnabled = toggleSwitch_MultiInterface.IsOn;
                }
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)(eGlobalSettings.GLOBAL_MULTIPLEXER_ENABLE), toggleSwitch_MultiInterface.IsOn? 0: 1, toggleSwitch_MultiInterface.IsOn? 1 : 0);
            }
        }

        /// <summary>
        /// Changes made by the hotspot handler, or ones that match the current state, are ignored.
        /// Turning on disables multi-interface routing and saves the name and password before
        /// activating, then marks the explanation as pending. Turning off deactivates and reports 0
        /// to the external state manager at once. Telemetry gets the old and new states as
        /// booleans.
        /// </summary>
        private void toggleSwitch_VRMode_Toggled(object sender, EventArgs e)
        {
            if (!_bUpdatingVRMode)
            {
                if (_vrModeMobileHotspotLogic.Active != toggleSwitch_VRMode.IsOn)
                {
                    // Need to ignore UI updates so that the input from the user has a chance to be used once instead of immediately undone.
                    _iNumTimesToPauseUIUpdates = 3;

                    if (toggleSwitch_VRMode.IsOn)
                    {
                        // Only the service is told here; _bMultiInterfaceEnabled keeps its old
                        // value until the next poll refreshes it.
                        if (_bMultiInterfaceEnabled)
                        {
                            _IPrivoTia.MultiInterfaceManager.SetMultiInterfaceEnabled(false);
                        }

                        _vrModeMobileHotspotLogic.SSID = textEdit_VRMode_NetworkName.Text;
                        _vrModeMobileHotspotLogic.Password = textEdit_VRMode_NetworkPassword.Text;
                        _vrModeMobileHotspotLogic.Save();
                        _vrModeMobileHotspotLogic.Active = toggleSwitch_VRMode.IsOn;

                        _bUpdateStateToActive = true;
                    }
                    else
                    {
                        _vrModeMobileHotspotLogic.Active = toggleSwitch_VRMode.IsOn;

                        _IPrivoTia.ExternalStateManager.SetState((int)ExternalButtonType.eExternalButton_VRMode, 0, 0, 0);
                    }
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((int)AppModes.Global, (int)eGlobal.GLOBAL_SETTINGS, (int)(eGlobalSettings.GLOBAL_VRMODE_ENABLE), !toggleSwitch_VRMode.IsOn, toggleSwitch_VRMode.IsOn);
                }
            }
        }
    }
}
