namespace ZenviRio_Statistics {
    partial class KillerStatisticsAddIn_UX {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && (components != null) ) {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KillerStatisticsAddIn_UX));
            this.backgroundColorPanel = new DevExpress.XtraEditors.PanelControl();
            this.__btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.splitterControlMain = new DevExpress.XtraEditors.SplitterControl();
            this.xtraTabControlMain = new DevExpress.XtraTab.XtraTabControl();
            this.statisticTab = new DevExpress.XtraTab.XtraTabPage();
            this.adBlockerTopList = new DevExpress.XtraTreeList.TreeList();
            this.adBlockerCatColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adBlockerTimeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.adBlockerBandwidthColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ucDCAConsentAddIn = new RNUserControls.RN_DCAConsentAddIn();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColorPanel)).BeginInit();
            this.backgroundColorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).BeginInit();
            this.xtraTabControlMain.SuspendLayout();
            this.statisticTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adBlockerTopList)).BeginInit();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundColorPanel
            // 
            this.backgroundColorPanel.Appearance.BackColor = System.Drawing.Color.White;
            this.backgroundColorPanel.Appearance.Options.UseBackColor = true;
            this.backgroundColorPanel.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.backgroundColorPanel, "backgroundColorPanel");
            this.backgroundColorPanel.LookAndFeel.SkinName = "Summer 2008";
            this.backgroundColorPanel.Name = "backgroundColorPanel";
            // 
            // __btnClose
            // 
            resources.ApplyResources(this.__btnClose, "__btnClose");
            this.__btnClose.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
            this.__btnClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(26)))), ((int)(((byte)(26)))));
            this.__btnClose.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.__btnClose.Appearance.Options.UseBackColor = true;
            this.__btnClose.Appearance.Options.UseForeColor = true;
            this.__btnClose.LookAndFeel.SkinName = "Office 2007 Blue";
            this.__btnClose.Name = "__btnClose";
            // 
            // splitterControlMain
            // 
            resources.ApplyResources(this.splitterControlMain, "splitterControlMain");
            this.splitterControlMain.Name = "splitterControlMain";
            this.splitterControlMain.TabStop = false;
            // 
            // xtraTabControlMain
            // 
            this.xtraTabControlMain.AppearancePage.HeaderActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor2")));
            this.xtraTabControlMain.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(246)))), ((int)(((byte)(248)))));
            this.xtraTabControlMain.AppearancePage.HeaderActive.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.xtraTabControlMain.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.xtraTabControlMain.AppearancePage.PageClient.BackColor2 = ((System.Drawing.Color)(resources.GetObject("resource.BackColor21")));
            this.xtraTabControlMain.AppearancePage.PageClient.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Horizontal;
            this.xtraTabControlMain.AppearancePage.PageClient.Options.UseBackColor = true;
            this.xtraTabControlMain.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.xtraTabControlMain, "xtraTabControlMain");
            this.xtraTabControlMain.Name = "xtraTabControlMain";
            this.tableLayoutPanel6.SetRowSpan(this.xtraTabControlMain, 2);
            this.xtraTabControlMain.SelectedTabPage = this.statisticTab;
            this.xtraTabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.statisticTab});
            // 
            // statisticTab
            // 
            this.statisticTab.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.statisticTab.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.statisticTab.Appearance.PageClient.Options.UseBackColor = true;
            this.statisticTab.Controls.Add(this.adBlockerTopList);
            this.statisticTab.Controls.Add(this.ucDCAConsentAddIn);
            resources.ApplyResources(this.statisticTab, "statisticTab");
            this.statisticTab.Name = "statisticTab";
            // 
            // adBlockerTopList
            // 
            this.adBlockerTopList.Appearance.Row.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(160)))), ((int)(((byte)(219)))));
            this.adBlockerTopList.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.adBlockerTopList.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adBlockerTopList.Appearance.Row.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.adBlockerTopList.Appearance.Row.Options.UseBackColor = true;
            this.adBlockerTopList.Appearance.Row.Options.UseFont = true;
            this.adBlockerTopList.Appearance.Row.Options.UseForeColor = true;
            this.adBlockerTopList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.adBlockerTopList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.adBlockerCatColumn,
            this.adBlockerTimeColumn,
            this.adBlockerBandwidthColumn});
            resources.ApplyResources(this.adBlockerTopList, "adBlockerTopList");
            this.adBlockerTopList.FindAllZeroPriorityColumns = false;
            this.adBlockerTopList.Name = "adBlockerTopList";
            this.adBlockerTopList.OptionsFind.AllowFindPanel = false;
            this.adBlockerTopList.OptionsFind.AllowIncrementalSearch = true;
            this.adBlockerTopList.OptionsFind.FindDelay = 0;
            this.adBlockerTopList.OptionsFind.FindFilterColumns = "Category;Time;Bandwidth";
            this.adBlockerTopList.OptionsFind.FindNullPrompt = "";
            this.adBlockerTopList.OptionsFind.ShowClearButton = false;
            this.adBlockerTopList.OptionsFind.ShowCloseButton = false;
            this.adBlockerTopList.OptionsFind.ShowFindButton = false;
            this.adBlockerTopList.OptionsMenu.ShowAutoFilterRowItem = false;
            this.adBlockerTopList.OptionsMenu.ShowConditionalFormattingItem = false;
            this.adBlockerTopList.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.adBlockerTopList.OptionsMenu.ShowFilterEditorItem = false;
            this.adBlockerTopList.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.adBlockerTopList.SelectImageList = null;
            this.adBlockerTopList.ShowButtonMode = DevExpress.XtraTreeList.ShowButtonModeEnum.ShowAlways;
            this.adBlockerTopList.SortNodesOnSetCellValue = false;
            this.adBlockerTopList.StateImageList = null;
            // 
            // adBlockerCatColumn
            // 
            resources.ApplyResources(this.adBlockerCatColumn, "adBlockerCatColumn");
            this.adBlockerCatColumn.FieldName = "Category";
            this.adBlockerCatColumn.Format.FormatString = "{0:#,##0}";
            this.adBlockerCatColumn.Name = "adBlockerCatColumn";
            this.adBlockerCatColumn.SortOrder = System.Windows.Forms.SortOrder.Descending;
            // 
            // adBlockerTimeColumn
            // 
            resources.ApplyResources(this.adBlockerTimeColumn, "adBlockerTimeColumn");
            this.adBlockerTimeColumn.DisplayFormat.FormatString = "dd\\:hh\\:mm\\:ss";
            this.adBlockerTimeColumn.FieldName = "Time";
            this.adBlockerTimeColumn.Format.FormatString = "dd\\:hh\\:mm\\:ss";
            this.adBlockerTimeColumn.Name = "adBlockerTimeColumn";
            this.adBlockerTimeColumn.SortOrder = System.Windows.Forms.SortOrder.Descending;
            // 
            // adBlockerBandwidthColumn
            // 
            resources.ApplyResources(this.adBlockerBandwidthColumn, "adBlockerBandwidthColumn");
            this.adBlockerBandwidthColumn.Alignment = System.Drawing.StringAlignment.Near;
            this.adBlockerBandwidthColumn.FieldName = "Bandwidth";
            this.adBlockerBandwidthColumn.Format.FormatString = "{0:n0} KB";
            this.adBlockerBandwidthColumn.Name = "adBlockerBandwidthColumn";
            this.adBlockerBandwidthColumn.SortOrder = System.Windows.Forms.SortOrder.Descending;
            // 
            // ucDCAConsentAddIn
            // 
            resources.ApplyResources(this.ucDCAConsentAddIn, "ucDCAConsentAddIn");
            this.ucDCAConsentAddIn.Name = "ucDCAConsentAddIn";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.xtraTabControlMain, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.splitterControlMain, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.__btnClose, 0, 2);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // KillerStatisticsAddIn_UX
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.backgroundColorPanel);
            this.LookAndFeel.SkinName = "Summer 2008";
            this.Name = "KillerStatisticsAddIn_UX";
            ((System.ComponentModel.ISupportInitialize)(this.backgroundColorPanel)).EndInit();
            this.backgroundColorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControlMain)).EndInit();
            this.xtraTabControlMain.ResumeLayout(false);
            this.statisticTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adBlockerTopList)).EndInit();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private RNUserControls.RN_DCAConsentAddIn ucDCAConsentAddIn;
        internal DevExpress.XtraEditors.PanelControl backgroundColorPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraTab.XtraTabControl xtraTabControlMain;
        private DevExpress.XtraTab.XtraTabPage statisticTab;
        internal DevExpress.XtraTreeList.TreeList adBlockerTopList;
        internal DevExpress.XtraTreeList.Columns.TreeListColumn adBlockerCatColumn;
        internal DevExpress.XtraTreeList.Columns.TreeListColumn adBlockerTimeColumn;
        internal DevExpress.XtraTreeList.Columns.TreeListColumn adBlockerBandwidthColumn;
        internal DevExpress.XtraEditors.SimpleButton __btnClose;
        private DevExpress.XtraEditors.SplitterControl splitterControlMain;
    }
}
