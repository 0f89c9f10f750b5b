/*
 * A user control that places a CategoryBWC between two coloured side panels and passes nearly
 * every bandwidth setting straight through to that inner control. The constructor subscribes to
 * the inner control's ValuesChanged, Block and Pin events, and the handlers re-raise them with
 * this control as the sender. The panel colours are held by this control itself. Changing Text or
 * SummaryView recomputes this control's width from its three children. Dispose releases the
 * components container and the inner control before the base class cleans up.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using MivaVio;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PriraRio
{
    /// <summary>
    /// Except for colorLeft, colorRight, SummaryView and the explicit Name setter, each property
    /// reads or writes the same-named member of applicationBWC1, so this control holds no bandwidth
    /// state of its own.
    /// </summary>
    public class ColoredCategoryBWC : DevExpress.XtraEditors.XtraUserControl, IAppBandwidthSettings, IColoredAppBandwidth
    {
        #region Construction
        public ColoredCategoryBWC()
        {    
            // InitializeComponent creates applicationBWC1, so it must run before the event
            // subscriptions below, which would otherwise dereference a null field.
            InitializeComponent();

            // These subscriptions let outside code listen to this wrapper instead of reaching into
            // the inner control.
            applicationBWC1.ValuesChanged += new EventHandler(applicationBWC1_ValuesChanged);
            applicationBWC1.Block += new EventHandler<DataEventArgs<bool>>(applicationBWC1_Block);
            applicationBWC1.Pin += new EventHandler<DataEventArgs<bool>>(applicationBWC1_Pin);
        }

        /// <summary>
        /// When disposing is true, the components container (if any) and the inner CategoryBWC are
        /// released first. When it is false, only the base class runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                if(applicationBWC1 != null)
                applicationBWC1.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            // Runs the managed disposing path, then tells the garbage collector that no finalizer
            // call is needed for this instance.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// The width is the sum of the three children, e.g. 4 + 300 + 4 gives 308. Update then
        /// repaints any invalidated areas right away, without waiting for the next paint message.
        /// </summary>
        private void UpdateWidth()
        {
            this.Width = panelLeft.Width + applicationBWC1.Width + panelRight.Width;
            this.Update();
        }

        /// <summary>
        /// Passes the inner control's DataEventArgs on unchanged, only swapping the sender to this
        /// control. The null check skips the call when nobody has subscribed.
        /// </summary>
        private void applicationBWC1_Pin(object sender, DataEventArgs<bool> bPinned)
        {
            if (Pin != null)
            {
                Pin(this, bPinned);
            }
        }

        private void applicationBWC1_Block(object sender, DataEventArgs<bool> bBlocked)
        {
            if (Block != null)
            {
                Block(this, bBlocked);
            }
        }

        /// <summary>
        /// Re-raised with null instead of the original EventArgs, so handlers of this event must
        /// not dereference e.
        /// </summary>
        private void applicationBWC1_ValuesChanged(object sender, EventArgs e)
        {
            if (ValuesChanged != null)
            {
                ValuesChanged(this, null);
            }
        }

        public event EventHandler ValuesChanged;
        public event EventHandler<DataEventArgs<bool>> Block;
        public event EventHandler<DataEventArgs<bool>> Pin;

        public Color colorLeft
        {
            get
            {
                return panelLeft.BackColor;         // For setting the left panel color.
            }
            set
            {
                panelLeft.LookAndFeel.Style = LookAndFeelStyle.Flat;        // This forces the skin to be pushed into a non-updating stat. If I don't do this, my color changes get ignored at design time.
                panelLeft.LookAndFeel.UseDefaultLookAndFeel = false;
                // The border cleared here belongs to panelRight, although the rest of this setter
                // changes only panelLeft.
                panelRight.BorderStyle = BorderStyles.NoBorder;             // Just to make sure the two panels don't overlap later in the app.
                panelLeft.BackColor = value;                                  
            }
        }

        public Color colorRight                     // For setting the right panel color.  
        {                                           // NOTE: Use SetColorRight in the setting classes. I set it to just change the color
            get                                     // property because in my case I don't want for the gui in design mode to have
            {                                       // a taller control (because the other changes I made to this control, just changing color doesn't
                return panelRight.BackColor;        // overlap the left side control like it does on the right side control.
            }                                       //That code is already in place so good riddance.
            set
            {
                panelRight.LookAndFeel.Style = LookAndFeelStyle.Flat;   // This forces the skin to be pushed into a non-updating stat. If I don't do this, my color changes get ignored at design time.
                panelRight.LookAndFeel.UseDefaultLookAndFeel = false;
                panelRight.BorderStyle = BorderStyles.NoBorder;        // Just to make sure the two panels don't overlap later in the app.
                panelRight.BackColor = value;
            }
        }

        /// <summary>
        /// The setter calls UpdateWidth after changing the inner text, so this control's width is
        /// recomputed from the inner control's width after the new text is applied.
        /// </summary>
        public override string Text
        {
            get
            {
                return applicationBWC1.Text;
            }
            set
            {
                applicationBWC1.Text = value;
                UpdateWidth();
            }
        }

        /// <summary>
        /// ToolTip and Image are write-only and go straight to the inner control, with no width
        /// update.
        /// </summary>
        public string ToolTip
        {
            set
            {
                applicationBWC1.ToolTip = value;
            }
        }

        public Image Image
        {
            set
            {
                applicationBWC1.Image = value;
            }
        }

        public string ImagePath
        {
            get
            {
                return applicationBWC1.ImagePath;
            }
            set
            {
                applicationBWC1.ImagePath = value;
            }
        }

        /// <summary>
        /// The designer starts Priority at -1, and both bandwidth limits at 100.
        /// </summary>
        public int Priority
        {
            get
            {
                return applicationBWC1.Priority;
            }
            set
            {
                applicationBWC1.Priority = value;
            }
        }

        public int BandwidthLimitUp
        {
            get
            {
                return applicationBWC1.BandwidthLimitUp;
            }
            set
            {
                applicationBWC1.BandwidthLimitUp = value;
            }
        }

        public int BandwidthLimitDown
        {
            get
            {
                return applicationBWC1.BandwidthLimitDown;
            }
            set
            {
                applicationBWC1.BandwidthLimitDown = value;
            }
        }

        /// <summary>
        /// Usage and maximum-usage values are Int64, while the limits are int. The designer starts
        /// current usage at 0 and maximum usage at 100.
        /// </summary>
        public Int64 CurrentBandwidthUsageUp
        {
            get
            {
                return applicationBWC1.CurrentBandwidthUsageUp;
            }
            set
            {
                applicationBWC1.CurrentBandwidthUsageUp = value;
            }
        }

        public Int64 CurrentBandwidthUsageDown
        {
            get
            {
                return applicationBWC1.CurrentBandwidthUsageDown;
            }
            set
            {
                applicationBWC1.CurrentBandwidthUsageDown = value;
            }
        }

        public Int64 MaxBandwidthUsageUp
        {
            get
            {
                return applicationBWC1.MaxBandwidthUsageUp;
            }
            set
            {
                applicationBWC1.MaxBandwidthUsageUp = value;
            }
        }

        public Int64 MaxBandwidthUsageDown
        {
            get
            {
                return applicationBWC1.MaxBandwidthUsageDown;
            }
            set
            {
                applicationBWC1.MaxBandwidthUsageDown = value;
            }
        }

        /// <summary>
        /// The designer starts both scale factors at 1.
        /// </summary>
        public int ScaleFactorForTextDisplayUp
        {
            get
            {
                return applicationBWC1.ScaleFactorForTextDisplayUp;
            }
            set
            {
                applicationBWC1.ScaleFactorForTextDisplayUp = value;
            }
        }

        public int ScaleFactorForTextDisplayDown
        {
            get
            {
                return applicationBWC1.ScaleFactorForTextDisplayDown;
            }
            set
            {
                applicationBWC1.ScaleFactorForTextDisplayDown = value;
            }
        }
        /// <summary>
        /// The Min_ and Max_ limit values are read-only here and come from the inner control.
        /// </summary>
        public int Min_BandwidthLimitUp
        {
            get
            {
                return applicationBWC1.Min_BandwidthLimitUp;
            }
        }

        public int Max_BandwidthLimitUp
        {
            get
            {
                return applicationBWC1.Max_BandwidthLimitUp;
            }
        }

        public int Min_BandwidthLimitDown
        {
            get
            {
                return applicationBWC1.Min_BandwidthLimitDown;
            }
        }

        public int Max_BandwidthLimitDown
        {
            get
            {
                return applicationBWC1.Max_BandwidthLimitDown;
            }
        }

        public bool Blocked
        {
            get
            {
                return applicationBWC1.Blocked;
            }
            set
            {
                applicationBWC1.Blocked = value;
            }
        }

        public bool Pinned
        {
            get
            {
                return applicationBWC1.Pinned;
            }
            set
            {
                applicationBWC1.Pinned = value;
            }
        }

        /// <summary>
        /// The order matters: the inner control switches view first, then the right panel is hidden
        /// in summary view and shown otherwise, and only then is the width recomputed from the new
        /// child sizes.
        /// </summary>
        public bool SummaryView
        {
            get
            {
                return applicationBWC1.SummaryView;
            }
            set
            {
                applicationBWC1.SummaryView = value;
                panelRight.Visible = !value;
                UpdateWidth();
            }
        }

        public bool ReadOnly
        {
            get
            {
                return applicationBWC1.ReadOnly;
            }
            set
            {
                applicationBWC1.ReadOnly = value;
            }
        }

        public Color ColorCurrentBandwidthUsageUp
        {
            get
            {
                return applicationBWC1.ColorCurrentBandwidthUsageUp;
            }
            set
            {
                applicationBWC1.ColorCurrentBandwidthUsageUp = value;
            }
        }

        public Color ColorCurrentBandwidthUsageDown
        {
            get
            {
                return applicationBWC1.ColorCurrentBandwidthUsageDown;
            }
            set
            {
                applicationBWC1.ColorCurrentBandwidthUsageDown = value;
            }
        }

        public bool BandwidthLimitsUserModifiable
        {
            get
            {
                return applicationBWC1.BandwidthLimitsUserModifiable;
            }
            set
            {
                applicationBWC1.BandwidthLimitsUserModifiable = value;
            }
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ColoredCategoryBWC));
            this.panelLeft = new DevExpress.XtraEditors.PanelControl();
            this.panelRight = new DevExpress.XtraEditors.PanelControl();
            this.applicationBWC1 = new PriraRio.CategoryBWC();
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
            this.applicationBWC1.CurrentBandwidthUsageDown = 0L;
            this.applicationBWC1.CurrentBandwidthUsageUp = 0L;
            this.applicationBWC1.ImagePath = "";
            this.applicationBWC1.MaxBandwidthUsageDown = 100L;
            this.applicationBWC1.MaxBandwidthUsageUp = 100L;
            this.applicationBWC1.Name = "applicationBWC1";
            this.applicationBWC1.Pinned = false;
            this.applicationBWC1.Priority = -1;
            this.applicationBWC1.ReadOnly = false;
            this.applicationBWC1.ScaleFactorForTextDisplayDown = 1;
            this.applicationBWC1.ScaleFactorForTextDisplayUp = 1;
            this.applicationBWC1.SummaryView = false;
            // 
            // ColoredCategoryBWC
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ColoredCategoryBWC.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.applicationBWC1);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelRight);
            this.Name = "ColoredCategoryBWC";
            ((System.ComponentModel.ISupportInitialize)(this.panelLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRight)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This explicit, set-only implementation of IAppBandwidthSettings.Name renames this
        /// wrapper control, not applicationBWC1.
        /// </summary>
        string IAppBandwidthSettings.Name
        {
            set
            {
                this.Name = value;
            }
        }

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components;
        private PanelControl panelLeft;
        private PanelControl panelRight;
        /// <summary>
        /// The inner CategoryBWC that the forwarding properties and event handlers use. It is
        /// created in InitializeComponent.
        /// </summary>
        private PriraRio.CategoryBWC applicationBWC1;


    }
}
