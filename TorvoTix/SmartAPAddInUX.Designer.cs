namespace TorvoTix {
    partial class SmartAPAddInUX {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartAPAddInUX));
            this.panelControlBody = new PriraRio.Panel_Skinned();
            this.panelControl3 = new PriraRio.Panel_Skinned();
            this.treeList_AvailableNetworks = new DevExpress.XtraTreeList.TreeList();
            this.Join_Available = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn10 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn13 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn14 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn15 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn16 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn17 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn18 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn19 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn21 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn22 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl_TitleGradient3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl2 = new PriraRio.Panel_Skinned();
            this.panelControl_TitleGradient2 = new DevExpress.XtraEditors.PanelControl();
            this.treeList_AuthorizedNetworks = new DevExpress.XtraTreeList.TreeList();
            this.Join = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Forget = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.columnName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.UniqueID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Score = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.ScoreNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Open = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.SignalStrength = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Band = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Class = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.SubID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.MainID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new PriraRio.Panel_Skinned();
            this.panelControl_TitleGradient1 = new DevExpress.XtraEditors.PanelControl();
            this.toggleSwitch_Enabled = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatusMessage = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_PanelPattern = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBody)).BeginInit();
            this.panelControlBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_AvailableNetworks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_AuthorizedNetworks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Enabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControlBody
            // 
            this.panelControlBody.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.panelControlBody.Appearance.Options.UseBackColor = true;
            this.panelControlBody.Controls.Add(this.panelControl3);
            this.panelControlBody.Controls.Add(this.panelControl2);
            this.panelControlBody.Controls.Add(this.panelControl1);
            this.panelControlBody.Controls.Add(this.labelControl_PanelPattern);
            resources.ApplyResources(this.panelControlBody, "panelControlBody");
            this.panelControlBody.Name = "panelControlBody";
            this.panelControlBody.SkinItemName = "Panel_Dark";
            // 
            // panelControl3
            // 
            resources.ApplyResources(this.panelControl3, "panelControl3");
            this.panelControl3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panelControl3.Appearance.Options.UseBackColor = true;
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.treeList_AvailableNetworks);
            this.panelControl3.Controls.Add(this.panelControl_TitleGradient3);
            this.panelControl3.Controls.Add(this.labelControl3);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.SkinItemName = "Panel_Section";
            // 
            // treeList_AvailableNetworks
            // 
            this.treeList_AvailableNetworks.Appearance.BandPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.BandPanel.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.Caption.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.Caption.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.CustomizationFormHint.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.CustomizationFormHint.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.Empty.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.FilterPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.FilterPanel.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.FixedLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.FixedLine.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.FooterPanel.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.GroupButton.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.GroupButton.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.GroupFooter.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.GroupFooter.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.HorzLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.OddRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.Preview.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.Preview.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.Row.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.Separator.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.Separator.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.TopNewRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.TopNewRow.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.TreeLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AvailableNetworks.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList_AvailableNetworks.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_AvailableNetworks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Join_Available,
            this.treeListColumn10,
            this.treeListColumn13,
            this.treeListColumn14,
            this.treeListColumn15,
            this.treeListColumn16,
            this.treeListColumn17,
            this.treeListColumn18,
            this.treeListColumn19,
            this.treeListColumn21,
            this.treeListColumn22});
            this.treeList_AvailableNetworks.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.treeList_AvailableNetworks, "treeList_AvailableNetworks");
            this.treeList_AvailableNetworks.HierarchyColumn = this.treeListColumn10;
            this.treeList_AvailableNetworks.LookAndFeel.SkinName = "Visual Studio 2013 Dark";
            this.treeList_AvailableNetworks.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.treeList_AvailableNetworks.Name = "treeList_AvailableNetworks";
            this.treeList_AvailableNetworks.OptionsNavigation.UseTabKey = false;
            this.treeList_AvailableNetworks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_AvailableNetworks.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_AvailableNetworks.OptionsSelection.KeepSelectedOnClick = false;
            this.treeList_AvailableNetworks.OptionsView.ShowHorzLines = false;
            this.treeList_AvailableNetworks.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList_AvailableNetworks.OptionsView.ShowIndicator = false;
            this.treeList_AvailableNetworks.OptionsView.ShowVertLines = false;
            this.treeList_AvailableNetworks.EnableEnhancedScrolling = false;
            // 
            // Join_Available
            // 
            this.Join_Available.AppearanceCell.Options.UseTextOptions = true;
            this.Join_Available.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Join_Available.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn5.AppearanceHeader.FontStyleDelta")));
            this.Join_Available.AppearanceHeader.Options.UseFont = true;
            this.Join_Available.AppearanceHeader.Options.UseTextOptions = true;
            this.Join_Available.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Join_Available.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.Join_Available, "Join_Available");
            this.Join_Available.FieldName = "Connected";
            this.Join_Available.Name = "Join_Available";
            this.Join_Available.OptionsColumn.AllowSize = false;
            this.Join_Available.OptionsColumn.AllowSort = false;
            this.Join_Available.OptionsColumn.ShowInCustomizationForm = false;
            this.Join_Available.OptionsColumn.ShowInExpressionEditor = false;
            this.Join_Available.OptionsFilter.AllowAutoFilter = false;
            this.Join_Available.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn10
            // 
            this.treeListColumn10.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn10.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn10.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn10.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn10, "treeListColumn10");
            this.treeListColumn10.FieldName = "Name";
            this.treeListColumn10.Name = "treeListColumn10";
            this.treeListColumn10.OptionsColumn.AllowEdit = false;
            this.treeListColumn10.OptionsColumn.AllowSize = false;
            this.treeListColumn10.OptionsColumn.AllowSort = false;
            this.treeListColumn10.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn10.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn10.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn10.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn13
            // 
            this.treeListColumn13.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn13.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn13.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn13.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn13, "treeListColumn13");
            this.treeListColumn13.FieldName = "UniqueID";
            this.treeListColumn13.Name = "treeListColumn13";
            this.treeListColumn13.OptionsColumn.AllowEdit = false;
            this.treeListColumn13.OptionsColumn.AllowSize = false;
            this.treeListColumn13.OptionsColumn.AllowSort = false;
            this.treeListColumn13.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn13.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn13.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn13.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn14
            // 
            this.treeListColumn14.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn14.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn14.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn14.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn14, "treeListColumn14");
            this.treeListColumn14.FieldName = "Score";
            this.treeListColumn14.Name = "treeListColumn14";
            this.treeListColumn14.OptionsColumn.AllowEdit = false;
            this.treeListColumn14.OptionsColumn.AllowSize = false;
            this.treeListColumn14.OptionsColumn.AllowSort = false;
            this.treeListColumn14.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn14.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn14.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn14.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn15
            // 
            this.treeListColumn15.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn15.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.treeListColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn15.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn15, "treeListColumn15");
            this.treeListColumn15.FieldName = "ScoreText";
            this.treeListColumn15.Name = "treeListColumn15";
            this.treeListColumn15.OptionsColumn.AllowEdit = false;
            this.treeListColumn15.OptionsColumn.AllowSize = false;
            this.treeListColumn15.OptionsColumn.AllowSort = false;
            this.treeListColumn15.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn15.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn15.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn15.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn16
            // 
            this.treeListColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.treeListColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn16.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn16.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn16.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.treeListColumn16.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn16, "treeListColumn16");
            this.treeListColumn16.FieldName = "Open";
            this.treeListColumn16.Name = "treeListColumn16";
            this.treeListColumn16.OptionsColumn.AllowEdit = false;
            this.treeListColumn16.OptionsColumn.AllowSize = false;
            this.treeListColumn16.OptionsColumn.AllowSort = false;
            this.treeListColumn16.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn16.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn16.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn16.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn17
            // 
            this.treeListColumn17.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn17.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn17.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn17.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn17.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn17, "treeListColumn17");
            this.treeListColumn17.FieldName = "SignalStrength";
            this.treeListColumn17.Name = "treeListColumn17";
            this.treeListColumn17.OptionsColumn.AllowEdit = false;
            this.treeListColumn17.OptionsColumn.AllowSize = false;
            this.treeListColumn17.OptionsColumn.AllowSort = false;
            this.treeListColumn17.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn17.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn17.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn17.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn18
            // 
            this.treeListColumn18.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn18.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn18.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn18.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn18.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn18, "treeListColumn18");
            this.treeListColumn18.FieldName = "Band";
            this.treeListColumn18.Name = "treeListColumn18";
            this.treeListColumn18.OptionsColumn.AllowEdit = false;
            this.treeListColumn18.OptionsColumn.AllowSize = false;
            this.treeListColumn18.OptionsColumn.AllowSort = false;
            this.treeListColumn18.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn18.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn18.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn18.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn19
            // 
            this.treeListColumn19.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("treeListColumn19.AppearanceHeader.FontStyleDelta")));
            this.treeListColumn19.AppearanceHeader.Options.UseFont = true;
            this.treeListColumn19.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn19.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn19, "treeListColumn19");
            this.treeListColumn19.FieldName = "Class";
            this.treeListColumn19.Name = "treeListColumn19";
            this.treeListColumn19.OptionsColumn.AllowEdit = false;
            this.treeListColumn19.OptionsColumn.AllowSize = false;
            this.treeListColumn19.OptionsColumn.AllowSort = false;
            this.treeListColumn19.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn19.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn19.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn19.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn21
            // 
            this.treeListColumn21.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn21.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.treeListColumn21, "treeListColumn21");
            this.treeListColumn21.FieldName = "SubID";
            this.treeListColumn21.Name = "treeListColumn21";
            this.treeListColumn21.OptionsColumn.AllowEdit = false;
            this.treeListColumn21.OptionsColumn.AllowSize = false;
            this.treeListColumn21.OptionsColumn.AllowSort = false;
            this.treeListColumn21.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn21.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn21.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn21.OptionsFilter.AllowFilter = false;
            // 
            // treeListColumn22
            // 
            this.treeListColumn22.AppearanceHeader.Options.UseTextOptions = true;
            this.treeListColumn22.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.treeListColumn22.FieldName = "MainID";
            this.treeListColumn22.Name = "treeListColumn22";
            this.treeListColumn22.OptionsColumn.AllowEdit = false;
            this.treeListColumn22.OptionsColumn.AllowSize = false;
            this.treeListColumn22.OptionsColumn.AllowSort = false;
            this.treeListColumn22.OptionsColumn.ShowInCustomizationForm = false;
            this.treeListColumn22.OptionsColumn.ShowInExpressionEditor = false;
            this.treeListColumn22.OptionsFilter.AllowAutoFilter = false;
            this.treeListColumn22.OptionsFilter.AllowFilter = false;
            // 
            // panelControl_TitleGradient3
            // 
            this.panelControl_TitleGradient3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient3.Appearance.GradientMode")));
            this.panelControl_TitleGradient3.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient3, "panelControl_TitleGradient3");
            this.panelControl_TitleGradient3.Name = "panelControl_TitleGradient3";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
            this.labelControl3.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.panelControl_TitleGradient2);
            this.panelControl2.Controls.Add(this.treeList_AuthorizedNetworks);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.SkinItemName = "Panel_Section";
            // 
            // panelControl_TitleGradient2
            // 
            this.panelControl_TitleGradient2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient2.Appearance.GradientMode")));
            this.panelControl_TitleGradient2.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient2, "panelControl_TitleGradient2");
            this.panelControl_TitleGradient2.Name = "panelControl_TitleGradient2";
            // 
            // treeList_AuthorizedNetworks
            // 
            this.treeList_AuthorizedNetworks.Appearance.BandPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.BandPanel.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.Caption.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.Caption.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.CustomizationFormHint.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.CustomizationFormHint.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.Empty.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.EvenRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.EvenRow.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.FilterPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.FilterPanel.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.FixedLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.FixedLine.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.FocusedCell.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.FocusedCell.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.FocusedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.FocusedRow.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.FooterPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.FooterPanel.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.GroupButton.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.GroupButton.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.GroupFooter.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.GroupFooter.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.HeaderPanel.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.HeaderPanelBackground.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.HeaderPanelBackground.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.HorzLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.HorzLine.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.HotTrackedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.HotTrackedRow.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.OddRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.OddRow.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.Preview.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.Preview.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.Row.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.SelectedRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.SelectedRow.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.Separator.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.Separator.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.TopNewRow.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.TopNewRow.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.TreeLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.TreeLine.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.Appearance.VertLine.BackColor = System.Drawing.Color.Transparent;
            this.treeList_AuthorizedNetworks.Appearance.VertLine.Options.UseBackColor = true;
            this.treeList_AuthorizedNetworks.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_AuthorizedNetworks.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.Join,
            this.columnName,
            this.UniqueID,
            this.Score,
            this.ScoreNumber,
            this.Open,
            this.SignalStrength,
            this.Band,
            this.Class,
            this.Forget,
            this.SubID,
            this.MainID});
            this.treeList_AuthorizedNetworks.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.treeList_AuthorizedNetworks, "treeList_AuthorizedNetworks");
            this.treeList_AuthorizedNetworks.HierarchyColumn = this.columnName;
            this.treeList_AuthorizedNetworks.LookAndFeel.SkinName = "Visual Studio 2013 Dark";
            this.treeList_AuthorizedNetworks.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.treeList_AuthorizedNetworks.Name = "treeList_AuthorizedNetworks";
            this.treeList_AuthorizedNetworks.OptionsNavigation.UseTabKey = false;
            this.treeList_AuthorizedNetworks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList_AuthorizedNetworks.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList_AuthorizedNetworks.OptionsSelection.KeepSelectedOnClick = false;
            this.treeList_AuthorizedNetworks.OptionsView.ShowHorzLines = false;
            this.treeList_AuthorizedNetworks.OptionsView.ShowIndentAsRowStyle = true;
            this.treeList_AuthorizedNetworks.OptionsView.ShowIndicator = false;
            this.treeList_AuthorizedNetworks.OptionsView.ShowVertLines = false;
            this.treeList_AuthorizedNetworks.EnableEnhancedScrolling = false;
            // 
            // Join
            // 
            this.Join.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("Join.AppearanceHeader.FontStyleDelta")));
            this.Join.AppearanceHeader.Options.UseFont = true;
            this.Join.AppearanceHeader.Options.UseTextOptions = true;
            this.Join.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Join.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.Join, "Join");
            this.Join.FieldName = "Connected";
            this.Join.Name = "Join";
            this.Join.OptionsColumn.AllowSize = false;
            this.Join.OptionsColumn.AllowSort = false;
            this.Join.OptionsColumn.ShowInCustomizationForm = false;
            this.Join.OptionsColumn.ShowInExpressionEditor = false;
            this.Join.OptionsFilter.AllowAutoFilter = false;
            this.Join.OptionsFilter.AllowFilter = false;
            // 
            // columnName
            // 
            this.columnName.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("columnName.AppearanceHeader.FontStyleDelta")));
            this.columnName.AppearanceHeader.Options.UseFont = true;
            this.columnName.AppearanceHeader.Options.UseTextOptions = true;
            this.columnName.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.columnName, "columnName");
            this.columnName.FieldName = "Name";
            this.columnName.Name = "columnName";
            this.columnName.OptionsColumn.AllowEdit = false;
            this.columnName.OptionsColumn.AllowSize = false;
            this.columnName.OptionsColumn.AllowSort = false;
            this.columnName.OptionsColumn.ShowInCustomizationForm = false;
            this.columnName.OptionsColumn.ShowInExpressionEditor = false;
            this.columnName.OptionsFilter.AllowAutoFilter = false;
            this.columnName.OptionsFilter.AllowFilter = false;
            // 
            // UniqueID
            // 
            this.UniqueID.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("UniqueID.AppearanceHeader.FontStyleDelta")));
            this.UniqueID.AppearanceHeader.Options.UseFont = true;
            this.UniqueID.AppearanceHeader.Options.UseTextOptions = true;
            this.UniqueID.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.UniqueID, "UniqueID");
            this.UniqueID.FieldName = "UniqueID";
            this.UniqueID.Name = "UniqueID";
            this.UniqueID.OptionsColumn.AllowEdit = false;
            this.UniqueID.OptionsColumn.AllowSize = false;
            this.UniqueID.OptionsColumn.AllowSort = false;
            this.UniqueID.OptionsColumn.ShowInCustomizationForm = false;
            this.UniqueID.OptionsColumn.ShowInExpressionEditor = false;
            this.UniqueID.OptionsFilter.AllowAutoFilter = false;
            this.UniqueID.OptionsFilter.AllowFilter = false;
            // 
            // Score
            // 
            this.Score.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("Score.AppearanceHeader.FontStyleDelta")));
            this.Score.AppearanceHeader.Options.UseFont = true;
            this.Score.AppearanceHeader.Options.UseTextOptions = true;
            this.Score.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.Score, "Score");
            this.Score.FieldName = "Score";
            this.Score.Name = "Score";
            this.Score.OptionsColumn.AllowEdit = false;
            this.Score.OptionsColumn.AllowSize = false;
            this.Score.OptionsColumn.AllowSort = false;
            this.Score.OptionsColumn.ShowInCustomizationForm = false;
            this.Score.OptionsColumn.ShowInExpressionEditor = false;
            this.Score.OptionsFilter.AllowAutoFilter = false;
            this.Score.OptionsFilter.AllowFilter = false;
            // 
            // ScoreNumber
            // 
            this.ScoreNumber.AppearanceCell.Options.UseTextOptions = true;
            this.ScoreNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.ScoreNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.ScoreNumber.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.ScoreNumber, "ScoreNumber");
            this.ScoreNumber.FieldName = "ScoreText";
            this.ScoreNumber.Name = "ScoreNumber";
            this.ScoreNumber.OptionsColumn.AllowEdit = false;
            this.ScoreNumber.OptionsColumn.AllowSize = false;
            this.ScoreNumber.OptionsColumn.AllowSort = false;
            this.ScoreNumber.OptionsColumn.ShowInCustomizationForm = false;
            this.ScoreNumber.OptionsColumn.ShowInExpressionEditor = false;
            this.ScoreNumber.OptionsFilter.AllowAutoFilter = false;
            this.ScoreNumber.OptionsFilter.AllowFilter = false;
            // 
            // Open
            // 
            this.Open.AppearanceCell.Options.UseTextOptions = true;
            this.Open.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Open.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("Open.AppearanceHeader.FontStyleDelta")));
            this.Open.AppearanceHeader.Options.UseFont = true;
            this.Open.AppearanceHeader.Options.UseTextOptions = true;
            this.Open.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Open.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.Open, "Open");
            this.Open.FieldName = "Open";
            this.Open.Name = "Open";
            this.Open.OptionsColumn.AllowEdit = false;
            this.Open.OptionsColumn.AllowSize = false;
            this.Open.OptionsColumn.AllowSort = false;
            this.Open.OptionsColumn.ShowInCustomizationForm = false;
            this.Open.OptionsColumn.ShowInExpressionEditor = false;
            this.Open.OptionsFilter.AllowAutoFilter = false;
            this.Open.OptionsFilter.AllowFilter = false;
            // 
            // SignalStrength
            // 
            this.SignalStrength.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("SignalStrength.AppearanceHeader.FontStyleDelta")));
            this.SignalStrength.AppearanceHeader.Options.UseFont = true;
            this.SignalStrength.AppearanceHeader.Options.UseTextOptions = true;
            this.SignalStrength.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.SignalStrength, "SignalStrength");
            this.SignalStrength.FieldName = "SignalStrength";
            this.SignalStrength.Name = "SignalStrength";
            this.SignalStrength.OptionsColumn.AllowEdit = false;
            this.SignalStrength.OptionsColumn.AllowSize = false;
            this.SignalStrength.OptionsColumn.AllowSort = false;
            this.SignalStrength.OptionsColumn.ShowInCustomizationForm = false;
            this.SignalStrength.OptionsColumn.ShowInExpressionEditor = false;
            this.SignalStrength.OptionsFilter.AllowAutoFilter = false;
            this.SignalStrength.OptionsFilter.AllowFilter = false;
            // 
            // Band
            // 
            this.Band.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("Band.AppearanceHeader.FontStyleDelta")));
            this.Band.AppearanceHeader.Options.UseFont = true;
            this.Band.AppearanceHeader.Options.UseTextOptions = true;
            this.Band.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.Band, "Band");
            this.Band.FieldName = "Band";
            this.Band.Name = "Band";
            this.Band.OptionsColumn.AllowEdit = false;
            this.Band.OptionsColumn.AllowSize = false;
            this.Band.OptionsColumn.AllowSort = false;
            this.Band.OptionsColumn.ShowInCustomizationForm = false;
            this.Band.OptionsColumn.ShowInExpressionEditor = false;
            this.Band.OptionsFilter.AllowAutoFilter = false;
            this.Band.OptionsFilter.AllowFilter = false;
            // 
            // Class
            // 
            this.Class.AppearanceHeader.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("Class.AppearanceHeader.FontStyleDelta")));
            this.Class.AppearanceHeader.Options.UseFont = true;
            this.Class.AppearanceHeader.Options.UseTextOptions = true;
            this.Class.AppearanceHeader.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.Class, "Class");
            this.Class.FieldName = "Class";
            this.Class.Name = "Class";
            this.Class.OptionsColumn.AllowEdit = false;
            this.Class.OptionsColumn.AllowSize = false;
            this.Class.OptionsColumn.AllowSort = false;
            this.Class.OptionsColumn.ShowInCustomizationForm = false;
            this.Class.OptionsColumn.ShowInExpressionEditor = false;
            this.Class.OptionsFilter.AllowAutoFilter = false;
            this.Class.OptionsFilter.AllowFilter = false;
            // 
            // Forget
            // 
            this.Forget.AppearanceHeader.Options.UseTextOptions = true;
            this.Forget.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.Forget, "Forget");
            this.Forget.FieldName = "Forget";
            this.Forget.Name = "Forget";
            // 
            // SubID
            // 
            resources.ApplyResources(this.SubID, "SubID");
            this.SubID.FieldName = "SubID";
            this.SubID.Name = "SubID";
            this.SubID.OptionsColumn.AllowEdit = false;
            // 
            // MainID
            // 
            this.MainID.FieldName = "MainID";
            this.MainID.Name = "MainID";
            this.MainID.OptionsColumn.AllowEdit = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.panelControl_TitleGradient1);
            this.panelControl1.Controls.Add(this.toggleSwitch_Enabled);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.labelControlStatusMessage);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.SkinItemName = "Panel_Section";
            // 
            // panelControl_TitleGradient1
            // 
            this.panelControl_TitleGradient1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient1.Appearance.GradientMode")));
            this.panelControl_TitleGradient1.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient1, "panelControl_TitleGradient1");
            this.panelControl_TitleGradient1.Name = "panelControl_TitleGradient1";
            // 
            // toggleSwitch_Enabled
            // 
            resources.ApplyResources(this.toggleSwitch_Enabled, "toggleSwitch_Enabled");
            this.toggleSwitch_Enabled.Name = "toggleSwitch_Enabled";
            this.toggleSwitch_Enabled.Properties.AllowFocused = false;
            this.toggleSwitch_Enabled.Properties.AutoHeight = ((bool)(resources.GetObject("toggleSwitch_Enabled.Properties.AutoHeight")));
            this.toggleSwitch_Enabled.Properties.ThumbWidth = 20;
            this.toggleSwitch_Enabled.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_Enabled.Properties.OffText = resources.GetString("toggleSwitch_Enabled.Properties.OffText");
            this.toggleSwitch_Enabled.Properties.OnText = resources.GetString("toggleSwitch_Enabled.Properties.OnText");
            this.toggleSwitch_Enabled.Toggled += new System.EventHandler(this.toggleSwitch_Enabled_Toggled);
            this.toggleSwitch_Enabled.TabStop = true;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl1.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl1.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl1.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl1.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl1.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl1.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControlStatusMessage
            // 
            this.labelControlStatusMessage.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControlStatusMessage.Appearance.FontSizeDelta")));
            this.labelControlStatusMessage.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControlStatusMessage, "labelControlStatusMessage");
            this.labelControlStatusMessage.Name = "labelControlStatusMessage";
            // 
            // labelControl_PanelPattern
            // 
            resources.ApplyResources(this.labelControl_PanelPattern, "labelControl_PanelPattern");
            this.labelControl_PanelPattern.ImageOptions.SvgImage = global::TorvoTix.Properties.Resources.PanelPattern;
            this.labelControl_PanelPattern.Name = "labelControl_PanelPattern";
            // 
            // SmartAPAddInUX
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControlBody);
            this.Name = "SmartAPAddInUX";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.SmartAPAddIn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControlBody)).EndInit();
            this.panelControlBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_AvailableNetworks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_AuthorizedNetworks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Enabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraTreeList.Columns.TreeListColumn columnName;
        private PriraRio.Panel_Skinned panelControlBody;
        private PriraRio.Panel_Skinned panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlStatusMessage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PriraRio.Panel_Skinned panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private PriraRio.Panel_Skinned panelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraTreeList.TreeList treeList_AuthorizedNetworks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn UniqueID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Score;
        private DevExpress.XtraTreeList.Columns.TreeListColumn MainID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn SubID;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Join;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Forget;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Open;
        private DevExpress.XtraTreeList.Columns.TreeListColumn SignalStrength;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Band;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Class;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_Enabled;
        private DevExpress.XtraEditors.LabelControl labelControl_PanelPattern;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient3;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient2;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn ScoreNumber;
        private DevExpress.XtraTreeList.TreeList treeList_AvailableNetworks;
        private DevExpress.XtraTreeList.Columns.TreeListColumn Join_Available;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
    }
}
