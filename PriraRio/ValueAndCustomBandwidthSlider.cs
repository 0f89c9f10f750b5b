/*
 * Pairs a CustomBandwidthSlider with a label panel and exposes the slider's settings as
 * pass-through properties for IBandwidth. Setting CurrentBandwidthUsage updates the slider and
 * rewrites the label. The label shows that value divided by ScaleFactorForTextDisplay, formatted
 * with FloatPrecision decimals. Limit changes reported by the inner slider are raised again from
 * this control, carrying its current limit.
 */
using MivaVio;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriraRio
{
    public partial class ValueAndCustomBandwidthSlider : DevExpress.XtraEditors.XtraUserControl, IBandwidth
    {
        /// <summary>
        /// Placed after F in the format string, so "2" shows two decimals.
        /// </summary>
        string _strFloatPrecision = "2";
        /// <summary>
        /// Divisor for the label text; the setter keeps it at 1 or more.
        /// </summary>
        int _iScaleFactorForTextDisplay = 1;

        // properties passed through to UI display vertical slider
        public bool SliderVisible { get { return this.customBandwidthSlider1.SliderVisible; } set { this.customBandwidthSlider1.SliderVisible = value; this.TabStop = value; this.customBandwidthSlider1.TabStop = value; } }
        public long Max_Bandwidth { get { return this.customBandwidthSlider1.Max_Bandwidth; } set { this.customBandwidthSlider1.Max_Bandwidth = value; } }
        /// <summary>
        /// The label is computed from the value read back from the inner slider: 2500000 with a
        /// scale factor of 1000000 and precision "2" shows "2.50". Changing the scale or precision
        /// later does not refresh the label until the next set.
        /// </summary>
        public long CurrentBandwidthUsage { get { return this.customBandwidthSlider1.CurrentBandwidthUsage; } set { this.customBandwidthSlider1.CurrentBandwidthUsage = value; float fOutput = (float)this.customBandwidthSlider1.CurrentBandwidthUsage / (float)_iScaleFactorForTextDisplay; this.labelControl1.Text = string.Format("{0:F" + _strFloatPrecision + "}", fOutput); } }
        public int BandwidthLimit { get { return this.customBandwidthSlider1.BandwidthLimit; } set { this.customBandwidthSlider1.BandwidthLimit = value; } }
        public int Min_BandwidthLimit { get { return this.customBandwidthSlider1.Min_BandwidthLimit; } }
        public int Max_BandwidthLimit { get { return this.customBandwidthSlider1.Max_BandwidthLimit; } }
        public System.Drawing.Color ColorBandwidthLimit { get { return this.customBandwidthSlider1.ColorBandwidthLimit; } set { this.customBandwidthSlider1.ColorBandwidthLimit = value; } }
        public System.Drawing.Color ColorCurrentBandwidthUsage { get { return this.customBandwidthSlider1.ColorCurrentBandwidthUsage; } set { this.customBandwidthSlider1.ColorCurrentBandwidthUsage = value; } }
        public int PercentHeightDisplayBandwidthUsage { get { return this.customBandwidthSlider1.PercentHeightDisplayBandwidthUsage; } set { this.customBandwidthSlider1.PercentHeightDisplayBandwidthUsage = value; } }
        /// <summary>
        /// Values below 1 are ignored, which keeps the label's divisor nonzero.
        /// </summary>
        public int ScaleFactorForTextDisplay { get { return _iScaleFactorForTextDisplay; } set { if (value >= 1) { _iScaleFactorForTextDisplay = value; } } }
        public bool CapDisplayAtLimit { get { return this.customBandwidthSlider1.CapDisplayAtLimit; } set { this.customBandwidthSlider1.CapDisplayAtLimit = value;; } }
        public string FloatPrecision { get { return _strFloatPrecision; } set { _strFloatPrecision = value; } }
        /// <summary>
        /// Widths below 1 are ignored.
        /// </summary>
        public int TextPanelWidth { get { return this.panelControl1.Width; } set { if (value >= 1) { this.panelControl1.Width = value; } } }
        /// <summary>
        /// Raised whenever the inner slider reports a limit change.
        /// </summary>
        public event EventHandler<DataEventArgs<int>> BandwidthLimitChanged;

        public ValueAndCustomBandwidthSlider()
        {
            InitializeComponent();

            // Subscribed after InitializeComponent, which creates the inner slider.
            customBandwidthSlider1.BandwidthLimitChanged += new EventHandler<DataEventArgs<int>>(customBandwidthSlider1_BandwidthLimitChanged);
        }

        /// <summary>
        /// Raises the event again with this control as sender and the limit read from
        /// BandwidthLimit rather than from the incoming arguments; nothing happens when no handler
        /// is attached.
        /// </summary>
        void customBandwidthSlider1_BandwidthLimitChanged(object sender, DataEventArgs<int> e)
        {
            if (this.BandwidthLimitChanged != null)
            {
                this.BandwidthLimitChanged(this, new DataEventArgs<int>(this.BandwidthLimit));
            }
        }
    }
}
