/*
 * A DevExpress user control that shows one category row: a name label with a tooltip, a picture, a
 * priority combo box, and two bandwidth sliders, one for upload and one for download. Most
 * IAppBandwidthSettings properties pass straight through to one of the two sliders. Priority is
 * read by parsing the combo box text. ValuesChanged is raised when either slider's limit changes,
 * or when the combo value changes outside the Priority setter, which sets _bUpdating while it
 * writes. ReadOnly and BandwidthLimitsUserModifiable together decide whether the sliders are
 * visible, and Priority writes are dropped while the combo's list is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KillerTypes;
using DevExpress.XtraEditors.Controls;

namespace PriraRio
{
    public class CategoryBWC : DevExpress.XtraEditors.XtraUserControl, IAppBandwidthSettings, IDisposable
    {
        /// <summary>
        /// True only while the Priority setter writes the combo box, so
        /// comboBoxPriority_EditValueChanged can tell a code change from a user pick and stays
        /// silent for code changes.
        /// </summary>
        private bool _bUpdating;
        /// <summary>
        /// Holds the caller's choice only; whether the sliders actually show also depends on
        /// _bReadOnly, and the two are combined in BandwidthLimitsUserModifiable and ReadOnly.
        /// </summary>
        private bool _bBandwidthLimitsUserModifiable = true;
        /// <summary>
        /// Priority's getter returns this when the combo is null or empty; the setter accepts -1 to
        /// 10, and -1 clears the combo box.
        /// </summary>
        private const int _iPriority_NotSet = -1;
        private const int _iMin_Priority = -1;
        private const int _iMax_Priority = 10;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBoxCategory;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPriority;
        private ValueAndCustomBandwidthSlider bandwidthSliderDown;
        private ValueAndCustomBandwidthSlider bandwidthSliderUp;
        private DevExpress.XtraEditors.LabelControl LabelCategoryName;

        /// <summary>
        /// Raised with null EventArgs, so handlers must not dereference e; they read the new values
        /// back from the properties.
        /// </summary>
        public event EventHandler ValuesChanged;
        public event EventHandler<DataEventArgs<bool>> Block;
        public event EventHandler<DataEventArgs<bool>> Pin;

        public CategoryBWC()
        {
            InitializeComponent();
            // Both sliders share one handler, so a ValuesChanged subscriber cannot tell whether
            // the up or down limit moved.
            bandwidthSliderUp.BandwidthLimitChanged += new EventHandler<DataEventArgs<int>>(bandwidthSlider_BandwidthLimitChanged);
            bandwidthSliderDown.BandwidthLimitChanged += new EventHandler<DataEventArgs<int>>(bandwidthSlider_BandwidthLimitChanged);
            comboBoxPriority.EditValueChanged += comboBoxPriority_EditValueChanged;
            // DefaultController is a shared instance, so the tooltip type and width set below
            // apply to every control using it, not only this label.
            LabelCategoryName.ToolTipController = DevExpress.Utils.ToolTipController.DefaultController;
            LabelCategoryName.ToolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            LabelCategoryName.ToolTipController.SuperTipMaxWidth = 500;
        }

        /// <summary>
        /// Runs the same Dispose(true) path as the base component and then suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes whatever image the picture box holds, including one passed in through the Image
        /// setter, so a caller must not reuse that image after this control is disposed.
        /// </summary>
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing)
            {
                if (pictureBoxCategory.Image != null)
                {
                    pictureBoxCategory.Image.Dispose();
                    pictureBoxCategory.Image = null;
                }

                if (components != null)
                {
                    components.Dispose();
                }

                base.Dispose(bDisposing);
            }
        }

        //…………………………………………………………………………………………………………….

        private void UpdateWidth()
        {
        }

        //…………………………………………………………………………………………………………….

        private void comboBoxPriority_EditValueChanged(object sender, EventArgs e)
        {
            // The _bUpdating check keeps Priority's own writes from raising ValuesChanged back to
            // the caller that set them.
            if (!_bUpdating && ValuesChanged != null)
                ValuesChanged(this, null);
        }

        //…………………………………………………………………………………………………………….

        private void bandwidthSlider_BandwidthLimitChanged(object sender, DataEventArgs<int> e)
        {
            // Unlike the combo handler, this one is not gated by _bUpdating, so it forwards
            // whenever a slider raises BandwidthLimitChanged.
            if (ValuesChanged != null)
                ValuesChanged(this, null);
        }

        //…………………………………………………………………………………………………………….
        // Interface IAppBandwidthSettings

        public override string Text
        {
            get
            {
                return LabelCategoryName.Text;
            }
            set
            {
                LabelCategoryName.Text = value;
                UpdateWidth();
            }
        }

        public string ToolTip
        {
            set
            {
                // Shown as a SuperTip, with the type and width set in the constructor.
                LabelCategoryName.ToolTip = value;
            }
        }

        public Image Image
        {
            set
            {
                // Clears _strImagePath so ImagePath no longer reports a file for an image that was
                // set directly.
                pictureBoxCategory.Image = value;
                _strImagePath = "";
            }
        }

        /// <summary>
        /// Stretches the whole source onto a width×height bitmap without keeping the aspect ratio:
        /// a 64×32 image drawn at 32×32 is squeezed to half its width. The returned bitmap copies
        /// the source DPI and belongs to the caller.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy writes source pixels, alpha included, instead of blending them onto
                // the new bitmap's transparent background.
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
            }

            return destImage;
        }

        private string _strImagePath = "";
        /// <summary>
        /// The path is stored before loading, so the getter returns it even when loading fails and
        /// the old picture stays.
        /// </summary>
        public string ImagePath
        {
            get
            {
                return _strImagePath;
            }
            set
            {
                _strImagePath = value;
                // Any load failure, such as a missing file or a non-image file, is swallowed here;
                // the picture and size mode stay as they were.
                try
                {
                    // An empty path leaves the current picture in place rather than clearing it.
                    if (value != "")
                    {
                        // The file stays open while the loaded Image is alive; when it is
                        // resized the original img is disposed.
                        Image img = Image.FromFile(value);
                        // For a 32×32 box, a 48×24 image is wider than the box, so it is resized
                        // to exactly 32×32; a 16×16 image takes the else branch and is shown
                        // centred at its own size.
                        if ((img.Width > pictureBoxCategory.Width) ||
                            (img.Height > pictureBoxCategory.Height))
                        {
                            pictureBoxCategory.SizeMode = PictureBoxSizeMode.Zoom;
                            pictureBoxCategory.Image = ResizeImage(img, pictureBoxCategory.Width, pictureBoxCategory.Height);
                            img.Dispose();
                        }
                        else
                        {
                            pictureBoxCategory.SizeMode = PictureBoxSizeMode.CenterImage;
                            pictureBoxCategory.Image = img;
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reads the leading token up to the first space, so "3 High" gives 3. An empty or null
        /// value gives -1, but text that does not parse gives 0, because TryParse writes 0 on
        /// failure.
        /// </summary>
        public int Priority
        {
            get
            {
                int iPriority = _iPriority_NotSet;
                if (comboBoxPriority != null)
                {
                    if (comboBoxPriority.EditValue != null)
                    {
                        string strPriority = comboBoxPriority.EditValue.ToString();
                        if (strPriority != "")
                        {
                            int i = strPriority.IndexOf(' ');
                            if (i != -1)
                                strPriority = strPriority.Substring(0, i);
                            int.TryParse(strPriority, out iPriority);
                        }
                    }
                }
                return iPriority;
            }
            set
            {
                // While the drop-down list is open, writes are dropped, not queued, and the combo
                // keeps the value the user is choosing.
                if (!_bPriorityComboBoxOpen)
                {
                    _bUpdating = true;
                    // Values outside -1..10 are ignored and the combo keeps its previous value; -1
                    // stores "", which the getter reads back as -1.
                    if (value <= _iMax_Priority && value >= _iMin_Priority)
                    {
                        if (value == _iMin_Priority)
                            comboBoxPriority.EditValue = "";
                        else
                            comboBoxPriority.EditValue = value;
                    }
                    _bUpdating = false;
                }
            }
        }

        /// <summary>
        /// This and the following bandwidth, usage, scale and colour properties forward straight to
        /// a slider with no range checks of their own.
        /// </summary>
        public int BandwidthLimitUp
        {
            get
            {
                return bandwidthSliderUp.BandwidthLimit;
            }
            set
            {
                bandwidthSliderUp.BandwidthLimit = value;
            }
        }

        public int BandwidthLimitDown
        {
            get
            {
                return bandwidthSliderDown.BandwidthLimit;
            }
            set
            {
                bandwidthSliderDown.BandwidthLimit = value;
            }
        }

        public long CurrentBandwidthUsageUp
        {
            get
            {
                return bandwidthSliderUp.CurrentBandwidthUsage;
            }
            set
            {
                bandwidthSliderUp.CurrentBandwidthUsage = value;
            }
        }

        public long CurrentBandwidthUsageDown
        {
            get
            {
                return bandwidthSliderDown.CurrentBandwidthUsage;
            }
            set
            {
                bandwidthSliderDown.CurrentBandwidthUsage = value;
            }
        }

        public long MaxBandwidthUsageUp
        {
            get
            {
                return bandwidthSliderUp.Max_Bandwidth;
            }
            set
            {
                bandwidthSliderUp.Max_Bandwidth = value;
            }
        }

        public long MaxBandwidthUsageDown
        {
            get
            {
                return bandwidthSliderDown.Max_Bandwidth;
            }
            set
            {
                bandwidthSliderDown.Max_Bandwidth = value;
            }
        }

        public int ScaleFactorForTextDisplayUp
        {
            get
            {
                return bandwidthSliderUp.ScaleFactorForTextDisplay;
            }
            set
            {
                bandwidthSliderUp.ScaleFactorForTextDisplay = value;
            }
        }

        public int ScaleFactorForTextDisplayDown
        {
            get
            {
                return bandwidthSliderDown.ScaleFactorForTextDisplay;
            }
            set
            {
                bandwidthSliderDown.ScaleFactorForTextDisplay = value;
            }
        }

        /// <summary>
        /// These read-only bounds come from the slider itself; this control keeps no limits of its
        /// own.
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
                return false;
            }
            set
            {
            }
        }

        public bool Pinned
        {
            get
            {
                return false;
            }
            set
            {
            }
        }

        public bool SummaryView
        {
            get
            {
                return _bSummaryView;
            }

            set
            {
            }
        }

        /// <summary>
        /// True only when the control is not read-only and the stored flag allows changes.
        /// </summary>
        public bool BandwidthLimitsUserModifiable
        {
            get
            {
                return !_bReadOnly && _bBandwidthLimitsUserModifiable;
            }
            set
            {
                _bBandwidthLimitsUserModifiable = value;
                // When read-only, the else branch hides both sliders whatever value was passed;
                // the stored flag takes effect once ReadOnly is cleared.
                if (!_bReadOnly)
                {
                    bandwidthSliderDown.SliderVisible = _bBandwidthLimitsUserModifiable;
                    bandwidthSliderUp.SliderVisible = _bBandwidthLimitsUserModifiable;
                }
                else
                {
                    bandwidthSliderDown.SliderVisible = !_bReadOnly;
                    bandwidthSliderUp.SliderVisible = !_bReadOnly;
                }
            }
        }

        private bool _bSummaryView;
        private bool _bReadOnly;

        public bool ReadOnly
        {
            get
            {
                return _bReadOnly;
            }
            set
            {
                // ReadOnly shows the sliders when cleared only if
                // _bBandwidthLimitsUserModifiable allows it.
                _bReadOnly = value;
                // Read-only also hides the priority combo box, so a user cannot change the
                // priority.
                comboBoxPriority.Visible = !_bReadOnly;
                bandwidthSliderDown.SliderVisible = !_bReadOnly && _bBandwidthLimitsUserModifiable;
                bandwidthSliderUp.SliderVisible = !_bReadOnly && _bBandwidthLimitsUserModifiable;
            }
        }

        public Color ColorCurrentBandwidthUsageUp
        {
            get
            {
                return bandwidthSliderUp.ColorCurrentBandwidthUsage;
            }
            set
            {
                bandwidthSliderUp.ColorCurrentBandwidthUsage = value;
            }
        }

        public Color ColorCurrentBandwidthUsageDown
        {
            get
            {
                return bandwidthSliderDown.ColorCurrentBandwidthUsage;
            }
            set
            {
                bandwidthSliderDown.ColorCurrentBandwidthUsage = value;
            }
        }

        /// <summary>
        /// Explicit interface member: setting Name through IAppBandwidthSettings writes the
        /// control's own Name.
        /// </summary>
        string IAppBandwidthSettings.Name
        {
            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// Set by comboBoxPriority_Popup and cleared by comboBoxPriority_Closed, both wired in
        /// InitializeComponent; the Priority setter reads it.
        /// </summary>
        private bool _bPriorityComboBoxOpen;


        private void comboBoxPriority_Closed(object sender, ClosedEventArgs e)
        {
            _bPriorityComboBoxOpen = false;
        }

        private void comboBoxPriority_Popup(object sender, EventArgs e)
        {
            _bPriorityComboBoxOpen = true;
        }

        /// <summary>
        /// Designer layout: sizes, positions and the combo box's six item strings come from the
        /// resource file. HideTextEditor means the user can only pick a listed item, not type one.
        /// Both sliders start at limit 0, usage 0 and a maximum of 100.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryBWC));
            this.pictureBoxCategory = new System.Windows.Forms.PictureBox();
            this.comboBoxPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LabelCategoryName = new DevExpress.XtraEditors.LabelControl();
            this.bandwidthSliderUp = new ValueAndCustomBandwidthSlider();
            this.bandwidthSliderDown = new ValueAndCustomBandwidthSlider();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPriority.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxCategory
            // 
            resources.ApplyResources(this.pictureBoxCategory, "pictureBoxCategory");
            this.pictureBoxCategory.Name = "pictureBoxCategory";
            this.pictureBoxCategory.TabStop = false;
            // 
            // comboBoxPriority
            // 
            resources.ApplyResources(this.comboBoxPriority, "comboBoxPriority");
            this.comboBoxPriority.Name = "comboBoxPriority";
            this.comboBoxPriority.Properties.AllowFocused = false;
            this.comboBoxPriority.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.Appearance.BackColor")));
            this.comboBoxPriority.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.Appearance.BorderColor")));
            this.comboBoxPriority.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxPriority.Properties.Appearance.Font")));
            this.comboBoxPriority.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxPriority.Properties.Appearance.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.Appearance.Options.UseFont = true;
            this.comboBoxPriority.Properties.AppearanceDisabled.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceDisabled.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceDisabled.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.AppearanceDropDown.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceDropDown.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceDropDown.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceFocused.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.AppearanceReadOnly.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceReadOnly.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.comboBoxPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPriority.Properties.Buttons"))))});
            this.comboBoxPriority.Properties.DropDownRows = 6;
            this.comboBoxPriority.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxPriority.Properties.Items"),
            resources.GetString("comboBoxPriority.Properties.Items1"),
            resources.GetString("comboBoxPriority.Properties.Items2"),
            resources.GetString("comboBoxPriority.Properties.Items3"),
            resources.GetString("comboBoxPriority.Properties.Items4"),
            resources.GetString("comboBoxPriority.Properties.Items5")});
            this.comboBoxPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxPriority.Popup += new System.EventHandler(this.comboBoxPriority_Popup);
            this.comboBoxPriority.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboBoxPriority_Closed);
            // 
            // LabelCategoryName
            // 
            this.LabelCategoryName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LabelCategoryName.Appearance.Font")));
            this.LabelCategoryName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.LabelCategoryName.AutoEllipsis = true;
            resources.ApplyResources(this.LabelCategoryName, "LabelCategoryName");
            this.LabelCategoryName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.LabelCategoryName.Name = "LabelCategoryName";
            // 
            // bandwidthSliderUp
            // 
            resources.ApplyResources(this.bandwidthSliderUp, "bandwidthSliderUp");
            this.bandwidthSliderUp.BandwidthLimit = 0;
            this.bandwidthSliderUp.CapDisplayAtLimit = true;
            this.bandwidthSliderUp.ColorBandwidthLimit = System.Drawing.Color.Black;
            this.bandwidthSliderUp.ColorCurrentBandwidthUsage = System.Drawing.Color.Magenta;
            this.bandwidthSliderUp.CurrentBandwidthUsage = 0L;
            this.bandwidthSliderUp.FloatPrecision = "2";
            this.bandwidthSliderUp.Max_Bandwidth = 100L;
            this.bandwidthSliderUp.Name = "bandwidthSliderUp";
            this.bandwidthSliderUp.PercentHeightDisplayBandwidthUsage = 60;
            this.bandwidthSliderUp.ScaleFactorForTextDisplay = 1;
            this.bandwidthSliderUp.SliderVisible = true;
            this.bandwidthSliderUp.TabStop = false;
            this.bandwidthSliderUp.TextPanelWidth = 63;
            // 
            // bandwidthSliderDown
            // 
            resources.ApplyResources(this.bandwidthSliderDown, "bandwidthSliderDown");
            this.bandwidthSliderDown.BandwidthLimit = 0;
            this.bandwidthSliderDown.CapDisplayAtLimit = true;
            this.bandwidthSliderDown.ColorBandwidthLimit = System.Drawing.Color.Black;
            this.bandwidthSliderDown.ColorCurrentBandwidthUsage = System.Drawing.Color.Magenta;
            this.bandwidthSliderDown.CurrentBandwidthUsage = 0L;
            this.bandwidthSliderDown.FloatPrecision = "2";
            this.bandwidthSliderDown.Max_Bandwidth = 100L;
            this.bandwidthSliderDown.Name = "bandwidthSliderDown";
            this.bandwidthSliderDown.PercentHeightDisplayBandwidthUsage = 60;
            this.bandwidthSliderDown.ScaleFactorForTextDisplay = 1;
            this.bandwidthSliderDown.SliderVisible = true;
            this.bandwidthSliderDown.TabStop = false;
            this.bandwidthSliderDown.TextPanelWidth = 63;
            // 
            // CategoryBWC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.bandwidthSliderUp);
            this.Controls.Add(this.bandwidthSliderDown);
            this.Controls.Add(this.comboBoxPriority);
            this.Controls.Add(this.LabelCategoryName);
            this.Controls.Add(this.pictureBoxCategory);
            this.Name = "CategoryBWC";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPriority.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
