/*
 * Turns a single button into a two-state toggle. Each click flips a private flag, raises
 * CheckedChanged with the new value, and then swaps the button's image to the checked or unchecked
 * picture. The Checked property sets the same flag from code, while Image reads or writes
 * whichever picture matches the current state. Both picture setters call UpdateImage, so a new
 * picture shows at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MivaVio;

namespace PriraRio
{
    public partial class CheckedButton : DevExpress.XtraEditors.XtraUserControl
    {
        bool    _bChecked       = false;
        Image   _imageChecked   = null;
        Image   _imageUnChecked = null;

        public event EventHandler<DataEventArgs<Boolean>> CheckedChanged;

        public CheckedButton()
        {
            InitializeComponent();
            // Clicks on the inner button are the only user path into the toggle; without this
            // handler the control would never change state on its own.
            simpleButton1.Click += new EventHandler(simpleButton1_Click);

            this.simpleButton1.BackgroundImageLayout = ImageLayout.Stretch;
        }

        void simpleButton1_Click(object sender, EventArgs e)
        {
            _bChecked = !_bChecked;
            
            if (CheckedChanged != null)
            {
                // Passes the inner button as sender, whereas the Checked setter passes this
                // control itself.
                this.CheckedChanged(sender, new DataEventArgs<bool>(_bChecked));
            }

            UpdateImage();
        }

        public override String Text {
            get
            {
                return simpleButton1.Text;
            }
            set
            {
                simpleButton1.Text = value;
            }
        }

        /// <summary>
        /// A null picture for the current state leaves whatever image the button already shows, so
        /// clearing one picture does not blank the button.
        /// </summary>
        private void UpdateImage()
        {
            if (_bChecked && _imageChecked != null)
            {
                simpleButton1.Image = _imageChecked;
            }

            if ((!_bChecked)  && (_imageUnChecked != null))
            {
                simpleButton1.Image = _imageUnChecked;
            }
        }

        public bool Checked
        {
            get
            {
                return _bChecked;
            }
            set
            {
                var lastValue   = _bChecked;
                _bChecked       = value;

                // Only a real change raises the event: assigning true twice raises it once, but
                // the image is refreshed either way.
                if (lastValue != _bChecked)
                {
                    if (CheckedChanged != null)
                    {
                        this.CheckedChanged(this, new DataEventArgs<bool>(_bChecked));
                    }
                }
                UpdateImage();
            }
        }

        public Image Image
        {
            get
            {
                if (_bChecked)
                {
                    return this.ImageChecked;
                }
                return ImageUnchecked;
            }
            set
            {
                // Targets the picture for the current state, so setting Image while checked
                // replaces only ImageChecked and leaves the unchecked picture untouched.
                if (_bChecked)
                {
                    this.ImageChecked = value;
                } else
                {
                    this.ImageUnchecked = value;
                }
            }
        }
        public Image  ImageUnchecked
        {
            get
            {
                return _imageUnChecked;
            }
            set
            {
                _imageUnChecked = value;
                UpdateImage();
            }
        }

        public Image  ImageChecked
        {
            get
            {
                return _imageChecked;
            }
            set
            {
                _imageChecked = value;
                UpdateImage();
            }
        }
    }
}
