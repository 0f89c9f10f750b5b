/*
 * A header button: a text button sits between two thin bars docked at the top and bottom, and
 * setting imageState colours at most one bar to mark sort direction. Text and Click pass straight
 * through to the inner button, so callers use the control like a plain button.
 */
using KillerUtils;
using System;
using System.Windows.Forms;

namespace PriraRio
{
    public partial class ColumnHeaderButton : DevExpress.XtraEditors.XtraUserControl
    {

        /// <summary>
        /// Aliases have no values of their own, so the setter's switch on the base members covers
        /// them; SortDescending (1) takes the eImageUP branch.
        /// </summary>
        public enum ImageState
        {
            eImageNONE = 0x0,
            eImageUP   = 0x1,
            eImageDOWN = 0x2,
            // Names ObriVik uses; an ascending sort shows the bottom bar.
            AscenderUp = eImageUP,
            AscenderDown = eImageDOWN,
            SortAscending = eImageDOWN,
            SortDescending = eImageUP
        }

        private ImageState _imageState;

        public ColumnHeaderButton()
        {
            this.InitializeComponent();

            // Runs after InitializeComponent so the inner button and bars already exist when the
            // control is passed in.
            ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Bindable(true)]
        public override string Text { get => simpleButton.Text; set => simpleButton.Text = value; }

        /// <summary>
        /// Handlers are attached to the inner button only, so clicks on the two bars do not raise
        /// this event.
        /// </summary>
        public new event EventHandler Click
        {
            add => simpleButton.Click += value;
            remove => simpleButton.Click -= value;
        }
        
        public ImageState imageState
        {
            get { return _imageState; }
            set {
                _imageState = value;
                // An unlit bar takes the control's BackColor as it is at this moment. A value
                // outside the three cases is stored but leaves both bars unchanged.
                switch (_imageState)
                {
                    case ImageState.eImageNONE:
                        pictureBoxImageStateUp.BackColor = BackColor;
                        pictureBoxImageStateDown.BackColor = BackColor;
                        break;
                    case ImageState.eImageUP:
                        pictureBoxImageStateUp.BackColor = System.Drawing.Color.FromArgb(0xff, 0x0, 0x7a, 0xcc);
                        pictureBoxImageStateDown.BackColor = BackColor;
                        break;
                    case ImageState.eImageDOWN:
                        pictureBoxImageStateUp.BackColor = BackColor;
                        pictureBoxImageStateDown.BackColor = System.Drawing.Color.FromArgb(0xff, 0x0, 0x7a, 0xcc);
                        break;
                }
            }

        }
    }
}
