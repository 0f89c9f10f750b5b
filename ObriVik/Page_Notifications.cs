using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using KillerAddIn;
using ZaldeLio;
using PriraRio;
using KillerUtils;

namespace ObriVik
{
    //*********************************************************************
    // Class: Page_Notifications
    //
    // Description: This class is responsible for displaying the notifications page.
    //*********************************************************************
    public partial class Page_Notifications : XtraUserControl, IKillerWindowedAddIn
    {
        private IPrivoTia _IPrivoTia = null;

        private Form _formParent;                       // Our form that we reside in
        /// <summary>
        /// Static, so it is shared by every instance, and Initialize on any instance replaces it
        /// for all of them.
        /// </summary>
        private static IKillerAddInHost _IKillerAddInHost = null;

        /// <summary>
        /// Stays 0 until InitializeDataOnServiceConnection runs, which happens only on connect or
        /// on show while connected. It is read by the worker as its Thread.Sleep time in
        /// milliseconds.
        /// </summary>
        private int _iPollInterval = 0;
        /// <summary>
        /// True only when the service itself supplied the interval. A fallback to the default
        /// leaves it false, so the service is asked again on the next connect or show.
        /// </summary>
        private bool _bPollIntervalRetrieved = false;
        private const int _iFreezeMilliseconds = 60000;

        private Dictionary<IActivityLogEvent, ActionItemControl> _dictActivityLogEventToActionItemControl =
            new Dictionary<IActivityLogEvent, ActionItemControl>();

        // Maps visible ActionItemControl items back to the ActionItemControl. 
        // Key -> string and count. Value -> ActionItemControl.
        private Dictionary<Tuple<string, int>, ActionItemControl> _dictActionItemControlsVisible =
            new Dictionary<Tuple<string, int>, ActionItemControl>();

        private bool _bPageShowing = false;

        private INotificationsControlLogic _INotificationsControlLogic;
        private KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();

        //*********************************************************************
        // Constructor: Page_Notifications constructor
        //
        // Input Parameters:
        //      ZaldeLio.IPrivoTia IprivoTia: 
        // Return value: None
        //*********************************************************************
        public Page_Notifications(IPrivoTia IprivoTia)
        {
            if (IprivoTia == null)
            {
                // Thrown before any event subscription, so a rejected instance never receives
                // connection events.
                throw new ArgumentNullException();
            }

            _IPrivoTia = IprivoTia;

            InitializeComponent();

            // Subscribed after InitializeComponent so that the handler's BeginInvoke targets a
            // control that already exists. BeginInvoke still needs that control's window handle,
            // which WinForms throws InvalidOperationException without.
            _IPrivoTia.ServiceConnectionChangedState += new EventHandler<ServiceConnectionStateEventArgs>(Service_ConnectionChangedState);

            PriraRio.DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            // This passes the static host as it stands now, which is null for an instance built
            // before any Initialize call. Initialize later updates only FormParent on the logic,
            // not the host it was given here.
            _INotificationsControlLogic = new NotificationsControlLogic(
                _IPrivoTia,
                _IKillerAddInHost,
                12,
                coloredWheelWithItems,
                listBoxOptimizationColors,
                listBoxSeverityColors,
                xtraScrollableControl1,
                comboBoxEdit_FilterBy);

            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;
        }

        //*********************************************************************
        // Method: Service_ConnectionChangedState
        //
        // Description: Event called when the service connects and disconnects
        //
        // Input Parameters:
        //      object sender: The object sending the event
        //      ServiceConnectionStateEventArgs serviceConnectionStateEventArgs: The state of the connction request (connecting or disconnecting)
        //
        // Return value: None
        //*********************************************************************
        private void Service_ConnectionChangedState(object sender, ServiceConnectionStateEventArgs serviceConnectionStateEventArgs)
        {
            // A null argument is ignored, leaving the worker and poll interval unchanged.
            if (serviceConnectionStateEventArgs != null)
            {
                if (serviceConnectionStateEventArgs.Connected)
                {
                    // The connection event may arrive on a non-UI thread. BeginInvoke queues the
                    // handler on the UI thread, so _bPageShowing and the worker are touched only
                    // from that thread, as in ShowPage.
                    if (panelControl_Optimizations.IsHandleCreated)
                        panelControl_Optimizations.BeginInvoke(new InvokeDelegate(ServiceConnected));
                    else
                        ServiceConnected();
                }
                else
                {
                    if (panelControl_Optimizations.IsHandleCreated)
                        panelControl_Optimizations.BeginInvoke(new InvokeDelegate(ServiceDisconnected));
                    else
                        ServiceDisconnected();
                }
            }
        }

        //*********************************************************************
        // Method: ServiceConnected
        //
        // Description: Called when the service connects
        //
        // Input Parameters: None
        //
        // Return value: None
        //*********************************************************************
        private void ServiceConnected()
        {
            InitializeDataOnServiceConnection();

            // Starts the worker only if the page is visible. If the page is shown before the
            // service connects, this is the call that starts it.
            if (_bPageShowing)
            {
                StartBackgroundThread();
            }
        }

        //*********************************************************************
        // Method: ServiceDisconnected
        //
        // Description: Called when the service disconnects
        //
        // Input Parameters: None
        //
        // Return value: None
        //*********************************************************************
        private void ServiceDisconnected()
        {
            StopBackgroundThread();

            Cleanup();
        }

        //*********************************************************************
        // Method: Cleanup
        //
        // Input Parameters: None
        //
        // Return value: None
        //*********************************************************************
        internal void Cleanup()
        {
        }


        //*********************************************************************************
        // Method: InitializeDataOnServiceConnection
        //
        // Description: Retrieves the poll interval from the service
        //
        // Return value: None
        //*********************************************************************************
        private void InitializeDataOnServiceConnection()
        {
            // If we don't already have a poll interval
            if (!_bPollIntervalRetrieved)
            {
                // Get poll interval time from the service
                _bPollIntervalRetrieved = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);

                // If we couldn't get it from the service, use the default polling
                if (!_bPollIntervalRetrieved)
                {
                    // The flag stays false here, so this default is replaced once a later call
                    // gets a value from the service.
                    _iPollInterval = Constants.DefatulPollInterval;
                }
            }
        }

        #region IKillerWindowedAddIn Implementation

        public string ID
        {
            get
            {
                return "Page_Notifications";
            }
        }

        public IKillerAddInFactory Factory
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

        public DevExpress.Utils.Svg.SvgImage Image
        {
            get
            {
                return null;
            }
        }

        public int PreferredWidth
        {
            get
            {
                // Follows MinimumSize, which is loaded from resources in InitializeComponent.
                return this.MinimumSize.Width;
            }
        }

        public string HelpPage
        {
            get
            {
                return "Notifications";
            }
        }
        
        public KillerAddInTypes AddInType
        {
	        get 
	        {
		        return default(KillerAddInTypes);
	        }
        }

        public KillerAddInState AddInState
        {
	        get 
	        {
                // Reflects the last value passed to ShowPage, whether or not the worker is
                // actually running.
                return _bPageShowing ? KillerAddInState.SHOWING : KillerAddInState.HIDING;
	        }
	        set 
	        {
                // Any value other than SHOWING hides the page and stops the worker.
                ShowPage(value == KillerAddInState.SHOWING);
	        }
        }

        Control IKillerWindowedAddIn.Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }

        public event EventHandler PreferredWidthChanged;

        //*********************************************************************************
        // Method: Initialize
        //
        // Description: Stores the add-in host and passes its main window to the control logic
        //
        // Return value: Always true
        //*********************************************************************************
        public bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia)
        {
            _IKillerAddInHost = IkillerAddInHost;

            if (_IKillerAddInHost != null)
            {
                // If MainWindow is not a Form, _formParent becomes null and that null is passed on
                // to the logic.
                _formParent = _IKillerAddInHost.MainWindow as Form;

                // The logic is created in the constructor, so this is non-null for any instance
                // built through it.
                if (_INotificationsControlLogic != null)
                {
                    _INotificationsControlLogic.FormParent = _formParent;
                }
            }

            return true;
        }

        public string PreprocessHelpFilePath(string strHelpFilePath)
        {
            return strHelpFilePath;
        }

        #endregion

        //*********************************************************************************
        // Method: ShowPage
        //
        // Description: Set visibility to true or false
        //
        // Input Parameters:
        //   bool bShow: 
        //
        // Return value: None
        //*********************************************************************************
        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;

            // If we're coming into view
            if (_bPageShowing)
            {
                // While disconnected nothing starts here. ServiceConnected starts the worker later
                // if the page is still showing by then.
                if (_IPrivoTia.ServiceConnected())
                {
                    InitializeDataOnServiceConnection();

                    StartBackgroundThread();
                }
            }
            // We're going out of view
            else
            {
                StopBackgroundThread();

                Cleanup();
            }
        }

        //*********************************************************************
        // Method: StartBackgroundThread
        //
        // Input Parameters: None
        //
        // Return value: None
        //*********************************************************************
        private void StartBackgroundThread()
        {
            _backgroundWorker.RunWorkerAsync();
        }

        //*********************************************************************
        // Method: StopBackgroundThread
        //
        // Input Parameters: None
        //
        // Return value: None
        //*********************************************************************
        private void StopBackgroundThread()
        {
            // Only requests cancellation. The DoWork loop checks the flag once per pass, so it can
            // keep running for up to one poll interval after this call.
            _backgroundWorker.CancelAsync();
        }

        //*********************************************************************
        // Method: BackgroundWorker_ProgressChanged
        //
        // Description: The heartbeat of the background thread.
        //              This method presents an opportunity to update the UI.
        //
        // Input Parameters:
        //      object sender: 
        //      ProgressChangedEventArgs e: 
        //
        // Return value: None
        //*********************************************************************
        private void BackgroundWorker_ProgressChanged(
            object sender,
            ProgressChangedEventArgs e)
        {
            if (_INotificationsControlLogic != null)
            {
                _INotificationsControlLogic.UpdateUI();
            }
        }

        //*********************************************************************
        // Method: BackgroundWorker_DoWork
        //
        // Description: The work function that executes in the background thread.
        //              As long as the thread has not been canceled, the work function
        //              reports progress and then delays for the poll interval.
        //
        //              Note that this function does not update any UI.
        //              It is invoked on a separate thread and causes the ProgressChanged event to be raised on the main thread.
        //              The UI is updated in the ProgressChanged event handler.
        //
        // Input Parameters:
        //      object sender: 
        //      DoWorkEventArgs e: 
        //
        // Return value: None
        //*********************************************************************
        private void BackgroundWorker_DoWork(
            object sender,
            DoWorkEventArgs e)
        {
            // If the sender is not a KillerBackgroundWorker, DoWork returns at once and no refresh
            // ever happens.
            KillerBackgroundWorker killerBackgroundWorker = sender as KillerBackgroundWorker;

            if (killerBackgroundWorker != null)
            {
                // Loop until we're cancelled
                while (!killerBackgroundWorker.CancellationPending)
                {
                    try
                    {
                        // Raises ProgressChanged on the UI thread, where UpdateUI runs. This loop
                        // never touches controls itself.
                        killerBackgroundWorker.ReportProgress(0);
                        // The interval is reread on every pass, so a value retrieved after the
                        // worker started takes effect on the next sleep.
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                    catch (Exception)
                    {
                        // This is a background thread, so to play it safe we swallow any unexpected exceptions to prevent a crash
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                }
            }
        }

        private delegate void InvokeDelegate();
    }
}
