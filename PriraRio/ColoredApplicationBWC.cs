/*
 * Wraps an OverviewDetailApplicationBWC row between two flat PanelControl bars whose colours
 * callers can set, and exposes the inner row's settings through IAppBandwidthSettings and
 * IColoredAppBandwidth as plain pass-through properties. Events flow outward: the constructor
 * subscribes to the inner row's ValuesChanged, Block and Pin, and the handlers re-raise them from
 * this control. The Text and SummaryView setters call UpdateWidth after changing the inner row, so
 * this control's Width stays the sum of its three parts. Clear writes a fixed set of blank values
 * through the same properties, and both Dispose overloads also dispose the inner row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using KillerTypes;
using DevExpress.LookAndFeel;

namespace PriraRio
{
    /// <summary>
    /// A row wrapper that puts a coloured side bar on each side of an inner row control and
    /// forwards every setting and event to that inner control, so callers can treat it as the row
    /// itself.
    /// </summary>
    public class ColoredApplicationBWC : DevExpress.XtraEditors.XtraUserControl, IAppBandwidthSettings, IColoredAppBandwidth, IDisposable
    {
        #region events
        public event EventHandler ValuesChanged;
        #endregion

        #region constructors and destructors
        public ColoredApplicationBWC()
        {
            // InitializeComponent has to run first because it creates applicationBWC1; subscribing
            // before it would dereference a null field and throw.
            InitializeComponent();

            // These handlers re-raise the inner control's events with this wrapper as sender, so
            // listeners never see the inner control.
            applicationBWC1.ValuesChanged += new EventHandler(applicationBWC1_ValuesChanged);
            // Block and Pin carry a bool payload in DataEventArgs, and the handlers pass that same
            // args object on unchanged.
            applicationBWC1.Block += new EventHandler<DataEventArgs<bool>>(applicationBWC1_Block);
            applicationBWC1.Pin += new EventHandler<DataEventArgs<bool>>(applicationBWC1_Pin);
        }

        /// <summary>
        /// With disposing false, only the base runs, so no other managed object is touched on that
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                if (applicationBWC1 != null) applicationBWC1.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the base Dispose so a call through this type goes through the override below and
        /// disposes the inner row control as well.
        /// </summary>
        public new void Dispose()
        {
            // SuppressFinalize follows the cleanup, so the finalizer is skipped only once disposal
            // has finished.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region properties "from XtraUserControl"
        /// <summary>
        /// Setting the colour first switches the bar to the flat style with its own look and feel,
        /// because under a skinned style BackColor may not show.
        /// </summary>
        public Color colorLeft
        {
            set
            {
                panelLeft.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                panelLeft.LookAndFeel.UseDefaultLookAndFeel = false;

                panelRight.BorderStyle = BorderStyles.NoBorder;

                panelLeft.BackColor = value;
            }
            get { return panelLeft.BackColor; }
        }

        /// <summary>
        /// Mirrors colorLeft for the right bar; the colour is stored even while the bar is hidden
        /// in summary view.
        /// </summary>
        public Color colorRight
        {
            set
            {
                panelRight.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
                panelRight.LookAndFeel.UseDefaultLookAndFeel = false;

                panelRight.BorderStyle = BorderStyles.NoBorder;

                panelRight.BackColor = value;
            }
            get { return panelRight.BackColor; }
        }

        /// <summary>
        /// Text lives on the inner control, and the width is refreshed after setting it since the
        /// row's width is the sum of its three parts.
        /// </summary>
        public override string Text
        {
            set { applicationBWC1.Text = value; UpdateWidth(); }
            get { return applicationBWC1.Text; }
        }
        #endregion

        #region properties "from AppBandwidth (not usercontrol)"
        /// <summary>
        /// Write-only, like Image below: the inner row keeps the value, and this wrapper gives no
        /// way to read it back.
        /// </summary>
        public string ToolTip
        {
            set { applicationBWC1.ToolTip = value; }
        }

        public Image Image
        {
            set { applicationBWC1.Image = value; }
        }

        public string ImagePath
        {
            set { applicationBWC1.ImagePath = value; }
            get { return applicationBWC1.ImagePath; }
        }

        public int Priority
        {
            set { applicationBWC1.Priority = value; }
            get { return applicationBWC1.Priority; }
        }

        public int BandwidthLimitUp
        {
            set { applicationBWC1.BandwidthLimitUp = value; }
            get { return applicationBWC1.BandwidthLimitUp; }
        }

        public int BandwidthLimitDown
        {
            set { applicationBWC1.BandwidthLimitDown = value; }
            get { return applicationBWC1.BandwidthLimitDown; }
        }

        public long CurrentBandwidthUsageUp
        {
            set { applicationBWC1.CurrentBandwidthUsageUp = value; }
            get { return applicationBWC1.CurrentBandwidthUsageUp; }
        }

        public long CurrentBandwidthUsageDown
        {
            set { applicationBWC1.CurrentBandwidthUsageDown = value; }
            get { return applicationBWC1.CurrentBandwidthUsageDown; }
        }

        public long MaxBandwidthUsageUp
        {
            set { applicationBWC1.MaxBandwidthUsageUp = value; }
            get { return applicationBWC1.MaxBandwidthUsageUp; }
        }

        public long MaxBandwidthUsageDown
        {
            set { applicationBWC1.MaxBandwidthUsageDown = value; }
            get { return applicationBWC1.MaxBandwidthUsageDown; }
        }

        public int ScaleFactorForTextDisplayUp
        {
            set { applicationBWC1.ScaleFactorForTextDisplayUp = value; }
            get { return applicationBWC1.ScaleFactorForTextDisplayUp; }
        }

        public int ScaleFactorForTextDisplayDown
        {
            set { applicationBWC1.ScaleFactorForTextDisplayDown = value; }
            get { return applicationBWC1.ScaleFactorForTextDisplayDown; }
        }

        /// <summary>
        /// The four bounds are read-only and come straight from the inner row; the limit setters
        /// above pass values through without comparing them to these bounds here.
        /// </summary>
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
            set { applicationBWC1.Blocked = value; }
            get { return applicationBWC1.Blocked; }
        }

        public bool Pinned
        {
            set { applicationBWC1.Pinned = value; }
            get { return applicationBWC1.Pinned; }
        }

        /// <summary>
        /// In summary view the right bar is hidden, and the width is recomputed so the row matches
        /// the narrower layout.
        /// </summary>
        public bool SummaryView
        {
            set
            {
                // The inner row is switched before UpdateWidth runs, so the sum reads the inner
                // row's Width after its own summary change has been applied.
                applicationBWC1.SummaryView = value;
                // The right bar is hidden rather than resized; UpdateWidth still adds its Width,
                // because Visible does not change Width.
                panelRight.Visible = !value;
                
                UpdateWidth();
            }
            get { return applicationBWC1.SummaryView; }
        }

        public bool ReadOnly
        {
            set { applicationBWC1.ReadOnly = value; }
            get { return applicationBWC1.ReadOnly; }
        }

        public Color ColorCurrentBandwidthUsageUp
        {
            set { applicationBWC1.ColorCurrentBandwidthUsageUp = value; }
            get { return applicationBWC1.ColorCurrentBandwidthUsageUp; }
        }

        public Color ColorCurrentBandwidthUsageDown
        {
            set { applicationBWC1.ColorCurrentBandwidthUsageDown = value; }
            get { return applicationBWC1.ColorCurrentBandwidthUsageDown; }
        }

        public bool BandwidthLimitsUserModifiable
        {
            set { applicationBWC1.BandwidthLimitsUserModifiable = value; }
            get { return applicationBWC1.BandwidthLimitsUserModifiable; }
        }
        #endregion

        /// <summary>
        /// Resets a recycled row to a blank one, as ImageApplicationBWC.Clear does.
        /// </summary>
        public void Clear()
        {
            // This is the control's own Name, the same one IAppBandwidthSettings.Name sets, not
            // text shown on the inner row.
            Name = "";
            ToolTip = "";
            ImagePath = "";
            Image = null;
            // -1 serves as the blank value for priority, limits and usage counters, matching the
            // Priority that InitializeComponent gives the inner row; both scale factors go back to
            // 1.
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
            // Setting SummaryView to false shows the right bar again and recomputes the width, so
            // a recycled row returns to the full layout.
            SummaryView = false;
            ReadOnly = false;
            BandwidthLimitsUserModifiable = false;
        }

        #region private methods
        /// <summary>
        /// The row is exactly as wide as its parts: for example 5 + 900 + 5 gives 910. Call this
        /// after any change to the inner control's width.
        /// </summary>
        private void UpdateWidth()
        {
            this.Width = panelLeft.Width + applicationBWC1.Width + panelRight.Width;
            // Update repaints any invalidated area straight away instead of waiting for the next
            // paint message, so the new width shows before control returns.
            this.Update();
        }
        #endregion

        #region private methods: event handling
        /// <summary>
        /// The sender from the inner row is dropped and replaced by this control, while the
        /// DataEventArgs object is reused as is.
        /// </summary>
        private void applicationBWC1_Pin(object sender, DataEventArgs<bool> bPinned)
        {
            if (Pin != null) Pin(this, bPinned);
        }

        private void applicationBWC1_Block(object sender, DataEventArgs<bool> bBlocked)
        {
            if (Block != null) Block(this, bBlocked);
        }
        
        private void applicationBWC1_ValuesChanged(object sender, EventArgs e)
        {
            // EventArgs are passed as null, so subscribers must not read from the second argument.
            if (ValuesChanged != null) ValuesChanged(this, null);
        }
        #endregion

        #region events interface IBandwidthAndPriorityControlClient
        /// <summary>
        /// These are raised only by the two handlers above, each time the inner row raises its
        /// matching event.
        /// </summary>
        public event EventHandler<DataEventArgs<bool>> Block;
        public event EventHandler<DataEventArgs<bool>> Pin;
        #endregion

        #region Designer stuff
        /// <summary>
        /// Explicit implementation so the settings interface can set the control name without
        /// adding a public member.
        /// </summary>
        string IAppBandwidthSettings.Name
        {
            // base.Name is the WinForms control name, which Clear empties through the same
            // property.
            set { base.Name = value; }
        }
        
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.PanelControl panelLeft;
        private DevExpress.XtraEditors.PanelControl panelRight;
        /// <summary>
        /// The wrapped row that every pass-through property and both Dispose paths rely on; it
        /// exists only after InitializeComponent has run.
        /// </summary>
        private OverviewDetailApplicationBWC applicationBWC1;
        /// <summary>
        /// Layout values for each control come from the resource file through ApplyResources, and
        /// both bars already start Flat with no border. The inner row's designer defaults here
        /// (limits and maxima of 100, Magenta usage colours) differ from what Clear writes (-1 and
        /// White), so a newly built row and a cleared row do not look the same.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColoredApplicationBWC));
            this.panelLeft = new DevExpress.XtraEditors.PanelControl();
            this.panelRight = new DevExpress.XtraEditors.PanelControl();
            this.applicationBWC1 = new PriraRio.OverviewDetailApplicationBWC();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRight)).BeginInit();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelLeft.Appearance.BackColor")));
            this.panelLeft.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("panelLeft.Appearance.ForeColor")));
            this.panelLeft.Appearance.Options.UseBackColor = true;
            this.panelLeft.Appearance.Options.UseForeColor = true;
            this.panelLeft.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelLeft.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelLeft.Name = "panelLeft";
            // 
            // panelRight
            // 
            this.panelRight.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelRight.Appearance.BackColor")));
            this.panelRight.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("panelRight.Appearance.ForeColor")));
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
            // 
            // ColoredApplicationBWC
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ColoredApplicationBWC.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.applicationBWC1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Name = "ColoredApplicationBWC";
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRight)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
