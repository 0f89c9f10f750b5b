#region Using directives

using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace WifiCredentialPrompter
{
    partial class XtraForm1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton simpleButton_connect;
        private DevExpress.XtraEditors.DropDownButton dropDownButton_security;
        private DevExpress.XtraEditors.SimpleButton simpleButton_cancel;
        private DevExpress.XtraEditors.LabelControl labelControl_securitytype;
        private DevExpress.XtraEditors.LabelControl labelControl_networkname;
        private DevExpress.XtraEditors.LabelControl labelControl_securitykey;
        private DevExpress.XtraEditors.TextEdit textEdit_securitykey;
        private DevExpress.XtraEditors.TextEdit textEdit_networkname;
        private DevExpress.XtraEditors.LabelControl labelControl_status;
        private Button button1;
        private Button button2;
        private LabelControl labelControl_connecttossid;
        private CheckBox checkBox_remember;
        private Button button_x;
        private PictureBox pictureBox_error_ok;
        private DevExpress.XtraEditors.TextEdit textEdit_new_ssid;
        private DevExpress.XtraEditors.LabelControl labelControl_new_ssid;
        private DevExpress.XtraEditors.LabelControl labelControl_failure_status;


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XtraForm1));
            this.simpleButton_connect = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton_security = new DevExpress.XtraEditors.DropDownButton();
            this.simpleButton_cancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_securitytype = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_networkname = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_securitykey = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_securitykey = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_networkname = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_status = new DevExpress.XtraEditors.LabelControl();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.labelControl_connecttossid = new DevExpress.XtraEditors.LabelControl();
            this.checkBox_remember = new System.Windows.Forms.CheckBox();
            this.button_x = new System.Windows.Forms.Button();
            this.pictureBox_error_ok = new System.Windows.Forms.PictureBox();
            this.textEdit_new_ssid = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_new_ssid = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_failure_status = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_securitykey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_networkname.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_error_ok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_new_ssid.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_connect
            // 
            this.simpleButton_connect.Appearance.BackColor = System.Drawing.Color.DodgerBlue;
            this.simpleButton_connect.Appearance.BackColor2 = System.Drawing.Color.RoyalBlue;
            this.simpleButton_connect.Appearance.Options.UseBackColor = true;
            this.simpleButton_connect.Appearance.Options.UseForeColor = true;
            this.simpleButton_connect.AppearanceHovered.Options.UseBackColor = true;
            this.simpleButton_connect.AppearancePressed.Options.UseBackColor = true;
            this.simpleButton_connect.Location = new System.Drawing.Point(711, 110);
            this.simpleButton_connect.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton_connect.Name = "simpleButton_connect";
            this.simpleButton_connect.Size = new System.Drawing.Size(152, 48);
            this.simpleButton_connect.TabIndex = 10;
            this.simpleButton_connect.Text = "Join";
            this.simpleButton_connect.Visible = false;
            this.simpleButton_connect.Click += new System.EventHandler(this.simpleButton_connect_Click);
            // 
            // dropDownButton_security
            // 
            this.dropDownButton_security.Location = new System.Drawing.Point(620, 36);
            this.dropDownButton_security.Margin = new System.Windows.Forms.Padding(4);
            this.dropDownButton_security.Name = "dropDownButton_security";
            this.dropDownButton_security.Size = new System.Drawing.Size(145, 28);
            this.dropDownButton_security.TabIndex = 11;
            this.dropDownButton_security.Text = "WPA2-Personal";
            this.dropDownButton_security.Visible = false;
            // 
            // simpleButton_cancel
            // 
            this.simpleButton_cancel.Location = new System.Drawing.Point(700, 70);
            this.simpleButton_cancel.Margin = new System.Windows.Forms.Padding(4);
            this.simpleButton_cancel.Name = "simpleButton_cancel";
            this.simpleButton_cancel.Size = new System.Drawing.Size(117, 48);
            this.simpleButton_cancel.TabIndex = 2;
            this.simpleButton_cancel.TabStop = false;
            this.simpleButton_cancel.Text = "Cancel";
            this.simpleButton_cancel.Visible = false;
            this.simpleButton_cancel.Click += new System.EventHandler(this.simpleButton_cancel_Click);
            // 
            // labelControl_securitytype
            // 
            this.labelControl_securitytype.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_securitytype.Appearance.Options.UseFont = true;
            this.labelControl_securitytype.AutoEllipsis = true;
            this.labelControl_securitytype.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_securitytype.Location = new System.Drawing.Point(620, 12);
            this.labelControl_securitytype.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_securitytype.Name = "labelControl_securitytype";
            this.labelControl_securitytype.Size = new System.Drawing.Size(145, 16);
            this.labelControl_securitytype.TabIndex = 13;
            this.labelControl_securitytype.Text = "Security Type";
            this.labelControl_securitytype.Visible = false;
            // 
            // labelControl_networkname
            // 
            this.labelControl_networkname.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_networkname.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelControl_networkname.Appearance.Options.UseFont = true;
            this.labelControl_networkname.Appearance.Options.UseForeColor = true;
            this.labelControl_networkname.Appearance.Options.UseTextOptions = true;
            this.labelControl_networkname.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_networkname.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_networkname.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_networkname.AutoEllipsis = true;
            this.labelControl_networkname.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_networkname.Location = new System.Drawing.Point(29, 22);
            this.labelControl_networkname.Name = "labelControl_networkname";
            this.labelControl_networkname.Size = new System.Drawing.Size(202, 55);
            this.labelControl_networkname.TabIndex = 14;
            this.labelControl_networkname.Text = "Connect to";
            // 
            // labelControl_securitykey
            // 
            this.labelControl_securitykey.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_securitykey.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelControl_securitykey.Appearance.Options.UseFont = true;
            this.labelControl_securitykey.Appearance.Options.UseForeColor = true;
            this.labelControl_securitykey.AutoEllipsis = true;
            this.labelControl_securitykey.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_securitykey.Location = new System.Drawing.Point(29, 120);
            this.labelControl_securitykey.Name = "labelControl_securitykey";
            this.labelControl_securitykey.Size = new System.Drawing.Size(168, 23);
            this.labelControl_securitykey.TabIndex = 15;
            this.labelControl_securitykey.Text = "Passcode";
            // 
            // textEdit_securitykey
            // 
            this.textEdit_securitykey.Location = new System.Drawing.Point(241, 119);
            this.textEdit_securitykey.Name = "textEdit_securitykey";
            this.textEdit_securitykey.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.textEdit_securitykey.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ControlText;
            this.textEdit_securitykey.Properties.Appearance.Font = new System.Drawing.Font("IntelOne Display TH Regular", 7.8F);
            this.textEdit_securitykey.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textEdit_securitykey.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_securitykey.Properties.Appearance.Options.UseBorderColor = true;
            this.textEdit_securitykey.Properties.Appearance.Options.UseFont = true;
            this.textEdit_securitykey.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit_securitykey.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEdit_securitykey.Properties.MaxLength = 256;
            this.textEdit_securitykey.Size = new System.Drawing.Size(300, 24);
            this.textEdit_securitykey.TabIndex = 1;
            // 
            // textEdit_networkname
            // 
            this.textEdit_networkname.Location = new System.Drawing.Point(700, 6);
            this.textEdit_networkname.Name = "textEdit_networkname";
            this.textEdit_networkname.Size = new System.Drawing.Size(142, 22);
            this.textEdit_networkname.TabIndex = 7;
            this.textEdit_networkname.Visible = false;
            // 
            // labelControl_status
            // 
            this.labelControl_status.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.labelControl_status.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_status.Appearance.Options.UseBackColor = true;
            this.labelControl_status.Appearance.Options.UseFont = true;
            this.labelControl_status.Appearance.Options.UseTextOptions = true;
            this.labelControl_status.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_status.AutoEllipsis = true;
            this.labelControl_status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_status.Location = new System.Drawing.Point(241, 250);
            this.labelControl_status.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_status.Name = "labelControl_status";
            this.labelControl_status.Size = new System.Drawing.Size(465, 50);
            this.labelControl_status.TabIndex = 8;
            this.labelControl_status.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(117)))), ((int)(((byte)(249)))));
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.button1.ForeColor = System.Drawing.Color.White;
            this.button1.Location = new System.Drawing.Point(381, 201);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(139, 44);
            this.button1.TabIndex = 3;
            this.button1.Text = "Join";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.MouseEnter += new System.EventHandler(this.Button1_MouseEnter);
            this.button1.MouseLeave += new System.EventHandler(this.Button1_MouseLeave);
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.LightGray;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Bold);
            this.button2.ForeColor = System.Drawing.Color.Black;
            this.button2.Location = new System.Drawing.Point(241, 202);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 42);
            this.button2.TabIndex = 4;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new System.EventHandler(this.Button2_MouseEnter);
            this.button2.MouseLeave += new System.EventHandler(this.Button2_MouseLeave);
            // 
            // labelControl_connecttossid
            // 
            this.labelControl_connecttossid.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_connecttossid.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelControl_connecttossid.Appearance.Options.UseFont = true;
            this.labelControl_connecttossid.Appearance.Options.UseForeColor = true;
            this.labelControl_connecttossid.Appearance.Options.UseTextOptions = true;
            this.labelControl_connecttossid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_connecttossid.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_connecttossid.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_connecttossid.AutoEllipsis = true;
            this.labelControl_connecttossid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_connecttossid.Location = new System.Drawing.Point(247, 22);
            this.labelControl_connecttossid.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_connecttossid.Name = "labelControl_connecttossid";
            this.labelControl_connecttossid.Size = new System.Drawing.Size(275, 55);
            this.labelControl_connecttossid.TabIndex = 11;
            this.labelControl_connecttossid.Text = "ssid";
            // 
            // checkBox_remember
            // 
            this.checkBox_remember.AutoSize = true;
            this.checkBox_remember.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_remember.Font = new System.Drawing.Font("Tahoma", 7.8F);
            this.checkBox_remember.ForeColor = System.Drawing.SystemColors.ControlText;
            this.checkBox_remember.Location = new System.Drawing.Point(242, 158);
            this.checkBox_remember.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox_remember.Name = "checkBox_remember";
            this.checkBox_remember.Size = new System.Drawing.Size(176, 21);
            this.checkBox_remember.TabIndex = 2;
            this.checkBox_remember.Text = "Remember this network";
            this.checkBox_remember.UseVisualStyleBackColor = false;
            // 
            // button_x
            // 
            this.button_x.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.button_x.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_x.FlatAppearance.BorderSize = 0;
            this.button_x.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_x.Image = global::WifiCredentialPrompter.Properties.Resources.x;
            this.button_x.Location = new System.Drawing.Point(543, -1);
            this.button_x.Margin = new System.Windows.Forms.Padding(4);
            this.button_x.Name = "button_x";
            this.button_x.Size = new System.Drawing.Size(24, 24);
            this.button_x.TabIndex = 5;
            this.button_x.UseVisualStyleBackColor = false;
            this.button_x.Click += new System.EventHandler(this.button_x_Click);
            this.button_x.MouseEnter += new System.EventHandler(this.Button_X_MouseEnter);
            this.button_x.MouseLeave += new System.EventHandler(this.Button_X_MouseLeave);
            // 
            // pictureBox_error_ok
            // 
            this.pictureBox_error_ok.BackgroundImage = global::WifiCredentialPrompter.Properties.Resources.red_x;
            this.pictureBox_error_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_error_ok.Location = new System.Drawing.Point(30, 203);
            this.pictureBox_error_ok.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox_error_ok.Name = "pictureBox_error_ok";
            this.pictureBox_error_ok.Size = new System.Drawing.Size(54, 41);
            this.pictureBox_error_ok.TabIndex = 14;
            this.pictureBox_error_ok.TabStop = false;
            this.pictureBox_error_ok.Visible = false;
            // 
            // textEdit_new_ssid
            // 
            this.textEdit_new_ssid.Location = new System.Drawing.Point(241, 83);
            this.textEdit_new_ssid.Margin = new System.Windows.Forms.Padding(4);
            this.textEdit_new_ssid.Name = "textEdit_new_ssid";
            this.textEdit_new_ssid.Properties.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.textEdit_new_ssid.Properties.Appearance.BorderColor = System.Drawing.SystemColors.ControlText;
            this.textEdit_new_ssid.Properties.Appearance.Font = new System.Drawing.Font("IntelOne Display TH Regular", 7.8F);
            this.textEdit_new_ssid.Properties.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textEdit_new_ssid.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_new_ssid.Properties.Appearance.Options.UseBorderColor = true;
            this.textEdit_new_ssid.Properties.Appearance.Options.UseFont = true;
            this.textEdit_new_ssid.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit_new_ssid.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.textEdit_new_ssid.Properties.MaxLength = 256;
            this.textEdit_new_ssid.Size = new System.Drawing.Size(300, 24);
            this.textEdit_new_ssid.TabIndex = 0;
            this.textEdit_new_ssid.Visible = false;
            // 
            // labelControl_new_ssid
            // 
            this.labelControl_new_ssid.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_new_ssid.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labelControl_new_ssid.Appearance.Options.UseFont = true;
            this.labelControl_new_ssid.Appearance.Options.UseForeColor = true;
            this.labelControl_new_ssid.AutoEllipsis = true;
            this.labelControl_new_ssid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_new_ssid.Location = new System.Drawing.Point(29, 86);
            this.labelControl_new_ssid.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_new_ssid.Name = "labelControl_new_ssid";
            this.labelControl_new_ssid.Size = new System.Drawing.Size(168, 16);
            this.labelControl_new_ssid.TabIndex = 15;
            this.labelControl_new_ssid.Text = "SSID";
            this.labelControl_new_ssid.Visible = false;
            // 
            // labelControl_failure_status
            // 
            this.labelControl_failure_status.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_failure_status.Appearance.Options.UseFont = true;
            this.labelControl_failure_status.AutoEllipsis = true;
            this.labelControl_failure_status.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_failure_status.Location = new System.Drawing.Point(30, 245);
            this.labelControl_failure_status.Margin = new System.Windows.Forms.Padding(4);
            this.labelControl_failure_status.Name = "labelControl_failure_status";
            this.labelControl_failure_status.Size = new System.Drawing.Size(133, 40);
            this.labelControl_failure_status.TabIndex = 16;
            this.labelControl_failure_status.Visible = false;
            // 
            // XtraForm1
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Window;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(566, 281);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl_failure_status);
            this.Controls.Add(this.textEdit_new_ssid);
            this.Controls.Add(this.labelControl_new_ssid);
            this.Controls.Add(this.pictureBox_error_ok);
            this.Controls.Add(this.button_x);
            this.Controls.Add(this.checkBox_remember);
            this.Controls.Add(this.labelControl_connecttossid);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.labelControl_status);
            this.Controls.Add(this.textEdit_networkname);
            this.Controls.Add(this.textEdit_securitykey);
            this.Controls.Add(this.labelControl_securitykey);
            this.Controls.Add(this.labelControl_networkname);
            this.Controls.Add(this.labelControl_securitytype);
            this.Controls.Add(this.simpleButton_cancel);
            this.Controls.Add(this.dropDownButton_security);
            this.Controls.Add(this.simpleButton_connect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("XtraForm1.IconOptions.Icon")));
            this.IconOptions.ShowIcon = false;
            this.Name = "XtraForm1";
            this.Text = "Connect to a network";
            this.Load += new System.EventHandler(this.XtraForm1_Load);
            this.SystemColorsChanged += new System.EventHandler(this.System_Color_Changed);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_securitykey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_networkname.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_error_ok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_new_ssid.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
