using DevExpress.XtraEditors;
using MibeDor;
using System;
using System.ComponentModel;
using System.Drawing;
using MivaVio;


using System.Windows.Forms;

namespace PriraRio
{
    public class ImageApplicationBWC : XtraUserControl, IImageAppBandwidth
    {
        private System.ComponentModel.IContainer components;
        private PanelControl panelLeft;
        private PanelControl panelRight;
        private OverviewDetailApplicationBWC applicationBWC1;
        private DevExpress.XtraEditors.PictureEdit pictureBox1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        public event EventHandler ValuesChanged;
        public event EventHandler<DataEventArgs<bool>> Block;
        public event EventHandler<DataEventArgs<bool>> Pin;

        public ImageApplicationBWC()
        {
            InitializeComponent();
            this.EnrolControlsInAutoForegroundColorUpdate();
            applicationBWC1.ValuesChanged += new EventHandler(applicationBWC1_ValuesChanged);
            applicationBWC1.Block += new EventHandler<DataEventArgs<bool>>(applicationBWC1_Block);
            applicationBWC1.Pin += new EventHandler<DataEventArgs<bool>>(applicationBWC1_Pin);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                if (applicationBWC1 != null)
                    applicationBWC1.Dispose();
            }
            base.Dispose(disposing);
        }

        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void UpdateWidth()
        {
            Width = panelLeft.Width + applicationBWC1.Width + panelRight.Width;
            Update();
        }

        public void Clear()
        {
            Name = "";
            ToolTip = "";
            ImagePath = "";
            Image = null;
            Priority = -1;
            BandwidthLimitUp = -1;
            BandwidthLimitDown = -1;
            CurrentBandwidthUsageUp = -1;
            CurrentBandwidthUsageDown = -1;
            MaxBandwidthUsageUp = -1;
            MaxBandwidthUsageDown = -1;
            ScaleFactorForTextDisplayUp = 1;
            ScaleFactorForTextDisplayDown = 1;
            ColorCurrentBandwidthUsageUp = Color.White;
            ColorCurrentBandwidthUsageDown = Color.White;
            Blocked = false;
            Pinned = false;
            SummaryView = false;
            ReadOnly = false; // Set this after setting the image, so the blocked and pinned button images get set properly
            BandwidthLimitsUserModifiable = false;
            ImageLeft = null;

        }

        private void applicationBWC1_Pin(object sender, DataEventArgs<bool> bPinned)
        {
            if (Pin != null)
                Pin(this, bPinned);
        }

        private void applicationBWC1_Block(object sender, DataEventArgs<bool> bBlocked)
        {
            if (Block != null)
                Block(this, bBlocked);
        }

        private void applicationBWC1_ValuesChanged(object sender, EventArgs e)
        {
            if (ValuesChanged != null)
                ValuesChanged(this, null); // Don't pass along the evargs since they probably belong to somebody else
        }

        public DevExpress.Utils.Svg.SvgImage ImageLeft
        {
            get
            {
                return pictureBox1.SvgImage;
            }
            set
            {
                pictureBox1.SvgImage = value;
            }
        }
        public override string Text {
            get { return applicationBWC1.Text; }
            set {
                if (applicationBWC1.Text != value)
                {
                    applicationBWC1.Text = value;
                    UpdateWidth();
                }
            }
        }
        public string ToolTip {
            get { return applicationBWC1.ToolTip; }
            set { applicationBWC1.ToolTip = value; }
        }
        public Image Image {
            set { applicationBWC1.Image = value; }
        }
        public string ImagePath {
            get { return applicationBWC1.ImagePath; }
            set { applicationBWC1.ImagePath = value; }
        }
        public int Priority 
        {
            get { return applicationBWC1.Priority; }
            set { applicationBWC1.Priority = value; }
        }
        public int BandwidthLimitUp 
        {
            get { return applicationBWC1.BandwidthLimitUp; }
            set { applicationBWC1.BandwidthLimitUp = value; }
        }
        public int BandwidthLimitDown 
        {
            get { return applicationBWC1.BandwidthLimitDown; }
            set { applicationBWC1.BandwidthLimitDown = value; }
        }
        public long CurrentBandwidthUsageUp
        {
            get { return applicationBWC1.CurrentBandwidthUsageUp; }
            set { applicationBWC1.CurrentBandwidthUsageUp = value; }
        }
        public long CurrentBandwidthUsageDown
        {
            get { return applicationBWC1.CurrentBandwidthUsageDown; }
            set { applicationBWC1.CurrentBandwidthUsageDown = value; }
        }
        public long MaxBandwidthUsageUp
        {
            get { return applicationBWC1.MaxBandwidthUsageUp; }
            set { applicationBWC1.MaxBandwidthUsageUp = value; }
        }
        public long MaxBandwidthUsageDown 
        {
            get { return applicationBWC1.MaxBandwidthUsageDown; }
            set { applicationBWC1.MaxBandwidthUsageDown = value; }
        }
        public int ScaleFactorForTextDisplayUp
        {
            get { return applicationBWC1.ScaleFactorForTextDisplayUp; }
            set { applicationBWC1.ScaleFactorForTextDisplayUp = value; }
        }
        public int ScaleFactorForTextDisplayDown
        {
            get { return applicationBWC1.ScaleFactorForTextDisplayDown; }
            set { applicationBWC1.ScaleFactorForTextDisplayDown = value; }
        }
        public int Min_BandwidthLimitUp
        {
            get { return applicationBWC1.Min_BandwidthLimitUp; }
        }
        public int Max_BandwidthLimitUp
        {
            get { return applicationBWC1.Max_BandwidthLimitUp; }
        }
        public int Min_BandwidthLimitDown
        {
            get { return applicationBWC1.Min_BandwidthLimitDown; }
        }
        public int Max_BandwidthLimitDown
        {
            get { return applicationBWC1.Max_BandwidthLimitDown; }
        }
        public bool Blocked
        {
            get { return applicationBWC1.Blocked; }
            set { applicationBWC1.Blocked = value; }
        }
        public bool Pinned
        {
            get { return applicationBWC1.Pinned; }
            set { applicationBWC1.Pinned = value; }
        }
        public bool SummaryView 
        {
            get { return applicationBWC1.SummaryView; }
            set
            {
                applicationBWC1.SummaryView = value;
                panelRight.Visible = !value;
                UpdateWidth();
            } 
        }
        public bool ReadOnly 
        {
            get { return applicationBWC1.ReadOnly; }
            set { applicationBWC1.ReadOnly = value; }
        }
        public Color ColorCurrentBandwidthUsageUp
        {
            get { return applicationBWC1.ColorCurrentBandwidthUsageUp; }
            set { applicationBWC1.ColorCurrentBandwidthUsageUp = value; }
        }
        public Color ColorCurrentBandwidthUsageDown
        {
            get { return applicationBWC1.ColorCurrentBandwidthUsageDown; }
            set { applicationBWC1.ColorCurrentBandwidthUsageDown = value; }
        }
        public bool BandwidthLimitsUserModifiable
        {
            get { return applicationBWC1.BandwidthLimitsUserModifiable; }
            set { applicationBWC1.BandwidthLimitsUserModifiable = value; }
        }
        public bool CapDisplayAtLimit
        {
            get { return applicationBWC1.CapDisplayAtLimit; }
            set { applicationBWC1.CapDisplayAtLimit = value; }
        }
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageApplicationBWC));
            this.panelLeft = new DevExpress.XtraEditors.PanelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.pictureBox1 = new DevExpress.XtraEditors.PictureEdit();
            this.panelRight = new DevExpress.XtraEditors.PanelControl();
            this.applicationBWC1 = new PriraRio.OverviewDetailApplicationBWC();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRight)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLeft.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.panelLeft.Appearance.Options.UseBackColor = true;
            this.panelLeft.Appearance.Options.UseForeColor = true;
            this.panelLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLeft.Controls.Add(this.separatorControl1);
            this.panelLeft.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelLeft.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelLeft.Name = "panelLeft";
            // 
            // separatorControl1
            // 
            this.separatorControl1.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.separatorControl1, "separatorControl1");
            this.separatorControl1.LineColor = System.Drawing.Color.DimGray;
            this.separatorControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.separatorControl1.Name = "separatorControl1";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureBox1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureBox1.Properties.SvgImageSize = new System.Drawing.Size(30,30);
            this.pictureBox1.Properties.AllowFocused = false;
            this.pictureBox1.Properties.ShowEditMenuItem = DevExpress.Utils.DefaultBoolean.False;
            this.pictureBox1.Properties.ShowMenu = false;
            this.pictureBox1.Properties.ReadOnly = true;
            // 
            // panelRight
            // 
            this.panelRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelRight.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.panelRight.Appearance.Options.UseBackColor = true;
            this.panelRight.Appearance.Options.UseForeColor = true;
            this.panelRight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelRight.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelRight.Name = "panelRight";
            // 
            // applicationBWC1
            // 
            resources.ApplyResources(this.applicationBWC1, "applicationBWC1");
            this.applicationBWC1.BandwidthLimitDown = 100;
            this.applicationBWC1.BandwidthLimitsUserModifiable = true;
            this.applicationBWC1.BandwidthLimitUp = 100;
            this.applicationBWC1.Blocked = false;
            this.applicationBWC1.CapDisplayAtLimit = true;
            this.applicationBWC1.ColorCurrentBandwidthUsageDown = System.Drawing.Color.Magenta;
            this.applicationBWC1.ColorCurrentBandwidthUsageUp = System.Drawing.Color.Magenta;
            this.applicationBWC1.CurrentBandwidthUsageDown = 0;
            this.applicationBWC1.CurrentBandwidthUsageUp = 0;
            this.applicationBWC1.ImagePath = "";
            this.applicationBWC1.MaxBandwidthUsageDown = 100;
            this.applicationBWC1.MaxBandwidthUsageUp = 100;
            this.applicationBWC1.Name = "applicationBWC1";
            this.applicationBWC1.Pinned = false;
            this.applicationBWC1.Priority = -1;
            this.applicationBWC1.ReadOnly = false;
            this.applicationBWC1.ScaleFactorForTextDisplayDown = 1;
            this.applicationBWC1.ScaleFactorForTextDisplayUp = 1;
            this.applicationBWC1.SummaryView = false;
            this.applicationBWC1.ToolTip = "";
            // 
            // ImageApplicationBWC
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.applicationBWC1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.DoubleBuffered = true;
            this.Name = "ImageApplicationBWC";
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRight)).EndInit();
            this.ResumeLayout(false);

        }

        string IAppBandwidthSettings.Name { set { Name = value; } }
    }


    public class NetworkDisplayInfo : INetworkDisplayInfo
    {
        public string Name { get; set; }
        public int ID { get; set; }
        public string UploadSpeed { get; set; }
        public string DownloadSpeed { get; set; }
        public bool SpeedButtonEnabled { get; set; }
        public string State { get; set; }

        public NetworkDisplayInfo(string strName, int iID, string strUploadSpeed, string strDownloadSpeed, bool bSpeedButtonEnabled, string strState)
        {
            Name = strName;
            ID = iID;
            UploadSpeed = strUploadSpeed;
            DownloadSpeed = strDownloadSpeed;
            SpeedButtonEnabled = bSpeedButtonEnabled;
            State = strState;
        }
    }
}
