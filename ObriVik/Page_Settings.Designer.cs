namespace ObriVik
{
    partial class Page_Settings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Settings));
            DevExpress.XtraEditors.TileItemElement tileItemElement1 = new DevExpress.XtraEditors.TileItemElement();
            DevExpress.XtraEditors.TileItemElement tileItemElement2 = new DevExpress.XtraEditors.TileItemElement();
            this.labelControl_NoNetworkInterfaces = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Body = new PriraRio.Panel_Skinned();
            this.panelControl_Settings = new PriraRio.Panel_Skinned();
            this.textEdit_VRMode_NetworkPassword = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_VRMode_NetworkName = new DevExpress.XtraEditors.TextEdit();
            this.customSimpleButton_VRMode_Apply = new PriraRio.CustomSimpleButton();
            this.labelControl_VRModeStatus = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_VRMode_NetworkPassword = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_VRMode_NetworkName = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_VRMode = new DevExpress.XtraEditors.ToggleSwitch();
            this.checkEdit_ExtremeGameMode = new DevExpress.XtraEditors.CheckEdit();
            this.toggleSwitch_MultiInterface = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_SetBandwidth = new PriraRio.CustomSimpleButton();
            this.SimpleButton_Reset = new PriraRio.CustomSimpleButton();
            this.panelControl_TitleGradient3 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Information = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_AccessPointList = new PriraRio.CustomSimpleButton();
            this.toggleSwitch_DynamicBandwidthMode = new DevExpress.XtraEditors.ToggleSwitch();
            this.simpleButton_AddWebsite = new PriraRio.CustomSimpleButton();
            this.labelControl_Version = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_DynamicBandwidthMode_Help = new DevExpress.XtraEditors.LabelControl();
            this.customSimpleButton_HelpDataCollection = new PriraRio.CustomSimpleButton();
            this.simpleButton_DownloadPriorities = new PriraRio.CustomSimpleButton();
            this.labelControl_DynamicBandwidthMode = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_ShowToastNotifications = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControlAPSuggestionService = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ShowToastNotifications = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_CollectData = new DevExpress.XtraEditors.ToggleSwitch();
            this.toggleSwitch_APSuggestionService = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl_CollectData = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_AdvancedStreamDetect = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_AdvancedStreamDetect = new DevExpress.XtraEditors.ToggleSwitch();
            this.panelControl_Top = new PriraRio.Panel_Skinned();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.panelControl_TitleGradient1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tileBar_ApplicationMode = new DevExpress.XtraBars.Navigation.TileBar();
            this.tileBarGroup_ApplicationMode = new DevExpress.XtraBars.Navigation.TileBarGroup();
            this.tileBarItem_AppModeGaming = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.tileBarItem_AppModeCreator = new DevExpress.XtraBars.Navigation.TileBarItem();
            this.panelControl_NetworkSettings = new PriraRio.Panel_Skinned();
            this.panelControl_TitleGradient2 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxEdit_NetworkInterfaces = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_AdapterInformation = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_NetworkConnection = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Network = new DevExpress.XtraEditors.LabelControl();
            this.networkInterfaceSettingsDetail1 = new PriraRio.NetworkInterfaceSettingsDetail();
            this.labelControl_PanelPattern = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
            this.panelControl_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Settings)).BeginInit();
            this.panelControl_Settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VRMode_NetworkPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VRMode_NetworkName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_VRMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ExtremeGameMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_MultiInterface.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_DynamicBandwidthMode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowToastNotifications.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_CollectData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_APSuggestionService.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_AdvancedStreamDetect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Top)).BeginInit();
            this.panelControl_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_NetworkSettings)).BeginInit();
            this.panelControl_NetworkSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).BeginInit();
            this.tableLayoutPanel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_NetworkInterfaces.Properties)).BeginInit();
            this.SuspendLayout();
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
            // panelControl_Body
            // 
            this.panelControl_Body.Appearance.BackColor = System.Drawing.Color.Green;
            this.panelControl_Body.Appearance.Options.UseBackColor = true;
            this.panelControl_Body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Body.Controls.Add(this.panelControl_Settings);
            this.panelControl_Body.Controls.Add(this.panelControl_Top);
            this.panelControl_Body.Controls.Add(this.panelControl_NetworkSettings);
            this.panelControl_Body.Controls.Add(this.labelControl_NoNetworkInterfaces);
            this.panelControl_Body.Controls.Add(this.labelControl_PanelPattern);
            resources.ApplyResources(this.panelControl_Body, "panelControl_Body");
            this.panelControl_Body.Name = "panelControl_Body";
            this.panelControl_Body.SkinItemName = "Panel_Dark";
            // 
            // panelControl_Settings
            // 
            resources.ApplyResources(this.panelControl_Settings, "panelControl_Settings");
            this.panelControl_Settings.Appearance.BackColor = System.Drawing.Color.Red;
            this.panelControl_Settings.Appearance.Options.UseBackColor = true;
            this.panelControl_Settings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Settings.Controls.Add(this.textEdit_VRMode_NetworkPassword);
            this.panelControl_Settings.Controls.Add(this.textEdit_VRMode_NetworkName);
            this.panelControl_Settings.Controls.Add(this.customSimpleButton_VRMode_Apply);
            this.panelControl_Settings.Controls.Add(this.labelControl_VRModeStatus);
            this.panelControl_Settings.Controls.Add(this.labelControl_VRMode_NetworkPassword);
            this.panelControl_Settings.Controls.Add(this.labelControl_VRMode_NetworkName);
            this.panelControl_Settings.Controls.Add(this.toggleSwitch_VRMode);
            this.panelControl_Settings.Controls.Add(this.checkEdit_ExtremeGameMode);
            this.panelControl_Settings.Controls.Add(this.toggleSwitch_MultiInterface);
            this.panelControl_Settings.Controls.Add(this.labelControl3);
            this.panelControl_Settings.Controls.Add(this.simpleButton_SetBandwidth);
            this.panelControl_Settings.Controls.Add(this.SimpleButton_Reset);
            this.panelControl_Settings.Controls.Add(this.panelControl_TitleGradient3);
            this.panelControl_Settings.Controls.Add(this.labelControl_Information);
            this.panelControl_Settings.Controls.Add(this.labelControl1);
            this.panelControl_Settings.Controls.Add(this.simpleButton_AccessPointList);
            this.panelControl_Settings.Controls.Add(this.toggleSwitch_DynamicBandwidthMode);
            this.panelControl_Settings.Controls.Add(this.simpleButton_AddWebsite);
            this.panelControl_Settings.Controls.Add(this.labelControl_Version);
            this.panelControl_Settings.Controls.Add(this.labelControl_DynamicBandwidthMode_Help);
            this.panelControl_Settings.Controls.Add(this.customSimpleButton_HelpDataCollection);
            this.panelControl_Settings.Controls.Add(this.simpleButton_DownloadPriorities);
            this.panelControl_Settings.Controls.Add(this.labelControl_DynamicBandwidthMode);
            this.panelControl_Settings.Controls.Add(this.toggleSwitch_ShowToastNotifications);
            this.panelControl_Settings.Controls.Add(this.labelControlAPSuggestionService);
            this.panelControl_Settings.Controls.Add(this.labelControl_ShowToastNotifications);
            this.panelControl_Settings.Controls.Add(this.toggleSwitch_CollectData);
            this.panelControl_Settings.Controls.Add(this.toggleSwitch_APSuggestionService);
            this.panelControl_Settings.Controls.Add(this.labelControl_CollectData);
            this.panelControl_Settings.Controls.Add(this.labelControl_AdvancedStreamDetect);
            this.panelControl_Settings.Controls.Add(this.toggleSwitch_AdvancedStreamDetect);
            this.panelControl_Settings.Name = "panelControl_Settings";
            this.panelControl_Settings.SkinItemName = "Panel_Section";
            // 
            // textEdit_VRMode_NetworkPassword
            // 
            resources.ApplyResources(this.textEdit_VRMode_NetworkPassword, "textEdit_VRMode_NetworkPassword");
            this.textEdit_VRMode_NetworkPassword.Name = "textEdit_VRMode_NetworkPassword";
            this.textEdit_VRMode_NetworkPassword.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.textEdit_VRMode_NetworkPassword.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkPassword.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.textEdit_VRMode_NetworkPassword.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkPassword.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.textEdit_VRMode_NetworkPassword.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkPassword.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.textEdit_VRMode_NetworkPassword.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkPassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit_VRMode_NetworkPassword.Properties.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit_VRMode_NetworkPassword.Properties.UseMaskAsDisplayFormat")));
            // 
            // textEdit_VRMode_NetworkName
            // 
            resources.ApplyResources(this.textEdit_VRMode_NetworkName, "textEdit_VRMode_NetworkName");
            this.textEdit_VRMode_NetworkName.Name = "textEdit_VRMode_NetworkName";
            this.textEdit_VRMode_NetworkName.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.textEdit_VRMode_NetworkName.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkName.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Silver;
            this.textEdit_VRMode_NetworkName.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkName.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.textEdit_VRMode_NetworkName.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkName.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.FromArgb(40, 40, 40);
            this.textEdit_VRMode_NetworkName.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.textEdit_VRMode_NetworkName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // customSimpleButton_VRMode_Apply
            // 
            resources.ApplyResources(this.customSimpleButton_VRMode_Apply, "customSimpleButton_VRMode_Apply");
            this.customSimpleButton_VRMode_Apply.Appearance.Options.UseTextOptions = true;
            this.customSimpleButton_VRMode_Apply.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.customSimpleButton_VRMode_Apply.AppearanceDisabled.Options.UseTextOptions = true;
            this.customSimpleButton_VRMode_Apply.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.customSimpleButton_VRMode_Apply.AppearanceHovered.Options.UseTextOptions = true;
            this.customSimpleButton_VRMode_Apply.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.customSimpleButton_VRMode_Apply.AppearancePressed.Options.UseTextOptions = true;
            this.customSimpleButton_VRMode_Apply.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.customSimpleButton_VRMode_Apply.Name = "customSimpleButton_VRMode_Apply";
            // 
            // labelControl_VRModeStatus
            // 
            resources.ApplyResources(this.labelControl_VRModeStatus, "labelControl_VRModeStatus");
            this.labelControl_VRModeStatus.Appearance.Options.UseTextOptions = true;
            this.labelControl_VRModeStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_VRModeStatus.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_VRModeStatus.AppearanceDisabled.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_VRModeStatus.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_VRModeStatus.AppearanceHovered.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_VRModeStatus.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_VRModeStatus.AppearancePressed.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_VRModeStatus.AutoEllipsis = true;
            this.labelControl_VRModeStatus.Name = "labelControl_VRModeStatus";
            // 
            // labelControl_VRMode_NetworkPassword
            // 
            resources.ApplyResources(this.labelControl_VRMode_NetworkPassword, "labelControl_VRMode_NetworkPassword");
            this.labelControl_VRMode_NetworkPassword.AutoEllipsis = true;
            this.labelControl_VRMode_NetworkPassword.Name = "labelControl_VRMode_NetworkPassword";
            // 
            // labelControl_VRMode_NetworkName
            // 
            resources.ApplyResources(this.labelControl_VRMode_NetworkName, "labelControl_VRMode_NetworkName");
            this.labelControl_VRMode_NetworkName.AutoEllipsis = true;
            this.labelControl_VRMode_NetworkName.Name = "labelControl_VRMode_NetworkName";
            // 
            // toggleSwitch_VRMode
            // 
            resources.ApplyResources(this.toggleSwitch_VRMode, "toggleSwitch_VRMode");
            this.toggleSwitch_VRMode.Name = "toggleSwitch_VRMode";
            this.toggleSwitch_VRMode.Properties.AccessibleName = resources.GetString("toggleSwitch_VRMode.Properties.AccessibleName");
            this.toggleSwitch_VRMode.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_VRMode.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_VRMode.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_VRMode.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_VRMode.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_VRMode.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_VRMode.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_VRMode.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_VRMode.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_VRMode.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_VRMode.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_VRMode.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_VRMode.Properties.OffText = resources.GetString("toggleSwitch_VRMode.Properties.OffText");
            this.toggleSwitch_VRMode.Properties.OnText = resources.GetString("toggleSwitch_VRMode.Properties.OnText");
            this.toggleSwitch_VRMode.Properties.ThumbWidth = 20;
            this.toggleSwitch_VRMode.Toggled += new System.EventHandler(this.toggleSwitch_VRMode_Toggled);
            // 
            // checkEdit_ExtremeGameMode
            // 
            resources.ApplyResources(this.checkEdit_ExtremeGameMode, "checkEdit_ExtremeGameMode");
            this.checkEdit_ExtremeGameMode.Name = "checkEdit_ExtremeGameMode";
            this.checkEdit_ExtremeGameMode.Properties.Caption = resources.GetString("checkEdit_ExtremeGameMode.Properties.Caption");
            this.checkEdit_ExtremeGameMode.CheckedChanged += new System.EventHandler(this.checkEdit_ExtremeGameMode_CheckedChanged);
            // 
            // toggleSwitch_MultiInterface
            // 
            resources.ApplyResources(this.toggleSwitch_MultiInterface, "toggleSwitch_MultiInterface");
            this.toggleSwitch_MultiInterface.Name = "toggleSwitch_MultiInterface";
            this.toggleSwitch_MultiInterface.Properties.AccessibleName = resources.GetString("toggleSwitch_MultiInterface.Properties.AccessibleName");
            this.toggleSwitch_MultiInterface.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_MultiInterface.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_MultiInterface.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_MultiInterface.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_MultiInterface.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_MultiInterface.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_MultiInterface.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_MultiInterface.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_MultiInterface.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_MultiInterface.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_MultiInterface.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_MultiInterface.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_MultiInterface.Properties.OffText = resources.GetString("toggleSwitch_MultiInterface.Properties.OffText");
            this.toggleSwitch_MultiInterface.Properties.OnText = resources.GetString("toggleSwitch_MultiInterface.Properties.OnText");
            this.toggleSwitch_MultiInterface.Properties.ThumbWidth = 20;
            this.toggleSwitch_MultiInterface.Toggled += new System.EventHandler(this.toggleSwitch_MultiInterface_Toggled);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // simpleButton_SetBandwidth
            // 
            this.simpleButton_SetBandwidth.Appearance.Options.UseTextOptions = true;
            this.simpleButton_SetBandwidth.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.simpleButton_SetBandwidth.AppearanceDisabled.Options.UseTextOptions = true;
            this.simpleButton_SetBandwidth.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.simpleButton_SetBandwidth.AppearanceHovered.Options.UseTextOptions = true;
            this.simpleButton_SetBandwidth.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.simpleButton_SetBandwidth.AppearancePressed.Options.UseTextOptions = true;
            this.simpleButton_SetBandwidth.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.simpleButton_SetBandwidth, "simpleButton_SetBandwidth");
            this.simpleButton_SetBandwidth.Name = "simpleButton_SetBandwidth";
            this.simpleButton_SetBandwidth.Click += new System.EventHandler(this.simpleButton_SetBandwidth_Click);
            // 
            // SimpleButton_Reset
            // 
            resources.ApplyResources(this.SimpleButton_Reset, "SimpleButton_Reset");
            this.SimpleButton_Reset.Appearance.Options.UseTextOptions = true;
            this.SimpleButton_Reset.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.SimpleButton_Reset.AppearanceDisabled.Options.UseTextOptions = true;
            this.SimpleButton_Reset.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.SimpleButton_Reset.AppearanceHovered.Options.UseTextOptions = true;
            this.SimpleButton_Reset.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.SimpleButton_Reset.AppearancePressed.Options.UseTextOptions = true;
            this.SimpleButton_Reset.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.SimpleButton_Reset.Name = "SimpleButton_Reset";
            this.SimpleButton_Reset.Click += new System.EventHandler(this.SimpleButton_Reset_Click);
            // 
            // panelControl_TitleGradient3
            // 
            this.panelControl_TitleGradient3.Appearance.BackColor = System.Drawing.Color.FromArgb(1, 115, 165);
            this.panelControl_TitleGradient3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient3.Appearance.GradientMode")));
            this.panelControl_TitleGradient3.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient3, "panelControl_TitleGradient3");
            this.panelControl_TitleGradient3.Name = "panelControl_TitleGradient3";
            // 
            // labelControl_Information
            // 
            resources.ApplyResources(this.labelControl_Information, "labelControl_Information");
            this.labelControl_Information.Appearance.Options.UseTextOptions = true;
            this.labelControl_Information.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Information.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Information.Name = "labelControl_Information";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoEllipsis = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton_AccessPointList
            // 
            resources.ApplyResources(this.simpleButton_AccessPointList, "simpleButton_AccessPointList");
            this.simpleButton_AccessPointList.Name = "simpleButton_AccessPointList";
            this.simpleButton_AccessPointList.Click += new System.EventHandler(this.simpleButton_AccessPointList_Click);
            // 
            // toggleSwitch_DynamicBandwidthMode
            // 
            resources.ApplyResources(this.toggleSwitch_DynamicBandwidthMode, "toggleSwitch_DynamicBandwidthMode");
            this.toggleSwitch_DynamicBandwidthMode.Name = "toggleSwitch_DynamicBandwidthMode";
            this.toggleSwitch_DynamicBandwidthMode.Properties.AccessibleName = resources.GetString("toggleSwitch_DynamicBandwidthMode.Properties.AccessibleName");
            this.toggleSwitch_DynamicBandwidthMode.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_DynamicBandwidthMode.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_DynamicBandwidthMode.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_DynamicBandwidthMode.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_DynamicBandwidthMode.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_DynamicBandwidthMode.Properties.OffText = resources.GetString("toggleSwitch_DynamicBandwidthMode.Properties.OffText");
            this.toggleSwitch_DynamicBandwidthMode.Properties.OnText = resources.GetString("toggleSwitch_DynamicBandwidthMode.Properties.OnText");
            this.toggleSwitch_DynamicBandwidthMode.Properties.ThumbWidth = 20;
            this.toggleSwitch_DynamicBandwidthMode.Toggled += new System.EventHandler(this.toggleSwitch_DynamicBandwidthMode_Toggled);
            // 
            // simpleButton_AddWebsite
            // 
            resources.ApplyResources(this.simpleButton_AddWebsite, "simpleButton_AddWebsite");
            this.simpleButton_AddWebsite.Name = "simpleButton_AddWebsite";
            this.simpleButton_AddWebsite.Click += new System.EventHandler(this.simpleButton_AddWebsite_Click);
            // 
            // labelControl_Version
            // 
            resources.ApplyResources(this.labelControl_Version, "labelControl_Version");
            this.labelControl_Version.Appearance.Options.UseTextOptions = true;
            this.labelControl_Version.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_Version.Name = "labelControl_Version";
            // 
            // labelControl_DynamicBandwidthMode_Help
            // 
            this.labelControl_DynamicBandwidthMode_Help.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl_DynamicBandwidthMode_Help.Appearance.FontStyleDelta")));
            this.labelControl_DynamicBandwidthMode_Help.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl_DynamicBandwidthMode_Help, "labelControl_DynamicBandwidthMode_Help");
            this.labelControl_DynamicBandwidthMode_Help.Name = "labelControl_DynamicBandwidthMode_Help";
            // 
            // customSimpleButton_HelpDataCollection
            // 
            resources.ApplyResources(this.customSimpleButton_HelpDataCollection, "customSimpleButton_HelpDataCollection");
            this.customSimpleButton_HelpDataCollection.Name = "customSimpleButton_HelpDataCollection";
            this.customSimpleButton_HelpDataCollection.Click += new System.EventHandler(this.customSimpleButton_HelpDataCollection_Click);
            // 
            // simpleButton_DownloadPriorities
            // 
            resources.ApplyResources(this.simpleButton_DownloadPriorities, "simpleButton_DownloadPriorities");
            this.simpleButton_DownloadPriorities.Appearance.Options.UseTextOptions = true;
            this.simpleButton_DownloadPriorities.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.simpleButton_DownloadPriorities.AppearanceDisabled.Options.UseTextOptions = true;
            this.simpleButton_DownloadPriorities.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.simpleButton_DownloadPriorities.AppearanceHovered.Options.UseTextOptions = true;
            this.simpleButton_DownloadPriorities.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.simpleButton_DownloadPriorities.AppearancePressed.Options.UseTextOptions = true;
            this.simpleButton_DownloadPriorities.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.simpleButton_DownloadPriorities.Name = "simpleButton_DownloadPriorities";
            this.simpleButton_DownloadPriorities.Click += new System.EventHandler(this.simpleButton_DownloadPriorities_Click);
            // 
            // labelControl_DynamicBandwidthMode
            // 
            resources.ApplyResources(this.labelControl_DynamicBandwidthMode, "labelControl_DynamicBandwidthMode");
            this.labelControl_DynamicBandwidthMode.AutoEllipsis = true;
            this.labelControl_DynamicBandwidthMode.Name = "labelControl_DynamicBandwidthMode";
            // 
            // toggleSwitch_ShowToastNotifications
            // 
            resources.ApplyResources(this.toggleSwitch_ShowToastNotifications, "toggleSwitch_ShowToastNotifications");
            this.toggleSwitch_ShowToastNotifications.Name = "toggleSwitch_ShowToastNotifications";
            this.toggleSwitch_ShowToastNotifications.Properties.AccessibleName = resources.GetString("toggleSwitch_ShowToastNotifications.Properties.AccessibleName");
            this.toggleSwitch_ShowToastNotifications.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_ShowToastNotifications.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_ShowToastNotifications.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_ShowToastNotifications.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowToastNotifications.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_ShowToastNotifications.Properties.OffText = resources.GetString("toggleSwitch_ShowToastNotifications.Properties.OffText");
            this.toggleSwitch_ShowToastNotifications.Properties.OnText = resources.GetString("toggleSwitch_ShowToastNotifications.Properties.OnText");
            this.toggleSwitch_ShowToastNotifications.Properties.ThumbWidth = 20;
            this.toggleSwitch_ShowToastNotifications.Toggled += new System.EventHandler(this.toggleSwitch_ShowNotifications_Toggled);
            // 
            // labelControlAPSuggestionService
            // 
            this.labelControlAPSuggestionService.AutoEllipsis = true;
            resources.ApplyResources(this.labelControlAPSuggestionService, "labelControlAPSuggestionService");
            this.labelControlAPSuggestionService.Name = "labelControlAPSuggestionService";
            // 
            // labelControl_ShowToastNotifications
            // 
            this.labelControl_ShowToastNotifications.AutoEllipsis = true;
            resources.ApplyResources(this.labelControl_ShowToastNotifications, "labelControl_ShowToastNotifications");
            this.labelControl_ShowToastNotifications.Name = "labelControl_ShowToastNotifications";
            // 
            // toggleSwitch_CollectData
            // 
            resources.ApplyResources(this.toggleSwitch_CollectData, "toggleSwitch_CollectData");
            this.toggleSwitch_CollectData.Name = "toggleSwitch_CollectData";
            this.toggleSwitch_CollectData.Properties.AccessibleName = resources.GetString("toggleSwitch_CollectData.Properties.AccessibleName");
            this.toggleSwitch_CollectData.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_CollectData.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_CollectData.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_CollectData.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_CollectData.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_CollectData.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_CollectData.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_CollectData.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_CollectData.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_CollectData.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_CollectData.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_CollectData.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_CollectData.Properties.OffText = resources.GetString("toggleSwitch_CollectData.Properties.OffText");
            this.toggleSwitch_CollectData.Properties.OnText = resources.GetString("toggleSwitch_CollectData.Properties.OnText");
            this.toggleSwitch_CollectData.Properties.ThumbWidth = 20;
            this.toggleSwitch_CollectData.Toggled += new System.EventHandler(this.toggleSwitch_CollectData_Toggled);
            // 
            // toggleSwitch_APSuggestionService
            // 
            resources.ApplyResources(this.toggleSwitch_APSuggestionService, "toggleSwitch_APSuggestionService");
            this.toggleSwitch_APSuggestionService.Name = "toggleSwitch_APSuggestionService";
            this.toggleSwitch_APSuggestionService.Properties.AccessibleName = resources.GetString("toggleSwitch_APSuggestionService.Properties.AccessibleName");
            this.toggleSwitch_APSuggestionService.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_APSuggestionService.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_APSuggestionService.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_APSuggestionService.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_APSuggestionService.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_APSuggestionService.Properties.OffText = resources.GetString("toggleSwitch_APSuggestionService.Properties.OffText");
            this.toggleSwitch_APSuggestionService.Properties.OnText = resources.GetString("toggleSwitch_APSuggestionService.Properties.OnText");
            this.toggleSwitch_APSuggestionService.Properties.ThumbWidth = 20;
            this.toggleSwitch_APSuggestionService.Toggled += new System.EventHandler(this.toggleSwitch_APSuggestionService_Toggled);
            // 
            // labelControl_CollectData
            // 
            this.labelControl_CollectData.AutoEllipsis = true;
            resources.ApplyResources(this.labelControl_CollectData, "labelControl_CollectData");
            this.labelControl_CollectData.Name = "labelControl_CollectData";
            // 
            // labelControl_AdvancedStreamDetect
            // 
            this.labelControl_AdvancedStreamDetect.AutoEllipsis = true;
            resources.ApplyResources(this.labelControl_AdvancedStreamDetect, "labelControl_AdvancedStreamDetect");
            this.labelControl_AdvancedStreamDetect.Name = "labelControl_AdvancedStreamDetect";
            // 
            // toggleSwitch_AdvancedStreamDetect
            // 
            resources.ApplyResources(this.toggleSwitch_AdvancedStreamDetect, "toggleSwitch_AdvancedStreamDetect");
            this.toggleSwitch_AdvancedStreamDetect.Name = "toggleSwitch_AdvancedStreamDetect";
            this.toggleSwitch_AdvancedStreamDetect.Properties.AccessibleName = resources.GetString("toggleSwitch_AdvancedStreamDetect.Properties.AccessibleName");
            this.toggleSwitch_AdvancedStreamDetect.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_AdvancedStreamDetect.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_AdvancedStreamDetect.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_AdvancedStreamDetect.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_AdvancedStreamDetect.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_AdvancedStreamDetect.Properties.OffText = resources.GetString("toggleSwitch_AdvancedStreamDetect.Properties.OffText");
            this.toggleSwitch_AdvancedStreamDetect.Properties.OnText = resources.GetString("toggleSwitch_AdvancedStreamDetect.Properties.OnText");
            this.toggleSwitch_AdvancedStreamDetect.Properties.ThumbWidth = 20;
            this.toggleSwitch_AdvancedStreamDetect.Toggled += new System.EventHandler(this.toggleSwitch_AdvancedStreamDetect_Toggled);
            // 
            // panelControl_Top
            // 
            this.panelControl_Top.Appearance.BackColor = System.Drawing.Color.Lime;
            this.panelControl_Top.Appearance.Options.UseBackColor = true;
            this.panelControl_Top.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Top.Controls.Add(this.separatorControl1);
            this.panelControl_Top.Controls.Add(this.panelControl_TitleGradient1);
            this.panelControl_Top.Controls.Add(this.labelControl7);
            this.panelControl_Top.Controls.Add(this.tileBar_ApplicationMode);
            resources.ApplyResources(this.panelControl_Top, "panelControl_Top");
            this.panelControl_Top.Name = "panelControl_Top";
            this.panelControl_Top.SkinItemName = "Panel_Section";
            // 
            // separatorControl1
            // 
            this.separatorControl1.BackColor = System.Drawing.Color.Transparent;
            this.separatorControl1.LineOrientation = System.Windows.Forms.Orientation.Vertical;
            resources.ApplyResources(this.separatorControl1, "separatorControl1");
            this.separatorControl1.Name = "separatorControl1";
            // 
            // panelControl_TitleGradient1
            // 
            this.panelControl_TitleGradient1.Appearance.BackColor = System.Drawing.Color.FromArgb(1, 115, 165);
            this.panelControl_TitleGradient1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient1.Appearance.GradientMode")));
            this.panelControl_TitleGradient1.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient1, "panelControl_TitleGradient1");
            this.panelControl_TitleGradient1.Name = "panelControl_TitleGradient1";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl7.Appearance.FontSizeDelta")));
            this.labelControl7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // tileBar_ApplicationMode
            // 
            this.tileBar_ApplicationMode.AllowSelectedItem = true;
            this.tileBar_ApplicationMode.BackColor = System.Drawing.Color.Transparent;
            this.tileBar_ApplicationMode.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            this.tileBar_ApplicationMode.Groups.Add(this.tileBarGroup_ApplicationMode);
            this.tileBar_ApplicationMode.IndentBetweenItems = 1;
            this.tileBar_ApplicationMode.ItemBorderVisibility = DevExpress.XtraEditors.TileItemBorderVisibility.Never;
            this.tileBar_ApplicationMode.ItemImageAlignment = DevExpress.XtraEditors.TileItemContentAlignment.TopCenter;
            this.tileBar_ApplicationMode.ItemPadding = new System.Windows.Forms.Padding(0);
            this.tileBar_ApplicationMode.ItemSize = 80;
            resources.ApplyResources(this.tileBar_ApplicationMode, "tileBar_ApplicationMode");
            this.tileBar_ApplicationMode.MaxId = 2;
            this.tileBar_ApplicationMode.Name = "tileBar_ApplicationMode";
            this.tileBar_ApplicationMode.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileBar_ApplicationMode.SelectionColor = System.Drawing.Color.Transparent;
            this.tileBar_ApplicationMode.ShowGroupText = false;
            this.tileBar_ApplicationMode.WideTileWidth = 90;
            // 
            // tileBarGroup_ApplicationMode
            // 
            this.tileBarGroup_ApplicationMode.Items.Add(this.tileBarItem_AppModeGaming);
            this.tileBarGroup_ApplicationMode.Items.Add(this.tileBarItem_AppModeCreator);
            this.tileBarGroup_ApplicationMode.Name = "tileBarGroup_ApplicationMode";
            // 
            // tileBarItem_AppModeGaming
            // 
            this.tileBarItem_AppModeGaming.AppearanceItem.Normal.BackColor = System.Drawing.Color.Transparent;
            this.tileBarItem_AppModeGaming.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileBarItem_AppModeGaming.AppearanceItem.Selected.BackColor = System.Drawing.Color.Transparent;
            this.tileBarItem_AppModeGaming.AppearanceItem.Selected.BackColor2 = ((System.Drawing.Color)(resources.GetObject("tileBarItem_AppModeGaming.AppearanceItem.Selected.BackColor2")));
            this.tileBarItem_AppModeGaming.AppearanceItem.Selected.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tileBarItem_AppModeGaming.AppearanceItem.Selected.GradientMode")));
            this.tileBarItem_AppModeGaming.AppearanceItem.Selected.Options.UseBackColor = true;
            this.tileBarItem_AppModeGaming.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement1.ImageOptions.ImageLocation = new System.Drawing.Point(0, 2);
            tileItemElement1.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Top;
            tileItemElement1.ImageOptions.ImageToTextIndent = 1;
            tileItemElement1.ImageOptions.SvgImage = ObriVik.Properties.Resources.ModeGaming;
            tileItemElement1.ImageOptions.SvgImageSize = new System.Drawing.Size(35, 28);
            resources.ApplyResources(tileItemElement1, "tileItemElement1");
            tileItemElement1.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.tileBarItem_AppModeGaming.Elements.Add(tileItemElement1);
            this.tileBarItem_AppModeGaming.Id = 0;
            this.tileBarItem_AppModeGaming.Name = "tileBarItem_AppModeGaming";
            this.tileBarItem_AppModeGaming.Padding = new System.Windows.Forms.Padding(10, 6, 5, 0);
            this.tileBarItem_AppModeGaming.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileBarItem_AppModeGaming_ItemClick);
            // 
            // tileBarItem_AppModeCreator
            // 
            this.tileBarItem_AppModeCreator.AppearanceItem.Normal.BackColor = System.Drawing.Color.Transparent;
            this.tileBarItem_AppModeCreator.AppearanceItem.Normal.Options.UseBackColor = true;
            this.tileBarItem_AppModeCreator.AppearanceItem.Selected.BackColor = System.Drawing.Color.Transparent;
            this.tileBarItem_AppModeCreator.AppearanceItem.Selected.BackColor2 = ((System.Drawing.Color)(resources.GetObject("tileBarItem_AppModeCreator.AppearanceItem.Selected.BackColor2")));
            this.tileBarItem_AppModeCreator.AppearanceItem.Selected.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("tileBarItem_AppModeCreator.AppearanceItem.Selected.GradientMode")));
            this.tileBarItem_AppModeCreator.AppearanceItem.Selected.Options.UseBackColor = true;
            this.tileBarItem_AppModeCreator.DropDownOptions.BeakColor = System.Drawing.Color.Empty;
            tileItemElement2.ImageOptions.ImageLocation = new System.Drawing.Point(0, 2);
            tileItemElement2.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.TileControlImageToTextAlignment.Top;
            tileItemElement2.ImageOptions.ImageToTextIndent = 1;
            tileItemElement2.ImageOptions.SvgImage = ObriVik.Properties.Resources.ModeCreator;
            tileItemElement2.ImageOptions.SvgImageSize = new System.Drawing.Size(35, 28);
            resources.ApplyResources(tileItemElement2, "tileItemElement2");
            tileItemElement2.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.BottomCenter;
            this.tileBarItem_AppModeCreator.Elements.Add(tileItemElement2);
            this.tileBarItem_AppModeCreator.Id = 1;
            this.tileBarItem_AppModeCreator.Name = "tileBarItem_AppModeCreator";
            this.tileBarItem_AppModeCreator.Padding = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.tileBarItem_AppModeCreator.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileBarItem_AppModeCreator_ItemClick);
            // 
            // panelControl_NetworkSettings
            // 
            resources.ApplyResources(this.panelControl_NetworkSettings, "panelControl_NetworkSettings");
            this.panelControl_NetworkSettings.Appearance.BackColor = System.Drawing.Color.Red;
            this.panelControl_NetworkSettings.Appearance.Options.UseBackColor = true;
            this.panelControl_NetworkSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_NetworkSettings.Controls.Add(this.panelControl_TitleGradient2);
            this.panelControl_NetworkSettings.Controls.Add(this.tableLayoutPanel_Bottom);
            this.panelControl_NetworkSettings.Controls.Add(this.networkInterfaceSettingsDetail1);
            this.panelControl_NetworkSettings.Name = "panelControl_NetworkSettings";
            this.panelControl_NetworkSettings.SkinItemName = "Panel_Section";
            // 
            // panelControl_TitleGradient2
            // 
            this.panelControl_TitleGradient2.Appearance.BackColor = System.Drawing.Color.FromArgb(1, 115, 165);
            this.panelControl_TitleGradient2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient2.Appearance.GradientMode")));
            this.panelControl_TitleGradient2.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient2, "panelControl_TitleGradient2");
            this.panelControl_TitleGradient2.Name = "panelControl_TitleGradient2";
            // 
            // tableLayoutPanel_Bottom
            // 
            resources.ApplyResources(this.tableLayoutPanel_Bottom, "tableLayoutPanel_Bottom");
            this.tableLayoutPanel_Bottom.Controls.Add(this.comboBoxEdit_NetworkInterfaces, 1, 0);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_AdapterInformation, 0, 0);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_NetworkConnection, 0, 1);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_Network, 1, 1);
            this.tableLayoutPanel_Bottom.Name = "tableLayoutPanel_Bottom";
            // 
            // comboBoxEdit_NetworkInterfaces
            // 
            resources.ApplyResources(this.comboBoxEdit_NetworkInterfaces, "comboBoxEdit_NetworkInterfaces");
            this.comboBoxEdit_NetworkInterfaces.Name = "comboBoxEdit_NetworkInterfaces";
            this.comboBoxEdit_NetworkInterfaces.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.comboBoxEdit_NetworkInterfaces.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxEdit_NetworkInterfaces.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEdit_NetworkInterfaces.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxEdit_NetworkInterfaces.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.comboBoxEdit_NetworkInterfaces.Properties.AutoHeight = ((bool)(resources.GetObject("comboBoxEdit_NetworkInterfaces.Properties.AutoHeight")));
            this.comboBoxEdit_NetworkInterfaces.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_NetworkInterfaces.Properties.Buttons"))))});
            this.comboBoxEdit_NetworkInterfaces.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_NetworkInterfaces.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit_NetworkInterfaces_SelectedIndexChanged);
            // 
            // labelControl_AdapterInformation
            // 
            this.labelControl_AdapterInformation.Appearance.Options.UseTextOptions = true;
            this.labelControl_AdapterInformation.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_AdapterInformation.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_AdapterInformation.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_AdapterInformation.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_AdapterInformation.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_AdapterInformation.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_AdapterInformation.AppearanceHovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_AdapterInformation.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_AdapterInformation.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_AdapterInformation.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_AdapterInformation.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl_AdapterInformation, "labelControl_AdapterInformation");
            this.labelControl_AdapterInformation.Name = "labelControl_AdapterInformation";
            // 
            // labelControl_NetworkConnection
            // 
            this.labelControl_NetworkConnection.Appearance.Options.UseTextOptions = true;
            this.labelControl_NetworkConnection.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_NetworkConnection.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_NetworkConnection.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_NetworkConnection.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_NetworkConnection.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_NetworkConnection.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_NetworkConnection.AppearanceHovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_NetworkConnection.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_NetworkConnection.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_NetworkConnection.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl_NetworkConnection.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl_NetworkConnection, "labelControl_NetworkConnection");
            this.labelControl_NetworkConnection.Name = "labelControl_NetworkConnection";
            // 
            // labelControl_Network
            // 
            this.labelControl_Network.Appearance.Options.UseTextOptions = true;
            this.labelControl_Network.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Network.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_Network.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Network.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_Network.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Network.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_Network.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl_Network, "labelControl_Network");
            this.labelControl_Network.Name = "labelControl_Network";
            // 
            // networkInterfaceSettingsDetail1
            // 
            resources.ApplyResources(this.networkInterfaceSettingsDetail1, "networkInterfaceSettingsDetail1");
            this.networkInterfaceSettingsDetail1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.networkInterfaceSettingsDetail1.Appearance.Options.UseBackColor = true;
            this.networkInterfaceSettingsDetail1.Band = null;
            this.networkInterfaceSettingsDetail1.DefaultGateway = null;
            this.networkInterfaceSettingsDetail1.IPV4Address = null;
            this.networkInterfaceSettingsDetail1.IPV6Address = null;
            this.networkInterfaceSettingsDetail1.LinkSpeedDown = null;
            this.networkInterfaceSettingsDetail1.LinkSpeedUp = null;
            this.networkInterfaceSettingsDetail1.ListDeviceSettings = ((System.Collections.Generic.List<PriraRio.INetworkInterfaceDeviceSettingsDetail>)(resources.GetObject("networkInterfaceSettingsDetail1.ListDeviceSettings")));
            this.networkInterfaceSettingsDetail1.MACAddress = null;
            this.networkInterfaceSettingsDetail1.Mode = null;
            this.networkInterfaceSettingsDetail1.Name = "networkInterfaceSettingsDetail1";
            this.networkInterfaceSettingsDetail1.SignalStrength = null;
            this.networkInterfaceSettingsDetail1.SubnetMask = null;
            this.networkInterfaceSettingsDetail1.TabStop = false;
            this.networkInterfaceSettingsDetail1.Type = null;
            this.networkInterfaceSettingsDetail1.WifiMode = false;
            // 
            // labelControl_PanelPattern
            // 
            this.labelControl_PanelPattern.ImageOptions.SvgImage = ObriVik.Properties.Resources.PanelPattern;
            resources.ApplyResources(this.labelControl_PanelPattern, "labelControl_PanelPattern");
            this.labelControl_PanelPattern.Name = "labelControl_PanelPattern";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.TabStop = false;
            // 
            // Page_Settings
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Page_Settings.Appearance.GradientMode")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl_Body);
            this.Controls.Add(this.xtraScrollableControl1);
            resources.ApplyResources(this, "$this");
            this.Name = "Page_Settings";
            this.Load += new System.EventHandler(this.Page_Settings_Load);
            this.SizeChanged += new System.EventHandler(this.Page_Settings_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
            this.panelControl_Body.ResumeLayout(false);
            this.panelControl_Body.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Settings)).EndInit();
            this.panelControl_Settings.ResumeLayout(false);
            this.panelControl_Settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VRMode_NetworkPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_VRMode_NetworkName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_VRMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ExtremeGameMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_MultiInterface.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_DynamicBandwidthMode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowToastNotifications.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_CollectData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_APSuggestionService.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_AdvancedStreamDetect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Top)).EndInit();
            this.panelControl_Top.ResumeLayout(false);
            this.panelControl_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_NetworkSettings)).EndInit();
            this.panelControl_NetworkSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).EndInit();
            this.tableLayoutPanel_Bottom.ResumeLayout(false);
            this.tableLayoutPanel_Bottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_NetworkInterfaces.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Information;
        private DevExpress.XtraEditors.LabelControl labelControl_NoNetworkInterfaces;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_AdvancedStreamDetect;
        private DevExpress.XtraEditors.LabelControl labelControl_AdvancedStreamDetect;
        private DevExpress.XtraEditors.LabelControl labelControl_Version;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private PriraRio.CustomSimpleButton simpleButton_DownloadPriorities;
        private PriraRio.CustomSimpleButton simpleButton_AccessPointList;
        private PriraRio.CustomSimpleButton simpleButton_AddWebsite;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_APSuggestionService;
        private DevExpress.XtraEditors.LabelControl labelControlAPSuggestionService;
        private PriraRio.Panel_Skinned panelControl_NetworkSettings;
        private DevExpress.XtraEditors.LabelControl labelControl_CollectData;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_CollectData;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_ShowToastNotifications;
        private DevExpress.XtraEditors.LabelControl labelControl_ShowToastNotifications;
        private PriraRio.Panel_Skinned panelControl_Settings;
        private DevExpress.XtraEditors.LabelControl labelControl_DynamicBandwidthMode;
        private PriraRio.CustomSimpleButton customSimpleButton_HelpDataCollection;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_DynamicBandwidthMode;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PriraRio.NetworkInterfaceSettingsDetail networkInterfaceSettingsDetail1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Bottom;
        private DevExpress.XtraEditors.LabelControl labelControl_AdapterInformation;
        private DevExpress.XtraEditors.LabelControl labelControl_NetworkConnection;
        private DevExpress.XtraEditors.LabelControl labelControl_Network;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_NetworkInterfaces;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl_DynamicBandwidthMode_Help;
        private DevExpress.XtraBars.Navigation.TileBar tileBar_ApplicationMode;
        private DevExpress.XtraBars.Navigation.TileBarGroup tileBarGroup_ApplicationMode;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem_AppModeGaming;
        private DevExpress.XtraBars.Navigation.TileBarItem tileBarItem_AppModeCreator;
        private PriraRio.Panel_Skinned panelControl_Body;
        private PriraRio.Panel_Skinned panelControl_Top;
        private DevExpress.XtraEditors.LabelControl labelControl_PanelPattern;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient1;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient3;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient2;
        private PriraRio.CustomSimpleButton SimpleButton_Reset;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private PriraRio.CustomSimpleButton simpleButton_SetBandwidth;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_MultiInterface;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ExtremeGameMode;
        private DevExpress.XtraEditors.LabelControl labelControl_VRModeStatus;
        private DevExpress.XtraEditors.LabelControl labelControl_VRMode_NetworkPassword;
        private DevExpress.XtraEditors.LabelControl labelControl_VRMode_NetworkName;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_VRMode;
        private PriraRio.CustomSimpleButton customSimpleButton_VRMode_Apply;
        private DevExpress.XtraEditors.TextEdit textEdit_VRMode_NetworkPassword;
        private DevExpress.XtraEditors.TextEdit textEdit_VRMode_NetworkName;
    }
}
