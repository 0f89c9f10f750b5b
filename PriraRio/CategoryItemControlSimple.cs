using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriraRio.Properties;

namespace PriraRio
{
    public interface ICategoryItemControlSimple
    {
        Int32 PriorityNumber { get; set; } // one based number
        string CategoryName { get; set; }
        DevExpress.Utils.Svg.SvgImage CategorySVGImage { get; set; }

        Boolean UpButtonEnabled { get; set; }
        Boolean DownButtonEnabled { get; set; }
        Boolean UpButtonVisible { get; set; }
        Boolean DownButtonVisible { get; set; }

        event EventHandler UpButtonClicked;
        event EventHandler DownButtonClicked;
    }

    /// <summary>
    /// CategoryItemControl without the chart and rates: the number image, the name and the up/down buttons in one row.
    /// </summary>
    public class CategoryItemControlSimple : XtraUserControl, ICategoryItemControlSimple
    {
        private readonly Panel_Skinned panelControl_Darkest = new Panel_Skinned { SkinItemName = "Panel_Darkest", Dock = DockStyle.Fill };
        private readonly PictureEdit pictureEdit_CategoryNumber = new PictureEdit();
        private readonly LabelControl labelControl_CategoryName = new LabelControl { AutoSizeMode = LabelAutoSizeMode.None, AutoEllipsis = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly SimpleButton simpleButton_Up = new SimpleButton();
        private readonly SimpleButton simpleButton_Down = new SimpleButton();

        public CategoryItemControlSimple()
        {
            pictureEdit_CategoryNumber.Properties.SvgImageSize = new Size(24, 24);
            pictureEdit_CategoryNumber.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            pictureEdit_CategoryNumber.Properties.ReadOnly = true;
            simpleButton_Up.ImageOptions.SvgImage = Resources.UpArrow;
            simpleButton_Down.ImageOptions.SvgImage = Resources.DownArrow;
            foreach (SimpleButton simpleButton in new[] { simpleButton_Up, simpleButton_Down })
            {
                simpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                simpleButton.ImageOptions.SvgImageSize = new Size(20, 20);
            }
            // The sender is this control and the args are null, as in CategoryItemControl.
            simpleButton_Up.Click += (sender, e) => UpButtonClicked?.Invoke(this, null);
            simpleButton_Down.Click += (sender, e) => DownButtonClicked?.Invoke(this, null);
            panelControl_Darkest.Controls.AddRange(new Control[] { pictureEdit_CategoryNumber, labelControl_CategoryName, simpleButton_Up, simpleButton_Down });
            Controls.Add(panelControl_Darkest);
            Size = new Size(400, 40);
            MibeDor.ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            pictureEdit_CategoryNumber.SetBounds(8, (Height - 24) / 2, 24, 24);
            labelControl_CategoryName.SetBounds(40, (Height - 24) / 2, Math.Max(0, Width - 112), 24);
            simpleButton_Up.SetBounds(Width - 68, (Height - 28) / 2, 28, 28);
            simpleButton_Down.SetBounds(Width - 36, (Height - 28) / 2, 28, 28);
        }

        public int PriorityNumber { get; set; }

        public string CategoryName
        {
            get { return labelControl_CategoryName.Text; }
            set { labelControl_CategoryName.Text = value; }
        }

        public DevExpress.Utils.Svg.SvgImage CategorySVGImage
        {
            get { return pictureEdit_CategoryNumber.SvgImage; }
            set { pictureEdit_CategoryNumber.SvgImage = value; }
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
    }
}
