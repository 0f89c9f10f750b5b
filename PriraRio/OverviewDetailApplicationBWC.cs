/*
 * Shows one application as a row: its icon, its name, a priority drop-down, block and pin toggle
 * buttons, and upload and download bandwidth sliders, and maps all of them onto
 * IAppBandwidthSettings properties. Callers push values in through the setters. The Priority,
 * Blocked and Pinned setters raise _bUpdating, so the child events that follow are not reported
 * back as user edits. User edits come out as ValuesChanged, Block and Pin. SummaryView, ReadOnly
 * and BandwidthLimitsUserModifiable together decide which children are present or visible, and the
 * Popup and Closed handlers track whether the priority list is open so Priority writes are skipped
 * meanwhile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Helpers;
using System.Windows.Forms;
using DevExpress.Skins;
using System.Drawing.Drawing2D;

namespace PriraRio
{
    public partial class OverviewDetailApplicationBWC : DevExpress.XtraEditors.XtraUserControl, IAppBandwidthSettings
    {
        /// <summary>
        /// Raised with null event args when the priority selection changes outside a Priority
        /// write, or when either slider reports a new limit; the handler does not say which of
        /// these happened.
        /// </summary>
        public event EventHandler ValuesChanged;

        /// <summary>
        /// Marks "no priority": the combo box holds an empty string for it, and the Priority getter
        /// returns it for a missing or empty value.
        /// </summary>
        private const int _iPriority_NotSet = -1;
        private const int _iMin_Priority = -1;
        /// <summary>
        /// Upper end of the range the Priority setter accepts, -1 through 10 inclusive; anything
        /// outside leaves the combo box unchanged.
        /// </summary>
        private const int _iMax_Priority = 10;
        private const int _widthDetailedView = 944;

        /// <summary>
        /// Block carries the new checked state and is raised only for toggles not made through the
        /// Blocked setter; Pin follows the same rule through Pinned.
        /// </summary>
        public event EventHandler<MivaVio.DataEventArgs<bool>> Block;
        public event EventHandler<MivaVio.DataEventArgs<bool>> Pin;

        /// <summary>
        /// Holds the last path given to ImagePath; the Image setter resets it to empty because the
        /// picture then no longer comes from a file.
        /// </summary>
        private string _strImagePath = "";

        /// <summary>
        /// In summary view the control's right edge is placed at this label's right edge, so
        /// everything past the name is cut off.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl _controlRightMostVisibleInSummary;
        /// <summary>
        /// Removed from Controls when summary view turns on and added back when it turns off; the
        /// priority combo box and pin button are not in this list and stay.
        /// </summary>
        private List<Control> _listControlsNotShownInSummary = new List<Control>();
        /// <summary>
        /// True only while a setter writes to a child control, so the child's change handler
        /// updates visuals but raises no outward event.
        /// </summary>
        private bool _bUpdating;
        private bool _bSummaryView;
        private bool _bBandwidthLimitsUserModifiable = true;
        private bool _bReadOnly;
        /// <summary>
        /// Set by the Popup handler and cleared by the Closed handler; while it is true the
        /// Priority setter does nothing.
        /// </summary>
        private bool _bPriorityComboBoxOpen;

        public OverviewDetailApplicationBWC()
        {
            InitializeComponent();

            // The name label is the last control kept in summary view, which is why UpdateWidth
            // sizes the control from it.
            _controlRightMostVisibleInSummary = this.LabelApplicationName;
            _listControlsNotShownInSummary.Add(buttonBlock);
            _listControlsNotShownInSummary.Add(bandwidthSliderDown);
            _listControlsNotShownInSummary.Add(bandwidthSliderUp);

            // Both sliders share one handler, so listeners of ValuesChanged must reread both
            // limits rather than learn which one moved.
            this.bandwidthSliderUp.BandwidthLimitChanged += new EventHandler<MivaVio.DataEventArgs<int>>(bandwidthSlider_BandwidthLimitChanged);
            this.bandwidthSliderDown.BandwidthLimitChanged += new EventHandler<MivaVio.DataEventArgs<int>>(bandwidthSlider_BandwidthLimitChanged);
            this.comboBoxPriority.EditValueChanged += new EventHandler(comboBoxPriority_EditValueChanged);
            this.buttonBlock.CheckedChanged += new EventHandler<MivaVio.DataEventArgs<bool>>(buttonBlock_CheckedChanged);
            this.buttonPin.CheckedChanged += new EventHandler<MivaVio.DataEventArgs<bool>>(buttonPin_CheckedChanged);

            // Increase the tooltip width to help with IT-812
            LabelApplicationName.ToolTipController = DevExpress.Utils.ToolTipController.DefaultController;
            // DefaultController is a shared static instance, so the SuperTip type and 500 pixel
            // width apply to every control using the default tooltip controller, not just this
            // label.
            LabelApplicationName.ToolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            LabelApplicationName.ToolTipController.SuperTipMaxWidth = 500;
        }

        /// <summary>
        /// Follows the standard dispose pattern: all cleanup runs in Dispose(true), and
        /// finalization is suppressed because nothing is left for a finalizer.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                // The picture box image is created by this control from a file or by ResizeImage,
                // so this control disposes it and clears the reference so nothing draws a disposed
                // image.
                if (pictureBoxApplication.Image != null)
                {
                    pictureBoxApplication.Image.Dispose();
                    pictureBoxApplication.Image = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }
                // Base cleanup runs only on the disposing path, after this control's own resources
                // are released.
                base.Dispose(bDisposing);
            }
        }


        /// <summary>
        /// Only acts in summary view. Example: with the label at X = 60 and a best text width of
        /// 140, the label becomes 140 wide and the control 200 wide; Update then repaints at once.
        /// </summary>
        private void UpdateWidth()
        {
            if (_bSummaryView)
            {
                Size textSize = this._controlRightMostVisibleInSummary.CalcBestSize();
                _controlRightMostVisibleInSummary.Width = textSize.Width;
                this.Width = _controlRightMostVisibleInSummary.Location.X + _controlRightMostVisibleInSummary.Width;
                this.Update();
            }
        }

        /// <summary>
        /// Writes from the Priority setter arrive here with _bUpdating set and are not reported.
        /// </summary>
        private void comboBoxPriority_EditValueChanged(object sender, EventArgs e)
        {
            if (!_bUpdating && ValuesChanged != null)
            {
                ValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Swaps to the selected or normal image on every change, including ones from the Blocked
        /// setter, so the icon always matches the state; the received args object is forwarded
        /// unchanged to Block listeners.
        /// </summary>
        private void buttonBlock_CheckedChanged(object sender, MivaVio.DataEventArgs<bool> bChecked)
        {
            if (bChecked.Value)
            {
                buttonBlock.Image = Properties.Resources.Block_sel;
            }
            else
            {
                buttonBlock.Image = Properties.Resources.Block;
            }
            if (!_bUpdating && Block != null)
            {
                Block(this, bChecked);
            }
        }

        /// <summary>
        /// Unlike the block handler, this builds fresh args from buttonPin.Checked instead of
        /// forwarding the received ones.
        /// </summary>
        private void buttonPin_CheckedChanged(object sender, MivaVio.DataEventArgs<bool> bChecked)
        {
            if (bChecked.Value)
            {
                buttonPin.Image = Properties.Resources.Pin_sel;
            }
            else
            {
                buttonPin.Image = Properties.Resources.Pin;
            }
            if (!_bUpdating && Pin != null)
            {
                Pin(this, new MivaVio.DataEventArgs<bool>(buttonPin.Checked));
            }
        }

        /// <summary>
        /// No _bUpdating check here, so every limit change the sliders report reaches
        /// ValuesChanged, whoever made it.
        /// </summary>
        private void bandwidthSlider_BandwidthLimitChanged(object sender, MivaVio.DataEventArgs<int> e)
        {
            if (ValuesChanged != null)
            {
                ValuesChanged(this, null);
            }
        }

        //A shim is a small piece of code to convert an interface
        string IAppBandwidthSettings.Name
        {
            // Explicit interface member with only a setter; it renames the control itself through
            // the inherited Name.
            set
            {
                this.Name = value;
            }
        }
        /// <summary>
        /// The control's Text is the application name label; setting it resizes the control when
        /// summary view is on.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.LabelApplicationName.Text;
            }
            set
            {
                this.LabelApplicationName.Text = value;
                this.UpdateWidth();

            }
        }

        public string ToolTip
        {
            get { return this.LabelApplicationName.ToolTip; }
            set
            {
                this.LabelApplicationName.ToolTip = value;
            }
        }

        /// <summary>
        /// Assigns the picture as given, with no resizing or size mode change, unlike ImagePath.
        /// </summary>
        public Image Image
        {
            set
            {
                this.pictureBoxApplication.Image = value;
                _strImagePath = "";
            }
        }

        /// <summary>
        /// Stretches the whole source into a width by height bitmap without keeping the aspect
        /// ratio: a 64x32 source drawn into 32x32 is squashed horizontally. SourceCopy writes
        /// source pixels, alpha included, instead of blending them. The caller owns the returned
        /// bitmap.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            // Copies the source DPI so the result is not reported at a different physical size
            // than the source.
            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }

            return destImage;
        }

        public string ImagePath
        {
            get
            {
                return _strImagePath;
            }
            set
            {
                // The path is stored before loading, so ImagePath reports it even if the load
                // below fails; an empty path keeps the current picture.
                _strImagePath = value;
                try
                {
                    if (value != "")
                    {
                        // Image.FromFile keeps the file open for as long as the returned image
                        // lives.
                        Image image = Image.FromFile(value);
                        // A picture larger than the box in either dimension is scaled to exactly
                        // the box size: 48x48 into a 32x32 box gives a 32x32 bitmap, while 16x16
                        // is shown centered at its own size.
                        if (image.Width > this.pictureBoxApplication.Width || image.Height > this.pictureBoxApplication.Height)
                        {
                            this.pictureBoxApplication.SizeMode = PictureBoxSizeMode.Zoom;
                            this.pictureBoxApplication.Image = (Image)ResizeImage(image, this.pictureBoxApplication.Width, this.pictureBoxApplication.Height);
                        }
                        else
                        {
                            this.pictureBoxApplication.SizeMode = PictureBoxSizeMode.CenterImage;
                            this.pictureBoxApplication.Image = image;
                        }
                    }
                }
                catch (Exception)
                {
                    //Ignore. Better to have a blank picture than to have the CC not work
                }
            }
        }

        public int Priority
        {
            get
            {
                // Starts at -1, so a null combo box, null value or empty text all return "no
                // priority".
                int iReturnValue = _iPriority_NotSet;
                if (comboBoxPriority != null && comboBoxPriority.EditValue != null)
                {
                    string strValue = comboBoxPriority.EditValue.ToString();
                    if (strValue != "")
                    {
                        // Only the text before the first space is parsed: "3 abc" gives 3 and "7"
                        // gives 7. If that text does not parse, TryParse writes 0, so the result
                        // is 0, not -1.
                        int iFirstSpace = strValue.IndexOf(' ');
                        if (iFirstSpace != -1)
                        {
                            strValue = strValue.Substring(0, iFirstSpace);
                        }
                        int.TryParse(strValue, out iReturnValue);
                    }
                }

                return iReturnValue;
            }
            set
            {
                //While this control is open, do not change the combobox value. Instead it will be set once it closes.
                if (!_bPriorityComboBoxOpen)
                {
                    // Raised before writing so the EditValueChanged handler does not raise
                    // ValuesChanged for a value the caller set.
                    _bUpdating = true;
                    if (value <= _iMax_Priority && value >= _iPriority_NotSet)
                    {
                        if (value == _iPriority_NotSet)
                        {
                            comboBoxPriority.EditValue = "";
                        }
                        else
                        {
                            // Stored as the integer itself; the getter reads it back through
                            // ToString, which has no space, so the same number comes back.
                            comboBoxPriority.EditValue = value;
                        }
                    }
                    _bUpdating = false;
                }
            }
        }

        /// <summary>
        /// Limits, usage, maximum and text scale for each direction are passed straight through to
        /// the up or down slider, which keeps the values.
        /// </summary>
        public int BandwidthLimitUp
        {
            get
            {
                return this.bandwidthSliderUp.BandwidthLimit;
            }
            set
            {
                this.bandwidthSliderUp.BandwidthLimit = value;
            }
        }

        public int BandwidthLimitDown
        {
            get
            {
                return this.bandwidthSliderDown.BandwidthLimit;
            }
            set
            {
                this.bandwidthSliderDown.BandwidthLimit = value;
            }
        }

        public long CurrentBandwidthUsageUp
        {
            get
            {
                return this.bandwidthSliderUp.CurrentBandwidthUsage;
            }
            set
            {
                this.bandwidthSliderUp.CurrentBandwidthUsage = value;
            }
        }

        public long CurrentBandwidthUsageDown
        {
            get
            {
                return this.bandwidthSliderDown.CurrentBandwidthUsage;
            }
            set
            {
                this.bandwidthSliderDown.CurrentBandwidthUsage = value;
            }
        }

        public long MaxBandwidthUsageUp
        {
            get
            {
                return this.bandwidthSliderUp.Max_Bandwidth;
            }
            set
            {
                this.bandwidthSliderUp.Max_Bandwidth = value;
            }
        }

        public long MaxBandwidthUsageDown
        {
            get
            {
                return this.bandwidthSliderDown.Max_Bandwidth;
            }
            set
            {
                this.bandwidthSliderDown.Max_Bandwidth = value;
            }
        }

        public int ScaleFactorForTextDisplayUp
        {
            get
            {
                return this.bandwidthSliderUp.ScaleFactorForTextDisplay;
            }
            set
            {
                this.bandwidthSliderUp.ScaleFactorForTextDisplay = value;
            }
        }

        public int ScaleFactorForTextDisplayDown
        {
            get
            {
                return this.bandwidthSliderDown.ScaleFactorForTextDisplay;
            }
            set
            {
                this.bandwidthSliderDown.ScaleFactorForTextDisplay = value;
            }
        }

        /// <summary>
        /// Read-only bounds of the allowed limit range, as reported by the slider.
        /// </summary>
        public int Min_BandwidthLimitUp
        {
            get
            {
                return bandwidthSliderUp.Min_BandwidthLimit;
            }
        }

        public int Max_BandwidthLimitUp
        {
            get
            {
                return bandwidthSliderUp.Max_BandwidthLimit;
            }
        }

        public int Min_BandwidthLimitDown
        {
            get
            {
                return bandwidthSliderDown.Min_BandwidthLimit;
            }
        }

        public int Max_BandwidthLimitDown
        {
            get
            {
                return bandwidthSliderDown.Max_BandwidthLimit;
            }
        }

        public bool Blocked
        {
            get
            {
                return this.buttonBlock.Checked;
            }
            set
            {
                // Guarding the write lets the button's handler update its image but keeps Block
                // from firing for a state the caller already knows.
                _bUpdating = true;
                this.buttonBlock.Checked = value;
                _bUpdating = false;
            }
        }

        public bool Pinned
        {
            get
            {
                return this.buttonPin.Checked;
            }
            set
            {
                // Same guard as Blocked, so Pin fires only for user clicks.
                _bUpdating = true;
                this.buttonPin.Checked = value;  
                _bUpdating = false;
            }
        }

        /// <summary>
        /// Setting this to true will show the summary view and hide the sliders, buttons and priority
        /// </summary>
        public bool SummaryView
        {
            get
            {
                return _bSummaryView;
            }
            set
            {
                // Reapplies the current ReadOnly state first, so the visibility of block button,
                // combo box and sliders reflects the current flags whether controls are about to
                // be removed or added back.
                this.ReadOnly = _bReadOnly;
                _bSummaryView = value;
                if (_bSummaryView)
                {
                    // Runs after the flag is stored because UpdateWidth checks it; leaving summary
                    // view does not change the width here.
                    this.UpdateWidth();
                }
                foreach (Control control in _listControlsNotShownInSummary)
                {
                    if (_bSummaryView)
                    {
                        this.Controls.Remove(control);
                    }
                    else
                    {
                        if (!this.Controls.Contains(control))
                        {
                            // Contains prevents adding a control twice when summary view is
                            // switched off repeatedly; Controls.Add appends at the end of the
                            // collection, which changes that control's z-order.
                            this.Controls.Add(control);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Setting this to true will show controls to let the user set custom bandwidth limits
        /// </summary>
        public bool BandwidthLimitsUserModifiable
        {
            get
            {
                // True only when not read-only and the stored flag is set.
                return !this.ReadOnly && this._bBandwidthLimitsUserModifiable;
            }
            set
            {
                this._bBandwidthLimitsUserModifiable = value;
                // Read-only takes priority, so the sliders stay hidden however this flag is set.
                // The stored value comes back into effect once read-only is cleared.
                if (this.ReadOnly)
                {
                    this.bandwidthSliderDown.SliderVisible = !this.ReadOnly;
                    this.bandwidthSliderUp.SliderVisible = !this.ReadOnly;
                }
                else
                {
                    this.bandwidthSliderDown.SliderVisible = _bBandwidthLimitsUserModifiable;
                    this.bandwidthSliderUp.SliderVisible = _bBandwidthLimitsUserModifiable;
                }
            }
        }

        /// <summary>
        /// Set this to true to disable changing any values
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return _bReadOnly;
            }
            set
            {
                // Clearing ReadOnly shows the sliders again only if the
                // BandwidthLimitsUserModifiable flag allows it.
                _bReadOnly = value;
                // The pin button has no ReadOnly handling and stays visible and clickable.
                this.buttonBlock.Visible = !_bReadOnly;
                this.comboBoxPriority.Visible = !_bReadOnly;
                this.bandwidthSliderDown.SliderVisible = !_bReadOnly && _bBandwidthLimitsUserModifiable;
                this.bandwidthSliderUp.SliderVisible = !_bReadOnly && _bBandwidthLimitsUserModifiable;
            }
        }

        /// <summary>
        /// Whether both sliders draw usage above the limit at the limit.
        /// </summary>
        public bool CapDisplayAtLimit
        {
            // The getter reports only the up slider; the setter writes both, so the two agree
            // unless changed through the sliders directly.
            get { return this.bandwidthSliderUp.CapDisplayAtLimit; }
            set
            {
                this.bandwidthSliderUp.CapDisplayAtLimit = value;
                this.bandwidthSliderDown.CapDisplayAtLimit = value;
            }
        }

        /// <summary>
        /// Colors of the usage bar are passed to each slider separately.
        /// </summary>
        public Color ColorCurrentBandwidthUsageUp
        {
            get
            {
                return this.bandwidthSliderUp.ColorCurrentBandwidthUsage;
            }
            set
            {
                this.bandwidthSliderUp.ColorCurrentBandwidthUsage = value;
            }
        }

        public Color ColorCurrentBandwidthUsageDown
        {
            get
            {
                return this.bandwidthSliderDown.ColorCurrentBandwidthUsage;
            }
            set
            {
                this.bandwidthSliderDown.ColorCurrentBandwidthUsage = value;
            }
        }

        /// <summary>
        /// This event occurs, and we need to mark the priority combobox closed
        /// https://support.devexpress.com/ICPortal/Common/KB/KnowledgeBaseArticle.aspx?id=B128254
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPriority_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e)
        {
            // Clearing the flag lets later Priority writes reach the combo box again.
            _bPriorityComboBoxOpen = false;
        }

        /// <summary>
        /// This event occurs, and we need to mark the priority combobox open
        /// https://support.devexpress.com/ICPortal/Common/KB/KnowledgeBaseArticle.aspx?id=B128254
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxPriority_Popup(object sender, EventArgs e)
        {
            // Setting the flag stops Priority writes from replacing the value while the user is
            // choosing from the open list.
            _bPriorityComboBoxOpen = true;
        }
    }
}
