using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ZaldeLio;
using PriraRio;

namespace ObriVik
{
    /// <summary>
    /// The application rows of the overview and applications pages: one row control per process
    /// or domain in the owner's scrollable panel, sorted by the chosen column, with row changes
    /// handed back to the owner. The applications page's constructor also graphs the history of
    /// its top three (or pinned) applications from TrafficStatistics.
    /// </summary>
    internal class ProcessDomainListLogic : IDisposable
    {
        IPrivoTia _IPrivoTia;
        IUXActions _IUXActions;
        XtraScrollableControl _xtraScrollableControl;
        ICustomChart _IcustomChart;
        LabelControl _labelControl_TotalBandwidthUsage;
        bool _bSummaryView;
        ColoredApplicationBWCObjectCache _coloredApplicationBWCObjectCache;
        ApplicationBWCObjectCache<ImageApplicationBWC> _imageApplicationBWCObjectCache;
        Dictionary<string, IAppBandwidthSettings> _dictionaryNameToApplicationBWC = new Dictionary<string, IAppBandwidthSettings>();
        Dictionary<IAppBandwidthSettings, IProcessDomainInfo> _dictionaryApplicationBWCToProcessDomainInfo = new Dictionary<IAppBandwidthSettings, IProcessDomainInfo>();
        List<IProcessDomainInfo> _listProcessDomainInfo = new List<IProcessDomainInfo>();
        readonly object _oLockListProcessDomainInfo = new object();
        long _lMaxBandwidthUsageUp;
        long _lMaxBandwidthUsageDown;

        public ProcessDomainListLogic(IPrivoTia IprivoTia, IUXActions IuxActions, XtraScrollableControl xtraScrollableControl, bool bSummaryView)
        {
            _IPrivoTia = IprivoTia;
            _IUXActions = IuxActions;
            _xtraScrollableControl = xtraScrollableControl;
            _bSummaryView = bSummaryView;
            _coloredApplicationBWCObjectCache = new ColoredApplicationBWCObjectCache();
        }

        public ProcessDomainListLogic(IPrivoTia IprivoTia, IUXActions IuxActions, XtraScrollableControl xtraScrollableControl, ICustomChart IcustomChart,
            LabelControl labelControl_TotalBandwidthUsage, bool bSummaryView, int iTimePeriodInSeconds, bool bDirectionDownload, eWhatToGraph whatToGraph)
        {
            _IPrivoTia = IprivoTia;
            _IUXActions = IuxActions;
            _xtraScrollableControl = xtraScrollableControl;
            _IcustomChart = IcustomChart;
            _labelControl_TotalBandwidthUsage = labelControl_TotalBandwidthUsage;
            _bSummaryView = bSummaryView;
            Graph_TimePeriodInSeconds = iTimePeriodInSeconds;
            Graph_Direction_Download = bDirectionDownload;
            Graph_WhatToGraph = whatToGraph;
            _imageApplicationBWCObjectCache = new ApplicationBWCObjectCache<ImageApplicationBWC>();
        }

        public bool ShowAllApplications { get; set; }
        public bool SortAscending { get; set; } = true;
        public ColumnNumbers SortedColumnNumber { get; set; } = ColumnNumbers.AppName;
        public int PollInterval { get; set; } = Constants.DefatulPollInterval;
        public int Graph_TimePeriodInSeconds { get; set; }
        public bool Graph_Direction_Download { get; set; }
        public eWhatToGraph Graph_WhatToGraph { get; set; }

        public IEnumerable<IProcessDomainInfo> ListProcessDomainInfo
        {
            get
            {
                lock (_oLockListProcessDomainInfo)
                {
                    return new List<IProcessDomainInfo>(_listProcessDomainInfo);
                }
            }
        }

        /// <summary>
        /// Called on the owner's worker thread before each list fetch; the rows need nothing from it.
        /// </summary>
        public void BackgroundWorker_DoWork()
        {
        }

        /// <summary>
        /// Shows the list (on the UI thread): one row per entry, in sort order, rows of entries that
        /// left the list freed.
        /// </summary>
        public void Update(List<IProcessDomainInfo> listProcessDomainInfo)
        {
            List<IProcessDomainInfo> listShown = Sort(listProcessDomainInfo.Where(x => x != null && (ShowAllApplications || x.Active)));
            lock (_oLockListProcessDomainInfo)
            {
                _listProcessDomainInfo = listShown;
            }

            HashSet<string> setNames = new HashSet<string>(listShown.Select(x => x.Name));
            foreach (string strName in _dictionaryNameToApplicationBWC.Keys.Where(x => !setNames.Contains(x)).ToList())
            {
                FreeApplicationBWC(strName);
            }

            _xtraScrollableControl.SuspendLayout();
            int iYPosition = _xtraScrollableControl.AutoScrollPosition.Y;
            foreach (IProcessDomainInfo processDomainInfo in listShown)
            {
                Control control = (Control)GetApplicationBWC(processDomainInfo);
                control.Location = new Point(_xtraScrollableControl.AutoScrollPosition.X, iYPosition);
                iYPosition += control.Height;
            }
            _xtraScrollableControl.ResumeLayout();

            UpdateGraph(listShown);
        }

        /// <summary>
        /// The rows' usage bars scale to the highest rate in the whole list (not only the rows shown).
        /// </summary>
        public void UpdateMaxBandwidthUsage(List<IProcessDomainInfo> listProcessDomainInfo)
        {
            foreach (IProcessDomainInfo processDomainInfo in listProcessDomainInfo.Where(x => x != null))
            {
                _lMaxBandwidthUsageUp = Math.Max(_lMaxBandwidthUsageUp, processDomainInfo.BandwidthUp.Rate);
                _lMaxBandwidthUsageDown = Math.Max(_lMaxBandwidthUsageDown, processDomainInfo.BandwidthDown.Rate);
            }
            foreach (IAppBandwidthSettings applicationBWC in _dictionaryNameToApplicationBWC.Values)
            {
                applicationBWC.MaxBandwidthUsageUp = _lMaxBandwidthUsageUp;
                applicationBWC.MaxBandwidthUsageDown = _lMaxBandwidthUsageDown;
            }
        }

        /// <summary>
        /// Forgets the usage maximum, so the next update rescales the rows.
        /// </summary>
        public void RefreshData()
        {
            _lMaxBandwidthUsageUp = 0;
            _lMaxBandwidthUsageDown = 0;
        }

        public void Cleanup()
        {
            foreach (string strName in _dictionaryNameToApplicationBWC.Keys.ToList())
            {
                FreeApplicationBWC(strName);
            }
            lock (_oLockListProcessDomainInfo)
            {
                _listProcessDomainInfo = new List<IProcessDomainInfo>();
            }
        }

        public void Dispose()
        {
            Cleanup();
            _coloredApplicationBWCObjectCache?.Clear();
            _imageApplicationBWCObjectCache?.Clear();
        }

        private List<IProcessDomainInfo> Sort(IEnumerable<IProcessDomainInfo> listProcessDomainInfo)
        {
            Func<IProcessDomainInfo, IComparable> key;
            switch (SortedColumnNumber)
            {
                case ColumnNumbers.PIN: key = x => x.Pinned; break;
                case ColumnNumbers.Priority: key = x => x.Priority; break;
                case ColumnNumbers.Block: key = x => x.BandwidthLimitUp + (long)x.BandwidthLimitDown; break;
                case ColumnNumbers.DownloadSpeed: key = x => x.BandwidthDown.Rate; break;
                case ColumnNumbers.UploadSpeed: key = x => x.BandwidthUp.Rate; break;
                default: key = x => x.Name.ToLower(); break;
            }
            return (SortAscending ? listProcessDomainInfo.OrderBy(key) : listProcessDomainInfo.OrderByDescending(key)).ToList();
        }

        private IAppBandwidthSettings GetApplicationBWC(IProcessDomainInfo processDomainInfo)
        {
            IAppBandwidthSettings applicationBWC;
            if (!_dictionaryNameToApplicationBWC.TryGetValue(processDomainInfo.Name, out applicationBWC))
            {
                if (_coloredApplicationBWCObjectCache != null)
                {
                    applicationBWC = _coloredApplicationBWCObjectCache.GetColoredApplicationBWC(processDomainInfo.Name);
                }
                else
                {
                    applicationBWC = _imageApplicationBWCObjectCache.GetApplicationBWC(processDomainInfo.Name);
                }
                applicationBWC.ScaleFactorForTextDisplayUp = applicationBWC.ScaleFactorForTextDisplayDown = 1000000;
                applicationBWC.ValuesChanged += ApplicationBWC_ValuesChanged;
                applicationBWC.Block += ApplicationBWC_Block;
                applicationBWC.Pin += ApplicationBWC_Pin;
                _dictionaryNameToApplicationBWC[processDomainInfo.Name] = applicationBWC;
                _xtraScrollableControl.Controls.Add((Control)applicationBWC);
            }
            _dictionaryApplicationBWCToProcessDomainInfo[applicationBWC] = processDomainInfo;

            applicationBWC.Name = ((Control)applicationBWC).Text = string.IsNullOrEmpty(processDomainInfo.Description) ? processDomainInfo.Name : processDomainInfo.Description;
            applicationBWC.ToolTip = processDomainInfo.Name;
            applicationBWC.ImagePath = processDomainInfo.ImagePath;
            applicationBWC.SummaryView = _bSummaryView;
            applicationBWC.Priority = processDomainInfo.Priority;
            applicationBWC.BandwidthLimitUp = processDomainInfo.BandwidthLimitUp;
            applicationBWC.BandwidthLimitDown = processDomainInfo.BandwidthLimitDown;
            applicationBWC.CurrentBandwidthUsageUp = processDomainInfo.BandwidthUp.Rate;
            applicationBWC.CurrentBandwidthUsageDown = processDomainInfo.BandwidthDown.Rate;
            applicationBWC.Pinned = processDomainInfo.Pinned;
            IColoredAppBandwidth coloredAppBandwidth = applicationBWC as IColoredAppBandwidth;
            if (coloredAppBandwidth != null)
            {
                coloredAppBandwidth.colorLeft = (_IUXActions as OverviewApplicationsPageLogic)?.GetColorForDeviceID(processDomainInfo.NetworkInterfaceInfoID) ?? Color.Empty;
                coloredAppBandwidth.colorRight = _IUXActions.GetColorForNetworkIDByNetworkInterfaceInfoID(processDomainInfo.NetworkInterfaceInfoID);
            }
            IImageAppBandwidth imageAppBandwidth = applicationBWC as IImageAppBandwidth;
            if (imageAppBandwidth != null)
            {
                imageAppBandwidth.ImageLeft = _IUXActions.GetImageForNetworkInterfaceInfoID(processDomainInfo.NetworkInterfaceInfoID);
                imageAppBandwidth.ColorCurrentBandwidthUsageUp = _IUXActions.GetColorForUploadDownload(0);
                imageAppBandwidth.ColorCurrentBandwidthUsageDown = _IUXActions.GetColorForUploadDownload(1);
            }
            _IUXActions.UpdateBlockedButton(applicationBWC, processDomainInfo.BandwidthLimitUp, processDomainInfo.BandwidthLimitDown);
            return applicationBWC;
        }

        private void FreeApplicationBWC(string strName)
        {
            IAppBandwidthSettings applicationBWC = _dictionaryNameToApplicationBWC[strName];
            applicationBWC.ValuesChanged -= ApplicationBWC_ValuesChanged;
            applicationBWC.Block -= ApplicationBWC_Block;
            applicationBWC.Pin -= ApplicationBWC_Pin;
            _xtraScrollableControl.Controls.Remove((Control)applicationBWC);
            _dictionaryNameToApplicationBWC.Remove(strName);
            _dictionaryApplicationBWCToProcessDomainInfo.Remove(applicationBWC);
            _coloredApplicationBWCObjectCache?.FreeColoredApplicationBWC(strName);
            _imageApplicationBWCObjectCache?.FreeApplicationBWC(strName);
        }

        private void ApplicationBWC_ValuesChanged(object sender, EventArgs e)
        {
            IAppBandwidthSettings applicationBWC = (IAppBandwidthSettings)sender;
            IProcessDomainInfo processDomainInfo = _dictionaryApplicationBWCToProcessDomainInfo[applicationBWC];
            if (_IUXActions is OverviewApplicationsPageLogic overview)
                overview.coloredApplicationBWC_ValuesChanged((ColoredApplicationBWC)applicationBWC, processDomainInfo);
            else if (_IUXActions is ApplicationsPageLogic applications)
                applications.ApplicationBWC_ValuesChanged(applicationBWC, processDomainInfo);
        }

        private void ApplicationBWC_Block(object sender, DataEventArgs<bool> e)
        {
            IAppBandwidthSettings applicationBWC = (IAppBandwidthSettings)sender;
            IProcessDomainInfo processDomainInfo = _dictionaryApplicationBWCToProcessDomainInfo[applicationBWC];
            if (_IUXActions is OverviewApplicationsPageLogic overview)
                overview.coloredApplicationBWC_Block((ColoredApplicationBWC)applicationBWC, processDomainInfo, e.Value);
            else if (_IUXActions is ApplicationsPageLogic applications)
                applications.ApplicationBWC_Block(applicationBWC, processDomainInfo, e.Value);
        }

        private void ApplicationBWC_Pin(object sender, DataEventArgs<bool> e)
        {
            IAppBandwidthSettings applicationBWC = (IAppBandwidthSettings)sender;
            IProcessDomainInfo processDomainInfo = _dictionaryApplicationBWCToProcessDomainInfo[applicationBWC];
            if (_IUXActions is OverviewApplicationsPageLogic overview)
                overview.coloredApplicationBWC_Pin((ColoredApplicationBWC)applicationBWC, processDomainInfo, e.Value);
            else if (_IUXActions is ApplicationsPageLogic applications)
                applications.ApplicationBWC_Pin(applicationBWC, processDomainInfo, e.Value);
        }

        /// <summary>
        /// The chart shows, per graphed application, its rate samples of the chosen direction over
        /// the time period (in Mbps, oldest first); the label shows the total of the current rates.
        /// </summary>
        private void UpdateGraph(List<IProcessDomainInfo> listShown)
        {
            if (_IcustomChart == null)
            {
                return;
            }
            Func<IProcessDomainInfo, long> rate = x => Graph_Direction_Download ? x.BandwidthDown.Rate : x.BandwidthUp.Rate;
            List<IProcessDomainInfo> listGraphed = Graph_WhatToGraph == eWhatToGraph.eGRAPH_PINNEDAPPS
                ? listShown.Where(x => x.Pinned).ToList()
                : listShown.OrderByDescending(rate).Take(3).ToList();
            Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionaryStatistics = TrafficStatistics.Default.GetDictionaryPDStatistics();
            int iSamples = Math.Max(1, Graph_TimePeriodInSeconds * 1000 / Math.Max(1, TrafficStatistics.Default.PollInterval));
            List<INumericItem> listNumericItem = new List<INumericItem>();
            List<ISeriesCustomization> listSeriesCustomization = new List<ISeriesCustomization>();
            for (int i = 0; i < listGraphed.Count; i++)
            {
                IItemStatistics<IProcessDomainInfo> itemStatistics;
                if (dictionaryStatistics.TryGetValue(listGraphed[i].Name, out itemStatistics))
                {
                    List<long> listSamples = (Graph_Direction_Download ? itemStatistics.numberListDown : itemStatistics.numberListUp).Newest(iSamples).GetList();
                    for (int j = 0; j < listSamples.Count; j++)
                    {
                        listNumericItem.Add(new NumericItem(j, listSamples[j] / 1000000.0, listGraphed[i].Name));
                    }
                }
                listSeriesCustomization.Add(new SeriesCustomization() { SeriesName = listGraphed[i].Name, color = _IUXActions.GetColorForGraphItems(i) });
            }
            _IcustomChart.SeriesCustomizations = listSeriesCustomization;
            _IcustomChart.DataSource = listNumericItem;
            _IcustomChart.RefreshData();
            if (_labelControl_TotalBandwidthUsage != null)
            {
                _labelControl_TotalBandwidthUsage.Text = Utils.DisplayStringFromBitsPerSecond(listShown.Sum(rate)) + " " + Properties.Resources.strMbps;
            }
        }
    }
}
