namespace ObriVik
{
    partial class Page_Bluetooth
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Bluetooth));
            this.panelControl_Body = new PriraRio.Panel_Skinned();
            this.panelControl_Bluetooth = new PriraRio.Panel_Skinned();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.labelControl_connecting = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_bluetooth = new DevExpress.XtraGrid.GridControl();
            this.gridView_bluetooth = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1_type = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2_name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3_connect = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl_scanning = new DevExpress.XtraEditors.LabelControl();
            this.buttonScan = new System.Windows.Forms.Button();
            this.panelControl_TitleGradient1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_bluetooth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_PanelPattern = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Bluetooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_bluetooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_bluetooth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Body
            // 
            this.panelControl_Body.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl_Body.Appearance.BackColor")));
            this.panelControl_Body.Appearance.Options.UseBackColor = true;
            this.panelControl_Body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Body.Controls.Add(this.panelControl_Bluetooth);
            this.panelControl_Body.Controls.Add(this.labelControl_PanelPattern);
            resources.ApplyResources(this.panelControl_Body, "panelControl_Body");
            this.panelControl_Body.Name = "panelControl_Body";
            this.panelControl_Body.SkinItemName = "Panel_Dark";
            // 
            // panelControl_Bluetooth
            // 
            resources.ApplyResources(this.panelControl_Bluetooth, "panelControl_Bluetooth");
            this.panelControl_Bluetooth.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl_Bluetooth.Appearance.BackColor")));
            this.panelControl_Bluetooth.Appearance.Options.UseBackColor = true;
            this.panelControl_Bluetooth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Bluetooth.Controls.Add(this.labelControl_connecting);
            this.panelControl_Bluetooth.Controls.Add(this.gridControl_bluetooth);
            this.panelControl_Bluetooth.Controls.Add(this.labelControl_scanning);
            this.panelControl_Bluetooth.Controls.Add(this.buttonScan);
            this.panelControl_Bluetooth.Controls.Add(this.panelControl_TitleGradient1);
            this.panelControl_Bluetooth.Controls.Add(this.labelControl_bluetooth);
            this.panelControl_Bluetooth.Name = "panelControl_Bluetooth";
            this.panelControl_Bluetooth.SkinItemName = "Panel_Section";
            // 
            // buttonConnect
            // 
            resources.ApplyResources(this.buttonConnect, "buttonConnect");
            this.buttonConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.buttonConnect.FlatAppearance.BorderSize = 0;
            this.buttonConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.UseVisualStyleBackColor = false;
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // labelControl_connecting
            // 
            resources.ApplyResources(this.labelControl_connecting, "labelControl_connecting");
            this.labelControl_connecting.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_connecting.Appearance.Font")));
            this.labelControl_connecting.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl_connecting.Appearance.ForeColor")));
            this.labelControl_connecting.Appearance.Options.UseFont = true;
            this.labelControl_connecting.Appearance.Options.UseForeColor = true;
            this.labelControl_connecting.Name = "labelControl_connecting";
            // 
            // gridControl_bluetooth
            // 
            resources.ApplyResources(this.gridControl_bluetooth, "gridControl_bluetooth");
            this.gridControl_bluetooth.MainView = this.gridView_bluetooth;
            this.gridControl_bluetooth.Name = "gridControl_bluetooth";
            this.gridControl_bluetooth.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_bluetooth});
            // 
            // gridView_bluetooth
            // 
            this.gridView_bluetooth.ActiveFilterEnabled = false;
            this.gridView_bluetooth.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1_type,
            this.gridColumn2_name,
            this.gridColumn3_connect});
            this.gridView_bluetooth.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView_bluetooth.GridControl = this.gridControl_bluetooth;
            this.gridView_bluetooth.Name = "gridView_bluetooth";
            this.gridView_bluetooth.OptionsCustomization.AllowFilter = false;
            this.gridView_bluetooth.OptionsCustomization.AllowSort = false;
            this.gridView_bluetooth.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView_bluetooth.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView_bluetooth.OptionsView.ShowGroupPanel = false;
            this.gridView_bluetooth.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_bluetooth_CellValueChanged);
            // 
            // gridColumn1_type
            // 
            this.gridColumn1_type.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1_type.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn1_type, "gridColumn1_type");
            this.gridColumn1_type.FieldName = "Type";
            this.gridColumn1_type.MinWidth = 30;
            this.gridColumn1_type.Name = "gridColumn1_type";
            this.gridColumn1_type.OptionsColumn.AllowEdit = false;
            this.gridColumn1_type.UnboundDataType = typeof(byte[]);
            // 
            // gridColumn2_name
            // 
            resources.ApplyResources(this.gridColumn2_name, "gridColumn2_name");
            this.gridColumn2_name.FieldName = "Name";
            this.gridColumn2_name.MinWidth = 30;
            this.gridColumn2_name.Name = "gridColumn2_name";
            this.gridColumn2_name.UnboundDataType = typeof(string);
            // 
            // gridColumn3_connect
            // 
            this.gridColumn3_connect.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3_connect.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn3_connect, "gridColumn3_connect");
            this.gridColumn3_connect.FieldName = "Connected";
            this.gridColumn3_connect.MinWidth = 30;
            this.gridColumn3_connect.Name = "gridColumn3_connect";
            this.gridColumn3_connect.OptionsColumn.AllowEdit = false;
            this.gridColumn3_connect.UnboundDataType = typeof(byte[]);
            // 
            // labelControl_scanning
            // 
            resources.ApplyResources(this.labelControl_scanning, "labelControl_scanning");
            this.labelControl_scanning.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_scanning.Appearance.Font")));
            this.labelControl_scanning.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl_scanning.Appearance.ForeColor")));
            this.labelControl_scanning.Appearance.Options.UseFont = true;
            this.labelControl_scanning.Appearance.Options.UseForeColor = true;
            this.labelControl_scanning.Name = "labelControl_scanning";
            // 
            // buttonScan
            // 
            resources.ApplyResources(this.buttonScan, "buttonScan");
            this.buttonScan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.buttonScan.FlatAppearance.BorderSize = 0;
            this.buttonScan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.UseVisualStyleBackColor = false;
            this.buttonScan.BackColorChanged += new System.EventHandler(this.buttonScan_BackColorChanged);
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            this.buttonScan.MouseClick += new System.Windows.Forms.MouseEventHandler(this.buttonScan_MouseClick);
            this.buttonScan.MouseHover += new System.EventHandler(this.buttonScan_MouseHover);
            // 
            // panelControl_TitleGradient1
            // 
            this.panelControl_TitleGradient1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl_TitleGradient1.Appearance.BackColor")));
            this.panelControl_TitleGradient1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient1.Appearance.GradientMode")));
            this.panelControl_TitleGradient1.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient1, "panelControl_TitleGradient1");
            this.panelControl_TitleGradient1.Name = "panelControl_TitleGradient1";
            // 
            // labelControl_bluetooth
            // 
            this.labelControl_bluetooth.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_bluetooth.Appearance.Font")));
            this.labelControl_bluetooth.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl_bluetooth.Appearance.ForeColor")));
            this.labelControl_bluetooth.Appearance.Options.UseFont = true;
            this.labelControl_bluetooth.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl_bluetooth, "labelControl_bluetooth");
            this.labelControl_bluetooth.Name = "labelControl_bluetooth";
            // 
            // labelControl_PanelPattern
            // 
            this.labelControl_PanelPattern.ImageOptions.SvgImage = global::ObriVik.Properties.Resources.PanelPattern;
            resources.ApplyResources(this.labelControl_PanelPattern, "labelControl_PanelPattern");
            this.labelControl_PanelPattern.Name = "labelControl_PanelPattern";
            // 
            // Page_Bluetooth
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Page_Bluetooth.Appearance.GradientMode")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.panelControl_Body);
            resources.ApplyResources(this, "$this");
            this.Name = "Page_Bluetooth";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Bluetooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_bluetooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_bluetooth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).EndInit();
            this.ResumeLayout(false);

        }



        #endregion

        private PriraRio.Panel_Skinned panelControl_Body;
        private PriraRio.Panel_Skinned panelControl_Bluetooth;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient1;
        private DevExpress.XtraEditors.LabelControl labelControl_bluetooth;
        private DevExpress.XtraEditors.LabelControl labelControl_PanelPattern;
        private System.Windows.Forms.Button buttonScan;
        private DevExpress.XtraEditors.LabelControl labelControl_scanning;
        private DevExpress.XtraGrid.GridControl gridControl_bluetooth;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_bluetooth;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1_type;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2_name;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3_connect;
        private DevExpress.XtraEditors.LabelControl labelControl_connecting;
        private System.Windows.Forms.Button buttonConnect;


    }
}
