namespace ObriVik
{
	partial class Page_Categories
	{
		private System.ComponentModel.IContainer components = null;
		private PriraRio.SummarySpeeds_Speedometer summarySpeeds1;
		private PriraRio.PerformanceStatus performanceStatus1;
		private DevExpress.XtraEditors.LabelControl labelControl_RecommendationsImage;
		private DevExpress.XtraEditors.LabelControl labelControl_RecommendationsCount;
		private DevExpress.XtraEditors.LabelControl labelControl_RecommendationsMessage;
		private DevExpress.XtraEditors.HyperlinkLabelControl hyperlinkLabelControl_RecommendationsDetails;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Networks;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_TimePeriod;
		private PriraRio.CustomSimpleButton simpleButton_CategoryOrder;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private DevExpress.XtraEditors.LabelControl labelControl_ResultsCount;
		private PriraRio.CustomSimpleButton simpleButtonManageByApplications;
		private DevExpress.XtraEditors.LabelControl labelControl_NoNetworkInterfaces;
		private System.Windows.Forms.ListBox ListBoxWirelessDeviceColors;
		private System.Windows.Forms.ListBox ListBoxWiredDeviceColors;
		private System.Windows.Forms.ListBox ListBoxNetworkColors;
		private System.Windows.Forms.ListBox ListBoxUploadDownloadColors;

		#region Component Designer generated code

		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Categories));
      this.summarySpeeds1 = new PriraRio.SummarySpeeds_Speedometer();
      this.performanceStatus1 = new PriraRio.PerformanceStatus();
      this.labelControl_RecommendationsImage = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_RecommendationsCount = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_RecommendationsMessage = new DevExpress.XtraEditors.LabelControl();
      this.hyperlinkLabelControl_RecommendationsDetails = new DevExpress.XtraEditors.HyperlinkLabelControl();
      this.comboBoxEdit_Networks = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_TimePeriod = new DevExpress.XtraEditors.ComboBoxEdit();
      this.simpleButton_CategoryOrder = new PriraRio.CustomSimpleButton();
      this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
      this.labelControl_ResultsCount = new DevExpress.XtraEditors.LabelControl();
      this.simpleButtonManageByApplications = new PriraRio.CustomSimpleButton();
      this.labelControl_NoNetworkInterfaces = new DevExpress.XtraEditors.LabelControl();
      this.ListBoxWirelessDeviceColors = new System.Windows.Forms.ListBox();
      this.ListBoxWiredDeviceColors = new System.Windows.Forms.ListBox();
      this.ListBoxNetworkColors = new System.Windows.Forms.ListBox();
      this.ListBoxUploadDownloadColors = new System.Windows.Forms.ListBox();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Networks.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TimePeriod.Properties)).BeginInit();
      this.SuspendLayout();
      // 
      // summarySpeeds1
      // 
      resources.ApplyResources(this.summarySpeeds1, "summarySpeeds1");
      this.summarySpeeds1.Name = "summarySpeeds1";
      this.summarySpeeds1.TabStop = false;
      // 
      // performanceStatus1
      // 
      resources.ApplyResources(this.performanceStatus1, "performanceStatus1");
      this.performanceStatus1.Name = "performanceStatus1";
      // 
      // labelControl_RecommendationsImage
      // 
      this.labelControl_RecommendationsImage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl_RecommendationsImage.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
      resources.ApplyResources(this.labelControl_RecommendationsImage, "labelControl_RecommendationsImage");
      this.labelControl_RecommendationsImage.Name = "labelControl_RecommendationsImage";
      // 
      // labelControl_RecommendationsCount
      // 
      resources.ApplyResources(this.labelControl_RecommendationsCount, "labelControl_RecommendationsCount");
      this.labelControl_RecommendationsCount.Name = "labelControl_RecommendationsCount";
      // 
      // labelControl_RecommendationsMessage
      // 
      resources.ApplyResources(this.labelControl_RecommendationsMessage, "labelControl_RecommendationsMessage");
      this.labelControl_RecommendationsMessage.Name = "labelControl_RecommendationsMessage";
      // 
      // hyperlinkLabelControl_RecommendationsDetails
      // 
      resources.ApplyResources(this.hyperlinkLabelControl_RecommendationsDetails, "hyperlinkLabelControl_RecommendationsDetails");
      this.hyperlinkLabelControl_RecommendationsDetails.Name = "hyperlinkLabelControl_RecommendationsDetails";
      this.hyperlinkLabelControl_RecommendationsDetails.Click += new System.EventHandler(this.hyperlinkLabelControl_RecommendationsDetails_Click);
      // 
      // comboBoxEdit_Networks
      // 
      resources.ApplyResources(this.comboBoxEdit_Networks, "comboBoxEdit_Networks");
      this.comboBoxEdit_Networks.Name = "comboBoxEdit_Networks";
      this.comboBoxEdit_Networks.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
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
      // simpleButton_CategoryOrder
      // 
      resources.ApplyResources(this.simpleButton_CategoryOrder, "simpleButton_CategoryOrder");
      this.simpleButton_CategoryOrder.Name = "simpleButton_CategoryOrder";
      this.simpleButton_CategoryOrder.Click += new System.EventHandler(this.simpleButton_CategoryOrder_Click);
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
      // simpleButtonManageByApplications
      // 
      resources.ApplyResources(this.simpleButtonManageByApplications, "simpleButtonManageByApplications");
      this.simpleButtonManageByApplications.Name = "simpleButtonManageByApplications";
      this.simpleButtonManageByApplications.Click += new System.EventHandler(this.simpleButtonManageByApplications_Click);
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
      // Page_Categories
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.summarySpeeds1);
      this.Controls.Add(this.performanceStatus1);
      this.Controls.Add(this.labelControl_RecommendationsImage);
      this.Controls.Add(this.labelControl_RecommendationsCount);
      this.Controls.Add(this.labelControl_RecommendationsMessage);
      this.Controls.Add(this.hyperlinkLabelControl_RecommendationsDetails);
      this.Controls.Add(this.comboBoxEdit_Networks);
      this.Controls.Add(this.comboBoxEdit_TimePeriod);
      this.Controls.Add(this.simpleButton_CategoryOrder);
      this.Controls.Add(this.xtraScrollableControl1);
      this.Controls.Add(this.labelControl_ResultsCount);
      this.Controls.Add(this.simpleButtonManageByApplications);
      this.Controls.Add(this.labelControl_NoNetworkInterfaces);
      this.Controls.Add(this.ListBoxWirelessDeviceColors);
      this.Controls.Add(this.ListBoxWiredDeviceColors);
      this.Controls.Add(this.ListBoxNetworkColors);
      this.Controls.Add(this.ListBoxUploadDownloadColors);
      this.Name = "Page_Categories";
      this.Load += new System.EventHandler(this.Page_Categories_Load);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Networks.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_TimePeriod.Properties)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion
	}
}
