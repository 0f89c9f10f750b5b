/*
 * Shows a status message beside a row of five check-mark images: the first CheckMarkCount are
 * enabled and the rest show their disabled appearance. The control can also paint a colored
 * highlight border around itself. The constructor fills the image array before applying the count,
 * and each border setter repaints at once through Refresh. Clicks on the panel or on any label,
 * wired in the designer, all funnel into OnMouseClick and are raised again as MouseClicked with
 * this control as the sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriraRio
{
    public partial class PerformanceStatus : DevExpress.XtraEditors.XtraUserControl, IPerformanceStatus
    {
        /// <summary>
        /// Check-mark slots in fill order; the constructor stores labelPicture5 at index 0 down to
        /// labelPicture1 at index 4, and that order decides which images light up first.
        /// </summary>
        Control[] _arrayImageControls = new Control[5] { null, null, null, null, null };
        /// <summary>
        /// Starts at 0, so all five check marks begin disabled.
        /// </summary>
        int _iCheckMarkCount = 0;
        /// <summary>
        /// Transparent by default, which keeps the border hidden even when HighlightBorderVisible
        /// is true, until a real color is set.
        /// </summary>
        Color _colroHighlightBorder = Color.Transparent;
        int _iHighlightBorderWidth = 3;
        bool _bHighLightBorderVisible = false;

        public PerformanceStatus()
        {
            InitializeComponent();

            // hack: enroll control so it gets the auto foreground color updated
            MibeDor.ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            // Must be filled before UpdateCheckMarks runs, because that method touches every slot.
            _arrayImageControls[0] = labelPicture5;
            _arrayImageControls[1] = labelPicture4;
            _arrayImageControls[2] = labelPicture3;
            _arrayImageControls[3] = labelPicture2;
            _arrayImageControls[4] = labelPicture1;

            // resize image in case someone changed the size of the label
            this.ResizeLabelImages(labelPicture1);
            this.ResizeLabelImages(labelPicture2);
            this.ResizeLabelImages(labelPicture3);
            this.ResizeLabelImages(labelPicture4);
            this.ResizeLabelImages(labelPicture5);

            this.UpdateCheckMarks();
        }

        /// <summary>
        /// Rescales the Appearance image of each of the four states (normal, disabled, hovered,
        /// pressed) to the label's current size; a state with no image stays null.
        /// </summary>
        private void ResizeLabelImages(DevExpress.XtraEditors.LabelControl labelControl)
        {
            labelControl.Appearance.Image = ResizeImage(labelControl.Appearance.Image, labelControl.Width, labelControl.Height);
            labelControl.AppearanceDisabled.Image = ResizeImage(labelControl.AppearanceDisabled.Image, labelControl.Width, labelControl.Height);
            labelControl.AppearanceHovered.Image = ResizeImage(labelControl.AppearanceHovered.Image, labelControl.Width, labelControl.Height);
            labelControl.AppearancePressed.Image = ResizeImage(labelControl.AppearancePressed.Image, labelControl.Width, labelControl.Height);
        }

        /// <summary>
        /// Returns a new Bitmap stretched to exactly iWidth by iHeight, ignoring aspect ratio, or
        /// null when there is no source image.
        /// </summary>
        private Image ResizeImage(Image image, int iWidth, int iHeight)
        {
            Image imageRet = null;

            if (image != null)
            {
                imageRet = new Bitmap(image, new Size(iWidth, iHeight));
            }

            return imageRet;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Example with width 3 on a 200 by 50 control: the top strip covers y 0 to 2, the
            // bottom starts at y 47, the left covers x 0 to 2 and the right starts at x 197. The
            // oversized width and height of the right and bottom rectangles are cut off at the
            // control's bounds.
            if ((_bHighLightBorderVisible == true) && (_colroHighlightBorder != Color.Transparent))
            {
                SolidBrush brush = new SolidBrush(_colroHighlightBorder);
                Rectangle rec;

                // top border
                rec = new Rectangle(0, 0, this.Width, _iHighlightBorderWidth);
                e.Graphics.FillRectangle(brush, rec);

                // right border
                rec = new Rectangle(this.Width - _iHighlightBorderWidth, 0, this.Width, this.Height);
                e.Graphics.FillRectangle(brush, rec);

                // bottom border
                rec = new Rectangle(0, this.Height - _iHighlightBorderWidth, this.Width, this.Height);
                e.Graphics.FillRectangle(brush, rec);

                // left border
                rec = new Rectangle(0, 0, _iHighlightBorderWidth, this.Height);
                e.Graphics.FillRectangle(brush, rec);

                brush.Dispose();
            }
        }

        /// <summary>
        /// Slot i is enabled when the count is at least i + 1. Example: a count of 3 enables
        /// indexes 0 to 2 (labelPicture5, 4, 3) and disables 3 and 4; a count of 0 or less disables
        /// all, and any count above 5 enables all.
        /// </summary>
        private void UpdateCheckMarks()
        {
            int iCounter = 0;
            foreach (Control control in _arrayImageControls)
            {
                if (_iCheckMarkCount >= (iCounter + 1))
                {
                    control.Enabled = true;
                }
                else
                {
                    control.Enabled = false;
                }

                iCounter++;
            }
        }

        public int CheckMarkCount
        {
            get
            {
                return _iCheckMarkCount;
            }
            set
            {
                // Any int is stored without a range check; UpdateCheckMarks limits its visible
                // effect to the five slots.
                this._iCheckMarkCount = value;
                this.UpdateCheckMarks();
            }
        }

        public string StatusMessage
        {
            get
            {
                return this.labelControl_Optimized_Status.Text;
            }
            set
            {
                this.labelControl_Optimized_Status.Text = value;
            }
        }

        public bool HighlightBorderVisible
        {
            get
            {
                return this._bHighLightBorderVisible;
            }
            set
            {
                this._bHighLightBorderVisible = value;
                // Refresh repaints immediately, so the border change shows without waiting for
                // another paint.
                this.Refresh();
            }
        }

        public Color HighlightBorderColor
        {
            get
            {
                return this._colroHighlightBorder;
            }
            set
            {
                this._colroHighlightBorder = value;
                this.Refresh();
            }
        }

        public int HighlightBorderWidth
        {
            get
            {
                return this._iHighlightBorderWidth;
            }
            set
            {
                this._iHighlightBorderWidth = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Shared handler for the Click and MouseClick events of every child, so it takes plain
        /// EventArgs. The sender is replaced by this control, so subscribers never see which label
        /// was clicked, and nothing is raised when there are no subscribers.
        /// </summary>
        private void OnMouseClick(object sender, EventArgs e)
        {
            if (this.MouseClicked != null)
            {
                this.MouseClicked.Invoke(this, e);
            }
        }

        public event EventHandler MouseClicked;
    }
}
