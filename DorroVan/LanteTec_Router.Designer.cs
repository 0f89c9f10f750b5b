namespace DorroVan
{
    partial class LanteTec_Router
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanteTec_Router));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Username = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Password = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Authenticate = new DevExpress.XtraEditors.SimpleButton();
            this.toggleSwitch_KillerSupport = new PriraRio.CustomToggleSwitch();
            this.toggleSwitchSaveUsernamePassword = new PriraRio.CustomToggleSwitch();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.spinEditDownloadSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.spinEditUploadSpeed = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Apply = new DevExpress.XtraEditors.SimpleButton();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl_Status = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_RouterName = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonUpdateFirmware = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ConnectedDevices = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonLaunchRouterUX = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClearSavedUserPasswords = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Refresh = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Username.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Password.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_KillerSupport.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitchSaveUsernamePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDownloadSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUploadSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // textEdit_Username
            // 
            resources.ApplyResources(this.textEdit_Username, "textEdit_Username");
            this.textEdit_Username.Name = "textEdit_Username";
            this.textEdit_Username.TabStop = false;
            // 
            // textEdit_Password
            // 
            resources.ApplyResources(this.textEdit_Password, "textEdit_Password");
            this.textEdit_Password.Name = "textEdit_Password";
            this.textEdit_Password.Properties.PasswordChar = '*';
            // 
            // simpleButton_Authenticate
            // 
            this.simpleButton_Authenticate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Authenticate.Appearance.Font")));
            this.simpleButton_Authenticate.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleButton_Authenticate, "simpleButton_Authenticate");
            this.simpleButton_Authenticate.Name = "simpleButton_Authenticate";
            this.simpleButton_Authenticate.Click += new System.EventHandler(this.simpleButton_Authenticate_Click);
            // 
            // toggleSwitch_KillerSupport
            // 
            resources.ApplyResources(this.toggleSwitch_KillerSupport, "toggleSwitch_KillerSupport");
            this.toggleSwitch_KillerSupport.Name = "toggleSwitch_KillerSupport";
            this.toggleSwitch_KillerSupport.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_KillerSupport.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.Appearance.BackColor")));
            this.toggleSwitch_KillerSupport.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.Appearance.BorderColor")));
            this.toggleSwitch_KillerSupport.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("toggleSwitch_KillerSupport.Properties.Appearance.Font")));
            this.toggleSwitch_KillerSupport.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("toggleSwitch_KillerSupport.Properties.Appearance.FontSizeDelta")));
            this.toggleSwitch_KillerSupport.Properties.Appearance.Options.UseBackColor = true;
            this.toggleSwitch_KillerSupport.Properties.Appearance.Options.UseBorderColor = true;
            this.toggleSwitch_KillerSupport.Properties.Appearance.Options.UseFont = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceDisabled.BackColor")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceDisabled.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceDisabled.BorderColor")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceDisabled.FontSizeDelta = ((int)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceDisabled.FontSizeDelta")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceDisabled.Options.UseBorderColor = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceDisabled.Options.UseFont = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceFocused.BackColor")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceFocused.BorderColor")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceFocused.FontSizeDelta = ((int)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceFocused.FontSizeDelta")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceFocused.Options.UseFont = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.BackColor")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.BorderColor")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.FontSizeDelta = ((int)(resources.GetObject("toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.FontSizeDelta")));
            this.toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.toggleSwitch_KillerSupport.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.toggleSwitch_KillerSupport.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.toggleSwitch_KillerSupport.Properties.GlobalThumbSpaceWidth = -1;
            this.toggleSwitch_KillerSupport.Properties.GlobalThumbWidth = -1;
            this.toggleSwitch_KillerSupport.Properties.OffText = resources.GetString("toggleSwitch_KillerSupport.Properties.OffText");
            this.toggleSwitch_KillerSupport.Properties.OnText = resources.GetString("toggleSwitch_KillerSupport.Properties.OnText");
            // 
            // toggleSwitchSaveUsernamePassword
            // 
            resources.ApplyResources(this.toggleSwitchSaveUsernamePassword, "toggleSwitchSaveUsernamePassword");
            this.toggleSwitchSaveUsernamePassword.Name = "toggleSwitchSaveUsernamePassword";
            this.toggleSwitchSaveUsernamePassword.Properties.AllowThumbAnimation = false;
            this.toggleSwitchSaveUsernamePassword.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.Appearance.BackColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.Appearance.BorderColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.Appearance.Font")));
            this.toggleSwitchSaveUsernamePassword.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.Appearance.FontSizeDelta")));
            this.toggleSwitchSaveUsernamePassword.Properties.Appearance.Options.UseBackColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.Appearance.Options.UseBorderColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.Appearance.Options.UseFont = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.BackColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.BorderColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.FontSizeDelta = ((int)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.FontSizeDelta")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.Options.UseBorderColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceDisabled.Options.UseFont = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.BackColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.BorderColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.FontSizeDelta = ((int)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.FontSizeDelta")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.Options.UseBackColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceFocused.Options.UseFont = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.BackColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.BackColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.BorderColor = ((System.Drawing.Color)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.BorderColor")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.FontSizeDelta = ((int)(resources.GetObject("toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.FontSizeDelta")));
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.toggleSwitchSaveUsernamePassword.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.toggleSwitchSaveUsernamePassword.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.toggleSwitchSaveUsernamePassword.Properties.GlobalThumbSpaceWidth = -1;
            this.toggleSwitchSaveUsernamePassword.Properties.GlobalThumbWidth = -1;
            this.toggleSwitchSaveUsernamePassword.Properties.OffText = resources.GetString("toggleSwitchSaveUsernamePassword.Properties.OffText");
            this.toggleSwitchSaveUsernamePassword.Properties.OnText = resources.GetString("toggleSwitchSaveUsernamePassword.Properties.OnText");
            this.toggleSwitchSaveUsernamePassword.Toggled += new System.EventHandler(this.toggleSwitchSaveUsernamePassword_Toggled);
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // spinEditDownloadSpeed
            // 
            resources.ApplyResources(this.spinEditDownloadSpeed, "spinEditDownloadSpeed");
            this.spinEditDownloadSpeed.Name = "spinEditDownloadSpeed";
            this.spinEditDownloadSpeed.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("spinEditDownloadSpeed.Properties.Appearance.Font")));
            this.spinEditDownloadSpeed.Properties.Appearance.Options.UseFont = true;
            this.spinEditDownloadSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditDownloadSpeed.Properties.Buttons"))))});
            this.spinEditDownloadSpeed.Properties.Mask.EditMask = resources.GetString("spinEditDownloadSpeed.Properties.Mask.EditMask");
            this.spinEditDownloadSpeed.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditDownloadSpeed.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditDownloadSpeed.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinEditDownloadSpeed.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // spinEditUploadSpeed
            // 
            resources.ApplyResources(this.spinEditUploadSpeed, "spinEditUploadSpeed");
            this.spinEditUploadSpeed.Name = "spinEditUploadSpeed";
            this.spinEditUploadSpeed.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("spinEditUploadSpeed.Properties.Appearance.Font")));
            this.spinEditUploadSpeed.Properties.Appearance.Options.UseFont = true;
            this.spinEditUploadSpeed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("spinEditUploadSpeed.Properties.Buttons"))))});
            this.spinEditUploadSpeed.Properties.Mask.EditMask = resources.GetString("spinEditUploadSpeed.Properties.Mask.EditMask");
            this.spinEditUploadSpeed.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("spinEditUploadSpeed.Properties.Mask.UseMaskAsDisplayFormat")));
            this.spinEditUploadSpeed.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.spinEditUploadSpeed.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            this.labelControl7.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            this.labelControl8.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // simpleButton_Apply
            // 
            this.simpleButton_Apply.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Apply.Appearance.Font")));
            this.simpleButton_Apply.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleButton_Apply, "simpleButton_Apply");
            this.simpleButton_Apply.Name = "simpleButton_Apply";
            this.simpleButton_Apply.Click += new System.EventHandler(this.simpleButton_Apply_Click);
            // 
            // separatorControl1
            // 
            resources.ApplyResources(this.separatorControl1, "separatorControl1");
            this.separatorControl1.BackColor = System.Drawing.Color.FromArgb(45, 45, 48);
            this.separatorControl1.LineThickness = 1;
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.TabStop = false;
            // 
            // labelControl_Status
            // 
            this.labelControl_Status.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Status.Appearance.Font")));
            this.labelControl_Status.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            resources.ApplyResources(this.labelControl_Status, "labelControl_Status");
            this.labelControl_Status.Name = "labelControl_Status";
            // 
            // labelControl_RouterName
            // 
            this.labelControl_RouterName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_RouterName.Appearance.Font")));
            resources.ApplyResources(this.labelControl_RouterName, "labelControl_RouterName");
            this.labelControl_RouterName.Name = "labelControl_RouterName";
            // 
            // simpleButtonUpdateFirmware
            // 
            this.simpleButtonUpdateFirmware.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonUpdateFirmware.Appearance.Font")));
            this.simpleButtonUpdateFirmware.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleButtonUpdateFirmware, "simpleButtonUpdateFirmware");
            this.simpleButtonUpdateFirmware.Name = "simpleButtonUpdateFirmware";
            this.simpleButtonUpdateFirmware.Click += new System.EventHandler(this.simpleButtonUpdateFirmware_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl_ConnectedDevices
            // 
            this.labelControl_ConnectedDevices.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_ConnectedDevices.Appearance.Font")));
            resources.ApplyResources(this.labelControl_ConnectedDevices, "labelControl_ConnectedDevices");
            this.labelControl_ConnectedDevices.Name = "labelControl_ConnectedDevices";
            // 
            // simpleButtonLaunchRouterUX
            // 
            this.simpleButtonLaunchRouterUX.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonLaunchRouterUX.Appearance.Font")));
            this.simpleButtonLaunchRouterUX.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleButtonLaunchRouterUX, "simpleButtonLaunchRouterUX");
            this.simpleButtonLaunchRouterUX.Name = "simpleButtonLaunchRouterUX";
            this.simpleButtonLaunchRouterUX.Click += new System.EventHandler(this.simpleButtonLaunchRouterUI_Click);
            // 
            // simpleButtonClearSavedUserPasswords
            // 
            this.simpleButtonClearSavedUserPasswords.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButtonClearSavedUserPasswords.Appearance.Font")));
            this.simpleButtonClearSavedUserPasswords.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleButtonClearSavedUserPasswords, "simpleButtonClearSavedUserPasswords");
            this.simpleButtonClearSavedUserPasswords.Name = "simpleButtonClearSavedUserPasswords";
            this.simpleButtonClearSavedUserPasswords.Click += new System.EventHandler(this.simpleButtonClearSavedUserPasswords_Click);
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // simpleButton_Refresh
            // 
            this.simpleButton_Refresh.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Refresh.Appearance.Font")));
            this.simpleButton_Refresh.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.simpleButton_Refresh, "simpleButton_Refresh");
            this.simpleButton_Refresh.Name = "simpleButton_Refresh";
            this.simpleButton_Refresh.Click += new System.EventHandler(this.simpleButton_Refresh_Click);
            // 
            // LanteTec_Router
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.simpleButton_Refresh);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.toggleSwitchSaveUsernamePassword);
            this.Controls.Add(this.simpleButtonClearSavedUserPasswords);
            this.Controls.Add(this.simpleButtonLaunchRouterUX);
            this.Controls.Add(this.labelControl_ConnectedDevices);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.simpleButtonUpdateFirmware);
            this.Controls.Add(this.labelControl_RouterName);
            this.Controls.Add(this.labelControl_Status);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.simpleButton_Apply);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.spinEditDownloadSpeed);
            this.Controls.Add(this.spinEditUploadSpeed);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.toggleSwitch_KillerSupport);
            this.Controls.Add(this.simpleButton_Authenticate);
            this.Controls.Add(this.textEdit_Password);
            this.Controls.Add(this.textEdit_Username);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "LanteTec_Router";
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Username.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Password.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_KillerSupport.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitchSaveUsernamePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditDownloadSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEditUploadSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_Username;
        private DevExpress.XtraEditors.TextEdit textEdit_Password;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Authenticate;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.SpinEdit spinEditDownloadSpeed;
        private DevExpress.XtraEditors.SpinEdit spinEditUploadSpeed;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Apply;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Status;
        private DevExpress.XtraEditors.LabelControl labelControl_RouterName;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUpdateFirmware;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl_ConnectedDevices;
        private DevExpress.XtraEditors.SimpleButton simpleButtonLaunchRouterUX;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClearSavedUserPasswords;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private PriraRio.CustomToggleSwitch toggleSwitchSaveUsernamePassword;
        private PriraRio.CustomToggleSwitch toggleSwitch_KillerSupport;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Refresh;
    }
}
