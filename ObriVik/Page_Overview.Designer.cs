namespace ObriVik
{
	partial class Page_Overview
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private PriraRio.SummarySpeeds_Speedometer summarySpeeds1;
		private DevExpress.XtraEditors.PanelControl panelControl_Body;
		private PriraRio.ColumnHeaders columnHeaders1;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
		private System.Windows.Forms.ListBox ListBoxWiredDeviceColors;
		private DevExpress.XtraEditors.LabelControl labelControl_ResultsCount;
		private System.Windows.Forms.ListBox ListBoxNetworkColors;
		private DevExpress.XtraEditors.LabelControl labelControl_NoNetworkInterfaces;
		private PriraRio.CustomToggleSwitch toggleSwitch_ShowAllApplications;
		private System.Windows.Forms.ListBox ListBoxWirelessDeviceColors;
		private PriraRio.CustomSimpleButton ResetDataButton;
		private PriraRio.CustomSimpleButton simpleButtonManageApplication;

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Overview));
      this.panelControl_Body = new DevExpress.XtraEditors.PanelControl();
      this.simpleButtonManageApplication = new PriraRio.CustomSimpleButton();
      this.ResetDataButton = new PriraRio.CustomSimpleButton();
      this.toggleSwitch_ShowAllApplications = new PriraRio.CustomToggleSwitch();
      this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
      this.ListBoxWirelessDeviceColors = new System.Windows.Forms.ListBox();
      this.ListBoxNetworkColors = new System.Windows.Forms.ListBox();
      this.ListBoxWiredDeviceColors = new System.Windows.Forms.ListBox();
      this.labelControl_ResultsCount = new DevExpress.XtraEditors.LabelControl();
      this.columnHeaders1 = new PriraRio.ColumnHeaders();
      this.labelControl_NoNetworkInterfaces = new DevExpress.XtraEditors.LabelControl();
      this.summarySpeeds1 = new PriraRio.SummarySpeeds_Speedometer();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
      this.panelControl_Body.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowAllApplications.Properties)).BeginInit();
      this.xtraScrollableControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelControl_Body
      // 
      this.panelControl_Body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl_Body.Controls.Add(this.simpleButtonManageApplication);
      this.panelControl_Body.Controls.Add(this.ResetDataButton);
      this.panelControl_Body.Controls.Add(this.toggleSwitch_ShowAllApplications);
      this.panelControl_Body.Controls.Add(this.xtraScrollableControl1);
      this.panelControl_Body.Controls.Add(this.labelControl_ResultsCount);
      this.panelControl_Body.Controls.Add(this.columnHeaders1);
      resources.ApplyResources(this.panelControl_Body, "panelControl_Body");
      this.panelControl_Body.Name = "panelControl_Body";
      // 
      // simpleButtonManageApplication
      // 
      resources.ApplyResources(this.simpleButtonManageApplication, "simpleButtonManageApplication");
      this.simpleButtonManageApplication.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonManageApplication.Appearance.Font")));
      this.simpleButtonManageApplication.Appearance.Options.UseFont = true;
      this.simpleButtonManageApplication.Name = "simpleButtonManageApplication";
      this.simpleButtonManageApplication.Click += new System.EventHandler(this.simpleButtonManageApplication_Click);
      // 
      // ResetDataButton
      // 
      resources.ApplyResources(this.ResetDataButton, "ResetDataButton");
      this.ResetDataButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("ResetDataButton.Appearance.Font")));
      this.ResetDataButton.Appearance.Options.UseFont = true;
      this.ResetDataButton.Appearance.Options.UseTextOptions = true;
      this.ResetDataButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.ResetDataButton.Name = "ResetDataButton";
      this.ResetDataButton.Click += new System.EventHandler(this.ResetDataButton_Click);
      // 
      // toggleSwitch_ShowAllApplications
      // 
      resources.ApplyResources(this.toggleSwitch_ShowAllApplications, "toggleSwitch_ShowAllApplications");
      this.toggleSwitch_ShowAllApplications.Name = "toggleSwitch_ShowAllApplications";
      this.toggleSwitch_ShowAllApplications.Properties.AllowFocused = false;
      this.toggleSwitch_ShowAllApplications.Properties.AllowThumbAnimation = false;
      this.toggleSwitch_ShowAllApplications.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_ShowAllApplications.Properties.Appearance.BorderColor")));
      this.toggleSwitch_ShowAllApplications.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("toggleSwitch_ShowAllApplications.Properties.Appearance.Font")));
      this.toggleSwitch_ShowAllApplications.Properties.Appearance.Options.UseBorderColor = true;
      this.toggleSwitch_ShowAllApplications.Properties.Appearance.Options.UseFont = true;
      this.toggleSwitch_ShowAllApplications.Properties.AppearanceDisabled.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_ShowAllApplications.Properties.AppearanceDisabled.BorderColor")));
      this.toggleSwitch_ShowAllApplications.Properties.AppearanceDisabled.Options.UseBorderColor = true;
      this.toggleSwitch_ShowAllApplications.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_ShowAllApplications.Properties.AppearanceFocused.BorderColor")));
      this.toggleSwitch_ShowAllApplications.Properties.AppearanceFocused.Options.UseBorderColor = true;
      this.toggleSwitch_ShowAllApplications.Properties.AppearanceReadOnly.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_ShowAllApplications.Properties.AppearanceReadOnly.BorderColor")));
      this.toggleSwitch_ShowAllApplications.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
      this.toggleSwitch_ShowAllApplications.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.toggleSwitch_ShowAllApplications.Properties.GlobalThumbSpaceWidth = -1;
      this.toggleSwitch_ShowAllApplications.Properties.GlobalThumbWidth = -1;
      this.toggleSwitch_ShowAllApplications.Properties.OffText = resources.GetString("toggleSwitch_ShowAllApplications.Properties.OffText");
      this.toggleSwitch_ShowAllApplications.Properties.OnText = resources.GetString("toggleSwitch_ShowAllApplications.Properties.OnText");
      // 
      // xtraScrollableControl1
      // 
      resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
      this.xtraScrollableControl1.Controls.Add(this.ListBoxWirelessDeviceColors);
      this.xtraScrollableControl1.Controls.Add(this.ListBoxNetworkColors);
      this.xtraScrollableControl1.Controls.Add(this.ListBoxWiredDeviceColors);
      this.xtraScrollableControl1.Name = "xtraScrollableControl1";
      this.xtraScrollableControl1.TabStop = false;
      // 
      // ListBoxWirelessDeviceColors
      // 
      this.ListBoxWirelessDeviceColors.FormattingEnabled = true;
      this.ListBoxWirelessDeviceColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxWirelessDeviceColors.Items"),
            resources.GetString("ListBoxWirelessDeviceColors.Items1"),
            resources.GetString("ListBoxWirelessDeviceColors.Items2"),
            resources.GetString("ListBoxWirelessDeviceColors.Items3")});
      resources.ApplyResources(this.ListBoxWirelessDeviceColors, "ListBoxWirelessDeviceColors");
      this.ListBoxWirelessDeviceColors.Name = "ListBoxWirelessDeviceColors";
      this.ListBoxWirelessDeviceColors.TabStop = false;
      // 
      // ListBoxNetworkColors
      // 
      this.ListBoxNetworkColors.FormattingEnabled = true;
      this.ListBoxNetworkColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxNetworkColors.Items"),
            resources.GetString("ListBoxNetworkColors.Items1"),
            resources.GetString("ListBoxNetworkColors.Items2")});
      resources.ApplyResources(this.ListBoxNetworkColors, "ListBoxNetworkColors");
      this.ListBoxNetworkColors.Name = "ListBoxNetworkColors";
      this.ListBoxNetworkColors.TabStop = false;
      // 
      // ListBoxWiredDeviceColors
      // 
      this.ListBoxWiredDeviceColors.FormattingEnabled = true;
      this.ListBoxWiredDeviceColors.Items.AddRange(new object[] {
            resources.GetString("ListBoxWiredDeviceColors.Items"),
            resources.GetString("ListBoxWiredDeviceColors.Items1"),
            resources.GetString("ListBoxWiredDeviceColors.Items2"),
            resources.GetString("ListBoxWiredDeviceColors.Items3"),
            resources.GetString("ListBoxWiredDeviceColors.Items4"),
            resources.GetString("ListBoxWiredDeviceColors.Items5"),
            resources.GetString("ListBoxWiredDeviceColors.Items6"),
            resources.GetString("ListBoxWiredDeviceColors.Items7")});
      resources.ApplyResources(this.ListBoxWiredDeviceColors, "ListBoxWiredDeviceColors");
      this.ListBoxWiredDeviceColors.Name = "ListBoxWiredDeviceColors";
      this.ListBoxWiredDeviceColors.TabStop = false;
      // 
      // labelControl_ResultsCount
      // 
      this.labelControl_ResultsCount.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_ResultsCount.Appearance.Font")));
      this.labelControl_ResultsCount.Appearance.Options.UseFont = true;
      resources.ApplyResources(this.labelControl_ResultsCount, "labelControl_ResultsCount");
      this.labelControl_ResultsCount.Name = "labelControl_ResultsCount";
      // 
      // columnHeaders1
      // 
      this.columnHeaders1.ColorHover = System.Drawing.Color.DarkSlateGray;
      resources.ApplyResources(this.columnHeaders1, "columnHeaders1");
      this.columnHeaders1.Name = "columnHeaders1";
      this.columnHeaders1.SummaryView = false;
      // 
      // labelControl_NoNetworkInterfaces
      // 
      this.labelControl_NoNetworkInterfaces.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_NoNetworkInterfaces.Appearance.Font")));
      this.labelControl_NoNetworkInterfaces.Appearance.Options.UseFont = true;
      this.labelControl_NoNetworkInterfaces.Appearance.Options.UseTextOptions = true;
      this.labelControl_NoNetworkInterfaces.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.labelControl_NoNetworkInterfaces.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.labelControl_NoNetworkInterfaces.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      resources.ApplyResources(this.labelControl_NoNetworkInterfaces, "labelControl_NoNetworkInterfaces");
      this.labelControl_NoNetworkInterfaces.Name = "labelControl_NoNetworkInterfaces";
      // 
      // summarySpeeds1
      // 
      resources.ApplyResources(this.summarySpeeds1, "summarySpeeds1");
      this.summarySpeeds1.Name = "summarySpeeds1";
      this.summarySpeeds1.TabStop = false;
      // 
      // Page_Overview
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.labelControl_NoNetworkInterfaces);
      this.Controls.Add(this.panelControl_Body);
      this.Controls.Add(this.summarySpeeds1);
      this.Name = "Page_Overview";
      this.Load += new System.EventHandler(this.Page_Overview_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
      this.panelControl_Body.ResumeLayout(false);
      this.panelControl_Body.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowAllApplications.Properties)).EndInit();
      this.xtraScrollableControl1.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion
	}
}
