/*
 * A DevExpress user control that shows one category: its image and name, buttons to move it up or
 * down, formatted upload and download figures, and a chart of the category's data. Callers push
 * values in through properties. Upload and Download format their label text when they are set, so
 * Units and ScaleFactorForTextDisplay must be set first. The colour setters rebuild the chart's
 * series settings, and DataSource, MaxXValue, MaxYValue and RefreshData pass straight through to
 * the chart. Button clicks are re-raised as this control's own events, and each resize moves the
 * buttons, icons and labels into the top or bottom half.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PriraRio.Properties;
using MibeDor;

namespace PriraRio
{
    public partial class CategoryItemControl : DevExpress.XtraEditors.XtraUserControl, ICategoryItemControl
    {
        private const string _strSeriesUpload = "Upload";
        private const string _strSeriesDownload = "Download";

        /// <summary>
        /// Divisor for the Upload and Download label text only; the stored values and the chart are
        /// not scaled.
        /// </summary>
        private int _iScaleFactorForTextDisplay = 1;

        private double _dDownload;
        private double _dUpload;

        private Color _colorUpload;
        private Color _colorDownload;

        public CategoryItemControl()
        {
            InitializeComponent();

            ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            customChart1.BackColor = customChart1.BackColor;

            // Runs once, with the button sizes from the designer; later resizes do not scale the
            // images again.
            ResizeSimpleButtonImages(simpleButton_Up);
            ResizeSimpleButtonImages(simpleButton_Down);
        }

        private void ResizeSimpleButtonImages(DevExpress.XtraEditors.SimpleButton simpleButton)
        {
            simpleButton.Appearance.Image = ResizeImage(simpleButton.Appearance.Image, simpleButton.Width,
                simpleButton.Height);
            simpleButton.AppearanceDisabled.Image = ResizeImage(simpleButton.AppearanceDisabled.Image,
                simpleButton.Width, simpleButton.Height);
            simpleButton.AppearanceHovered.Image = ResizeImage(simpleButton.AppearanceHovered.Image,
                simpleButton.Width, simpleButton.Height);
            simpleButton.AppearancePressed.Image = ResizeImage(simpleButton.AppearancePressed.Image, simpleButton.Width,
                simpleButton.Height);
        }

        /// <summary>
        /// Returns a new Bitmap stretched to the given size, or null when there is no image. The
        /// source image is left as it is.
        /// </summary>
        private Image ResizeImage(Image image, int iWidth, int iHeight)
        {
            Image imageNew = null;
            if (image != null)
            {
                imageNew = new Bitmap(image, new Size(iWidth, iHeight));
            }

            return imageNew;
        }

        /// <summary>
        /// Rebuilds the whole list with both entries, upload first, on every colour change. Until
        /// both colours are set, the one not yet set is the default Color.Empty.
        /// </summary>
        private void UpdateSeriesCustomization()
        {
            List<ISeriesCustomization> listSeriesParameters = new List<ISeriesCustomization>();

            listSeriesParameters.Add(new SeriesCustomization
            {
                SeriesName = _strSeriesUpload,
                LegendImage = null,
                color = _colorUpload
            });
            listSeriesParameters.Add(new SeriesCustomization
            {
                SeriesName = _strSeriesDownload,
                LegendImage = null,
                color = _colorDownload
            });

            customChart1.SeriesCustomizations = listSeriesParameters;
        }

        #region ICategoryItemControl Members

        public Image CategoryImage
        {
            get { return pictureEdit_CategoryNumber.Image; }
            set
            {
                // Only one of Image and SvgImage is kept; setting one clears the other.
                pictureEdit_CategoryNumber.SvgImage = null;
                pictureEdit_CategoryNumber.Image = value;
            }
        }

        public DevExpress.Utils.Svg.SvgImage CategorySVGImage
        {
            get { return pictureEdit_CategoryNumber.SvgImage; }
            set
            {
                pictureEdit_CategoryNumber.Image = null;
                pictureEdit_CategoryNumber.SvgImage = value;
            }
        }

        public string CategoryName
        {
            get { return labelControl_CategoryName.Text; }
            set { labelControl_CategoryName.Text = value; }
        }

        public string Units { get; set; }

        /// <summary>
        /// A new value only shows once Upload or Download is set again; labels already shown are
        /// not reformatted.
        /// </summary>
        public int ScaleFactorForTextDisplay
        {
            get { return _iScaleFactorForTextDisplay; }
            set { _iScaleFactorForTextDisplay = value; }
        }

        public double Upload
        {
            get { return _dUpload; }
            set
            {
                _dUpload = value;
                // The value is cast to float before dividing, so the division is never integer
                // division. For example, 2048 with a scale factor of 1024 and Units "MB" gives
                // "2.0 MB". A scale factor of 0 gives infinity, not an exception.
                labelControl_Up.Text = string.Format("{0:F1} {1}", (float) _dUpload/_iScaleFactorForTextDisplay, Units);
            }
        }

        public double Download
        {
            get { return _dDownload; }
            set
            {
                _dDownload = value;
                labelControl_Down.Text = string.Format("{0:F1} {1}", (float) _dDownload/_iScaleFactorForTextDisplay,
                    Units);
            }
        }

        public Color Color_Upload
        {
            get { return _colorUpload; }
            set
            {
                _colorUpload = value;
                UpdateSeriesCustomization();
            }
        }

        public Color Color_Download
        {
            get { return _colorDownload; }
            set
            {
                _colorDownload = value;
                UpdateSeriesCustomization();
            }
        }

        public IEnumerable<INumericItem> DataSource
        {
            set { customChart1.DataSource = value; }
        }

        public void RefreshData()
        {
            customChart1.RefreshData();
        }

        public int PriorityNumber { get; set; }

        public double MaxXValue
        {
            set { customChart1.MaxXValue = value; }
        }

        public double MaxYValue
        {
            set { customChart1.MaxYValue = value; }
        }

        public bool UpButtonEnabled
        {
            get { return simpleButton_Up.Enabled; }
            set { simpleButton_Up.Enabled = value; }
        }

        public bool DownButtonEnabled
        {
            get { return simpleButton_Down.Enabled; }
            set { simpleButton_Down.Enabled = value; }
        }

        public bool UpButtonVisible
        {
            get { return simpleButton_Up.Visible; }
            set { simpleButton_Up.Visible = value; }
        }

        public bool DownButtonVisible
        {
            get { return simpleButton_Down.Visible; }
            set { simpleButton_Down.Visible = value; }
        }

        public event EventHandler UpButtonClicked;
        public event EventHandler DownButtonClicked;

        #endregion

        /// <summary>
        /// Raised with this control as sender and null EventArgs, so handlers must not read e.
        /// </summary>
        private void simpleButton_Up_Click(object sender, EventArgs e)
        {
            if (UpButtonClicked != null)
            {
                UpButtonClicked(this, null);
            }
        }

        private void simpleButton_Down_Click(object sender, EventArgs e)
        {
            if (DownButtonClicked != null)
            {
                DownButtonClicked(this, null);
            }
        }

        /// <summary>
        /// Centres the control in one half of iHeight. With iHeight 100 and a control 20 high, the
        /// half is 50 and the offset is (50 - 20) / 2 = 15, so Top is 15 for the top half and 100 -
        /// 50 + 15 = 65 for the bottom half. With an odd height such as 101, the bottom half starts
        /// at 51, so it gets the extra pixel. If the offset is not positive, Top falls back to the
        /// control's own height.
        /// </summary>
        private void CenterControlVerticallyInTopBottomHalf(Control control, int iHeight, bool bTop)
        {
            int iHeightHalfOfHeight = iHeight/2;
            if (bTop)
            {
                int iOffset = (iHeightHalfOfHeight - control.Height)/2;
                control.Top = iOffset > 0 ? iOffset : control.Height;
            }
            else
            {
                int iOffset = iHeight - iHeightHalfOfHeight +
                              (iHeightHalfOfHeight - control.Height)/2;
                control.Top = iOffset > 0 ? iOffset : control.Height;
            }
        }

        private void CategoryItemControl_SizeChanged(object sender, EventArgs e)
        {
            // The up button and the download icon and label go in the top half; the down button
            // and the upload icon and label go in the bottom half.
            CenterControlVerticallyInTopBottomHalf(simpleButton_Up, Height, true);
            CenterControlVerticallyInTopBottomHalf(simpleButton_Down, Height, false);
            CenterControlVerticallyInTopBottomHalf(pictureBox_Down, Height, true);
            CenterControlVerticallyInTopBottomHalf(labelControl_Down, Height, true);
            CenterControlVerticallyInTopBottomHalf(pictureBox_Up, Height, false);
            CenterControlVerticallyInTopBottomHalf(labelControl_Up, Height, false);
        }
    }

    /// <summary>
    /// Holds the name, legend image and colour for one chart series. UpdateSeriesCustomization
    /// creates these and hands them to the chart.
    /// </summary>
    internal class SeriesCustomization : ISeriesCustomization
    {
        #region ISeriesCustomization Members

        public string SeriesName { get; set; }
        public Image LegendImage { get; set; }
        public Color color { get; set; }

        #endregion
    }
}
