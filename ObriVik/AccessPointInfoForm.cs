/*
 * Borderless, taskbar-less popup that shows one AccessPointInformation control inside a skinned
 * panel and keeps its own size matched to that control.
 */
namespace ObriVik
{
    using DevExpress.XtraEditors;
    using PriraRio;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class AccessPointInfoForm : XtraForm
    {
        /// <summary>
        /// When true, any mouse movement over the hosted control hides the form. Callers can change
        /// it at any time, because MouseMove reads it on every call.
        /// </summary>
        public bool HideOnMouse = false;
        private System.ComponentModel.IContainer components = null;
        private AccessPointInformation accessPointInformation1;
        private Panel_Skinned panelControl_Body;

        public AccessPointInfoForm()
        {
            this.InitializeComponent();
            this.accessPointInformation1.SizeChanged += new EventHandler(this.AccessPointInformation1_SizeChanged);
            this.accessPointInformation1.MouseMove += new MouseEventHandler(this.AccessPointInformation1_MouseMove);
            // Called once by hand so the form takes the control's initial size before any real
            // SizeChanged event arrives.
            this.AccessPointInformation1_SizeChanged(null, null);
        }

        private void AccessPointInformation1_MouseMove(object sender, MouseEventArgs e)
        {
            if (HideOnMouse)
            {
                this.Hide();
            }
        }

        public IAccessPointInformation AccessPointInformation
        {
            get { return accessPointInformation1; }
        }

        private void AccessPointInformation1_SizeChanged(object sender, EventArgs e)
        {
            // Adds the left and right padding, or the top and bottom padding, plus one pixel. For
            // example, a 300x200 control with padding 5 on every side gives a 311x211 form.
            this.Size = new Size((this.accessPointInformation1.Size.Width + this.Padding.Left) + this.Padding.Right + 1, (this.accessPointInformation1.Size.Height + this.Padding.Top) + this.Padding.Bottom + 1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessPointInfoForm));
            this.panelControl_Body = new PriraRio.Panel_Skinned();
            this.accessPointInformation1 = new PriraRio.AccessPointInformation();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
            this.panelControl_Body.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Body
            // 
            this.panelControl_Body.Appearance.BackColor = System.Drawing.Color.Red;
            this.panelControl_Body.Appearance.Options.UseBackColor = true;
            this.panelControl_Body.Controls.Add(this.accessPointInformation1);
            resources.ApplyResources(this.panelControl_Body, "panelControl_Body");
            this.panelControl_Body.Name = "panelControl_Body";
            this.panelControl_Body.SkinItemName = "Panel_Section";
            // 
            // accessPointInformation1
            // 
            this.accessPointInformation1.APName = "Name";
            this.accessPointInformation1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.accessPointInformation1.Channel = "";
            this.accessPointInformation1.Connected_DecryptErrors = "";
            this.accessPointInformation1.Connected_FCSErrors = "";
            this.accessPointInformation1.Connected_PacketErrorRate = "";
            this.accessPointInformation1.Connected_ReceiveLinkSpeed = "";
            this.accessPointInformation1.Connected_Retries = "";
            this.accessPointInformation1.Connected_SignalStrength = "";
            this.accessPointInformation1.Connected_TransmissionErrors = "";
            this.accessPointInformation1.Connected_TransmissionSpeed = "";
            this.accessPointInformation1.ConnectedMode = false;
            this.accessPointInformation1.DataRates = "";
            this.accessPointInformation1.HT_ChannelWidth = "";
            this.accessPointInformation1.HT_MaxDataRate = "";
            this.accessPointInformation1.HT_MCS = "";
            this.accessPointInformation1.HT_ShortGuardInterval = "";
            this.accessPointInformation1.HT_SpatialStreams = "";
            resources.ApplyResources(this.accessPointInformation1, "accessPointInformation1");
            this.accessPointInformation1.Name = "accessPointInformation1";
            this.accessPointInformation1.PhysicalType = "";
            this.accessPointInformation1.QBSSLoad = "";
            this.accessPointInformation1.Score = 0;
            this.accessPointInformation1.SignalStrength = "";
            this.accessPointInformation1.VHT_ChannelWidth = "";
            this.accessPointInformation1.VHT_ShortGuardInterval = "";
            this.accessPointInformation1.VHT_SUMIMOBeamforming = "";
            // 
            // AccessPointInfoForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.panelControl_Body);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.ShowIcon = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessPointInfoForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
            this.panelControl_Body.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
