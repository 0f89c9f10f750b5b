/*
 * Shows usage statistics in a user control: top applications by traffic and by time in two tree
 * lists, seven days of upload and download traffic as bar charts, hours per category, and a
 * per-network history with a coloured Wi-Fi score. Every value comes from the collection helper
 * passed to SetCollectionHelper, so that call must come before UpdateStatUI. UpdateStatUI clears
 * the charts and fills every view. Each combo box change re-queries only its own view. The Wi-Fi
 * score is scaled to 0-100 by DriverScore or LegacyScore, chosen once in the constructor.
 * SetConsentUI removes one of two groups of panels.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using ZaldeLio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WelvoLor;

namespace ZenviRio_Statistics
{
    public partial class KillerStatisticsAddIn_UX : UserControl, KillerAddIn.IAddInUXComponents, IKillerStatisticsAddIn_UX
    {
        /// <summary>
        /// Created when the control is built. The constructor reads only its UsingDriverScoring
        /// flag.
        /// </summary>
        IWelvoLor _IWelvoLor = WelvoLorFactory.CreateWelvoLor("", "", null);

        /// <summary>
        /// Tells UpdateTopAppTreeList and the bandwidth graph methods which data set and which
        /// target control to use.
        /// </summary>
        private enum FilterID
        {
            NETWORK_BANDWIDTH_TOTAL,
            NETWORK_BAND_UP,
            NETWORK_BAND_DOWN,
            TIME,
            CONNECTIONS
        };

        // Score constants
        private const int SCORE_0 = 20;
        /// <summary>
        /// Upper bounds for the colour bands in treeList_networkHistory_NodeCellStyle, compared
        /// with the 0-100 value held in the avgwifi column.
        /// </summary>
        private const int SCORE_1 = 40;
        private const int SCORE_2 = 60;
        private const int SCORE_3 = 80;

        // Globals
        private KillerAddIn.IKillerAddInHost _IKillerAddInHost = null;
        /// <summary>
        /// Stored by Initialize and passed back to the host in SetVisible.
        /// </summary>
        private KillerAddIn.IKillerAddIn _IKillerAddIn = null;
        /// <summary>
        /// Static, so every instance of this control shares one flag; ShowPage overwrites it for
        /// all of them.
        /// </summary>
        private static bool _bPageShowing = false;
        private IKillerStatisticsAddIn_DataSourceHelper _ICollectionHelper = null;
        /// <summary>
        /// Built from the same resource type as the designer code, so its GetString results match
        /// the texts the designer put into the combo boxes and column captions; the selection
        /// handlers depend on that exact match.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KillerStatisticsAddIn_UX));
        /// <summary>
        /// Sent as the first argument of every TrackUserExperienceData call made by the combo box
        /// handlers.
        /// </summary>
        int _iSourceLocation = 400;
        bool _isUsingDriverScoring = true;
        // Constructor

        public KillerStatisticsAddIn_UX()
        {
            // Read before InitializeComponent and kept for the life of the control;
            // CreateDataTable_AccessPoint passes it to NormalizeScore on every network history
            // refresh.
            _isUsingDriverScoring = _IWelvoLor.UsingDriverScoring;
            InitializeComponent();
        }

        // Properties
        public string Status
        {
            get
            {
                // Fixed text; nothing in this class changes it.
                return "Running";
            }
        }

        // ZenviRio End Point ***********************************************

        // CleanUp
        
        public void CleanUp()
        {

        }

        // Initialize
        public bool Initialize(KillerAddIn.IKillerAddInHost IkillerAddInHost,
                               KillerAddIn.IKillerAddIn IkillerAddIn,
                               IPrivoTia IprivoTia)
        {
            // The third argument is not stored.
            _IKillerAddInHost = IkillerAddInHost;
            _IKillerAddIn = IkillerAddIn;

            return true;
        }

        // Set Visible
        public bool SetVisible(bool bVisible,
                               bool bActive)
        {
            // set the page visible
            if (_IKillerAddInHost != null)
            {
                // With a host, the host decides visibility; without one, the control only toggles
                // its own Visible property and ignores bActive.
                _IKillerAddInHost.SetVisible(_IKillerAddIn,
                                             bVisible,
                                             bActive);
            }
            else
            {
                this.Visible = bVisible;
            }

            return true;
        }

        // ShowPage
        public void ShowPage(bool bShow)
        {
            _bPageShowing = bShow;
  
        }

        /******************************************************************************/

        public void SetCollectionHelper(IKillerStatisticsAddIn_DataSourceHelper ICollectionHelper)
        {
            // Must be set before UpdateStatUI or either combo box handler runs, since they all
            // read the helper without a null check.
            _ICollectionHelper = ICollectionHelper;
        }
        /// <summary>
        /// Clears and refills the top-app lists and both charts with the ALL filters. When
        /// NumAppsDisplay equals 50 it also fills the category and network history lists.
        /// </summary>
        public void UpdateStatUI()
        {
            ClearStatUI();
            UpdateTopAppsUI(CategoryID.ALL);
            UpdateBandwithLast7DaysUI(NetworkInterface_ConnectionType.ALL);

            // Only in the NumAppsDisplay == 50 case is the traffic combo preset to its first item.
            // If that changes the selection, SelectedIndexChanged fires and the handler maps the
            // item to ALL and redraws the charts.
            if (_ICollectionHelper.NumAppsDisplay == 50)
            {
                UpdateCategoryByTimeUI();
                UpdateNetworkHistoryUI();
                this.comboBox_networkTraffic.SelectedItem = this.resources.GetString("comboBox_networkTraffic.Properties.Items");
            }

            // Selecting the first item raises SelectedIndexChanged when the selection actually
            // changes. The handler then maps this text to CategoryID.ALL, logs it and reloads both
            // top-app lists.
            this.comboBox_topApps.SelectedItem = this.resources.GetString("comboBox_topApps.Properties.Items");
        }

        private void KillerStatisticsAddIn_UX_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Integer division truncates: 16,000,000 gives 2, and 7,999,999 gives 0.
        /// </summary>
        public static long BitsToMegaBits(long Bits)
        {
            return Bits / 8000000;
        }

        private void ClearStatUI()
        {
            ClearChartControls();
        }
        private void UpdateTopAppsUI(CategoryID CatID)
        {
            // Both lists share the category filter and differ only in the helper query and the
            // target tree list.
            UpdateTopAppTreeList(CatID, FilterID.NETWORK_BANDWIDTH_TOTAL, treeList_topAppBandwidth);
            UpdateTopAppTreeList(CatID, FilterID.TIME, treeList_topAppTime);
           
        }
        /// <summary>
        /// Fetches the collection for the filter and sets the first column caption from a resource
        /// chosen by NumAppsDisplay == 50. Then it binds the collection. The designer columns read
        /// each item through their FieldName: Name, BandwidthTotalMB and HoursTotal.
        /// </summary>
        private void UpdateTopAppTreeList(CategoryID CatID, FilterID FilID, DevExpress.XtraTreeList.TreeList TreeList)
        {
            // Any filter other than NETWORK_BANDWIDTH_TOTAL or TIME leaves this null, and the tree
            // list is bound to null.
            ObservableCollection<AppData> TmpData = null;

            // Get List<T> for update
            if (FilID == FilterID.NETWORK_BANDWIDTH_TOTAL)
            {

                TmpData = _ICollectionHelper.GetTopBandwidthByCategoryID(CatID);
                if (_ICollectionHelper.NumAppsDisplay == 50)
                {
                    this.treeListColumn1.Caption = "    " + this.resources.GetString("topApplicationsTrafficConsentYes");
                }
                else
                {
                    this.treeListColumn1.Caption = "    " + this.resources.GetString("topApplicationsTrafficConsentNo");
                }
            }
            else if (FilID == FilterID.TIME)
            {
                TmpData = _ICollectionHelper.GetTopTimeByCategoryID(CatID);
                
                if (_ICollectionHelper.NumAppsDisplay == 50)
                {
                    this.treeListColumn3.Caption = "    " + this.resources.GetString("topApplicationsTimeConsentYes");
                }
                else
                {
                    this.treeListColumn3.Caption = "    " + this.resources.GetString("topApplicationsTimeConsentNo");
                }
            }

            SetTreeListFont(TreeList);
            TreeList.DataSource = TmpData;
        }
       
        /// <summary>
        /// Clears first so each chart ends up with only the series added below.
        /// </summary>
        private void UpdateBandwithLast7DaysUI(NetworkInterface_ConnectionType ConnType)
        {
            ClearChartControls();

            UpdateBandwidthLast7DaysGraph(ConnType, FilterID.NETWORK_BAND_DOWN, ViewType.Bar);
            UpdateBandwidthLast7DaysGraph(ConnType, FilterID.NETWORK_BAND_UP, ViewType.Bar);
        }
        /// <summary>
        /// Removes only the first series of each chart. That is enough because each refresh adds a
        /// single series per chart.
        /// </summary>
        private void ClearChartControls()
        {
            if (this.chartControl_BandwidthUp.Series.Count > 0)
            {
                this.chartControl_BandwidthUp.Series.RemoveAt(0);
            }
            if (this.chartControl_BandwidthDown.Series.Count > 0)
            {
                this.chartControl_BandwidthDown.Series.RemoveAt(0);
            }
        }
        /// <summary>
        /// Adds the series to the chart that matches the band and styles its axes. Download sits on
        /// the near Y axis in green (111, 211, 78) and upload on the far Y axis in blue (0, 188,
        /// 255), matching the palettes and titles set in the designer.
        /// </summary>
        private void UpdateBandwidthLast7DaysGraph(NetworkInterface_ConnectionType ConnType, FilterID BandID, ViewType GraphType)
        {
            Series TmpSeries = null;
            XYDiagram TmpDiagram = null;

            TmpSeries = GetBandwidthLast7DaysSeries(ConnType, BandID, GraphType);

            if (BandID == FilterID.NETWORK_BAND_DOWN)
            {
                this.chartControl_BandwidthDown.Series.Add(TmpSeries);
                TmpDiagram = (XYDiagram)this.chartControl_BandwidthDown.Diagram;
                TmpDiagram.AxisY.Alignment = AxisAlignment.Near;
                TmpDiagram.AxisY.Label.TextColor = Color.FromArgb(111, 211, 78);
                TmpDiagram.AxisX.Label.TextColor = Color.FromArgb(111, 211, 78);
            }
            else if (BandID == FilterID.NETWORK_BAND_UP)
            {
                this.chartControl_BandwidthUp.Series.Add(TmpSeries);
                TmpDiagram = (XYDiagram)this.chartControl_BandwidthUp.Diagram;
                TmpDiagram.AxisY.Alignment = AxisAlignment.Far;
                TmpDiagram.AxisY.Label.TextColor = Color.FromArgb(0, 188, 255);
                TmpDiagram.AxisX.Label.TextColor = Color.FromArgb(0, 188, 255);
            }

            // TmpDiagram stays null for any band other than up or down, so no axis styling is
            // applied then.
            if (TmpDiagram != null)
            {
                if (BandID == FilterID.NETWORK_BAND_DOWN || BandID == FilterID.NETWORK_BAND_UP)
                {
                    // x-Axis & y-Axis
                    TmpDiagram.AxisX.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    TmpDiagram.AxisY.Visibility = DevExpress.Utils.DefaultBoolean.True;

                    // y-Axis -- Grid Line
                    TmpDiagram.AxisY.GridLines.Visible = false;

                    // y-Axis -- Tickmarks
                    TmpDiagram.AxisY.Tickmarks.MinorVisible = false;
                    TmpDiagram.AxisX.Tickmarks.MinorVisible = false;
                    TmpDiagram.AxisX.Tickmarks.Visible = false;
                    TmpDiagram.AxisY.Tickmarks.Visible = false;

                    // y-Axis -- String Format
                    TmpDiagram.AxisY.Label.TextPattern = "{V} " + this.resources.GetString("treeListColumn2.Caption");
                }
            }
        }
        
        // Event Handlers
        private void comboBox_topAppCategory_OnSelectionChanged(object sender, EventArgs e)
        {
            // Compares the item text rather than the index because the designer sets Sorted on
            // this combo box, so item positions need not follow the resource key order.
            CategoryID NewCatID;

            // Find Category ID from itemname of selected combobox item
            string ItemName = this.comboBox_topApps.SelectedItem.ToString();

            if (ItemName == this.resources.GetString("comboBox_topApps.Properties.Items1"))
            {
                NewCatID = CategoryID.CREATOR;
            }
            else if (ItemName == this.resources.GetString("comboBox_topApps.Properties.Items2"))
            {
                NewCatID = CategoryID.DOWNLOADS;
            }
            else if (ItemName == this.resources.GetString("comboBox_topApps.Properties.Items3"))
            {
                NewCatID = CategoryID.GAMES;
            }
            else if (ItemName == this.resources.GetString("comboBox_topApps.Properties.Items4"))
            {
                NewCatID = CategoryID.DEFAULT;
            }
            else if (ItemName == this.resources.GetString("comboBox_topApps.Properties.Items5"))
            {
                NewCatID = CategoryID.REALTIME;
            }
            else if (ItemName == this.resources.GetString("comboBox_topApps.Properties.Items6"))
            {
                NewCatID = CategoryID.STREAMING;
            }
            else
            {
                // The first resource item, and any text that matches no key, falls back to ALL.
                NewCatID = CategoryID.ALL;
            }
            // Logs the chosen category as an int before the lists are reloaded.
            ETW_EventSourceUserExperienceData_Statistics.Default.TrackUserExperienceData<int>(_iSourceLocation, 3, 1, -1, (int)NewCatID);
            UpdateTopAppsUI(NewCatID);
        }
        
        private void comboBox_networkTraffic_OnSelectionChanged(object sender, EventArgs e)
        {
            // Maps the localized item text to a connection type; the first item and any unmatched
            // text give ALL.
            NetworkInterface_ConnectionType NewConnType;
            string ItemName = this.comboBox_networkTraffic.SelectedItem.ToString();

            if (ItemName == this.resources.GetString("comboBox_networkTraffic.Properties.Items1"))
            {
                NewConnType = NetworkInterface_ConnectionType.WIFI;
            }
            else if (ItemName == this.resources.GetString("comboBox_networkTraffic.Properties.Items2"))
            {
                NewConnType = NetworkInterface_ConnectionType.WIRED;
            }
            else
            {
                NewConnType = NetworkInterface_ConnectionType.ALL;
            }
            // Logs the chosen connection type as an int before the charts are redrawn.
            ETW_EventSourceUserExperienceData_Statistics.Default.TrackUserExperienceData<int>(_iSourceLocation, 3, 2, -1, (int)NewConnType);
            UpdateBandwithLast7DaysUI(NewConnType);
        }
        
        private void hyperlinkLabelControl1_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            // Passes the link text of the clicked label straight to the shell.
            Process.Start(e.Link);
        }

        /// <summary>
        /// Builds (label, whole hours) pairs from the helper's category map. It skips "All",
        /// renames "Default" with the categoryProductivity resource and merges "Downloads" and
        /// "WebDownloads" into one row. Keys not listed here are dropped. Rows are sorted by hours,
        /// highest first.
        /// </summary>
        private void UpdateCategoryByTimeUI()
        {
            List<(string, int)> TmpList = null;
            int DownloadHours = 0;

            // Create List: Format Category Names & Eliminate Category
            TmpList = new List<(string, int)> { };
            foreach (KeyValuePair<string, TimeSpan> tmp in _ICollectionHelper.CategoriesTimeSpanDict)
            {
                if (tmp.Key != "All")
                {
                    if (tmp.Key == "Default")
                    {
                        TmpList.Add((this.resources.GetString("categoryProductivity"), (int)tmp.Value.TotalHours));
                    }
                    else if (tmp.Key == "Downloads" || tmp.Key == "WebDownloads")
                    {
                        // Each span is cut to whole hours before adding. 3.9 h of Downloads plus
                        // 2.5 h of WebDownloads gives 3 + 2 = 5, not 6.
                        DownloadHours = DownloadHours + (int)tmp.Value.TotalHours;
                    }
                    else
                    if (tmp.Key == "RealTime")
                    {
                        TmpList.Add((this.resources.GetString("categoryRealTime"), (int)tmp.Value.TotalHours));
                    }
                    else
                    if (tmp.Key == "Creator")
                    {
                        TmpList.Add((this.resources.GetString("categoryCreator"), (int)tmp.Value.TotalHours));
                    }
                    else
                    if (tmp.Key == "Streaming")
                    {
                        TmpList.Add((this.resources.GetString("categoryStreaming"), (int)tmp.Value.TotalHours));
                    }
                    else
                    if (tmp.Key == "Games")
                    {
                        TmpList.Add((this.resources.GetString("categoryGames"), (int)tmp.Value.TotalHours));
                    }
                }
            }
            // Added after the loop, so the downloads row is always present, with 0 hours when
            // neither key exists.
            TmpList.Add((this.resources.GetString("categoryDownloads"), DownloadHours));
            TmpList.Sort((x, y) => y.Item2.CompareTo(x.Item2));

            // Create DataTable
            SetTreeListFont(this.treeList_categoryByTime);
            this.treeList_categoryByTime.DataSource = CreateDataTable_CategoryHours(TmpList);
        }

        /// <summary>
        /// Lists every access point in the helper's map, highest AvgWifiScore first, then binds the
        /// table built from them.
        /// </summary>
        private void UpdateNetworkHistoryUI()
        {
            List<AccessPoint> TmpList = null;

            // Create List: Sort By Score
            TmpList = _ICollectionHelper.AccessPointDict.Values.ToList();
            TmpList.Sort((x, y) => y.AvgWifiScore.CompareTo(x.AvgWifiScore));

            // Create DataTable
            SetTreeListFont(this.treeList_networkHistory);
            this.treeList_networkHistory.DataSource = CreateDataTable_AccessPoint(TmpList);
        }
        /// <summary>
        /// Gives every column header a new 7.5 pt bold font. It runs before each rebind in this
        /// class.
        /// </summary>
        private void SetTreeListFont(DevExpress.XtraTreeList.TreeList TL)
        {
            foreach (DevExpress.XtraTreeList.Columns.TreeListColumn tmp in TL.Columns)
            {
                tmp.AppearanceHeader.Font = new Font("Default", 7.5f, FontStyle.Bold);
            }
        }
        /// <summary>
        /// Picks the up or down array for Wi-Fi, wired or total traffic; any other connection type
        /// falls to the total arrays. It returns null when the filter is neither up nor down.
        /// </summary>
        private Series GetBandwidthLast7DaysSeries(NetworkInterface_ConnectionType ConnType, FilterID FilID, ViewType GraphType)
        {
            Series TmpSeries = null;
            string SeriesName = "";
            DataTable TmpDataTable = null;

            switch (ConnType)
            {
                case NetworkInterface_ConnectionType.WIFI:
                    {
                        if (FilID == FilterID.NETWORK_BAND_UP)
                        {
                            SeriesName = "Traffic Up Past 7 Days";
                            TmpDataTable = CreateDataTable_BandwidthPast7Days(_ICollectionHelper.BandwidthPast7Days.WifiUp);
                        }
                        else if (FilID == FilterID.NETWORK_BAND_DOWN)
                        {
                            SeriesName = "Traffic Down Past 7 Days";
                            TmpDataTable = CreateDataTable_BandwidthPast7Days(_ICollectionHelper.BandwidthPast7Days.WifiDown);
                        }
                        break;
                    }
                case NetworkInterface_ConnectionType.WIRED:
                    {
                        if (FilID == FilterID.NETWORK_BAND_UP)
                        {
                            SeriesName = "Traffic Up Past 7 Days";
                            TmpDataTable = CreateDataTable_BandwidthPast7Days(_ICollectionHelper.BandwidthPast7Days.WiredUp);
                        }
                        else if (FilID == FilterID.NETWORK_BAND_DOWN)
                        {
                            SeriesName = "Traffic Down Past 7 Days";
                            TmpDataTable = CreateDataTable_BandwidthPast7Days(_ICollectionHelper.BandwidthPast7Days.WiredDown);
                        }
                        break;
                    }
                default:
                    {
                        if (FilID == FilterID.NETWORK_BAND_UP)
                        {
                            SeriesName = "Traffic Up Past 7 Days";
                            TmpDataTable = CreateDataTable_BandwidthPast7Days(_ICollectionHelper.BandwidthPast7Days.TotalUp);
                        }
                        else if (FilID == FilterID.NETWORK_BAND_DOWN)
                        {
                            SeriesName = "Traffic Down Past 7 Days";
                            TmpDataTable = CreateDataTable_BandwidthPast7Days(_ICollectionHelper.BandwidthPast7Days.TotalDown);
                        }
                        break;
                    }
            }

            // Create New Series
            if (TmpDataTable != null)
            {
                TmpSeries = new Series(SeriesName, GraphType);
                // These column names must match those created in
                // CreateDataTable_BandwidthPast7Days.
                TmpSeries.BindToData(TmpDataTable, "Day", "Traffic");
                // A qualitative argument scale keeps the seven day labels as separate categories
                // in row order.
                TmpSeries.ArgumentScaleType = ScaleType.Qualitative;
                TmpSeries.ValueScaleType = ScaleType.Numerical;
            }

            // Return
            return TmpSeries;
        }

        // DataTable Creation
        private DataTable CreateDataTable_CategoryHours(List<(string, int)> TmpList)
        {
            // Column names match the FieldName values the designer gives the category and hours
            // columns, which is how the tree list finds them.
            DataTable returnDataTable = new DataTable();
            returnDataTable.Columns.Add("category", typeof(string));
            returnDataTable.Columns.Add("hours", typeof(int));

            // Add Categories
            foreach (var tmp in TmpList)
            {
                returnDataTable.Rows.Add(tmp.Item1, tmp.Item2);
            }

            return returnDataTable;
        }
        /// <summary>
        /// Colours the avgwifi cell by its 0-100 value: 40 or less is red, 41 to 80 is yellow,
        /// above 80 is light green. A "-" cell, meaning no Wi-Fi connections, keeps the default
        /// colour.
        /// </summary>
        private void treeList_networkHistory_NodeCellStyle(object sender, EventArgs e)
        {
            var args = (DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs)e;

            if (args.Column.FieldName == "avgwifi")
            {
                string WifiScore = (string)args.Node.GetValue("avgwifi");
                if (WifiScore != "-")
                {
                    // The text was written by CreateDataTable_AccessPoint from an int, so it
                    // parses back to that number.
                    var score_val = int.Parse(WifiScore);
                    if (score_val <= SCORE_0)
                    {
                        args.Appearance.ForeColor = Color.Red;
                    }
                    else if ((score_val > SCORE_0) & (score_val <= SCORE_1))
                    {
                        args.Appearance.ForeColor = Color.Red;
                    }
                    else if ((score_val > SCORE_1) & (score_val <= SCORE_2))
                    {
                        args.Appearance.ForeColor = Color.Yellow;
                    }
                    else if ((score_val > SCORE_2) & (score_val <= SCORE_3))
                    {
                        args.Appearance.ForeColor = Color.Yellow;
                    }
                    else
                    {
                        args.Appearance.ForeColor = Color.LightGreen;
                    }
                }
            }
        }

        (double min, double max) GetMinMaxWifiScore(List<AccessPoint> APList)
        {
            // Only access points with at least one Wi-Fi connection count. If none qualifies, max
            // stays at the -1.0 sentinel, which DriverScore and LegacyScore check for.
            var result = (min: (double)Int32.MaxValue, max: -1.0);
            foreach (var ap in APList)
            {
                if (ap.ConnectionsWifi > 0)
                {
                    var wifiScore = ap.AvgWifiScore;
                    if (wifiScore > result.max)
                    {
                        result.max = wifiScore;
                    }
                    if (wifiScore < result.min)
                    {
                        result.min = wifiScore;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Maps a raw driver score onto a 0-100 style scale in bands. The first band is 0-40, then
        /// 40-70, 70-95, and 95-100 above 2,000,000. Examples: 10,000 gives 20; 110,000 gives 55;
        /// 600,000 gives 82.5; 1,500,000 gives 97.5. Within each band the value rises with
        /// RawScore.
        /// </summary>
        static public double DriverScore(double RawScore, double HighestScore)
        {
            double result = -1.0;
            // The -1.0 sentinel from GetMinMaxWifiScore returns a fixed 98 whatever RawScore is.
            if (HighestScore == -1.0)
            {
                result = 98.0;
            }
            else if (RawScore < 20000.0)
            {
                result = RawScore / 20000.0 * 40.0;
            }
            else if (RawScore < 200000.0)
            {
                result = (RawScore - 20000.0) / 180000.0 * 30.0 + 40.0;
            }
            else if (RawScore < 1000000.0)
            {
                result = (RawScore - 200000.0) / 800000.0 * 25.0 + 70.0;
            }
            else if (RawScore < 2000000.0)
            {
                result = (RawScore - 1000000.0) / 1000000.0 * 5.0 + 95.0;
            }
            else if (HighestScore == 0.0)
            { // very unlikely
                result = 100.0;
            }
            else
            {
                // From 2,000,000 up, the result depends on the highest score. With raw 3,000,000
                // and highest 4,000,000 it gives 3/4 * 5 + 95 = 98.75. The highest score itself
                // gives exactly 100.
                result = RawScore / HighestScore * 5.0 + 95.0;
            }
            return result;
        }

        /// <summary>
        /// Scales against the larger of 70 and the highest score. Raw 35 with highest 50 gives 35 /
        /// 70 * 100 = 50; raw 90 with highest 90 gives 100.
        /// </summary>
        static public double LegacyScore(double RawScore, double HighestScore)
        {
            double result;
            if (HighestScore == -1.0)
            {
                result = 98.0;
            }
            else
            {
                result = RawScore / Math.Max(70.0, HighestScore) * 100.0;
            }
            return result;
        }

        /// <summary>
        /// The flag picks the scale. The cast to int truncates, so 82.5 becomes 82, and only the
        /// upper end is capped here.
        /// </summary>
        static public int NormalizeScore(double RawScore, double HighestScore, bool IsUsingDriverScore)
        {
            /* always return [0:100] score */
            int wifiScore = -1;
 
            if (IsUsingDriverScore)
            {
                wifiScore = (int)DriverScore(RawScore, HighestScore);
            }
            else
            {
                wifiScore = (int) LegacyScore(RawScore, HighestScore);
            }

            // Set max to 100
            if (wifiScore > 100)
                wifiScore = 100;

            return wifiScore;
        }

        /// <summary>
        /// Column names match the designer's FieldName values for the network history list. avgwifi
        /// is a string so a row can hold "-" instead of a number.
        /// </summary>
        private DataTable CreateDataTable_AccessPoint(List<AccessPoint> APList)
        {
            DataTable returnDataTable = new DataTable();

            returnDataTable.Columns.Add("name", typeof(string));
            returnDataTable.Columns.Add("traffic", typeof(double));
            returnDataTable.Columns.Add("hours", typeof(int));
            returnDataTable.Columns.Add("avgwifi", typeof(string));

            // Only the max of this pair is used, as the HighestScore for every row.
            var minmaxScore = GetMinMaxWifiScore(APList);
            double minScore = minmaxScore.min;
            double maxScore = minmaxScore.max;

            for (int i = 0; i < APList.Count; i++ )
            {
                AccessPoint AP= APList[i];
                if (AP.ConnectionsWifi>0)
                {
                    // now we have numbers from 0-100
                    int wifiScore = NormalizeScore(AP.AvgWifiScore, maxScore, _isUsingDriverScoring);
                    returnDataTable.Rows.Add(AP.NetworkName, AP.BandwidthTotalGB, AP.HoursTotal, wifiScore.ToString());
                }
                else
                {
                    returnDataTable.Rows.Add(AP.NetworkName, AP.BandwidthTotalGB, AP.HoursTotal, "-");
                }
            }

            return returnDataTable;
        }

        /// <summary>
        /// Reads the first seven entries in order: index 0 goes to the day1 label and index 6 to
        /// day7. Each value is converted with BitsToMegaBits, so fractions are dropped.
        /// </summary>
        private DataTable CreateDataTable_BandwidthPast7Days(long[] TmpList)
        {
            DataTable returnDataTable = new DataTable();
            returnDataTable.Columns.Add("Day", typeof(string));
            returnDataTable.Columns.Add("Traffic", typeof(long));

            returnDataTable.Rows.Add(this.resources.GetString("day1"), BitsToMegaBits(TmpList[0]));
            returnDataTable.Rows.Add(this.resources.GetString("day2"), BitsToMegaBits(TmpList[1]));
            returnDataTable.Rows.Add(this.resources.GetString("day3"), BitsToMegaBits(TmpList[2]));
            returnDataTable.Rows.Add(this.resources.GetString("day4"), BitsToMegaBits(TmpList[3]));
            returnDataTable.Rows.Add(this.resources.GetString("day5"), BitsToMegaBits(TmpList[4]));
            returnDataTable.Rows.Add(this.resources.GetString("day6"), BitsToMegaBits(TmpList[5]));
            returnDataTable.Rows.Add(this.resources.GetString("day7"), BitsToMegaBits(TmpList[6]));

            return returnDataTable;
        }

        // Background Color Change
        private void panel_topAppBandwidth_OnBackColorChange(object sender, EventArgs e)
        {
            // The tree list's back colour decides the theme. Black keeps black panels and white
            // learn-more text. Any other colour switches every panel and both charts to LightGray,
            // and gives the learn-more label black text and the traffic label the combo box's text
            // colour.
            Color TL_Backcolor = this.treeList_topAppBandwidth.BackColor;

            this.labelControl_learnMore.Appearance.ForeColor = Color.White;
            if (TL_Backcolor != Color.Black)
            {
                TL_Backcolor = Color.LightGray;
                this.labelControl_networkTraffic.Appearance.ForeColor = this.comboBox_topApps.ForeColor;
                this.labelControl_learnMore.Appearance.ForeColor = Color.Black;
            }

            this.panel_topAppBandwidth.BackColor = TL_Backcolor;
            this.chartControl_BandwidthDown.BackColor = TL_Backcolor;
            this.chartControl_BandwidthUp.BackColor = TL_Backcolor;
            this.panel_topAppTime.BackColor = TL_Backcolor;
            this.panel_learnMore.BackColor = TL_Backcolor;
            this.panel_networkHistory.BackColor = TL_Backcolor;
            this.panel_categoryByTime.BackColor = TL_Backcolor;
            // Set in both cases, so the label always takes the combo box's background.
            this.labelControl_networkTraffic.BackColor = this.comboBox_topApps.BackColor;
        }

        /// <summary>
        /// With consent, the learn-more panel and the traffic label leave the body panel, leaving
        /// the category and network history views.
        /// </summary>
        private void SetConsentUIYes()
        {
            this.panel_controlBody.Controls.Remove(this.panel_learnMore);
            this.panel_controlBody.Controls.Remove(this.labelControl_networkTraffic);
        }
        /// <summary>
        /// Without consent, the category panel, the network history panel and the traffic combo box
        /// leave the body panel.
        /// </summary>
        private void SetConsentUINo()
        {
            this.panel_controlBody.Controls.Remove(this.panel_categoryByTime);
            this.panel_controlBody.Controls.Remove(this.panel_networkHistory);
            this.panel_controlBody.Controls.Remove(this.comboBox_networkTraffic);
        }
        public void SetConsentUI(DCAConsentRegistry ConsentVal)
        {
            // Any value other than CONSENT_YES gets the reduced layout.
            if (ConsentVal == DCAConsentRegistry.CONSENT_YES)
            {
                SetConsentUIYes();
            }
            else
            {
                SetConsentUINo();
            }
        }
    }
}
