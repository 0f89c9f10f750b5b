namespace ObriVik
{
	partial class Page_Applications
	{
		private System.ComponentModel.IContainer components = null;
		private PriraRio.SummarySpeeds_Speedometer summarySpeeds1;
		private PriraRio.CustomChart customChart1;
		private PriraRio.ColumnHeaders columnHeaders1;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Networks;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ConnectedNetworks;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TimePeriod;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_View;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Direction;
		private DevExpress.XtraEditors.LabelControl labelControl_CurrentBandwidth;
		private DevExpress.XtraEditors.LabelControl labelControl_TotalBandwidthUsage;
		private DevExpress.XtraEditors.LabelControl labelControl_ResultsCount;
		private DevExpress.XtraEditors.LabelControl labelControl_NoNetworkInterfaces;
		private PriraRio.CustomToggleSwitch toggleSwitch_ShowAllApplications;
		private System.Windows.Forms.ListBox ListBoxWirelessDeviceColors;
		private System.Windows.Forms.ListBox ListBoxWiredDeviceColors;
		private System.Windows.Forms.ListBox ListBoxNetworkColors;
		private System.Windows.Forms.ListBox ListBoxUploadDownloadColors;
		private System.Windows.Forms.ListBox ListBoxGraphItemColors;

		#region Component Designer generated code

		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Applications));
      this.summarySpeeds1 = new PriraRio.SummarySpeeds_Speedometer();
      this.customChart1 = new PriraRio.CustomChart();
      this.columnHeaders1 = new PriraRio.ColumnHeaders();
      this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
      this.comboBoxEdit_Networks = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_ConnectedNetworks = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_TimePeriod = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_View = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Direction = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl_CurrentBandwidth = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_TotalBandwidthUsage = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_ResultsCount = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_NoNetworkInterfaces = new DevExpress.XtraEditors.LabelControl();
      this.toggleSwitch_ShowAllApplications = new PriraRio.CustomToggleSwitch();
      this.ListBoxWirelessDeviceColors = new System.Windows.Forms.ListBox();
      this.ListBoxWiredDeviceColors = new System.Windows.Forms.ListBox();
      this.ListBoxNetworkColors = new System.Windows.Forms.ListBox();
      this.ListBoxUploadDownloadColors = new System.Windows.Forms.ListBox();
      this.ListBoxGraphItemColors = new System.Windows.Forms.ListBox();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Networks.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ConnectedNetworks.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TimePeriod.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_View.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Direction.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowAllApplications.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // summarySpeeds1
      // 
      resources.ApplyResources(this.summarySpeeds1, "summarySpeeds1");
      this.summarySpeeds1.Name = "summarySpeeds1";
      this.summarySpeeds1.TabStop = false;
      // 
      // comboBoxEdit_Networks
      // 
      resources.ApplyResources(this.comboBoxEdit_Networks, "comboBoxEdit_Networks");
      this.comboBoxEdit_Networks.Name = "comboBoxEdit_Networks";
      this.comboBoxEdit_Networks.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // comboBoxEdit_ConnectedNetworks
      // 
      resources.ApplyResources(this.comboBoxEdit_ConnectedNetworks, "comboBoxEdit_ConnectedNetworks");
      this.comboBoxEdit_ConnectedNetworks.Name = "comboBoxEdit_ConnectedNetworks";
      this.comboBoxEdit_ConnectedNetworks.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // labelControl_CurrentBandwidth
      // 
      resources.ApplyResources(this.labelControl_CurrentBandwidth, "labelControl_CurrentBandwidth");
      this.labelControl_CurrentBandwidth.Name = "labelControl_CurrentBandwidth";
      // 
      // customChart1
      // 
      resources.ApplyResources(this.customChart1, "customChart1");
      this.customChart1.Name = "customChart1";
      // 
      // comboBoxEdit_TimePeriod
      // 
      resources.ApplyResources(this.comboBoxEdit_TimePeriod, "comboBoxEdit_TimePeriod");
      this.comboBoxEdit_TimePeriod.Name = "comboBoxEdit_TimePeriod";
      this.comboBoxEdit_TimePeriod.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_TimePeriod.Properties.Items"),
            resources.GetString("comboBoxEdit_TimePeriod.Properties.Items1"),
            resources.GetString("comboBoxEdit_TimePeriod.Properties.Items2"),
            resources.GetString("comboBoxEdit_TimePeriod.Properties.Items3")});
      this.comboBoxEdit_TimePeriod.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_TimePeriod.EditValue = resources.GetString("comboBoxEdit_TimePeriod.EditValue");
      // 
      // comboBoxEdit_View
      // 
      resources.ApplyResources(this.comboBoxEdit_View, "comboBoxEdit_View");
      this.comboBoxEdit_View.Name = "comboBoxEdit_View";
      this.comboBoxEdit_View.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_View.Properties.Items"),
            resources.GetString("comboBoxEdit_View.Properties.Items1")});
      this.comboBoxEdit_View.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_View.EditValue = resources.GetString("comboBoxEdit_View.EditValue");
      // 
      // comboBoxEdit_Direction
      // 
      resources.ApplyResources(this.comboBoxEdit_Direction, "comboBoxEdit_Direction");
      this.comboBoxEdit_Direction.Name = "comboBoxEdit_Direction";
      this.comboBoxEdit_Direction.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_Direction.Properties.Items"),
            resources.GetString("comboBoxEdit_Direction.Properties.Items1")});
      this.comboBoxEdit_Direction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      this.comboBoxEdit_Direction.EditValue = resources.GetString("comboBoxEdit_Direction.EditValue");
      // 
      // labelControl_TotalBandwidthUsage
      // 
      resources.ApplyResources(this.labelControl_TotalBandwidthUsage, "labelControl_TotalBandwidthUsage");
      this.labelControl_TotalBandwidthUsage.Name = "labelControl_TotalBandwidthUsage";
      // 
      // columnHeaders1
      // 
      this.columnHeaders1.ColorHover = System.Drawing.Color.DarkSlateGray;
      resources.ApplyResources(this.columnHeaders1, "columnHeaders1");
      this.columnHeaders1.Name = "columnHeaders1";
      this.columnHeaders1.SummaryView = false;
      // 
      // xtraScrollableControl1
      // 
      resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
      this.xtraScrollableControl1.Name = "xtraScrollableControl1";
      this.xtraScrollableControl1.TabStop = false;
      // 
      // labelControl_ResultsCount
      // 
      resources.ApplyResources(this.labelControl_ResultsCount, "labelControl_ResultsCount");
      this.labelControl_ResultsCount.Name = "labelControl_ResultsCount";
      // 
      // toggleSwitch_ShowAllApplications
      // 
      resources.ApplyResources(this.toggleSwitch_ShowAllApplications, "toggleSwitch_ShowAllApplications");
      this.toggleSwitch_ShowAllApplications.Name = "toggleSwitch_ShowAllApplications";
      this.toggleSwitch_ShowAllApplications.Properties.OffText = resources.GetString("toggleSwitch_ShowAllApplications.Properties.OffText");
      this.toggleSwitch_ShowAllApplications.Properties.OnText = resources.GetString("toggleSwitch_ShowAllApplications.Properties.OnText");
      // 
      // labelControl_NoNetworkInterfaces
      // 
      resources.ApplyResources(this.labelControl_NoNetworkInterfaces, "labelControl_NoNetworkInterfaces");
      this.labelControl_NoNetworkInterfaces.Name = "labelControl_NoNetworkInterfaces";
      // 
      // ListBoxWirelessDeviceColors
      // 
      this.ListBoxWirelessDeviceColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxWirelessDeviceColors.Items"),
            resources.GetString("ListBoxWirelessDeviceColors.Items1")});
      resources.ApplyResources(this.ListBoxWirelessDeviceColors, "ListBoxWirelessDeviceColors");
      this.ListBoxWirelessDeviceColors.Name = "ListBoxWirelessDeviceColors";
      // 
      // ListBoxWiredDeviceColors
      // 
      this.ListBoxWiredDeviceColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxWiredDeviceColors.Items"),
            resources.GetString("ListBoxWiredDeviceColors.Items1")});
      resources.ApplyResources(this.ListBoxWiredDeviceColors, "ListBoxWiredDeviceColors");
      this.ListBoxWiredDeviceColors.Name = "ListBoxWiredDeviceColors";
      // 
      // ListBoxNetworkColors
      // 
      this.ListBoxNetworkColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxNetworkColors.Items"),
            resources.GetString("ListBoxNetworkColors.Items1"),
            resources.GetString("ListBoxNetworkColors.Items2")});
      resources.ApplyResources(this.ListBoxNetworkColors, "ListBoxNetworkColors");
      this.ListBoxNetworkColors.Name = "ListBoxNetworkColors";
      // 
      // ListBoxUploadDownloadColors
      // 
      this.ListBoxUploadDownloadColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxUploadDownloadColors.Items"),
            resources.GetString("ListBoxUploadDownloadColors.Items1")});
      resources.ApplyResources(this.ListBoxUploadDownloadColors, "ListBoxUploadDownloadColors");
      this.ListBoxUploadDownloadColors.Name = "ListBoxUploadDownloadColors";
      // 
      // ListBoxGraphItemColors
      // 
      this.ListBoxGraphItemColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxGraphItemColors.Items"),
            resources.GetString("ListBoxGraphItemColors.Items1"),
            resources.GetString("ListBoxGraphItemColors.Items2")});
      resources.ApplyResources(this.ListBoxGraphItemColors, "ListBoxGraphItemColors");
      this.ListBoxGraphItemColors.Name = "ListBoxGraphItemColors";
      // 
      // Page_Applications
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.summarySpeeds1);
      this.Controls.Add(this.comboBoxEdit_Networks);
      this.Controls.Add(this.comboBoxEdit_ConnectedNetworks);
      this.Controls.Add(this.labelControl_CurrentBandwidth);
      this.Controls.Add(this.customChart1);
      this.Controls.Add(this.comboBoxEdit_TimePeriod);
      this.Controls.Add(this.comboBoxEdit_View);
      this.Controls.Add(this.comboBoxEdit_Direction);
      this.Controls.Add(this.labelControl_TotalBandwidthUsage);
      this.Controls.Add(this.columnHeaders1);
      this.Controls.Add(this.xtraScrollableControl1);
      this.Controls.Add(this.labelControl_ResultsCount);
      this.Controls.Add(this.toggleSwitch_ShowAllApplications);
      this.Controls.Add(this.labelControl_NoNetworkInterfaces);
      this.Controls.Add(this.ListBoxWirelessDeviceColors);
      this.Controls.Add(this.ListBoxWiredDeviceColors);
      this.Controls.Add(this.ListBoxNetworkColors);
      this.Controls.Add(this.ListBoxUploadDownloadColors);
      this.Controls.Add(this.ListBoxGraphItemColors);
      this.Name = "Page_Applications";
      this.Load += new System.EventHandler(this.Page_Applications_Load);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Networks.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ConnectedNetworks.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TimePeriod.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_View.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Direction.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowAllApplications.Properties)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion
	}
}
