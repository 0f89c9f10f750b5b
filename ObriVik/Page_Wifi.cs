/*
 * Shows a chart of nearby Wi-Fi access points for one band at a time, with a range control that
 * can filter them by channel, score or signal strength, or by whether a saved profile exists. Once
 * the page is shown, a background worker polls the network service and merges the available and
 * connected access points into two lists, each guarded by its own lock. After each poll the worker
 * reports progress, and the progress handler runs UpdateAll on the thread that started the worker.
 * UpdateAll copies both lists, applies scores, picks the access points to show, updates one
 * step-area series per BSSID and a dashed channel-load line, and refreshes the range control and
 * the hover details form; ClearStaleSeries then drops series that were not marked during the pass.
 * Hiding the page cancels the worker, disposes the details form and forgets cached profile
 * results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

using KillerAddIn;
using ZaldeLio;
using KillerUtils;
using PriraRio;
using Microsoft.Win32;
using MibeNo;

namespace ObriVik
{
    public partial class Page_Wifi : DevExpress.XtraEditors.XtraUserControl, IKillerWindowedAddIn, INavPage
    {
        /// <summary>
        /// Channel-number bounds per band. They set the X axis span when no filter is on and give
        /// the valid indexes of the interference lists; the 2.4 GHz and 6 GHz minimums of 0 are
        /// raised to 1 when applied to the axis.
        /// </summary>
        private const int _iBAND_2_4GHZ_RangeMin = 0;
        private const int _iBAND_2_4GHZ_RangeMax = 15;
        private const int _iBAND_5GHZ_RangeMin = 32;
        private const int _iBAND_5GHZ_RangeMax = 167;
        private const int _iBAND_6GHZ_RangeMin = 0;
        private const int _iBAND_6GHZ_RangeMax = 233;
        /// <summary>
        /// Default lifetime of an access point that has dropped out of the scan results: 2 * 60 =
        /// 120 seconds. It is used when the configuration attribute below cannot be read.
        /// </summary>
        private const int _CACHE_TIME_IN_SECONDS_TO_KEEP_ACCESSPOINTS = 2 * 60;
        /// <summary>
        /// Name of the configuration attribute that InitializeDataOnServiceConnection reads on
        /// every call to replace the cache lifetime.
        /// </summary>
        private const string _strCACHE_TIME_IN_SECONDS_TO_KEEP_ACCESSPOINTS = "WifiPageAPCacheSeconds";
        /// <summary>
        /// Seconds an available access point may go unseen before RemoveStaleAccessPointsInList
        /// drops it; compared against the time since TimeLastSeen.
        /// </summary>
        private int _iCacheTimeInSecondsToKeepAP = _CACHE_TIME_IN_SECONDS_TO_KEEP_ACCESSPOINTS;
        /// <summary>
        /// Guards _listAccessPointsAvaiable. The worker thread adds, updates and removes entries
        /// under this lock, and UI-thread readers copy the list under it before using it.
        /// </summary>
        private readonly object _oLockListAccessPointsAvaiable = new object();
        /// <summary>
        /// Available access points merged across polls and keyed by BSSID, so one that is briefly
        /// missing from a scan stays listed until its cache lifetime runs out.
        /// </summary>
        private List<IAccessPointsAvaiable> _listAccessPointsAvaiable = new List<IAccessPointsAvaiable>();
        // proteceted by: _oLockListAccessPointsConnected
        private readonly object _oLockListAccessPointsConnected = new object();
        /// <summary>
        /// Replaced as a whole on each poll through an out parameter while its lock is held; it is
        /// never left null.
        /// </summary>
        private List<IAccessPointInfoConnected> _listAccessPointsConnected = new List<IAccessPointInfoConnected>();
        
        /// <summary>
        /// Per-channel interference sums, indexed directly by channel number, so each list holds
        /// RangeMax + 1 entries (16, 168 and 234). ClearInterferenceLists refills them with zeros
        /// before each pass.
        /// </summary>
        private List<float> _listInterferenceValues_BAND_2_4GHZ = new List<float>(_iBAND_2_4GHZ_RangeMax + 1);
        private List<float> _listInterferenceValues_BAND_5GHZ = new List<float>(_iBAND_5GHZ_RangeMax + 1);
        private List<float> _listInterferenceValues_BAND_6GHZ = new List<float>(_iBAND_6GHZ_RangeMax + 1);
        /// <summary>
        /// Band currently charted; radioGroup1 sets it, and it decides which access points are
        /// scored, drawn, loaded and fed to the range control.
        /// </summary>
        private APBand _band = APBand.BAND_2_4GHZ;
        /// <summary>
        /// Default cap on the number of access points drawn, used when the registry value cannot be
        /// read.
        /// </summary>
        private const int _MAX_ACCESSPOINTS_TO_DISPLAY = 23;
        private const string REGKEY_VALUE_MAXACCESSPOINTSTODISPLAY = "App_MaxAccessPointsToDisplay";
        /// <summary>
        /// Runs the polling loop in _backgroundWorker_DoWork; the constructor casts it to
        /// BackgroundWorker to enable cancellation and progress reporting.
        /// </summary>
        private KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();
        /// <summary>
        /// Set only by ShowPage; AddInState reports it back, and the shell shows or hides the page
        /// through that property.
        /// </summary>
        protected bool _bPageShowing = false;
        /// <summary>
        /// One chart series wrapper per BSSID. AddSeries creates or reuses entries, and
        /// ClearStaleSeries removes those not marked during the last UpdateAll pass.
        /// </summary>
        private Dictionary<string, WifiChartSeriesData> _dictNameToSeries = new Dictionary<string, WifiChartSeriesData>();
        private IPrivoTia _IPrivoTia;
        /// <summary>
        /// True once the poll interval was read from configuration; while false, each
        /// InitializeDataOnServiceConnection call tries again.
        /// </summary>
        private bool _bPollIntervalRetrieved;
        private int _iPollInterval;
        /// <summary>
        /// Starts as eProfile, but the constructor selects combo index 0, whose handler switches it
        /// to eChannel.
        /// </summary>
        private FilterBy _eFilterBy = FilterBy.eProfile;
        /// <summary>
        /// Overwritten in the constructor by the registry value, using the constant as that
        /// lookup's default.
        /// </summary>
        private int _iMaxAccessPointsToDisplay = _MAX_ACCESSPOINTS_TO_DISPLAY; // this value should be read from Registry 
        /// <summary>
        /// The series whose details the info form shows. Hovering a series sets it, and
        /// InitializeSelectedSeries fills it when empty; UpdateAll passes it to UpdateDetails on
        /// each pass.
        /// </summary>
        private Series _selectedSeries;
        /// <summary>
        /// While true, rangeControl1_RangeChanged ignores range changes and the filter combo box
        /// records no telemetry, so programmatic updates are not taken as user actions.
        /// </summary>
        private bool _bUpdating = false;
        /// <summary>
        /// When true, UpdateAll skips access points outside the current filter, and
        /// UpdateChartMinMaxValues uses the span of the drawn access points instead of the whole
        /// band.
        /// </summary>
        private bool _bFiltering = false;
        /// <summary>
        /// Filter bounds in the units of the current filter mode: channel numbers, scores or signal
        /// strength. They are copied from the range control when filtering starts and changed by
        /// user drags.
        /// </summary>
        private double _dMinRange = 0;
        private double _dMaxRange = 0;
        /// <summary>
        /// Lowest start channel and highest end channel of the access points drawn in the last
        /// UpdateAll pass; used as the X axis span while filtering.
        /// </summary>
        private int _iMinChartRange = 0;
        private int _iMaxChartRange = 0;
        /// <summary>
        /// Series names given to range-control items. The range control client's CustomizeSeries
        /// handler compares against "1" to color markers for access points that are not connected.
        /// </summary>
        private const string _strNOTConnectedAPSeries = "1";
        private const string _strConnectedAPSeries = "2";
        private delegate void InvokeDelegate();
        private Form _formParent = null;
        private AccessPointInfoForm _AccessPointInfoForm = null;
        /// <summary>
        /// Dashed line of combined signal strength per channel for the current band; created once
        /// by InitializeLoadSeries and refilled by UpdateLoadSeries.
        /// </summary>
        private Series _seriesLoad = null;
        /// <summary>
        /// Load per channel number, keyed from -1 up to the band's stop channel; its entries map
        /// one-to-one onto the points of _seriesLoad.
        /// </summary>
        private Dictionary<int,float> _dictionaryChannelToLoad = new Dictionary<int,float>();
        /// <summary>
        /// Caches whether a BSSID has a saved profile so the profile filter asks the network
        /// manager once per BSSID; cleared when the page is hidden.
        /// </summary>
        private Dictionary<string, bool> _dictBSSIDToHasProfile = new Dictionary<string, bool>();
        public event EventHandler PreferredWidthChanged;

        //
        // Constructor
        //
        public Page_Wifi(IPrivoTia IprivoTia)
            : base()
        {
            // The service interface is required because the page subscribes to its events and
            // reads configuration and scan data through it.
            if (IprivoTia == null)
            {
                throw (new ArgumentNullException());
            }
            _IPrivoTia = IprivoTia;
            // Held true through the whole constructor so the events raised by InitializeComponent
            // and by selecting the first combo box item are treated as programmatic.
            _bUpdating = true;
            InitializeComponent();

            // set upt the auto fore color for labels and check controls
            DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            // With no filter on and the band at its 2.4 GHz default, this sets the axes to the 2.4
            // GHz channel span before any data arrives.
            UpdateChartMinMaxValues();

            // hook up to connection state events
            _IPrivoTia.ServiceConnectionChangedState += Service_ConnectionChangedState;

            ((BackgroundWorker)_backgroundWorker).WorkerSupportsCancellation = true;
            ((BackgroundWorker)_backgroundWorker).WorkerReportsProgress = true;
            ((BackgroundWorker)_backgroundWorker).DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            ((BackgroundWorker)_backgroundWorker).ProgressChanged += new ProgressChangedEventHandler(_backgroundWorker_ProgressChanged);

            PreferredWidthChanged = null;

            // setup this cotrol to draw lines  between points of interest on the range control
            numericChartRangeControlClient1.DataProvider.ArgumentDataMember = "Argument";
            // These member names tell the range control client which properties of each item in
            // its data source give the X position, the Y value and the series, which in turn picks
            // the marker color.
            numericChartRangeControlClient1.DataProvider.ValueDataMember = "Value";
            numericChartRangeControlClient1.DataProvider.SeriesDataMember = "SeriesName";
            // Each range-control series is drawn from this template: the line itself is
            // transparent and 5-pixel markers are shown, so only the points appear.
            DevExpress.XtraEditors.LineChartRangeControlClientView rangeControlClientView = new DevExpress.XtraEditors.LineChartRangeControlClientView();
            numericChartRangeControlClient1.DataProvider.TemplateView = rangeControlClientView;
            rangeControlClientView.Color = Color.Transparent;
            rangeControlClientView.ShowMarkers = true;
            rangeControlClientView.MarkerSize = 5;
            // default marker color
            rangeControlClientView.MarkerColor = System.Drawing.Color.Red;

            // Initial grid spacing; UpdateAll changes it to 1, 3 or 5 according to the spread of
            // the plotted values.
            numericChartRangeControlClient1.GridOptions.GridSpacing = 5;
            numericChartRangeControlClient1.GridOptions.SnapSpacing = 1;
            // Selection on the range control is only allowed while filtering, so it starts
            // disabled; FilteringChangedUpdateChart switches it.
            rangeControl1.AllowSelection = _bFiltering;
            numericChartRangeControlClient1.CustomizeSeries += new EventHandler<ClientDataSourceProviderCustomizeSeriesEventArgs>(NumericChartRangeControlClient1_CustomizeSeries);
            // Raises comboBoxEdit1_SelectedIndexChanged, which sets channel filtering; no
            // telemetry is recorded because _bUpdating is still true.
            comboBoxEdit1.SelectedIndex = 0;

            // Reads the display cap from the App_MaxAccessPointsToDisplay value under the
            // service's AppCFG key in HKLM, falling back to 23.
            _iMaxAccessPointsToDisplay = RegistryUtils.GetRegKeyValue(Microsoft.Win32
                                                                                .Registry
                                                                                .LocalMachine, @"SYSTEM\CurrentControlSet\Services\PrivoTia\AppCFG", REGKEY_VALUE_MAXACCESSPOINTSTODISPLAY, _MAX_ACCESSPOINTS_TO_DISPLAY);
            // Must run after InitializeComponent because it adds the load series to chartControl1.
            InitializeLoadSeries();

            // From here on, range and combo box changes count as user actions.
            _bUpdating = false;
        }

        // This allows the chart range control to have dfferent colors for non connected AP vs. connected AP
        //
        private void NumericChartRangeControlClient1_CustomizeSeries(object sender, ClientDataSourceProviderCustomizeSeriesEventArgs e)
        {
            // The view passed in is a LineChartRangeControlClientView copied from the template;
            // any other kind of view is left unchanged.
            LineChartRangeControlClientView lineChartRangeControlClientView = e.View as LineChartRangeControlClientView;
            if (lineChartRangeControlClientView != null)
            { 
                // DataSourceValue holds the series name of the item, "1" or "2". Not-connected
                // access points get red markers and connected ones get the color defined by
                // WifiChartSeriesData.
                if ((string)e.DataSourceValue == _strNOTConnectedAPSeries)
                {
                    lineChartRangeControlClientView.MarkerColor =System.Drawing.Color.Red;
                }
                else
                {
                    lineChartRangeControlClientView.MarkerColor = WifiChartSeriesData.ConnectedColor();
                }
            }
        }
        private void StartBackgroundThread()
        {
            // Starts _backgroundWorker_DoWork on a pool thread; progress reports are raised back
            // on the thread that makes this call.
            _backgroundWorker.RunWorkerAsync();      
        }
        private void StopBackgroundThread()
        {
           // Only requests cancellation. The loop sees the request at its next check, after the
           // current poll and sleep end.
           _backgroundWorker.CancelAsync();
        }
 
        // happens periodically we want to updat eth enetwork lists and call update all
        void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the thread that started the worker, so UpdateAll can touch the chart and
            // form controls directly.
            UpdateAll(); 
        }
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The sender is the worker that raised DoWork; if the cast fails the method returns at
            // once and no polling happens.
            KillerBackgroundWorker worker = sender as KillerBackgroundWorker;
            if (worker != null)
            {
                // Each pass polls, reports progress and sleeps for _iPollInterval milliseconds, so
                // a cancellation takes effect at most one poll plus one sleep later.
                while (!worker.CancellationPending)
                {
                    try
                    {
                        // poll for data
                        UpdateAvailableAndConnectedAccessPointLists();

                        // update the UX
                        worker.ReportProgress(0);

                        // pause between polls
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                    catch(Exception)
                    {
                        // A failed poll is ignored; the loop still waits one interval before
                        // retrying, so it does not spin on a repeating error.
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                }
            }
        }

        //
        // service connections changed  
        //
        private void Service_ConnectionChangedState(object sender, ServiceConnectionStateEventArgs serviceConnectionStateEventArgs)
        {
            // The event can be raised away from the UI thread, so both cases are queued onto the
            // control's thread with BeginInvoke rather than run here.
            if (serviceConnectionStateEventArgs != null)
            {
                if (serviceConnectionStateEventArgs.Connected)
                {
                    BeginInvoke(new InvokeDelegate(this.ServiceConnected));
                }
                else
                {
                    BeginInvoke(new InvokeDelegate(this.ServiceDisconnected));
                }
            }
        }
        private void ServiceConnected()
        {
            // Reloads the poll interval and cache lifetime once the service is reachable.
            InitializeDataOnServiceConnection();
        }
        private void ServiceDisconnected()
        {
        }

        #region IKillerAddIn Members
        public int PreferredWidth
        {
            get 
                {
                    // The shell's preferred width is simply the control's minimum width.
                    return MinimumSize.Width;
                }
        }
        public string ID
        {
            get
            {
                return "Page_Wifi";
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
        System.Drawing.Image INavPage.Image => null;
        public DevExpress.Utils.Svg.SvgImage Image
        {
            get
            {
                return null;
            }
        }
        public System.Drawing.Image ImageSelected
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
                return KillerAddIn.KillerAddInTypes.ePage;
            }
        }
        // show/hide is tracked by the Shell (Loader), and messages only appear once (if a page only gets one message to show once)
        // so we need to track shwoing here
        public KillerAddIn.KillerAddInState AddInState
        {
            get
            {
                // Reflects only the last ShowPage call, not whether the control is visible.
                if (_bPageShowing)
                {
                    return KillerAddIn.KillerAddInState.eShow;
                }
                else
                {
                    return KillerAddIn.KillerAddInState.eHide;
                }
            }
            set
            {
                // Any value other than eShow hides the page.
                ShowPage(KillerAddIn.KillerAddInState.eShow == value);
            }
        }
        public string HelpPage
        {
                get
            {
                return "Wifi";
            }
        }
        public string PreprocessHelpFilePath(string strHelpFilePath)
        {
            return strHelpFilePath;
        }

        // IKillerAddIn Interface
        public void ShowPage(bool bShow)
        {
            // Recorded first so AddInState reflects the request even if the work below throws.
            _bPageShowing = bShow;

            if(_bPageShowing)
            {
                 // get the current fore color used in the shell
                Color foreColor = DevExpressControlUtils.GetContrastControlForeColor(labelControl6);
                if(chartControl1.Diagram != null)
                {
                    (chartControl1.Diagram as XYDiagram).AxisX.Title.TextColor = foreColor;
                    (chartControl1.Diagram as XYDiagram).AxisY.Title.TextColor = foreColor;
                }

                // reset color things
                chartControl1.Legend.TextColor = foreColor;
                // Colors are taken from the shell's current theme on every show so labels, axis
                // titles, legend and load line stay readable against the background.
                radioGroup1.ForeColor = foreColor;

                // set load series data series color
                _seriesLoad.View.Color = foreColor;

                // clear old series
                SeriesPaletteColorManager.Clear();

                // Both lists are emptied on show, so data cached before a hide is not shown again;
                // the next poll refills them.
                lock (_oLockListAccessPointsAvaiable)
                {
                    // clear lists
                    _listAccessPointsAvaiable.Clear();
                }

                lock (_oLockListAccessPointsConnected)
                {
                    // clear lists
                    _listAccessPointsConnected.Clear();
                }

                // need to init this on shows as well, 
                // if a page is not shown at startup it will not recieve server connected indications
                InitializeDataOnServiceConnection();

                // Polling starts only if the service is already connected; otherwise the page
                // stays empty until it is shown again.
                if (_IPrivoTia.ServiceConnected())
                {
                    // first update the UX... then start polling thread to update data
                    StartBackgroundThread();
                    UpdateAll();
                }
            }
            else
            {
                // Hiding cancels polling and disposes the hover form; _dictBSSIDToHasProfile is
                // emptied so profiles are checked again after the next show.
                StopBackgroundThread();
                CleanupAccessPointInfoForm();

                _dictBSSIDToHasProfile.Clear();
            }
        }

        // init things we cant do in constructor
        private void InitializeDataOnServiceConnection()
        {
            bool bRet = false;

            // The poll interval is fetched once. If the read fails, the default constant is used
            // and the read is tried again on the next call.
            if (! _bPollIntervalRetrieved)
            {
                // retrieve poll interval
                _bPollIntervalRetrieved = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);
                if (!_bPollIntervalRetrieved)
                {
                    _iPollInterval = Constants.DefatulPollInterval;
                }
            }

      
            // retrieve cache time out
            //
            int iCacheSeconds = 0;
            // The cache lifetime is re-read on every call, and a failed read restores the
            // 120-second default, so a value from an earlier call does not survive a failed read.
            bRet = _IPrivoTia.ConfigurationManager.GetConfigurationAttribute(Page_Wifi._strCACHE_TIME_IN_SECONDS_TO_KEEP_ACCESSPOINTS, out iCacheSeconds);
            if (bRet)
            {
                _iCacheTimeInSecondsToKeepAP = iCacheSeconds;
    	    }
	        else
	        {
	            _iCacheTimeInSecondsToKeepAP = Page_Wifi._CACHE_TIME_IN_SECONDS_TO_KEEP_ACCESSPOINTS;
	        }
        }
        #endregion

        #region Chart stuff

        // form load
        //
        private void Page_Wifi_Load(object sender, EventArgs e)
        {
            // Subscribed here rather than in the designer; chartControl1_CustomDrawSeriesPoint
            // then blanks all but one label per series.
            chartControl1.CustomDrawSeriesPoint += new CustomDrawSeriesPointEventHandler(chartControl1_CustomDrawSeriesPoint);

            try
            {
                // The axis title color is the contrast of the chart's back color; ShowPage later
                // resets it from the shell's theme.
                Color foreColor = ControlUtils.ContrastColor(chartControl1.BackColor);
                (chartControl1.Diagram as XYDiagram).AxisX.Title.Text = Properties.Resources.strWifiChart_XAxis;
                (chartControl1.Diagram as XYDiagram).AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                (chartControl1.Diagram as XYDiagram).AxisX.Title.TextColor = foreColor;
                (chartControl1.Diagram as XYDiagram).AxisX.Title.Font = this.Appearance.Font;
                (chartControl1.Diagram as XYDiagram).AxisY.Title.Text = Properties.Resources.strWifiChart_YAxis;
                (chartControl1.Diagram as XYDiagram).AxisY.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
                (chartControl1.Diagram as XYDiagram).AxisY.Title.TextColor = foreColor;
                (chartControl1.Diagram as XYDiagram).AxisY.Title.Font = this.Appearance.Font;
 
                ((chartControl1.Diagram as XYDiagram).DefaultPane as XYDiagramPaneBase).BackColor = Color.Transparent;
                ((chartControl1.Diagram as XYDiagram).AxisY as Axis2D).GridLines.Color = Color.DimGray;
                chartControl1.Legend.BackColor = System.Drawing.Color.Transparent;
                chartControl1.Legend.Font = this.Appearance.Font;
                chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
            }
            catch (Exception)
            {
            }

            try
            {
                // Runs in its own try block so a failure while styling the chart does not stop the
                // configuration read and the initial series selection.
                InitializeDataOnServiceConnection();

                InitializeSelectedSeries();
            }
            catch(Exception)
            {
            }
        }

        // for strale series in UpdateAll we dirty the series data
        // if it is not changed (found) then we remove this from the series collection
        //
        private void ClearStaleSeries()
        {
            // first mark as dirty all of the data in our lists
            // markd connected as dirty... unmark found items
            List<string> listStaleKeys = new List<string>();
            // A series whose wrapper does not report dirty is removed from the chart and recorded
            // for removal from the map; the rest have their flag cleared, so each must be marked
            // again before the next call.
            foreach (WifiChartSeriesData chartSeriesData in _dictNameToSeries.Values)
            {
                if (!chartSeriesData.IsDirty())
                {
                    // dont have it anymore....
                    chartSeriesData.RemoveFromChart(chartControl1);
                    // Keys are collected first and removed after the loop because removing from a
                    // Dictionary while enumerating its Values throws InvalidOperationException.
                    listStaleKeys.Add(chartSeriesData.GetBSSID());
                }
                else
                {
                    chartSeriesData.ClearDirty();
                }
            }

            // now remove items from our map
            foreach (string key in listStaleKeys)
            {
                _dictNameToSeries.Remove(key);
            }
        }
        //
        // If there name is empty give us somethng to display, otherwis give the user some kind of an idea that the AP is connected to
        //
	    private string GetDisplayName(string strBSSID, string strSSID, bool bConnected, int iScore)
	    {
		    // Example: SSID "Home" with bConnected true gives "Home *"; an empty SSID shows the
		    // BSSID instead, with the same suffix when connected.
		    string strDisplayName = strSSID;
            // SSID may be empty
		    if(strDisplayName == "")
		    {
			    strDisplayName = strBSSID;
		    }

		    if(bConnected)
		    {
			    strDisplayName += " *";
		    }
		    return strDisplayName;
	    }


        private void InitializeLoadSeries()
        {
            // The first call creates the series and adds it to the chart; later calls, such as
            // after a band change, only clear its points.
            if (_seriesLoad == null)
            {
                _seriesLoad = new DevExpress.XtraCharts.Series(ObriVik.Properties.Resources.strChannelLoad, DevExpress.XtraCharts.ViewType.Line);
                _seriesLoad.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                _seriesLoad.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                this.chartControl1.Series.Add(_seriesLoad);
            }
            else
            {
                _seriesLoad.Points.Clear();
            }

            // Last channel number to cover: 16 for 2.4 GHz, 177 for 5 GHz and 234 for 6 GHz. An
            // unknown band leaves it 0, giving points -1 and 0 only.
            int iBandStop = 0;
            switch (_band)
            {
                case APBand.BAND_2_4GHZ:
                    iBandStop = 16;
                    break;
                case APBand.BAND_5GHZ:
                    iBandStop = 177; 
                    break;
                
                case APBand.BAND_6GHZ:
                    iBandStop = 234; 
                    break;                
            }

            //  eeded to move the starting porint  1 lower for smooth transitions
            _dictionaryChannelToLoad.Clear();
            // Keys and points run from -1 to iBandStop inclusive, so 2.4 GHz gets 18 points. The
            // dictionary is rebuilt in the same ascending order that
            // UpdateLoadSeriesFromDictionary relies on to pair keys with points.
            for (int i = -1; i <= iBandStop; i++)
            {
                _dictionaryChannelToLoad[i] = 0;
                
                SeriesPoint seriesPoint = new SeriesPoint(i, new double[] { 0 });
                _seriesLoad.Points.Add(seriesPoint);
            }

            // Thickness and dash style apply only when the view is a line view, which the Line
            // view type set at creation produces.
            LineSeriesView lsv = _seriesLoad.View as LineSeriesView;
            if (null != lsv)
            {
                lsv.LineStyle.Thickness = 3;
                lsv.LineStyle.DashStyle = DevExpress.XtraCharts.DashStyle.Dash;
            }

            _seriesLoad.View.Color = DevExpressControlUtils.GetContrastControlForeColor(labelControl6);
     }

        private void UpdateLoadSeriesFromDictionary()
        {
            // Pairs the n-th dictionary key with the n-th chart point, rewriting its argument and
            // value; keys beyond the point count are skipped.
            int iChannel = 0;
            foreach (int key in _dictionaryChannelToLoad.Keys)
            {
                if (iChannel < _seriesLoad.Points.Count)
                {
                    _seriesLoad.Points[iChannel].NumericalArgument = key;
                    _seriesLoad.Points[iChannel].Values[0] = _dictionaryChannelToLoad[key];

                    iChannel++;
                }
            }
        }

        private void UpdateLoadSeries(List<IAccessPointsAvaiable> listAccessPointsAvaiable)
        {
            // empty our contents
            Array.ForEach(_dictionaryChannelToLoad.Keys.ToArray(), key => _dictionaryChannelToLoad[key] = 0);

            // Tracks the largest summed load so the scaling below can map it to a fixed height.
            float fMaxLoadValue = 0;
            //
            // calculate channel, add its SignalStrength onto the points from channel - width/2 to channel+width/2
            //
            if (listAccessPointsAvaiable != null)
            {
                for (int i = 0; i < listAccessPointsAvaiable.Count; i++)
                {
                    // Only access points in the charted band count; null entries and entries
                    // without AccessPointInfo are skipped.
                    if (listAccessPointsAvaiable[i] != null && listAccessPointsAvaiable[i].AccessPointInfo != null &&
                        listAccessPointsAvaiable[i].AccessPointInfo.Band == _band)
                    {
                        // get the width of the channel
                        int iAPWidth = GetAccessPointChannelWidth(listAccessPointsAvaiable[i].AccessPointInfo);
                        // now we need the calculated channel MHz values for the stat and stop channel #
                        int iStartChannel = listAccessPointsAvaiable[i].AccessPointInfo.Channel - iAPWidth / 2;
                        // The access point covers channel numbers from channel - width/2 up to,
                        // but not including, channel + width/2. Example: channel 6 with width 4
                        // adds its strength to channels 4, 5, 6 and 7.
                        int iEndChannel = listAccessPointsAvaiable[i].AccessPointInfo.Channel + iAPWidth / 2;
                        if (iStartChannel != iEndChannel && iStartChannel < iEndChannel)
                        {
                            for (int iCurrentChannel = iStartChannel; iCurrentChannel < iEndChannel; iCurrentChannel++)
                            {
                                // Channels outside the keys built by InitializeLoadSeries, such as
                                // those of another band, add nothing.
                                if (_dictionaryChannelToLoad.ContainsKey(iCurrentChannel))
                                {
                                    _dictionaryChannelToLoad[iCurrentChannel] += listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength;
                                    fMaxLoadValue = Math.Max(fMaxLoadValue, _dictionaryChannelToLoad[iCurrentChannel]);
                                }
                            }
                        }
                    }
                }
            }

            // scale this data up or down to fit a value between 0 and 100 before updating teh chart
            if (fMaxLoadValue > 0)
            {
                // The peak load is scaled to 80 and every channel by the same factor. Example: a
                // peak of 100 gives 0.8, so 100 becomes 80 and 60 becomes 48. With no load,
                // nothing is scaled and every point stays 0.
                float fScaleFactor = 80 / fMaxLoadValue;
                fScaleFactor = 80 / fMaxLoadValue;
                Array.ForEach(_dictionaryChannelToLoad.Keys.ToArray(), key => _dictionaryChannelToLoad[key] = _dictionaryChannelToLoad[key] * fScaleFactor);
            }

            // Copies the scaled values into the chart points in place, keeping the series and its
            // styling.
            UpdateLoadSeriesFromDictionary();
        }

        /// <summary>
        /// Returns the chart wrapper for an access point, keyed by BSSID: an existing wrapper is
        /// reused, otherwise a new series of the given view type is created and added to both the
        /// chart and _dictNameToSeries. Either way the wrapper receives the latest values, and a
        /// failure while updating its metadata is ignored.
        /// </summary>
        private WifiChartSeriesData AddSeries(string strBSSID, string strSSID, int iChannel, int iChannelWidth, int iStrength, int iScore, bool bConnected, ViewType vt)
        {

            WifiChartSeriesData wifiChartSeriesData;

            string strDisplayName = GetDisplayName(strBSSID, strSSID, bConnected, iScore);

            // see if we have this series already...
            // rename then re update it...
            if (_dictNameToSeries.ContainsKey(strBSSID))
            {
                wifiChartSeriesData = _dictNameToSeries[strBSSID];
            }
            else
            {
                // this series still needs to be overwritten to set the stuff we want, then set its data explicitly 
                Series series = new Series(strDisplayName, vt);
                // Numerical scales let series be placed by channel number on the same X axis as
                // the load line.
                series.ArgumentScaleType = DevExpress.XtraCharts.ScaleType.Numerical;
                series.ValueScaleType = DevExpress.XtraCharts.ScaleType.Numerical;

                wifiChartSeriesData = new WifiChartSeriesData(strBSSID, strSSID, series);
                chartControl1.Series.Add(series);
                _dictNameToSeries[strBSSID] = wifiChartSeriesData;
            }
             
            // update the series
            wifiChartSeriesData.UpdateData(strDisplayName,
                                            iChannel,
                                            iChannelWidth,
                                            iStrength,
                                            iScore,
                                            bConnected);

            try
            {
                wifiChartSeriesData.UpdateMetaData(chartControl1);
            }
            catch(Exception)
            {
            }

            return wifiChartSeriesData;

        }

        // update Scores and available access points
        private void UpdateAvailableAndConnectedAccessPointLists()
        {
            // get connection info first
            lock (_oLockListAccessPointsConnected)
            {
                // Runs on the worker thread. The connected list is replaced while its lock is
                // held; a null result becomes an empty list so readers can copy it without a null
                // check.
                bool bRet = _IPrivoTia.NetworkManager.GetConnectedAccessPointDetailsList(out _listAccessPointsConnected);
                if (_listAccessPointsConnected == null)
                {
                    _listAccessPointsConnected = new List<IAccessPointInfoConnected>();
                }
            }

            List<IAccessPointInfo> listAccessPointInfo = null;
            // The scan result is taken outside any lock; only the merge below holds the
            // available-list lock.
            bool bRetLAP = _IPrivoTia.NetworkManager.GetAvailableAccessPointList(out listAccessPointInfo);

            // update things 
            if (listAccessPointInfo != null)
            {
                lock (_oLockListAccessPointsAvaiable)
                {
                    foreach (IAccessPointInfo accessPointInfo in listAccessPointInfo)
                    {
                        if (accessPointInfo != null)
                        {
                            // do we need to update the accesspiont info value in the list or add a new one
                            IAccessPointsAvaiable target = _listAccessPointsAvaiable.Find(x => x.BSSID == accessPointInfo.BSSID );
                            // Entries are matched by BSSID: a known access point keeps its wrapper
                            // and gets the new info, and an unknown one is appended as a new
                            // wrapper.
                            if (target != null)
                            {
                                // update the accesspoint info object
                                target.AccessPointInfo = accessPointInfo;
                            }
                            else
                            {
                                // this is a new item
                                _listAccessPointsAvaiable.Add(new AccessPointsAvaiable(accessPointInfo));
                            }
                        }
                    }
                }
            }

            // now nix all the stale stuff from the lists
            RemoveStaleAccessPointsInList();

        }

        // this function removes signal strength enreties in the sid list if the timely thing is stale
        // we need to do this because some drivers return 0, and some just return gibberish
        // 
        private void RemoveStaleAccessPointsInList()
        {
            // Removal is done in a second pass because a List cannot be changed while a foreach is
            // enumerating it.
            List<IAccessPointsAvaiable> listStaleAccessPoints = new List<IAccessPointsAvaiable>();
            lock (_oLockListAccessPointsAvaiable)
            {
                foreach(IAccessPointsAvaiable accessPointsAvaiable in _listAccessPointsAvaiable)
                {
                    if(accessPointsAvaiable != null)
                    {
                        // Example: with the 120-second default, an access point last seen 150
                        // seconds ago is dropped, while one seen 100 seconds ago stays.
                        if((DateTime.Now - accessPointsAvaiable.TimeLastSeen).TotalSeconds > _iCacheTimeInSecondsToKeepAP)
                        {
                            listStaleAccessPoints.Add(accessPointsAvaiable);
                        }
                    }
                }

                foreach(IAccessPointsAvaiable accessPointsAvaiable in listStaleAccessPoints)
                {
                    if (accessPointsAvaiable != null)
                    {
                        _listAccessPointsAvaiable.Remove(accessPointsAvaiable);
                    }
                }
            }
        }

        // GetScore using BSSID
        private int GetScore(string strBSSID, Dictionary<IAccessPointInfo, int> dictAccessPointInfoToScore)
        {
            // Returns 0 when the BSSID is not in the available list, when no score map is given,
            // or when the map has no entry for the access point's info object.
            int iScore = 0;

            List<IAccessPointsAvaiable> listAccessPointsAvaiable = null;
            lock (_oLockListAccessPointsAvaiable)
            {
                listAccessPointsAvaiable = new List<IAccessPointsAvaiable>(_listAccessPointsAvaiable);
            }

            // Searches a snapshot taken under the lock, so the worker can keep changing the real
            // list meanwhile.
            IAccessPointsAvaiable target = listAccessPointsAvaiable.Find(x => x.BSSID == strBSSID);
            if (target != null)
            {
                iScore = 0;
                if (dictAccessPointInfoToScore != null)
                {
                    int iObjScore = 0;
                    bool bRet = dictAccessPointInfoToScore.TryGetValue(target.AccessPointInfo, out iObjScore);
                    if (bRet)
                    {
                        iScore = iObjScore;
                    }
                }
            }
            return iScore;
        }

        /// <summary>
        /// Returns the list of APs to be displayed
        /// </summary>
        private List<IAccessPointsAvaiable> GetAPsToDisplay(List<IAccessPointsAvaiable> listAccessPointsAvaiable, List<IAccessPointInfoConnected> listAccessPointsConnected)
        {
            // initialize with AP's that are connected
            var apsToDisplay = listAccessPointsAvaiable.FindAll(x => listAccessPointsConnected.Exists(IAccessPointInfo => IAccessPointInfo.BSSID == x.AccessPointInfo.BSSID && x.AccessPointInfo.Band == _band));
            // apsToDisplay now holds every available access point in the current band whose BSSID
            // is connected; the lambda parameter named IAccessPointInfo is a connected-list entry.
            // Connected access points are added before the cap is checked, so they are kept even
            // when they alone exceed it.
            if (apsToDisplay == null)
            {
                apsToDisplay = new List<IAccessPointsAvaiable>();
            }

            // sort by scores
            listAccessPointsAvaiable = listAccessPointsAvaiable.OrderByDescending(x => x.Score).ToList();

            // Display additional APs in sorted order, filtering APs in other bands
            for (int i = 0; i < listAccessPointsAvaiable.Count && apsToDisplay.Count < _iMaxAccessPointsToDisplay; i++)
            {
                // The other access points are appended in descending score order until the cap is
                // reached; Contains keeps connected ones from being added twice. Example: cap 23
                // with one connected access point adds the 22 best-scored others of the band.
                if (listAccessPointsAvaiable[i] != null && listAccessPointsAvaiable[i].AccessPointInfo != null &&
                    listAccessPointsAvaiable[i].AccessPointInfo.Band == _band && !apsToDisplay.Contains(listAccessPointsAvaiable[i]))
                {
                    apsToDisplay.Add(listAccessPointsAvaiable[i]);
                }
            }
            return apsToDisplay;
        }

	    // UpdateAll ... updat ethings when first activating this thing, then call update on a timer
	    //
	    private void UpdateAll()
	    {
            // Runs on the UI thread. Any exception in the main block is swallowed, and
            // stale-series removal, axis setup and chart refresh below still run.
            try
            {
               // get a current list of available and connected access points
                List<IAccessPointInfoConnected> listAccessPointsConnected = null;
                List<IAccessPointsAvaiable> listAccessPointsAvaiable = null;
                // Both lists are copied under their locks, so the worker thread can replace or
                // edit them while this pass runs on the copies.
                lock (_oLockListAccessPointsAvaiable)
                {
                    listAccessPointsAvaiable = new List<IAccessPointsAvaiable>(_listAccessPointsAvaiable);
                }

                lock (_oLockListAccessPointsConnected)
                {
                    listAccessPointsConnected = new List<IAccessPointInfoConnected>(_listAccessPointsConnected);
                }

                List<INumericItem> listChartData = new List<INumericItem>(); // list of mapped chart data for controls that need it

                // Both bounds start at 0, so the range-control span always includes 0. Example:
                // channels 36 to 48 give 0 and 48, and the client range becomes -1 to 49.
                int iMinNumericalArugmentInRange = 0;
                int iMaxNumericalArugmentInRange = 0;

                Dictionary<IAccessPointInfo, int> dictAccessPointInfoToScore = null;

                // Interference sums are recomputed for all three bands on every pass, not only for
                // the charted one.
                if (listAccessPointsAvaiable != null && listAccessPointsConnected != null)
                {
                    // update interference list for selecteed wifi band
                    UpdateInterferenceLists(listAccessPointsAvaiable);

                    _IPrivoTia.ScoringManager.GetAvailableAccessPointScores(out dictAccessPointInfoToScore);

                    // first copy over all the new date for the AP scores
                    for (int i = 0; i < listAccessPointsAvaiable.Count; i++)
                    {
                        // The score is written onto the shared access point wrapper so
                        // GetAPsToDisplay can sort by it; entries without a score keep their
                        // previous value.
                        int iScoreOut;
                        if (listAccessPointsAvaiable[i] != null && listAccessPointsAvaiable[i].AccessPointInfo != null && dictAccessPointInfoToScore != null &&
                            dictAccessPointInfoToScore.TryGetValue(listAccessPointsAvaiable[i].AccessPointInfo, out iScoreOut))
                        {
                            listAccessPointsAvaiable[i].Score = iScoreOut;
                        }
                    }

                    // get the APs to be displayed
                    listAccessPointsAvaiable = GetAPsToDisplay(listAccessPointsAvaiable, listAccessPointsConnected);



                    //
                    // now go through and update the charts...
                    //

                    // valid data is mark as dirty below
                    // false means cleanup this chart series
                    int iCount = 0;
                    // -1 means no rendered access point has set the range yet; the first rendered
                    // one replaces it. A start channel can itself be -1 (channel 1 at 20 MHz), so
                    // the maximum, which never is, tells whether one has been rendered.
                    _iMinChartRange = -1;
                    _iMaxChartRange = -1;
                    // Walks only the display list. At most 100 access points of the band are
                    // handled, counted whether or not a filter then skips drawing them.
                    for (int i = 0; i < listAccessPointsAvaiable.Count; i++)
                    {
                        // Each access point handled here feeds the range control below even when a
                        // filter skips drawing it, so the user can still widen the range to bring
                        // it back.
                        if (listAccessPointsAvaiable[i] != null && listAccessPointsAvaiable[i].AccessPointInfo != null &&
                            listAccessPointsAvaiable[i].AccessPointInfo.Band == _band &&
                            iCount<100)
                        {
                             // rendering limited to 100 APs
                              iCount++;
                     
                            // get SCORE based on BSSID
                            int iScore = 0;
                            if (dictAccessPointInfoToScore != null)
                            {
                                int iObjScore = 0;
                                bool bRet = dictAccessPointInfoToScore.TryGetValue(listAccessPointsAvaiable[i].AccessPointInfo, out iObjScore);
                                if (bRet)
                                {
                                    iScore = iObjScore;
                                }
                            }

                            // Matched by BSSID, so the access point counts as connected regardless
                            // of which info object the connected list holds for it.
                            bool bConnected = listAccessPointsConnected.Exists(IAccessPointInfo => IAccessPointInfo.BSSID == listAccessPointsAvaiable[i].AccessPointInfo.BSSID);

                            int iChannelWidth = GetAccessPointChannelWidth(listAccessPointsAvaiable[i].AccessPointInfo);

                            bool bSkipRendering = false;
                            // Filtering only affects drawing. Channel, score and signal-strength
                            // modes drop values outside the inclusive bounds _dMinRange to
                            // _dMaxRange taken from the range control.
                            if (_bFiltering)
                            { 
	                            // filter stuff accordingly
                                switch (_eFilterBy)
                                {
                                    case FilterBy.eChannel:
                                        bSkipRendering = (listAccessPointsAvaiable[i].AccessPointInfo.Channel < _dMinRange ||
                                                listAccessPointsAvaiable[i].AccessPointInfo.Channel > _dMaxRange);
                                        break;

                                    case FilterBy.eScore:
                                        bSkipRendering = (iScore < _dMinRange ||
                                                iScore > _dMaxRange);
                                        break;
                                    case FilterBy.eSignalStrength:
                                        bSkipRendering = (listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength < _dMinRange ||
                                                listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength > _dMaxRange); 
                                        break;

                                    case FilterBy.eProfile:
                                        {
                                            // In profile mode an access point is drawn unless the
                                            // network manager says it has no profile. The answer
                                            // is cached per BSSID; when the lookup fails nothing
                                            // is cached and the access point is drawn, so it is
                                            // asked again next pass.
                                            bool bHasProfile = true;

                                            if (!_dictBSSIDToHasProfile.ContainsKey(listAccessPointsAvaiable[i].AccessPointInfo.BSSID))
                                            {
                                                // we hete most likely connected, so don't pass this as its connected
                                                if (_IPrivoTia.NetworkManager.DoesAcessPointHaveAProfile(listAccessPointsAvaiable[i].AccessPointInfo, out bHasProfile))
                                                {
                                                    _dictBSSIDToHasProfile[listAccessPointsAvaiable[i].AccessPointInfo.BSSID] = bHasProfile;
                                                    
                                                    bSkipRendering = !bHasProfile;
                                                }
                                            }
                                            else //has profile
                                            {
                                                bSkipRendering = !_dictBSSIDToHasProfile[listAccessPointsAvaiable[i].AccessPointInfo.BSSID];    
                                            }
                                        }
                                        break;
                                }
                            }

                            if (!bSkipRendering)
                            {
								 // need metrics
                                int iStartChannel = listAccessPointsAvaiable[i].AccessPointInfo.Channel - iChannelWidth / 2;
                                // Example: channel 36 with a channel width of 16 spans 28 to 44,
                                // and the chart range grows to include that span.
                                int iEndChannel = listAccessPointsAvaiable[i].AccessPointInfo.Channel + iChannelWidth / 2;

                                // the main reason for doing this is to update the range indicators for the chart control
                                _iMinChartRange = _iMaxChartRange == -1 ? iStartChannel : Math.Min(iStartChannel, _iMinChartRange);
                                _iMaxChartRange = _iMaxChartRange == -1 ? iEndChannel : Math.Max(iEndChannel, _iMaxChartRange);

                                WifiChartSeriesData wifiChartSeriesData = AddSeries(listAccessPointsAvaiable[i].BSSID, // using BSSID as key
                                                                       listAccessPointsAvaiable[i].AccessPointInfo.SSID,
                                                                       listAccessPointsAvaiable[i].AccessPointInfo.Channel,
                                                                       iChannelWidth,
                                                                       listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength,
                                                                       iScore,
                                                                       bConnected, 
                                                                       ViewType.StepArea);

                                // The series was requested as StepArea, so its view is a
                                // StepAreaSeriesView that is restyled with the wrapper's color.
                                wifiChartSeriesData.UpdateView(wifiChartSeriesData.GetSeries().View as StepAreaSeriesView, wifiChartSeriesData.GetColor());
                            }

                              // Series name "2" marks a connected access point in the range
                              // control and "1" any other; the CustomizeSeries handler picks
                              // marker colors from it.
                              string strConnectedSeries = bConnected ? _strConnectedAPSeries : _strNOTConnectedAPSeries;
                            // The range control plots a different pair per filter mode: channel
                            // against strength, score against strength, or strength against
                            // channel. Profile mode adds no items, so the span stays 0 to 0 and
                            // the client range becomes -1 to 1.
                            switch (_eFilterBy)
                            {
                                case FilterBy.eChannel:
                                    {
                                        // for range control
                                        listChartData.Add(new NumericItem(listAccessPointsAvaiable[i].AccessPointInfo.Channel,
                                                                                             listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength,
                                                                                             strConnectedSeries));
 
                                        iMinNumericalArugmentInRange = Math.Min(iMinNumericalArugmentInRange,  listAccessPointsAvaiable[i].AccessPointInfo.Channel);
                                        iMaxNumericalArugmentInRange = Math.Max(iMaxNumericalArugmentInRange, listAccessPointsAvaiable[i].AccessPointInfo.Channel);
                                    }
                                    break;
                                case FilterBy.eScore:
                                    {
                                        // for range control
                                        listChartData.Add(new NumericItem(iScore,
                                                                                             listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength,
                                                                                             strConnectedSeries));
                                        iMinNumericalArugmentInRange = Math.Min(iMinNumericalArugmentInRange, iScore);
                                        iMaxNumericalArugmentInRange = Math.Max(iMaxNumericalArugmentInRange, iScore);
                                    }
                                    break;
                                case FilterBy.eSignalStrength:
                                    {
                                        // for range control
                                        listChartData.Add(new NumericItem(listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength,
                                                                                             listAccessPointsAvaiable[i].AccessPointInfo.Channel,
                                                                                             strConnectedSeries));
                                        iMinNumericalArugmentInRange = Math.Min(iMinNumericalArugmentInRange, listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength);
                                        iMaxNumericalArugmentInRange = Math.Max(iMaxNumericalArugmentInRange, listAccessPointsAvaiable[i].AccessPointInfo.SignalStrength);
                                    }
                                    break;
                            }
                        }
                    }

                    // this data depends on a update scale factor so it is calculated after the charts updated
                    UpdateLoadSeries(listAccessPointsAvaiable);
                }
                   

                // Set before changing the range control so the RangeChanged events raised by these
                // assignments leave the user's filter bounds untouched.
                _bUpdating = true;
                // update the chart range controls

                // set the new data souce for the range control
                numericChartRangeControlClient1.DataProvider.DataSource = listChartData;
                // Without a filter the client range is padded by one on each side and the whole
                // range is selected; with a filter the selection is put back to the user's bounds.
                if (_bFiltering == false)
                {
                    numericChartRangeControlClient1.Range.Min = iMinNumericalArugmentInRange - 1;
                    numericChartRangeControlClient1.Range.Max = iMaxNumericalArugmentInRange + 1;
                    numericChartRangeControlClient1.Range.Auto = false;
                    rangeControl1.SelectedRange.Minimum = numericChartRangeControlClient1.Range.Min;
                    rangeControl1.SelectedRange.Maximum = numericChartRangeControlClient1.Range.Max;
                }
                else
                {
                    rangeControl1.SelectedRange.Minimum = _dMinRange;
                    rangeControl1.SelectedRange.Maximum = _dMaxRange;
                }
                // optimize some thingz based on max range
                if (iMaxNumericalArugmentInRange - iMinNumericalArugmentInRange > 30)
                {
                    // Wider spreads get coarser grid lines. Example: a spread of 48 gives spacing
                    // 5, a spread of 20 gives 3, and a spread of 10 gives 1.
                    numericChartRangeControlClient1.GridOptions.GridSpacing = 5;
                }
                else if (iMaxNumericalArugmentInRange - iMinNumericalArugmentInRange > 15)
                {
                    numericChartRangeControlClient1.GridOptions.GridSpacing = 3;
                }
                else
                {
                    numericChartRangeControlClient1.GridOptions.GridSpacing = 1;
                }


                // Cleared as soon as the programmatic range changes are done, so later drags by
                // the user are recorded.
                _bUpdating = false;

                // initialize selected series if not initialized
                if (_selectedSeries == null)
                {
                    // Only fills an empty selection, so a series the user hovered stays selected
                    // across passes.
                    InitializeSelectedSeries();
                }

                // Refreshes the info form with the selected series' current values; nothing
                // changes when the form is closed.
                UpdateDetails(_selectedSeries, dictAccessPointInfoToScore);
            }
            catch(Exception)
            {
            }

            // finally remove all the stale series
            ClearStaleSeries();

            // set max min values for the y axis if needed
            UpdateChartMinMaxValues();
            // Removing stale series first means the axis ranges and refresh below apply to the
            // series of this pass only.
            chartControl1.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;

            // update chart
            chartControl1.RefreshData();
       }


        private void ClearInterferenceLists()
        {
            // All three lists are emptied and refilled with zeros up to each band's maximum
            // channel, so any channel number within range is a valid index.
            _listInterferenceValues_BAND_2_4GHZ.Clear();
            _listInterferenceValues_BAND_5GHZ.Clear();
            _listInterferenceValues_BAND_6GHZ.Clear();


            
            for (int i = 0; i <= _iBAND_2_4GHZ_RangeMax; i++)
            {
                _listInterferenceValues_BAND_2_4GHZ.Add(0);
            }

            for (int i = 0; i <= _iBAND_5GHZ_RangeMax; i++)
            {
                _listInterferenceValues_BAND_5GHZ.Add(0);
            }
            for (int i = 0; i <= _iBAND_6GHZ_RangeMax; i++)
            {
                _listInterferenceValues_BAND_6GHZ.Add(0);
            }

        }

	    private float InterferenceValueOfAccessPoint( IAccessPointInfo accessPoint )
	    {
		    // Example: with integer signal strength, 87 / 10 gives 8 before the conversion to
		    // float; an OFDM access point is then halved to 4.
		    float iValue = 0;
		    if ( accessPoint != null )
		    {
			    iValue = accessPoint.SignalStrength / 10;

			    //
			    // Scaling based on phy type
			    // OFDM access points are treated at half strength
			    //
			    if ( accessPoint.PhysicalType == Dot11PhysicalType.PHYSICAL_TYPE_OFDM )
			    {
				    iValue /= 2;
			    }
		    }

		    return iValue;
	    }

	    private void UpdateInterferenceLists( List<IAccessPointsAvaiable> listAccessPointInfo )
	    {
		    // Starts every pass from zero, so the sums reflect only the access points in the given
		    // list.
		    ClearInterferenceLists();
		 
		    if ( listAccessPointInfo != null )
		    {
			    for ( int iIndex = 0; iIndex < listAccessPointInfo.Count; iIndex++ )
			    {
                    if (listAccessPointInfo[iIndex] != null && listAccessPointInfo[iIndex].AccessPointInfo != null)
                    {
                        // Each access point adds to the list of its own band at its channel index;
                        // continue skips to the next access point when the channel lies outside
                        // that band's range.
                        switch (listAccessPointInfo[iIndex].AccessPointInfo.Band)
                        {
                            case APBand.BAND_2_4GHZ:
                                {
                                    if (listAccessPointInfo[iIndex].AccessPointInfo.Channel < _iBAND_2_4GHZ_RangeMin ||
                                        listAccessPointInfo[iIndex].AccessPointInfo.Channel > _iBAND_2_4GHZ_RangeMax
                                        )
                                    {
                                        continue;
                                    }

                                    _listInterferenceValues_BAND_2_4GHZ[listAccessPointInfo[iIndex].AccessPointInfo.Channel] += InterferenceValueOfAccessPoint(listAccessPointInfo[iIndex].AccessPointInfo);
                                    break;
                                }
                            case APBand.BAND_5GHZ:
                                {
                                    if (listAccessPointInfo[iIndex].AccessPointInfo.Channel < _iBAND_5GHZ_RangeMin ||
                                        listAccessPointInfo[iIndex].AccessPointInfo.Channel > _iBAND_5GHZ_RangeMax
                                        )
                                    {
                                        continue;
                                    }

                                    _listInterferenceValues_BAND_5GHZ[listAccessPointInfo[iIndex].AccessPointInfo.Channel] += InterferenceValueOfAccessPoint(listAccessPointInfo[iIndex].AccessPointInfo);
                                    break;
                                }

                            case APBand.BAND_6GHZ:
                                {
                                    if (listAccessPointInfo[iIndex].AccessPointInfo.Channel < _iBAND_6GHZ_RangeMin ||
                                        listAccessPointInfo[iIndex].AccessPointInfo.Channel > _iBAND_6GHZ_RangeMax
                                        )
                                    {
                                        continue;
                                    }

                                    _listInterferenceValues_BAND_6GHZ[listAccessPointInfo[iIndex].AccessPointInfo.Channel] += InterferenceValueOfAccessPoint(listAccessPointInfo[iIndex].AccessPointInfo);
                                    break;
                                }
                        }
                    }
			    }
		    }
        }

        // set the chart axis ranges for the current band
        private void UpdateChartMinMaxValues()
        {
            // These defaults are the span of the drawn access points and are used only while
            // filtering; otherwise they are replaced by the band's full channel range.
            int iMinX = _iMinChartRange;
            int iMaxX = _iMaxChartRange;

            int iMinChannelX = _iMinChartRange;
            int iMaxChannelX = _iMaxChartRange;

            bool bZoomScrollX = false;
            bool bZoomScrollY = false;

            // Example: 5 GHz without a filter sets the X axis to 32 through 167; 2.4 GHz gives 0
            // through 15, whose minimum is then raised to 1.
            if(!_bFiltering)
            {
                 switch(_band)
                {
                case APBand.BAND_2_4GHZ:
                    iMinX = _iBAND_2_4GHZ_RangeMin; iMaxX = _iBAND_2_4GHZ_RangeMax;
                    iMinChannelX = _iBAND_2_4GHZ_RangeMin; iMaxChannelX = _iBAND_2_4GHZ_RangeMax;
                    bZoomScrollX = false; bZoomScrollY = false;
                    break;
                case APBand.BAND_5GHZ:
                    iMinX = _iBAND_5GHZ_RangeMin; iMaxX = _iBAND_5GHZ_RangeMax;
                    iMinChannelX = _iBAND_5GHZ_RangeMin; iMaxChannelX = _iBAND_5GHZ_RangeMax;
                    bZoomScrollX = false; bZoomScrollY = false;
                    break;
                case APBand.BAND_6GHZ:
                    iMinX = _iBAND_6GHZ_RangeMin; iMaxX = _iBAND_6GHZ_RangeMax;
                    iMinChannelX = _iBAND_6GHZ_RangeMin; iMaxChannelX = _iBAND_6GHZ_RangeMax;
                    bZoomScrollX = false; bZoomScrollY = false;
                    break;
                 }

            }
            // Any exception while setting up the diagram is swallowed so callers such as UpdateAll
            // keep running.
            try
            {

            

            // A lower bound at or below zero, such as a band minimum of 0 or a start channel of
            // -1, becomes 1.
            iMinX = (iMinX <= 0) ? 1 : iMinX;
            iMinChannelX = (iMinChannelX <= 0) ? 1 : iMinX;
            // Settings are applied only when the diagram is an XYDiagram. Zooming, logarithmic
            // scales and automatic ranges are turned off, the X axis is fixed to the computed
            // span, and Y is fixed to 0 through 101 with no side margins, above the load line's
            // peak of 80.
            if (chartControl1.Diagram as XYDiagram != null)
            {
                ((chartControl1.Diagram as XYDiagram).DefaultPane as XYDiagramPaneBase).BackColor = Color.Transparent;
                // sizing
                (chartControl1.Diagram as XYDiagram).EnableAxisXScrolling = bZoomScrollX;
                (chartControl1.Diagram as XYDiagram).EnableAxisYScrolling = bZoomScrollY;
                (chartControl1.Diagram as XYDiagram).EnableAxisXZooming = false;
                (chartControl1.Diagram as XYDiagram).EnableAxisYZooming = false;

                // log
                (chartControl1.Diagram as XYDiagram).AxisX.Logarithmic = false;
                (chartControl1.Diagram as XYDiagram).AxisY.Logarithmic = false;

                // this key part settings allows the x axis to not allow offset, where the data range over the plot
                (chartControl1.Diagram as XYDiagram).AxisX.VisualRange.AutoSideMargins = false;
                (chartControl1.Diagram as XYDiagram).AxisX.VisualRange.Auto = false;
                (chartControl1.Diagram as XYDiagram).AxisY.VisualRange.Auto = false;

                (chartControl1.Diagram as XYDiagram).AxisX.VisualRange.SetMinMaxValues(iMinX, iMaxX);
                (chartControl1.Diagram as XYDiagram).AxisY.VisualRange.SetMinMaxValues(0, 101);
                (chartControl1.Diagram as XYDiagram).AxisY.VisualRange.AutoSideMargins = false;
                (chartControl1.Diagram as XYDiagram).AxisY.VisualRange.SideMarginsValue = 0;

                // this key part settings allows the x axis to not allow offset, where the data range over the plot
                (chartControl1.Diagram as XYDiagram).AxisX.WholeRange.AutoSideMargins = false;
                (chartControl1.Diagram as XYDiagram).AxisX.WholeRange.Auto = false;
                (chartControl1.Diagram as XYDiagram).AxisY.WholeRange.Auto = false;

                (chartControl1.Diagram as XYDiagram).AxisX.WholeRange.SetMinMaxValues(iMinChannelX, iMaxChannelX);
                (chartControl1.Diagram as XYDiagram).AxisY.WholeRange.SetMinMaxValues(0,101);
                (chartControl1.Diagram as XYDiagram).AxisY.WholeRange.AutoSideMargins = false;
                (chartControl1.Diagram as XYDiagram).AxisY.WholeRange.SideMarginsValue = 0;

            }
            }
            catch(Exception)
            {
            }
        }

        // stuff to make custom points look custom
        private void chartControl1_CustomDrawSeriesPoint(object sender, CustomDrawSeriesPointEventArgs e)
        {
            // Runs for every point drawn, setting the series label font each time.
            e.Series.Label.Font = this.Appearance.Font;

            // Change the label text of point.
            if ((e.SeriesPoint.NumericalArgument != e.Series.Points[2].NumericalArgument) ||
                (e.SeriesPoint.Values[0] != e.Series.Points[2].Values[0]))
            {
                // A label is kept only for points whose argument and first value equal those of
                // the series' third point, so each series shows one label, at a fixed position on
                // its shape.
                e.LabelText = string.Empty;
            }
        }
        #endregion

        #region control event handling

        //
        // intialize selectedSeries
        //
        private void InitializeSelectedSeries()
        {
            // first check for connected AP
            WifiChartSeriesData wifiChartSeriesData = GetConnectedWifiChartSeriesData();
            // A connected access point is preferred; the first connected wrapper found in the map
            // wins.
            if(wifiChartSeriesData != null)
            { 
                _selectedSeries = wifiChartSeriesData.GetSeries();
            }        
            else
            {
                // just mark teh first
                if(_dictNameToSeries.Count > 0 && _dictNameToSeries.Values.Count > 0)
                {
                    // iScore starts at -1. An empty selection takes the first series found, and
                    // later series replace it only with a strictly higher score, so ties keep the
                    // earlier one. A selection already set is not scored, so the first series with
                    // a score above -1 replaces it.
                    int iScore = -1;
                    foreach(WifiChartSeriesData wifiChartSeriesDataInternal in _dictNameToSeries.Values)
                    {
                        if(_selectedSeries == null)
                        {
                            _selectedSeries = wifiChartSeriesDataInternal.GetSeries();
                            iScore = wifiChartSeriesDataInternal.GetScore();
                        }
                        else if(wifiChartSeriesDataInternal.GetScore() > iScore)
                        {
                            _selectedSeries = wifiChartSeriesDataInternal.GetSeries();
                            iScore = wifiChartSeriesDataInternal.GetScore();
                        }
                    }
                }
            }
        }
        private void radioGroup1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0, 1 and 2 map to the 2.4, 5 and 6 GHz bands; any other index keeps the
            // current band.
            RadioGroup radioGroup = sender as RadioGroup;
            if (radioGroup != null)
            {
                switch (radioGroup.SelectedIndex)
                {
                    case 0:
                        _band = APBand.BAND_2_4GHZ;
                        break;
                    case 1:
                        _band = APBand.BAND_5GHZ;
                        break;
                    case 2:
                        _band = APBand.BAND_6GHZ;
                        break;
                }

                // Unchecking the filter box runs checkEdit_FilterBy_CheckedChanged when it was
                // checked, which turns filtering off for the new band.
                checkEdit_FilterBy.Checked = false;

                UpdateChartMinMaxValues();

                // get data now
                UpdateAll();

                // set series to default band.
                InitializeSelectedSeries();
                // Rebuilds the load points for the new band's channel span with all values at
                // zero; the next UpdateAll refills them.
                InitializeLoadSeries();
                // Records the band choice with the selected index as data.
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(UIAreas.WifiPage, UIActions.click, UIElements.Wifi_BandToggle, UIData.None, radioGroup.SelectedIndex);
            }
        }

        private void CleanupAccessPointInfoForm()
        {
            // The form is disposed rather than kept hidden, so the next hover creates a fresh one.
            if (_AccessPointInfoForm != null)
            {
                _AccessPointInfoForm.Hide();
                _AccessPointInfoForm.Dispose();
                _AccessPointInfoForm = null;
            }
        }
        private void chartControl1_ObjectHotTracked(object sender, HotTrackEventArgs e)
        {
            // Only hovering a series shows details; hovering anything else cancels the hot-track
            // and disposes the form.
            if (e.HitInfo.HitObject is DevExpress.XtraCharts.Series)
            {
                // The hover only changes the selection; the form's fields are filled by
                // UpdateDetails on the next UpdateAll pass.
                _selectedSeries = e.HitInfo.HitObject as Series;
                // Created on first hover and owned by the shell's main window captured in
                // Initialize; HideOnMouse is set on it.
                if (_AccessPointInfoForm == null)
                {
                    _AccessPointInfoForm = new AccessPointInfoForm();
                    _AccessPointInfoForm.Owner = _formParent;
                    _AccessPointInfoForm.HideOnMouse = true;
                }

                Point p = Cursor.Position;
                // offset our form a little bit
                int iCursorOffset = 10;
                int iFormX = p.X + iCursorOffset;
                int iFormY = p.Y + iCursorOffset;
                // The form sits 10 pixels right of and below the cursor, and flips to the other
                // side when it would cross the screen's working area. Example: cursor X 1900, form
                // width 300, right edge 1920: 2210 is past it, so X becomes 1900 - 10 - 300 =
                // 1590.
                if (p.X + iCursorOffset + _AccessPointInfoForm.Size.Width > Screen.FromPoint(p).WorkingArea.Right)
                    iFormX = p.X - iCursorOffset - _AccessPointInfoForm.Size.Width;
                if (p.Y + iCursorOffset + _AccessPointInfoForm.Size.Height > Screen.FromPoint(p).WorkingArea.Bottom)
                    iFormY = p.Y - iCursorOffset - _AccessPointInfoForm.Size.Height;
                p = new Point(iFormX, iFormY);

                _AccessPointInfoForm.Location = p;
                _AccessPointInfoForm.Show();
            }
            else
            {
                e.Cancel = true;
                CleanupAccessPointInfoForm();
            }
        }

        private void chartControl1_ObjectSelected(object sender, HotTrackEventArgs e)
        {
            // Cancelling keeps the chart from selecting elements on click; hover handling above is
            // separate.
            e.Cancel = true;
        }
        private WifiChartSeriesData WifiChartSeriesDataFromSeries(Series series)
        {
            WifiChartSeriesData wifiChartSeriesData = null;
            if (series != null)
            {
                foreach (WifiChartSeriesData wifiChartSeriesDataInt in _dictNameToSeries.Values)
                {
                    // A linear search over all wrappers by series reference; returns null for a
                    // null series or one not in the map.
                    if (wifiChartSeriesDataInt.GetSeries() == series)
                    {
                        wifiChartSeriesData = wifiChartSeriesDataInt;
                        break;
                    }
                }
            }
            return wifiChartSeriesData;
        }
        private WifiChartSeriesData GetConnectedWifiChartSeriesData()
        {
            WifiChartSeriesData wifiChartSeriesData = null;
            if (_dictNameToSeries != null)
            {
                // Returns the first wrapper reporting connected in the map's enumeration order, or
                // null when none does.
                foreach (WifiChartSeriesData wifiChartSeriesDataInt in _dictNameToSeries.Values)
                {
                    if (wifiChartSeriesDataInt.IsConnected())
                    {
                        wifiChartSeriesData = wifiChartSeriesDataInt;
                        break;
                    }
                }
            }
            return wifiChartSeriesData;
        }

        // helper function to get access ponint channel width
	    private int GetAccessPointChannelWidth(IAccessPointInfo accessPointInfo)
	    {
		    // Width is measured in channel numbers, which are 5 MHz apart: 4 is 20 MHz, 8 is 40,
		    // 16 is 80 and 32 is 160. A value of -1 means the capability was not reported, and
		    // without any reported capability the width stays 4.
		    int iAPWidth = 4;
		    if(accessPointInfo != null)
		    {

			    //
			    // Process the HT capabilities
			    //
			    if ( accessPointInfo.HT_ChannelWidth != -1 )
			    {
				    // HT sets 4 for a reported width of 0 and 8 for anything else; a reported VHT
				    // or HE width below then overrides it.
				    iAPWidth = (accessPointInfo.HT_ChannelWidth == 0) ? 4 : 8;
			    }

			    //
			    // Process the VHT capabilities
			    //
			    if ( accessPointInfo.VHT_ChannelWidth != -1 )
			    {
				    // Values 2 and 3, which the case comments name 160 and 80+80, both give 32;
				    // any other value keeps the HT result.
				    switch ( accessPointInfo.VHT_ChannelWidth )
				    {
					    //dot11_vht_channel_width_20_40:
					    case 0:
						    iAPWidth = 8;
						    break;

					    //dot11_vht_channel_width_80:
					    case 1:
						    iAPWidth = 16;
						    break;

					    //dot11_vht_channel_width_160:
					    case 2:
						    iAPWidth = 32;
						    break;

					    //dot11_vht_channel_width_80_80:
					    case 3:
						    iAPWidth = 32;
						    break;
				    }
			    }

			    //
			    // Process the HE capabilities
			    //
			    else if ( accessPointInfo.HE_ChannelWidth != -1 )
			    {
				    // HE is read only when VHT was not reported. Values 0 and 1 give 8, 2 gives
				    // 16, and 3 gives 32; other values keep the earlier result.
				    switch ( accessPointInfo.HE_ChannelWidth )
				    {
					    //DOT11_HE_CHANNEL_WIDTH_20:
					    case 0:
					    //dot11_he_channel_width_40:
					    case 1:
						    iAPWidth = 8;
						    break;

					    //dot11_he_channel_width_80:
					    case 2:
						    iAPWidth = 16;
						     break;
                        //dot11_he_channel_width_160_or_80_80:
					    case 3:
						    iAPWidth = 32;
						    break;
				    }
			    }
		    }

		    return iAPWidth;
	    }
        private void UpdateDetailsConnected(string strBSSID)
        {
            // An empty or null BSSID, an unknown BSSID, or a closed form leaves the form
            // unchanged.
            if (strBSSID != null && strBSSID != "")
            {
                IAccessPointInfoConnected accessPointInfoConnected = null;
                // get access point details
                lock (_oLockListAccessPointsConnected)
                {
                    // The lookup holds the connected-list lock so it does not run while the worker
                    // replaces the list.
                    accessPointInfoConnected = _listAccessPointsConnected.Find(x => x.BSSID == strBSSID);
                }

                // The eight connected statistics are written between suspend and resume calls on
                // the form's panel so it lays out once instead of per field.
                if (accessPointInfoConnected != null && _AccessPointInfoForm != null)
                {

                    // new for connected based on BSSID only
                    _AccessPointInfoForm.AccessPointInformation.MySuspendLayout();
                    _AccessPointInfoForm.AccessPointInformation.Connected_SignalStrength = accessPointInfoConnected.SignalStrength.ToString();
                    _AccessPointInfoForm.AccessPointInformation.Connected_TransmissionSpeed = accessPointInfoConnected.TxRate.ToString();
                    _AccessPointInfoForm.AccessPointInformation.Connected_PacketErrorRate = accessPointInfoConnected.PacketErrors.ToString();
                    _AccessPointInfoForm.AccessPointInformation.Connected_TransmissionErrors = accessPointInfoConnected.TransmissionErrors.ToString();
                    _AccessPointInfoForm.AccessPointInformation.Connected_Retries = accessPointInfoConnected.Retries.ToString();
                    _AccessPointInfoForm.AccessPointInformation.Connected_ReceiveLinkSpeed = accessPointInfoConnected.RxRate.ToString();
                    _AccessPointInfoForm.AccessPointInformation.Connected_FCSErrors = accessPointInfoConnected.FCSErrors.ToString();
                    _AccessPointInfoForm.AccessPointInformation.Connected_DecryptErrors = accessPointInfoConnected.DecryptErrors.ToString();
                    _AccessPointInfoForm.AccessPointInformation.MyResumeLayout();
                }
            }

        }
        private void UpdateDetails(string strBSSID)
        {
            if (strBSSID != null && strBSSID != "")
            {
                IAccessPointsAvaiable accessPointsAvaiable = null;
                // get access point details
                lock (_oLockListAccessPointsAvaiable)
                {
                    // Looks up the shared list under its lock, then reads the entry's fields after
                    // the lock is released.
                    accessPointsAvaiable = _listAccessPointsAvaiable.Find(x => x.BSSID == strBSSID);
                }

                // Fills the general fields for any available access point, connected or not; every
                // field is assigned on each call, so values from the previous access point do not
                // remain.
                if (accessPointsAvaiable != null && accessPointsAvaiable.AccessPointInfo != null && _AccessPointInfoForm != null)
                {
                    _AccessPointInfoForm.AccessPointInformation.MySuspendLayout();
                    // new for connected based on BSSID only
                    _AccessPointInfoForm.AccessPointInformation.PhysicalType = NetworkUtils.PhysicalTypeToString(accessPointsAvaiable.AccessPointInfo.PhysicalType);
                    _AccessPointInfoForm.AccessPointInformation.Channel = accessPointsAvaiable.AccessPointInfo.Channel.ToString();
                    _AccessPointInfoForm.AccessPointInformation.SignalStrength = accessPointsAvaiable.AccessPointInfo.SignalStrength.ToString();
                    
                    // Channel utilization is reported on a 0 to 255 scale and shown as a
                    // percentage with two decimals. Example: 128 / 255 * 100 gives "50.20%". A
                    // value of 0 or less shows an empty field.
                    if(accessPointsAvaiable.AccessPointInfo.BSSChannelUtilization > 0)
                    {
                        // AccessPointInfo.BSSChannelUtilization, description under running overall chanel utilizatoin
                        // Value of whole chanel utilizatoin occupied the channel / 255 * 100 %
                        // in a formula as percantage = dot11 BSSChannelUtilization / 255 * 100;  
                        float fQBSSLoad = (((float)accessPointsAvaiable.AccessPointInfo.BSSChannelUtilization) / 255) * 100;
                        _AccessPointInfoForm.AccessPointInformation.QBSSLoad = String.Format("{0:F2}%",fQBSSLoad);
                    }
                    else
                    {
                        _AccessPointInfoForm.AccessPointInformation.QBSSLoad = "";
                    }

                    _AccessPointInfoForm.AccessPointInformation.DataRates = accessPointsAvaiable.AccessPointInfo.DataRates;
                    
                    // HT fields based on windows....
                    // https://docs.microsoft.com/en-us/windows/win32/nativewifi/dot11-phy-type-info-ht#members
                    //
                    string strWFSS_HT_ChannelWidth = "";
                    string strWFSS_HT_ShortGuardInterval = "";
                    string strWFSS_HT_MCS = "";
                    string strWFSS_HT_SpatialStreams = "";
                    string strWFSS_HT_MaxDataRate = "";

                    //
                    // Process the HT capabilities
                    //
                    if (accessPointsAvaiable.AccessPointInfo.HT_ChannelWidth != -1)
                    {
                        // A reported HT width of 0 shows "20 MHz" and any other value "20 MHz, 40
                        // MHz"; values of the short guard interval other than 1 to 3 leave its
                        // field empty.
                        strWFSS_HT_ChannelWidth = (accessPointsAvaiable.AccessPointInfo.HT_ChannelWidth == 0) ? "20 MHz" : "20 MHz, 40 MHz";
                        switch (accessPointsAvaiable.AccessPointInfo.HT_ShortGuardInterval)
                        {
                            //dot11_ht_short_guard_interval_20:
                            case 1:
                                strWFSS_HT_ShortGuardInterval = "20 MHz"; 
                                break;
                            //dot11_ht_short_guard_interval_40:
                            case 2:
                                strWFSS_HT_ShortGuardInterval = "40 MHz";
                                break;
                            //dot11_ht_short_guard_interval_20_40:
                            case 3:
                                strWFSS_HT_ShortGuardInterval = "20 MHz, 40 MHz";
                                break;
                        }
                        // The stream count is shown as a list of stream numbers: 3 gives "1, 2,
                        // 3"; 0 or less leaves the field empty.
                        if (accessPointsAvaiable.AccessPointInfo.HT_SpatialStreams > 0)
                        {
                            for(int iStream = 1; iStream <=accessPointsAvaiable.AccessPointInfo.HT_SpatialStreams; iStream++)
                            {
                                if(iStream > 1)
                                {
                                    strWFSS_HT_SpatialStreams += ", ";
                                }
                                strWFSS_HT_SpatialStreams += iStream.ToString();
                            }
                        }
                        if (accessPointsAvaiable.AccessPointInfo.HT_MaxDataRate > 0)
                        {
                            strWFSS_HT_MaxDataRate = accessPointsAvaiable.AccessPointInfo.HT_MaxDataRate.ToString();
                        }
                    }

                    // HT_MCS is always sent as an empty string.
                    _AccessPointInfoForm.AccessPointInformation.HT_ChannelWidth = strWFSS_HT_ChannelWidth;
                    _AccessPointInfoForm.AccessPointInformation.HT_ShortGuardInterval = strWFSS_HT_ShortGuardInterval;
                    _AccessPointInfoForm.AccessPointInformation.HT_MCS = strWFSS_HT_MCS;
                    _AccessPointInfoForm.AccessPointInformation.HT_MaxDataRate = strWFSS_HT_MaxDataRate;
                    _AccessPointInfoForm.AccessPointInformation.HT_SpatialStreams = strWFSS_HT_SpatialStreams;

                    // VHT fields based on windows.... 
                    // https://docs.microsoft.com/en-us/windows/win32/nativewifi/dot11-phy-type-info-vht#members
                    //
                    string strWFSS_VHT_ChannelWidth = "";
                    string strWFSS_VHT_ShortGuardInterval = "";
                    string strWFSS_VHT_SUMIMOBeamforming = "";
                
                    //
                    // Process the VHT capabilities
                    //
                    if (accessPointsAvaiable.AccessPointInfo.VHT_ChannelWidth != -1)
                    {
                        // Each VHT field stays empty when its value is not one of the listed
                        // cases, and all three stay empty when VHT width is not reported.
                        switch (accessPointsAvaiable.AccessPointInfo.VHT_ChannelWidth)
                        {
                            //dot11_vht_channel_width_20_40:
                            case 0:
                                strWFSS_VHT_ChannelWidth = "20 MHz, 40 MHz";
                                break;

                            //dot11_vht_channel_width_80:
                            case 1:
                                strWFSS_VHT_ChannelWidth = "80 MHz";
                                break;

                            //dot11_vht_channel_width_160:
                            case 2:
                                strWFSS_VHT_ChannelWidth = "160 MHz";
                                break;

                            //dot11_vht_channel_width_80_80:
                            case 3:
                                strWFSS_VHT_ChannelWidth = "80+80 MHz";
                                break;
                        }

                        switch (accessPointsAvaiable.AccessPointInfo.VHT_ShortGuardInterval)
                        {
                            case 1:
                                strWFSS_VHT_ShortGuardInterval = "80 MHz";
                                break;
                            case 2:
                                strWFSS_VHT_ShortGuardInterval = "160 MHz, 80+80 MHz"; 
                                break;
                            case 3:
                                strWFSS_VHT_ShortGuardInterval = "80 MHz, 160 MHz, 80+80 MHz"; 
                             break;
                        }

                        // Beamforming

                        switch (accessPointsAvaiable.AccessPointInfo.VHT_SUMIMOBeamforming)
                        {
                              // Values 1, 2 and 3 show the former, formee and combined texts from
                              // the resources.
                              case 0x1: 
                             strWFSS_VHT_SUMIMOBeamforming = ObriVik.Properties.Resources.strSUBeamFormer;
                              break;
                            case 0x2: 
                             strWFSS_VHT_SUMIMOBeamforming = ObriVik.Properties.Resources.strSUBeamFormee;
                              break;
                            case 0x3: 
                             strWFSS_VHT_SUMIMOBeamforming = ObriVik.Properties.Resources.strSUBeamFormerFormee;
                              break;
                 
                        }
                    
                    }

                    _AccessPointInfoForm.AccessPointInformation.VHT_ChannelWidth = strWFSS_VHT_ChannelWidth;
                    _AccessPointInfoForm.AccessPointInformation.VHT_ShortGuardInterval = strWFSS_VHT_ShortGuardInterval;
                    _AccessPointInfoForm.AccessPointInformation.VHT_SUMIMOBeamforming = strWFSS_VHT_SUMIMOBeamforming;
 
                    // HE fields based on windows.... 
                    // https://docs.microsoft.com/en-us/windows/win32/nativewifi/dot11-phy-type-info-he#members
                    //
                    string strWFSS_HE_ChannelWidth = "";
                 
                    //
                    // Process the HE capabilities, for the 6GHz band only
                    //
                    if ((accessPointsAvaiable.AccessPointInfo.Band == APBand.BAND_6GHZ) && (accessPointsAvaiable.AccessPointInfo.HE_ChannelWidth != -1))
                    {
                        // The HE width text is filled only for 6 GHz access points; elsewhere the
                        // field is cleared even when HE is reported.
                        switch (accessPointsAvaiable.AccessPointInfo.HE_ChannelWidth)
                        {
                            //dot11_he_channel_width_20:
                            case 0:
                                strWFSS_HE_ChannelWidth = "20 MHz";
                                break;

                            //dot11_he_channel_width_40:
                            case 1:
                                strWFSS_HE_ChannelWidth = "40 MHz";
                                break;

                            //dot11_he_channel_width_80:
                            case 2:
                                strWFSS_HE_ChannelWidth = "80 MHz";
                                break;

                            //dot11_he_channel_width_160_or_80_80:
                            case 3:
                                strWFSS_HE_ChannelWidth = "160 MHz, 80+80 MHz"; 
                                break;
                       }
                    }

                    // Resume pairs with the suspend call at the start of the block so the form
                    // lays out once.
                    _AccessPointInfoForm.AccessPointInformation.HE_ChannelWidth = strWFSS_HE_ChannelWidth;
                    _AccessPointInfoForm.AccessPointInformation.MyResumeLayout();
                }
            }
        }
        private void UpdateDetails(Series series, Dictionary<IAccessPointInfo, int> dictAccessPointInfoToScore)
        {
            if (series != null)
            {
                // Translates the series into its wrapper and forwards its BSSID, SSID, connection
                // state and score; a series without a wrapper, such as the load line, changes
                // nothing.
                WifiChartSeriesData wifiChartSeriesData = WifiChartSeriesDataFromSeries(series);
                if (wifiChartSeriesData != null)
                { 
                    UpdateDetails(wifiChartSeriesData.GetBSSID(),
                                  wifiChartSeriesData.GetSSID(),
                                  wifiChartSeriesData.IsConnected(),
                                  wifiChartSeriesData.GetScore());
                }
            }
        }
        private void UpdateDetails(string strBSSID, string strSSID, bool bConnected, int iScore)
        {
            if (_AccessPointInfoForm != null)
            {
                // The title falls back to the BSSID for a hidden SSID. The score below is mapped
                // with integer division: 0 to 19 gives 1 and 80 to 99 gives 5, so 75 gives 4 and
                // 100 gives 6.
                _AccessPointInfoForm.AccessPointInformation.APName = (strSSID != "") ? strSSID : strBSSID;
                // map the score here
                _AccessPointInfoForm.AccessPointInformation.Score = (iScore / 20) + 1;
                _AccessPointInfoForm.AccessPointInformation.ConnectedMode = bConnected;
            }
            // The general fields are filled for every access point; connected ones also get the
            // connected statistics.
            if (bConnected)
            {
                UpdateDetails(strBSSID);
                UpdateDetailsConnected(strBSSID);
            }
            else
            {
                UpdateDetails(strBSSID);
            }

        }
        private void simpleButtonChannelAnalysis_Click(object sender, EventArgs e)
        {
            // make sur the data is structured to move to the next form...
            WifiChannelAnalysisData channelAnalysisFormData = new WifiChannelAnalysisData();
            // Packages each band's channel bounds and interference list; the lists are passed by
            // reference, so later UpdateInterferenceLists calls, which clear and refill them,
            // change what this object holds.
            channelAnalysisFormData.BAND_2_4GHZ_RangeMin = _iBAND_2_4GHZ_RangeMin;
            channelAnalysisFormData.BAND_2_4GHZ_RangeMax = _iBAND_2_4GHZ_RangeMax;
            channelAnalysisFormData.BAND_2_4GHZ_Values = _listInterferenceValues_BAND_2_4GHZ;
            channelAnalysisFormData.BAND_5GHZ_RangeMin = _iBAND_5GHZ_RangeMin;
            channelAnalysisFormData.BAND_5GHZ_RangeMax = _iBAND_5GHZ_RangeMax;
            channelAnalysisFormData.BAND_5GHZ_Values = _listInterferenceValues_BAND_5GHZ;
            channelAnalysisFormData.BAND_6GHZ_RangeMin = _iBAND_6GHZ_RangeMin;
            channelAnalysisFormData.BAND_6GHZ_RangeMax = _iBAND_6GHZ_RangeMax;
            channelAnalysisFormData.BAND_6GHZ_Values = _listInterferenceValues_BAND_6GHZ;
        }

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        /// <param name="IkillerAddInHost">The add in host.</param>
        /// <param name="IprivoTia">The network service.</param>
        /// <returns></returns>
        public bool Initialize(KillerAddIn.IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia)
        {
            if (IkillerAddInHost != null)
            {
                // The main window becomes the owner of the hover form created in
                // chartControl1_ObjectHotTracked; without a host it stays null.
                _formParent = IkillerAddInHost.MainWindow as Form;
            }
            // The method returns true whether or not a host was given.
            return true;
        }
        //Filter by Channel
        private void checkEdit_FilterBy_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox drives the same _bFiltering flag as the access point toggle, using
            // whichever filter mode is currently selected.
            _bFiltering = checkEdit_FilterBy.Checked;
            FilteringChangedUpdateChart();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(UIAreas.WifiPage, UIActions.click, UIElements.Wifi_FilterByOptions, _bFiltering ? UIData.Checked : UIData.Unchecked, _bFiltering);
        }

        private void FilteringChangedUpdateChart()
        {
            // Selection on the range control is only possible while filtering, so bounds cannot be
            // dragged while the filter is off.
            rangeControl1.AllowSelection = _bFiltering;
            if (_bFiltering)
            {
                // copy over data here
                _dMinRange = numericChartRangeControlClient1.Range.Min;
                // Starting a filter copies the client's full range, so everything currently
                // plotted passes at first. Example: a range of -1 to 49 passes channels 36 to 48
                // until the user narrows it. The chart changes on the next UpdateAll.
                _dMaxRange = numericChartRangeControlClient1.Range.Max;
            }
            else
            {
                // reset them chart min amd max across all bands
                UpdateChartMinMaxValues();
            }
        }


        // range control values changed?
        //
        private void rangeControl1_RangeChanged(object sender, RangeControlRangeEventArgs range)
        {
            // Changes made while _bUpdating is set come from UpdateAll or the constructor, and are
            // ignored so they do not overwrite the user's bounds or log telemetry.
            if (!_bUpdating)
            {
                _dMaxRange = (double)range.Range.Maximum;
                _dMinRange = (double)range.Range.Minimum;
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(UIAreas.WifiPage, UIActions.click, UIElements.Wifi_CustomizableFilter, UIData.None, 0);
            }
        }

        // customized filtering combo box
        //
        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
	    {
		    // Indexes 0, 1 and 2 pick channel, score and signal-strength filtering; any other
		    // index keeps the current mode.
		    if ( comboBoxEdit1.SelectedIndex == 0 )
		    {
			    _eFilterBy = FilterBy.eChannel;
		    }
		    else if ( comboBoxEdit1.SelectedIndex == 1 )
		    {
			    _eFilterBy = FilterBy.eScore;
		    }
		    else if ( comboBoxEdit1.SelectedIndex == 2 )
		    {
			    _eFilterBy = FilterBy.eSignalStrength;
            }

            // Changing the mode unchecks the filter, since the old bounds are in the units of the
            // previous mode.
            checkEdit_FilterBy.Checked = false;

            // The constructor's initial selection happens while _bUpdating is true, so only user
            // changes are recorded.
            if (!_bUpdating)
            {
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(UIAreas.WifiPage, UIActions.click, UIElements.Wifi_FilterDropdown, UIData.None, comboBoxEdit1.SelectedIndex);                
            }
	    }

        private void toggleSwitch_ShowMyAccessPoints_Toggled(object sender, EventArgs e)
        {
            // Turning the switch on filters by saved profile; turning it off leaves _eFilterBy at
            // eProfile until the combo box changes it, and in that mode UpdateAll adds no points
            // to the range control.
            _bFiltering = toggleSwitch_ShowMyAccessPoints.IsOn == true;
            if(_bFiltering)
            { 
                _eFilterBy = FilterBy.eProfile;
            }

            // Shares the path with the checkbox: range-control selection follows _bFiltering, and
            // the axis span is reset when filtering stops.
            FilteringChangedUpdateChart();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(UIAreas.WifiPage, UIActions.toggle, UIElements.Wifi_ShowMyAP_TGL, _bFiltering ? UIData.On : UIData.Off, _bFiltering);
        }

        #endregion control event handling
    }
}
