namespace ObriVik
{
    partial class BandwidthTest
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BandwidthTest));
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_OK = new PriraRio.CustomSimpleButton();
            this.simpleButton_Cancel = new PriraRio.CustomSimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HostedBy = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Location = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Distance = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Latency = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HostName = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Upload = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Download = new DevExpress.XtraEditors.TextEdit();
            this.marqueeProgressBarControl_Upload = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.marqueeProgressBarControl_Download = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelControl_Message = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Upload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Download.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl_Upload.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl_Download.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            this.labelControl5.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            this.labelControl4.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.Name = "simpleButton_OK";
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl6.Appearance.FontSizeDelta")));
            this.labelControl6.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl6.Appearance.FontStyleDelta")));
            this.labelControl6.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl7.Appearance.FontSizeDelta")));
            this.labelControl7.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl7.Appearance.FontStyleDelta")));
            this.labelControl7.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl8.Appearance.FontSizeDelta")));
            this.labelControl8.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl8.Appearance.FontStyleDelta")));
            this.labelControl8.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl9.Appearance.FontSizeDelta")));
            this.labelControl9.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl9.Appearance.FontStyleDelta")));
            this.labelControl9.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl10.Appearance.FontSizeDelta")));
            this.labelControl10.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl10.Appearance.FontStyleDelta")));
            this.labelControl10.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl_HostedBy
            // 
            this.labelControl_HostedBy.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_HostedBy.Appearance.FontSizeDelta")));
            this.labelControl_HostedBy.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl_HostedBy, "labelControl_HostedBy");
            this.labelControl_HostedBy.Name = "labelControl_HostedBy";
            // 
            // labelControl_Location
            // 
            this.labelControl_Location.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_Location.Appearance.FontSizeDelta")));
            this.labelControl_Location.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl_Location, "labelControl_Location");
            this.labelControl_Location.Name = "labelControl_Location";
            // 
            // labelControl_Distance
            // 
            this.labelControl_Distance.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_Distance.Appearance.FontSizeDelta")));
            this.labelControl_Distance.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl_Distance, "labelControl_Distance");
            this.labelControl_Distance.Name = "labelControl_Distance";
            // 
            // labelControl_Latency
            // 
            this.labelControl_Latency.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_Latency.Appearance.FontSizeDelta")));
            this.labelControl_Latency.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl_Latency, "labelControl_Latency");
            this.labelControl_Latency.Name = "labelControl_Latency";
            // 
            // labelControl_HostName
            // 
            this.labelControl_HostName.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_HostName.Appearance.FontSizeDelta")));
            this.labelControl_HostName.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl_HostName, "labelControl_HostName");
            this.labelControl_HostName.Name = "labelControl_HostName";
            // 
            // textEdit_Upload
            // 
            resources.ApplyResources(this.textEdit_Upload, "textEdit_Upload");
            this.textEdit_Upload.Name = "textEdit_Upload";
            this.textEdit_Upload.Properties.ReadOnly = true;
            // 
            // textEdit_Download
            // 
            resources.ApplyResources(this.textEdit_Download, "textEdit_Download");
            this.textEdit_Download.Name = "textEdit_Download";
            this.textEdit_Download.Properties.ReadOnly = true;
            // 
            // marqueeProgressBarControl_Upload
            // 
            resources.ApplyResources(this.marqueeProgressBarControl_Upload, "marqueeProgressBarControl_Upload");
            this.marqueeProgressBarControl_Upload.Name = "marqueeProgressBarControl_Upload";
            this.marqueeProgressBarControl_Upload.Properties.MarqueeWidth = 0;
            this.marqueeProgressBarControl_Upload.Properties.Paused = true;
            this.marqueeProgressBarControl_Upload.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.marqueeProgressBarControl_Upload.Properties.ShowTitle = true;
            // 
            // marqueeProgressBarControl_Download
            // 
            resources.ApplyResources(this.marqueeProgressBarControl_Download, "marqueeProgressBarControl_Download");
            this.marqueeProgressBarControl_Download.Name = "marqueeProgressBarControl_Download";
            this.marqueeProgressBarControl_Download.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
            this.marqueeProgressBarControl_Download.Properties.ShowTitle = true;
            // 
            // labelControl_Message
            // 
            resources.ApplyResources(this.labelControl_Message, "labelControl_Message");
            this.labelControl_Message.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_Message.Appearance.FontSizeDelta")));
            this.labelControl_Message.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl_Message.Appearance.FontStyleDelta")));
            this.labelControl_Message.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("labelControl_Message.Appearance.ForeColor")));
            this.labelControl_Message.Appearance.Options.UseFont = true;
            this.labelControl_Message.Appearance.Options.UseForeColor = true;
            this.labelControl_Message.Name = "labelControl_Message";
            // 
            // BandwidthTest
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.simpleButton_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.labelControl_Message);
            this.Controls.Add(this.marqueeProgressBarControl_Download);
            this.Controls.Add(this.marqueeProgressBarControl_Upload);
            this.Controls.Add(this.textEdit_Download);
            this.Controls.Add(this.textEdit_Upload);
            this.Controls.Add(this.labelControl_Latency);
            this.Controls.Add(this.labelControl_Distance);
            this.Controls.Add(this.labelControl_Location);
            this.Controls.Add(this.labelControl_HostedBy);
            this.Controls.Add(this.labelControl_HostName);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton_Cancel);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BandwidthTest";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BandwidthTest_FormClosing);
            this.SizeChanged += new System.EventHandler(this.BandwidthTest_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Upload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Download.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl_Upload.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marqueeProgressBarControl_Download.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl_HostedBy;
        private DevExpress.XtraEditors.LabelControl labelControl_Location;
        private DevExpress.XtraEditors.LabelControl labelControl_Distance;
        private DevExpress.XtraEditors.LabelControl labelControl_Latency;
        private DevExpress.XtraEditors.LabelControl labelControl_HostName;
        private DevExpress.XtraEditors.TextEdit textEdit_Upload;
        private DevExpress.XtraEditors.TextEdit textEdit_Download;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl_Upload;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marqueeProgressBarControl_Download;
        private DevExpress.XtraEditors.LabelControl labelControl_Message;
        private PriraRio.CustomSimpleButton simpleButton_OK;
        private PriraRio.CustomSimpleButton simpleButton_Cancel;
    }
}
