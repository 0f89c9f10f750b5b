/*
 * Keeps the data behind a performance status control and a record of one access point.
 * PerformanceStatusControlLogic gets the connected interfaces and networks from the IPrivoTia
 * network manager in UpdateData. It copies them under locks and works out flags for bandwidth
 * control, unset gateway limits and pending notifications. UpdateUI then turns those cached lists
 * and flags into a status message, a check-mark count and a recommendation count with an icon, so
 * UpdateData has to run first for UpdateUI to show current state.
 */
using System;
using System.Collections.Generic;
using ZaldeLio;
using KillerUtils;

namespace ObriVik
{
    public partial class AccessPointsAvaiable : IAccessPointsAvaiable
    {
        public int Score { get; set; }
        public DateTime TimeLastSeen { get; private set; }
        /// <summary>
        /// Setting this property also sets TimeLastSeen to now, so assigning fresh info marks the
        /// access point as seen again.
        /// </summary>
        public IAccessPointInfo AccessPointInfo
        {
            get { return _IAccessPointInfo; }
            set
            {
                TimeLastSeen = DateTime.Now; 
                _IAccessPointInfo = value;             
            }
        }
        public string BSSID
        {
            get
            {
                // Returns an empty string rather than throwing when no access point info has been
                // assigned.
                if (_IAccessPointInfo == null)
                    return "";
                return _IAccessPointInfo.BSSID; 
            }
        }
        public AccessPointsAvaiable(IAccessPointInfo IaccessPointInfo)
        {
            TimeLastSeen = DateTime.Now;
            AccessPointInfo = IaccessPointInfo;
        }
    }

    class PerformanceStatusControlLogic : IPerformanceStatusControlLogic
    {
        #region Constructor
        public PerformanceStatusControlLogic(IPrivoTia IprivoTia, KillerAddIn.IKillerAddInHost killerAddInHost, int iSourceLocation, PriraRio.IPerformanceStatus performanceStatus, PriraRio.ICountMessageDetails countMessageDetails)
        {
            // Only IprivoTia is checked; the host may be null, and DetailsClicked tests for that
            // before using it.
            if (IprivoTia == null)
                throw new ArgumentNullException();
            _IPrivoTia = IprivoTia;

            _IKillerAddInHost = killerAddInHost;

            _iSourceLocation = iSourceLocation;

            _performanceStatus = performanceStatus;
            _countMessageDetails = countMessageDetails;
            // The subscription keeps this instance reachable from the details control for as long
            // as that control lives.
            _countMessageDetails.DetailsClicked += _countMessageDetails_DetailsClicked;

            //SW - HW configuration used to determine whether or not we should display a message in the performance status control
            int iHWConfig = KillerUtils.RegistryUtils.GetRegKeyValue<int>(Microsoft.Win32.Registry.LocalMachine, "SOFTWARE\\CalviVel", "Killer_HWConfig", 0);
            // The flag is set when any bit of the registry value falls within this mask; a missing
            // value reads as 0 and leaves the flag false.
            _bShowToastNotifications = (iHWConfig & 0x3E000E0) != 0;
        }
        #endregion Constructor

        #region Public Properties
        /// <summary>
        /// The host field is static, so this setter and every constructor replace the one host that
        /// all instances share.
        /// </summary>
        public static KillerAddIn.IKillerAddInHost KillerAddinHost { set { _IKillerAddInHost = value; } }
        #endregion Public Properties

        #region Event Handlers
        private void _countMessageDetails_DetailsClicked(object sender, EventArgs e)
        {
            if (_IKillerAddInHost != null)
                _IKillerAddInHost.ShowPage(KillerAddIn.PageNumbers.ControlCenter_WarningPage);
            // The tracking call runs even when no host is set and the page can't be shown.
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(_iSourceLocation, 3, 21);
        }
        #endregion Event Handlers
        #region Main Methods
        /// <summary>
        /// Picks the first message that applies, in priority order, and sets the check-mark count
        /// to the number of that message. For example, with interfaces connected, bandwidth control
        /// on, every gateway limit set and a pending notification, the result is strOptimized_4
        /// with 4 check marks. With no connected interface it stops at 1, whatever the other flags
        /// are.
        /// </summary>
        private void UpdatePerformanceSummary()
        {
            int iNumberStatusMessagesOK = 0;
            lock (_oLockListNetworkInterfaceInfoConnected)
            {
                if (_listNetworkInterfaceInfoConnected.Count == 0)
                {
                    iNumberStatusMessagesOK = 1;
                    _performanceStatus.StatusMessage = Properties.Resources.strOptimized_1;
                }
            }
            if (iNumberStatusMessagesOK == 0)
            {
                if (!_bBandwidthControlEnabled)
                {
                    iNumberStatusMessagesOK = 2;
                    _performanceStatus.StatusMessage = Properties.Resources.strOptimized_2;
                }
                else if (_bBandwidthNotSetForSomeGateway)
                {
                    iNumberStatusMessagesOK = 3;
                    _performanceStatus.StatusMessage = Properties.Resources.strOptimized_3;
                }
                else if (_bNotificationsExist)
                {
                    iNumberStatusMessagesOK = 4;
                    _performanceStatus.StatusMessage = Properties.Resources.strOptimized_4;
                }
                else
                {
                    iNumberStatusMessagesOK = 5;
                    _performanceStatus.StatusMessage = Properties.Resources.strOptimized_5;
                }
            }
            _performanceStatus.CheckMarkCount = iNumberStatusMessagesOK;
        }

        private void UpdateNumberOptimizations()
        {
            // Uses the same filter as UpdateNotificationsExist, so the shown count agrees with the
            // notification flag.
            List<IActivityLogEvent> listActivityLogEvents = ActivityLog.Default.GetActivities();
            listActivityLogEvents = NotificationsControlLogic.GetActiveNotificationEventsNeedsUserAction(listActivityLogEvents, true);
            if (_countMessageDetails != null)
            {
                _countMessageDetails.Count = listActivityLogEvents.Count;
                _countMessageDetails.Message = listActivityLogEvents.Count == 0 ? Properties.Resources.strNoRecommendationsAvailable: Properties.Resources.strRecommendationsAvailable;
                _countMessageDetails.SVGImage = listActivityLogEvents.Count == 0 ?  Properties.Resources.CircleGreen : Properties.Resources.CircleYellow;
            }
        }

        private void UpdateNotificationsExist()
        {
            // When toast notifications are off, _bNotificationsExist is never assigned and stays
            // false.
            if (_bShowToastNotifications)
            {
                List<IActivityLogEvent> listActivityLogEvents = ActivityLog.Default.GetActivities();
                listActivityLogEvents = NotificationsControlLogic.GetActiveNotificationEventsNeedsUserAction(listActivityLogEvents, true);
                _bNotificationsExist = listActivityLogEvents.Count > 0;
            }
        }

        private bool BandwidthLimitNotSetForSomeGateway()
        {
            bool bNotSet = false;
            lock (_oLockListNetworkInfoConnected)
            {
                foreach (INetworkInfo NetworkInfo in _listNetworkInfoConnected)
                {
                    // A value of -1 in either direction counts as an unset limit; the loop stops
                    // at the first such network, and an empty list gives false.
                    if (NetworkInfo.BandwidthUp == -1 || NetworkInfo.BandwidthDown == -1)
                    {
                        bNotSet = true;
                        break;
                    }
                }
            }
            return bNotSet;
        }

        public void UpdateData()
        {
            if (_IPrivoTia != null)
            {
                List<INetworkInterfaceInfo> listINetworkInterfaceInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList();
                List<INetworkInfo> listINetworkInfo = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
                UpdateData(listINetworkInterfaceInfo, listINetworkInfo);
            }
        }

        public void UpdateData(List<INetworkInterfaceInfo> listNetworkInterfaceInfoConnected, List<INetworkInfo> listNetworkInfoConnected)
        {
            lock(_oLockListNetworkInterfaceInfoConnected)
            {
                // The lists are copied into new objects, so later changes to the caller's lists
                // don't reach the cached snapshot. Readers lock the same object before reading.
                _listNetworkInterfaceInfoConnected = new List<INetworkInterfaceInfo>(listNetworkInterfaceInfoConnected);
            }
            lock (_oLockListNetworkInfoConnected)
            {
                if (listNetworkInfoConnected == null)
                    _listNetworkInfoConnected = new List<INetworkInfo>();
                else
                    _listNetworkInfoConnected = new List<INetworkInfo>(listNetworkInfoConnected);
            }
            // An exception in any of these steps is discarded, and the steps after it keep their
            // earlier values.
            try
            {
                UpdateNotificationsExist();
                _IPrivoTia.ConfigurationManager.GetBandwidthControlEnabled(out _bBandwidthControlEnabled);
                _bBandwidthNotSetForSomeGateway = BandwidthLimitNotSetForSomeGateway();
            }
            catch (Exception)
            {
            }
        }

        public void UpdateUI()
        {
            // Reads only the state cached by the last UpdateData.
            UpdatePerformanceSummary();
            UpdateNumberOptimizations();
        }
        #endregion Main Methods

        #region Data Members
        private ZaldeLio.IPrivoTia _IPrivoTia;
        private bool _bBandwidthControlEnabled;
        private bool _bBandwidthNotSetForSomeGateway;
        private bool _bNotificationsExist;

        private readonly object _oLockListNetworkInterfaceInfoConnected = new object();
        private List<INetworkInterfaceInfo> _listNetworkInterfaceInfoConnected = new List<INetworkInterfaceInfo>();
        private readonly object _oLockListNetworkInfoConnected = new object();
        private List<INetworkInfo> _listNetworkInfoConnected = new List<INetworkInfo>();

        private bool _bShowToastNotifications;

        private static KillerAddIn.IKillerAddInHost _IKillerAddInHost;
        private PriraRio.IPerformanceStatus _performanceStatus;
        private PriraRio.ICountMessageDetails _countMessageDetails;

        /// <summary>
        /// The constructor always overwrites this default.
        /// </summary>
        private int _iSourceLocation =  -1;
        #endregion Data Members
    }
}
