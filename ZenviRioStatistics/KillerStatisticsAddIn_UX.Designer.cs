using System;
using System.Drawing;
using DevExpress.XtraEditors.Controls;

namespace ZenviRio_Statistics
{
    partial class KillerStatisticsAddIn_UX
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KillerStatisticsAddIn_UX));
            DevExpress.XtraCharts.ChartTitle chartTitle1 = new DevExpress.XtraCharts.ChartTitle();
            DevExpress.XtraCharts.ChartTitle chartTitle2 = new DevExpress.XtraCharts.ChartTitle();
            this.panel_controlBody = new PriraRio.Panel_Skinned();
            this.panel_networkHistory = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_TitleGradient5 = new DevExpress.XtraEditors.PanelControl();
            this.treeList_networkHistory = new DevExpress.XtraTreeList.TreeList();
            this.networkHistory_col_name = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.networkHistory_col_traffic = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.networkHistory_col_hours = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.networkHistory_col_avgWifi = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel_categoryByTime = new DevExpress.XtraEditors.PanelControl();
            this.treeList_categoryByTime = new DevExpress.XtraTreeList.TreeList();
            this.categoryByTime_col_category = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.categoryByTime_col_hours = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl_TitleGradient6 = new DevExpress.XtraEditors.PanelControl();
            this.comboBox_networkTraffic = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel_learnMore = new DevExpress.XtraEditors.PanelControl();
            this.hyperlinkLabelControl1 = new DevExpress.XtraEditors.HyperlinkLabelControl();
            this.labelControl_learnMore = new DevExpress.XtraEditors.LabelControl();
            this.panel_learnMoreGraphic = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_networkTraffic = new DevExpress.XtraEditors.LabelControl();
            this.comboBox_topApps = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chartControl_BandwidthUp = new DevExpress.XtraCharts.ChartControl();
            this.chartControl_BandwidthDown = new DevExpress.XtraCharts.ChartControl();
            this.panel_topAppBandwidth = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_TitleGradient1 = new DevExpress.XtraEditors.PanelControl();
            this.treeList_topAppBandwidth = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panel_topAppTime = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_TitleGradient2 = new DevExpress.XtraEditors.PanelControl();
            this.treeList_topAppTime = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl_PanelPattern = new DevExpress.XtraEditors.LabelControl();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panel_controlBody)).BeginInit();
            this.panel_controlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_networkHistory)).BeginInit();
            this.panel_networkHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_networkHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_categoryByTime)).BeginInit();
            this.panel_categoryByTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_categoryByTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_networkTraffic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_learnMore)).BeginInit();
            this.panel_learnMore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_learnMoreGraphic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_topApps.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_BandwidthUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_BandwidthDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_topAppBandwidth)).BeginInit();
            this.panel_topAppBandwidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_topAppBandwidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_topAppTime)).BeginInit();
            this.panel_topAppTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_topAppTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_controlBody
            // 
            this.panel_controlBody.Controls.Add(this.panel_networkHistory);
            this.panel_controlBody.Controls.Add(this.panel_categoryByTime);
            this.panel_controlBody.Controls.Add(this.comboBox_networkTraffic);
            this.panel_controlBody.Controls.Add(this.panel_learnMore);
            this.panel_controlBody.Controls.Add(this.labelControl_networkTraffic);
            this.panel_controlBody.Controls.Add(this.comboBox_topApps);
            this.panel_controlBody.Controls.Add(this.chartControl_BandwidthUp);
            this.panel_controlBody.Controls.Add(this.chartControl_BandwidthDown);
            this.panel_controlBody.Controls.Add(this.panel_topAppBandwidth);
            this.panel_controlBody.Controls.Add(this.panel_topAppTime);
            this.panel_controlBody.Controls.Add(this.labelControl_PanelPattern);
            this.panel_controlBody.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panel_controlBody, "panel_controlBody");
            this.panel_controlBody.Name = "panel_controlBody";
            this.panel_controlBody.SkinItemName = "Panel_Dark";
            // 
            // panel_networkHistory
            // 
            resources.ApplyResources(this.panel_networkHistory, "panel_networkHistory");
            this.panel_networkHistory.Appearance.Options.UseBackColor = true;
            this.panel_networkHistory.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_networkHistory.Controls.Add(this.panelControl_TitleGradient5);
            this.panel_networkHistory.Controls.Add(this.treeList_networkHistory);
            this.panel_networkHistory.Name = "panel_networkHistory";
            // 
            // panelControl_TitleGradient5
            // 
            this.panelControl_TitleGradient5.Appearance.BackColor = Color.FromArgb(1, 115, 165);
            this.panelControl_TitleGradient5.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl_TitleGradient5, "panelControl_TitleGradient5");
            this.panelControl_TitleGradient5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TitleGradient5.Name = "panelControl_TitleGradient5";
            // 
            // treeList_networkHistory
            // 
            resources.ApplyResources(this.treeList_networkHistory, "treeList_networkHistory");
            this.treeList_networkHistory.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_networkHistory.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.networkHistory_col_name,
            this.networkHistory_col_traffic,
            this.networkHistory_col_hours,
            this.networkHistory_col_avgWifi});
            this.treeList_networkHistory.Name = "treeList_networkHistory";
            this.treeList_networkHistory.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_networkHistory.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_networkHistory.OptionsView.ShowIndicator = false;
            this.treeList_networkHistory.Appearance.HeaderPanel.BackColor = Color.Transparent;
            this.treeList_networkHistory.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeList_networkHistory.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(this.treeList_networkHistory_NodeCellStyle);
            // 
            // networkHistory_col_name
            // 
            this.networkHistory_col_name.AppearanceCell.Options.UseTextOptions = true;
            resources.ApplyResources(this.networkHistory_col_name, "networkHistory_col_name");
            this.networkHistory_col_name.FieldName = "name";
            this.networkHistory_col_name.Name = "networkHistory_col_name";
            this.networkHistory_col_name.OptionsColumn.AllowEdit = false;
            this.networkHistory_col_name.OptionsColumn.AllowFocus = false;
            this.networkHistory_col_name.OptionsColumn.AllowMove = false;
            this.networkHistory_col_name.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.networkHistory_col_name.OptionsColumn.AllowSort = false;
            this.networkHistory_col_name.OptionsColumn.ReadOnly = true;
            this.networkHistory_col_name.Caption = "    " + resources.GetString("networkHistory_col_name.Caption");
            // 
            // networkHistory_col_traffic
            // 
            this.networkHistory_col_traffic.AppearanceCell.Options.UseTextOptions = true;
            this.networkHistory_col_traffic.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.networkHistory_col_traffic.AppearanceHeader.Options.UseTextOptions = true;
            this.networkHistory_col_traffic.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.networkHistory_col_traffic, "networkHistory_col_traffic");
            this.networkHistory_col_traffic.FieldName = "traffic";
            this.networkHistory_col_traffic.Name = "networkHistory_col_traffic";
            this.networkHistory_col_traffic.OptionsColumn.AllowEdit = false;
            this.networkHistory_col_traffic.OptionsColumn.AllowFocus = false;
            this.networkHistory_col_traffic.OptionsColumn.AllowMove = false;
            this.networkHistory_col_traffic.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.networkHistory_col_traffic.OptionsColumn.AllowSort = false;
            this.networkHistory_col_traffic.OptionsColumn.ReadOnly = true;
            this.networkHistory_col_traffic.OptionsFilter.AllowFilter = false;
            // 
            // networkHistory_col_hours
            // 
            this.networkHistory_col_hours.AppearanceCell.Options.UseTextOptions = true;
            this.networkHistory_col_hours.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.networkHistory_col_hours.AppearanceHeader.Options.UseTextOptions = true;
            this.networkHistory_col_hours.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.networkHistory_col_hours, "networkHistory_col_hours");
            this.networkHistory_col_hours.FieldName = "hours";
            this.networkHistory_col_hours.Name = "networkHistory_col_hours";
            this.networkHistory_col_hours.OptionsColumn.AllowEdit = false;
            this.networkHistory_col_hours.OptionsColumn.AllowFocus = false;
            this.networkHistory_col_hours.OptionsColumn.AllowMove = false;
            this.networkHistory_col_hours.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.networkHistory_col_hours.OptionsColumn.AllowSort = false;
            this.networkHistory_col_hours.OptionsColumn.ReadOnly = true;
            this.networkHistory_col_hours.OptionsFilter.AllowFilter = false;
            // 
            // networkHistory_col_avgWifi
            // 
            this.networkHistory_col_avgWifi.AppearanceCell.Options.UseTextOptions = true;
            this.networkHistory_col_avgWifi.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.networkHistory_col_avgWifi.AppearanceHeader.Options.UseTextOptions = true;
            this.networkHistory_col_avgWifi.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.networkHistory_col_avgWifi.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.networkHistory_col_avgWifi, "networkHistory_col_avgWifi");
            this.networkHistory_col_avgWifi.FieldName = "avgwifi";
            this.networkHistory_col_avgWifi.Name = "networkHistory_col_avgWifi";
            this.networkHistory_col_avgWifi.OptionsColumn.AllowEdit = false;
            this.networkHistory_col_avgWifi.OptionsColumn.AllowFocus = false;
            this.networkHistory_col_avgWifi.OptionsColumn.AllowMove = false;
            this.networkHistory_col_avgWifi.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.networkHistory_col_avgWifi.OptionsColumn.AllowSort = false;
            this.networkHistory_col_avgWifi.OptionsColumn.ReadOnly = true;
            this.networkHistory_col_avgWifi.OptionsFilter.AllowFilter = false;
            // 
            // panel_categoryByTime
            // 
            resources.ApplyResources(this.panel_categoryByTime, "panel_categoryByTime");
            this.panel_categoryByTime.Appearance.BackColor = System.Drawing.SystemColors.Desktop;
            this.panel_categoryByTime.Appearance.Options.UseBackColor = true;
            this.panel_categoryByTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_categoryByTime.Controls.Add(this.treeList_categoryByTime);
            this.panel_categoryByTime.Controls.Add(this.panelControl_TitleGradient6);
            this.panel_categoryByTime.Name = "panel_categoryByTime";
            // 
            // treeList_categoryByTime
            // 
            resources.ApplyResources(this.treeList_categoryByTime, "treeList_categoryByTime");
            this.treeList_categoryByTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_categoryByTime.Name = "treeList_categoryByTime";
            this.treeList_categoryByTime.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_categoryByTime.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_categoryByTime.OptionsView.ShowIndicator = false;
            this.treeList_categoryByTime.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.categoryByTime_col_category,
            this.categoryByTime_col_hours});
            this.categoryByTime_col_category.OptionsColumn.AllowEdit = false;
            this.categoryByTime_col_category.OptionsColumn.AllowFocus = false;
            this.categoryByTime_col_category.OptionsColumn.AllowMove = false;
            this.categoryByTime_col_category.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.categoryByTime_col_category.OptionsColumn.AllowSort = false;
            this.categoryByTime_col_category.OptionsColumn.ReadOnly = true;
            this.categoryByTime_col_category.FieldName = "category";
            this.categoryByTime_col_category.Name = "categoryByTime_col_category";
            resources.ApplyResources(this.categoryByTime_col_category, "categoryByTime_col_category");
            this.categoryByTime_col_category.Caption = "    " + resources.GetString("categoryByTime_col_category.Caption");
            // 
            // categoryByTime_col_hours
            // 
            this.categoryByTime_col_hours.AppearanceCell.Options.UseTextOptions = true;
            this.categoryByTime_col_hours.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.categoryByTime_col_hours.AppearanceHeader.Options.UseTextOptions = true;
            this.categoryByTime_col_hours.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.categoryByTime_col_hours, "categoryByTime_col_hours");
            this.categoryByTime_col_hours.FieldName = "hours";
            this.categoryByTime_col_hours.Name = "categoryByTime_col_hours";
            this.categoryByTime_col_hours.OptionsColumn.AllowEdit = false;
            this.categoryByTime_col_hours.OptionsColumn.AllowFocus = false;
            this.categoryByTime_col_hours.OptionsColumn.AllowMove = false;
            this.categoryByTime_col_hours.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.categoryByTime_col_hours.OptionsColumn.AllowSort = false;
            this.categoryByTime_col_hours.OptionsColumn.ReadOnly = true;
            this.categoryByTime_col_hours.OptionsFilter.AllowFilter = false;
            // 
            // panelControl_TitleGradient6
            // 
            this.panelControl_TitleGradient6.Appearance.BackColor = Color.FromArgb(1, 115, 165);
            this.panelControl_TitleGradient6.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl_TitleGradient6, "panelControl_TitleGradient6");
            this.panelControl_TitleGradient6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TitleGradient6.Name = "panelControl_TitleGradient6";
            // 
            // comboBox_networkTraffic
            // 
            resources.ApplyResources(this.comboBox_networkTraffic, "comboBox_networkTraffic");
            this.comboBox_networkTraffic.Name = "comboBox_networkTraffic";
            this.comboBox_networkTraffic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBox_networkTraffic.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBox_networkTraffic.Properties.Buttons"))))});
            this.comboBox_networkTraffic.Properties.DropDownRows = 3;
            this.comboBox_networkTraffic.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBox_networkTraffic.Properties.Items"),
            resources.GetString("comboBox_networkTraffic.Properties.Items1"),
            resources.GetString("comboBox_networkTraffic.Properties.Items2")});
            this.comboBox_networkTraffic.SelectedIndexChanged += new System.EventHandler(this.comboBox_networkTraffic_OnSelectionChanged);
            // 
            // panel_learnMore
            // 
            resources.ApplyResources(this.panel_learnMore, "panel_learnMore");
            this.panel_learnMore.Appearance.Options.UseBackColor = true;
            this.panel_learnMore.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_learnMore.Controls.Add(this.hyperlinkLabelControl1);
            this.panel_learnMore.Controls.Add(this.labelControl_learnMore);
            this.panel_learnMore.Controls.Add(this.panel_learnMoreGraphic);
            this.panel_learnMore.Name = "panel_learnMore";
            // 
            // hyperlinkLabelControl1
            // 
            resources.ApplyResources(this.hyperlinkLabelControl1, "hyperlinkLabelControl1");
            this.hyperlinkLabelControl1.Name = "hyperlinkLabelControl1";
            this.hyperlinkLabelControl1.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.hyperlinkLabelControl1_HyperlinkClick);
            // 
            // labelControl_learnMore
            // 
            this.labelControl_learnMore.Appearance.Options.UseFont = true;
            this.labelControl_learnMore.Appearance.Options.UseForeColor = true;
            this.labelControl_learnMore.Appearance.Options.UseTextOptions = true;
            this.labelControl_learnMore.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl_learnMore.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_learnMore.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_learnMore.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_learnMore.Name = "labelControl_learnMore";
            resources.ApplyResources(this.labelControl_learnMore, "labelControl_learnMore");
            this.labelControl_learnMore.Appearance.ForeColor = Color.White;
            // 
            // panel_learnMoreGraphic
            // 
            this.panel_learnMoreGraphic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_learnMoreGraphic.ContentImage = global::ZenviRio_Statistics.Properties.Resources.LearnMore;
            resources.ApplyResources(this.panel_learnMoreGraphic, "panel_learnMoreGraphic");
            this.panel_learnMoreGraphic.Name = "panel_learnMoreGraphic";
            // 
            // labelControl_networkTraffic
            // 
            resources.ApplyResources(this.labelControl_networkTraffic, "labelControl_networkTraffic");
            this.labelControl_networkTraffic.Appearance.Options.UseFont = true;
            this.labelControl_networkTraffic.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl_networkTraffic.Name = "labelControl_networkTraffic";
            this.labelControl_networkTraffic.Appearance.Font = (Font)resources.GetObject("labelControl_networkTraffic.Appearance.Font");
            this.labelControl_networkTraffic.Appearance.FontStyleDelta = FontStyle.Bold;
            this.labelControl_networkTraffic.Appearance.Options.UseTextOptions = true;
            this.labelControl_networkTraffic.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_networkTraffic.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_networkTraffic.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            // 
            // comboBox_topApps
            // 
            resources.ApplyResources(this.comboBox_topApps, "comboBox_topApps");
            this.comboBox_topApps.Name = "comboBox_topApps";
            this.comboBox_topApps.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBox_topApps.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBox_topApps.Properties.Buttons"))))});
            this.comboBox_topApps.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBox_topApps.Properties.Items"),
            resources.GetString("comboBox_topApps.Properties.Items1"),
            resources.GetString("comboBox_topApps.Properties.Items2"),
            resources.GetString("comboBox_topApps.Properties.Items3"),
            resources.GetString("comboBox_topApps.Properties.Items4"),
            resources.GetString("comboBox_topApps.Properties.Items5"),
            resources.GetString("comboBox_topApps.Properties.Items6")});
            this.comboBox_topApps.Properties.Sorted = true;
            this.comboBox_topApps.SelectedIndexChanged += new System.EventHandler(this.comboBox_topAppCategory_OnSelectionChanged);
            // 
            // chartControl_BandwidthUp
            // 
            resources.ApplyResources(this.chartControl_BandwidthUp, "chartControl_BandwidthUp");
            this.chartControl_BandwidthUp.BorderOptions.Color = Color.FromArgb(1, 115, 165);
            this.chartControl_BandwidthUp.Legend.Name = "Default Legend";
            this.chartControl_BandwidthUp.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl_BandwidthUp.Name = "chartControl_BandwidthUp";
            this.chartControl_BandwidthUp.PaletteName = "Custom Blue";
            this.chartControl_BandwidthUp.PaletteRepository.Add("Custom Blue", new DevExpress.XtraCharts.Palette("Custom Blue", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(Color.FromArgb(0, 188, 255), Color.FromArgb(0, 188, 255))}));
            this.chartControl_BandwidthUp.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            resources.ApplyResources(chartTitle1, "chartTitle1");
            chartTitle1.TextColor = Color.FromArgb(0, 188, 255);
            chartTitle1.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartControl_BandwidthUp.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle1});
            // 
            // chartControl_BandwidthDown
            // 
            resources.ApplyResources(this.chartControl_BandwidthDown, "chartControl_BandwidthDown");
            this.chartControl_BandwidthDown.BorderOptions.Color = Color.FromArgb(1, 115, 165);
            this.chartControl_BandwidthDown.Legend.Name = "Default Legend";
            this.chartControl_BandwidthDown.Legend.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl_BandwidthDown.Name = "chartControl_BandwidthDown";
            this.chartControl_BandwidthDown.PaletteName = "Custom Green";
            this.chartControl_BandwidthDown.PaletteRepository.Add("Custom Green", new DevExpress.XtraCharts.Palette("Custom Green", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(Color.FromArgb(111, 211, 78), Color.FromArgb(0, 0, 0))}));
            this.chartControl_BandwidthDown.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            resources.ApplyResources(chartTitle2, "chartTitle2");
            chartTitle2.TextColor = Color.FromArgb(111, 211, 78);
            chartTitle2.Visibility = DevExpress.Utils.DefaultBoolean.True;
            this.chartControl_BandwidthDown.Titles.AddRange(new DevExpress.XtraCharts.ChartTitle[] {
            chartTitle2});
            // 
            // panel_topAppBandwidth
            // 
            this.panel_topAppBandwidth.Appearance.Options.UseBackColor = true;
            this.panel_topAppBandwidth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_topAppBandwidth.Controls.Add(this.panelControl_TitleGradient1);
            this.panel_topAppBandwidth.Controls.Add(this.treeList_topAppBandwidth);
            resources.ApplyResources(this.panel_topAppBandwidth, "panel_topAppBandwidth");
            this.panel_topAppBandwidth.Name = "panel_topAppBandwidth";
            this.panel_topAppBandwidth.BackColorChanged += new EventHandler(this.panel_topAppBandwidth_OnBackColorChange);
            // 
            // panelControl_TitleGradient1
            // 
            this.panelControl_TitleGradient1.Appearance.BackColor = Color.FromArgb(1, 115, 165);
            this.panelControl_TitleGradient1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl_TitleGradient1, "panelControl_TitleGradient1");
            this.panelControl_TitleGradient1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TitleGradient1.Name = "panelControl_TitleGradient1";
            // 
            // treeList_topAppBandwidth
            // 
            resources.ApplyResources(this.treeList_topAppBandwidth, "treeList_topAppBandwidth");
            this.treeList_topAppBandwidth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_topAppBandwidth.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeList_topAppBandwidth.Name = "treeList_topAppBandwidth";
            this.treeList_topAppBandwidth.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList_topAppBandwidth.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_topAppBandwidth.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_topAppBandwidth.OptionsView.ShowIndicator = false;
            this.treeList_topAppBandwidth.Appearance.HeaderPanel.BackColor = Color.Transparent;
            this.treeList_topAppBandwidth.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeList_topAppBandwidth.OptionsCustomization.AllowColumnMoving = false;
            this.treeList_topAppBandwidth.OptionsCustomization.AllowSort = false;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.treeListColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn1.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.treeListColumn1, "treeListColumn1");
            this.treeListColumn1.FieldName = "Name";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.OptionsColumn.AllowFocus = false;
            this.treeListColumn1.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn1.OptionsColumn.AllowSort = false;
            this.treeListColumn1.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.treeListColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn2.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.treeListColumn2, "treeListColumn2");
            this.treeListColumn2.FieldName = "BandwidthTotalMB";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.OptionsColumn.AllowFocus = false;
            this.treeListColumn2.OptionsColumn.AllowMove = false;
            this.treeListColumn2.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn2.OptionsColumn.AllowSize = false;
            this.treeListColumn2.OptionsColumn.AllowSort = false;
            this.treeListColumn2.OptionsColumn.ReadOnly = true;
            this.treeListColumn2.OptionsFilter.AllowFilter = false;
            // 
            // panel_topAppTime
            // 
            resources.ApplyResources(this.panel_topAppTime, "panel_topAppTime");
            this.panel_topAppTime.Appearance.Options.UseBackColor = true;
            this.panel_topAppTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel_topAppTime.Controls.Add(this.panelControl_TitleGradient2);
            this.panel_topAppTime.Controls.Add(this.treeList_topAppTime);
            this.panel_topAppTime.Name = "panel_topAppTime";
            // 
            // panelControl_TitleGradient2
            // 
            this.panelControl_TitleGradient2.Appearance.BackColor = Color.FromArgb(1, 115, 165);
            this.panelControl_TitleGradient2.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.panelControl_TitleGradient2, "panelControl_TitleGradient2");
            this.panelControl_TitleGradient2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_TitleGradient2.Name = "panelControl_TitleGradient2";
            // 
            // treeList_topAppTime
            // 
            resources.ApplyResources(this.treeList_topAppTime, "treeList_topAppTime");
            this.treeList_topAppTime.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_topAppTime.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn3,
            this.treeListColumn4});
            this.treeList_topAppTime.Name = "treeList_topAppTime";
            this.treeList_topAppTime.OptionsBehavior.PopulateServiceColumns = true;
            this.treeList_topAppTime.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_topAppTime.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_topAppTime.OptionsView.ShowIndicator = false;
            this.treeList_topAppTime.Appearance.HeaderPanel.BackColor = Color.Transparent;
            this.treeList_topAppTime.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeList_topAppTime.OptionsCustomization.AllowColumnMoving = false;
            this.treeList_topAppTime.OptionsCustomization.AllowSort = false;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn3.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.treeListColumn3, "treeListColumn3");
            this.treeListColumn3.FieldName = "Name";
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.OptionsColumn.AllowEdit = false;
            this.treeListColumn3.OptionsColumn.AllowFocus = false;
            this.treeListColumn3.OptionsColumn.AllowMove = false;
            this.treeListColumn3.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn3.OptionsColumn.AllowSort = false;
            this.treeListColumn3.OptionsColumn.ReadOnly = true;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn4.AppearanceHeader.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.treeListColumn4, "treeListColumn4");
            this.treeListColumn4.FieldName = "HoursTotal";
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.OptionsColumn.AllowEdit = false;
            this.treeListColumn4.OptionsColumn.AllowFocus = false;
            this.treeListColumn4.OptionsColumn.AllowMove = false;
            this.treeListColumn4.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.treeListColumn4.OptionsColumn.AllowSort = false;
            this.treeListColumn4.OptionsColumn.ReadOnly = true;
            this.treeListColumn4.OptionsFilter.AllowFilter = false;
            // 
            // labelControl_PanelPattern
            // 
            resources.ApplyResources(this.labelControl_PanelPattern, "labelControl_PanelPattern");
            this.labelControl_PanelPattern.ImageOptions.SvgImage = global::ZenviRio_Statistics.Properties.Resources.PanelPattern;
            this.labelControl_PanelPattern.Name = "labelControl_PanelPattern";
            // 
            // KillerStatisticsAddIn_UX
            // 
            this.Controls.Add(this.panel_controlBody);
            this.Name = "KillerStatisticsAddIn_UX";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.KillerStatisticsAddIn_UX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panel_controlBody)).EndInit();
            this.panel_controlBody.ResumeLayout(false);
            this.panel_controlBody.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_networkHistory)).EndInit();
            this.panel_networkHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_networkHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_categoryByTime)).EndInit();
            this.panel_categoryByTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_categoryByTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_networkTraffic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_learnMore)).EndInit();
            this.panel_learnMore.ResumeLayout(false);
            this.panel_learnMore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_learnMoreGraphic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBox_topApps.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_BandwidthUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_BandwidthDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_topAppBandwidth)).EndInit();
            this.panel_topAppBandwidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_topAppBandwidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel_topAppTime)).EndInit();
            this.panel_topAppTime.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_topAppTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_topApps;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraEditors.LabelControl labelControl_networkTraffic;
        private DevExpress.XtraCharts.ChartControl chartControl_BandwidthDown;
        private DevExpress.XtraCharts.ChartControl chartControl_BandwidthUp;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.TreeList treeList_topAppBandwidth;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
        private DevExpress.XtraTreeList.TreeList treeList_categoryByTime;
        private DevExpress.XtraTreeList.Columns.TreeListColumn categoryByTime_col_category;
        private DevExpress.XtraTreeList.Columns.TreeListColumn categoryByTime_col_hours;
        private DevExpress.XtraTreeList.TreeList treeList_networkHistory;
        private DevExpress.XtraTreeList.Columns.TreeListColumn networkHistory_col_name;
        private DevExpress.XtraTreeList.Columns.TreeListColumn networkHistory_col_hours;
        private DevExpress.XtraTreeList.Columns.TreeListColumn networkHistory_col_traffic;
        private DevExpress.XtraTreeList.Columns.TreeListColumn networkHistory_col_avgWifi;
        private DevExpress.XtraTreeList.TreeList treeList_topAppTime;
        private DevExpress.XtraEditors.ComboBoxEdit comboBox_networkTraffic;
        private DevExpress.XtraEditors.PanelControl panel_learnMore;
        private DevExpress.XtraEditors.PanelControl panel_categoryByTime;
        private DevExpress.XtraEditors.PanelControl panel_networkHistory;
        private DevExpress.XtraEditors.PanelControl panel_topAppBandwidth;
        private DevExpress.XtraEditors.PanelControl panel_topAppTime;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient6;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient5;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient2;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient1;
        private DevExpress.XtraEditors.LabelControl labelControl_PanelPattern;
        private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_learnMore;
        private DevExpress.XtraEditors.PanelControl panel_learnMoreGraphic;
        private PriraRio.Panel_Skinned panel_controlBody; 
    }
}
