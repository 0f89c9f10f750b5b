/*
 * Shows one notification row: a coloured indicator label, a wrapping text label, an optional check
 * box, and either one button or a pair of buttons. It raises events when a button is clicked or
 * the user changes the box. Callers fill the row through properties. ButtonTextArray picks the
 * button layout and trims the text and check box widths to the first button in use. Freeze starts
 * a timed window during which every setter except Data and ActionIDArray, and both click handlers,
 * do nothing. The single button and the left button of the pair share a click handler and index 0
 * of ButtonClicked, while the right button uses index 1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MivaVio;
using MibeDor;

namespace PriraRio
{
    public partial class ActionItemControl : DevExpress.XtraEditors.XtraUserControl, IActionItemControl, INotificationActionInfo
    {

        /// <summary>
        /// Raised by any of the three buttons with Data as the payload; read ButtonClicked inside
        /// the handler to tell which button fired.
        /// </summary>
        public event EventHandler<DataEventArgs<object>> eventButtonClicked;
        /// <summary>
        /// Raised only when the box changes by a route other than the Checked setter.
        /// </summary>
        public event EventHandler<DataEventArgs<object>> eventCheckChanged;


        /// <summary>
        /// Mirrors checkEdit1's visibility; only UpdateCheckBoxVisibility writes it.
        /// </summary>
        bool _bCheckboxVisible = false;
        /// <summary>
        /// True only while the Checked setter writes the box, so checkEdit1_CheckedChanged can skip
        /// raising eventCheckChanged.
        /// </summary>
        bool _bUpdating = false;
        /// <summary>
        /// Start and length of the window set by Freeze; a length of zero or less means never
        /// frozen.
        /// </summary>
        DateTime _dtFreezeTime;
        int _iFreezeMilliseconds = 0;
        /// <summary>
        /// Index 0 marks the single or left button and index 1 the right button; each is set on
        /// click and cleared after a subscribed handler returns.
        /// </summary>
        bool[] _bButtonClickedArray = new bool[2] { false, false };


        /// <summary>
        /// Null until ButtonTextArray is first assigned; the setter never stores null.
        /// </summary>
        string[] _strButtonTextArray;
        /// <summary>
        /// Last array built by the ButtonVisible getter or passed to its setter;
        /// NotificationInfoType reads its length, so it stays null until one of those runs.
        /// </summary>
        bool[] _bButtonVisibleArray;


        public ActionItemControl()
        {
            InitializeComponent();

            ControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);
            // Starts with the check box hidden and the text label at full control height.
            UpdateCheckBoxVisibility(_bCheckboxVisible);

            labelControl_Text.Visible = false;
            labelControl_Text.Visible = true;
        }

        /// <summary>
        /// Example: after Freeze(500), a call 200 ms later sees 200 &lt; 500 and returns true, and
        /// a call 600 ms later returns false.
        /// </summary>
        bool Frozen()
        {
            bool bFrozen = false;
            if (_iFreezeMilliseconds > 0)
            {
                var timeSpan = DateTime.Now - _dtFreezeTime;
                bFrozen = timeSpan.TotalMilliseconds < _iFreezeMilliseconds;
            }
            return bFrozen;
        }


        #region IActionItemControl

        public Color ColorIndicator
        {
            get { return labelControl_Indicator.Appearance.BackColor; }
            set
            {
                // While frozen the new value is dropped, not queued, so it is not applied when the
                // window ends; the other guarded setters behave the same.
                if (!Frozen())
                    labelControl_Indicator.Appearance.BackColor = value;
            }
        }

        /// <summary>
        /// The image on the colour indicator; the caller may keep its own mark in the image's Tag.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage ImageIndicator
        {
            get { return labelControl_Indicator.ImageOptions.SvgImage; }
            set
            {
                if (!Frozen())
                    labelControl_Indicator.ImageOptions.SvgImage = value;
            }
        }

        public bool Checked
        {
            get { return checkEdit1.Checked; }
            set
            {
                if (!Frozen())
                {
                    // A programmatic change does not raise eventCheckChanged, but the
                    // CheckedChanged handler still updates simpleButton1.Enabled.
                    _bUpdating = true;
                    checkEdit1.Checked = value;
                    _bUpdating = false;
                }
            }
        }

        /// <summary>
        /// Hides the base Enabled: only the three buttons are switched and the control itself stays
        /// enabled. The getter reports the single button alone, which checkEdit1_CheckedChanged
        /// also changes.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Bindable(true)]
        public new bool Enabled
        {
            get { return simpleButton1.Enabled; }
            set
            {
                if (!Frozen())
                {
                    simpleButton1.Enabled = value;
                    simpleButton2_1.Enabled = value;
                    simpleButton2_2.Enabled = value;
                }
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Always)]
        [System.ComponentModel.Bindable(true)]
        public override string Text
        {
            // Reads and writes the text label rather than the control's own Text.
            get { return labelControl_Text.Text; }
            set
            {
                if (!Frozen())
                    labelControl_Text.Text = value;
            }
        }

        public string CheckBoxText
        {
            get { return checkEdit1.Text; }
            set
            {
                if (!Frozen())
                {
                    checkEdit1.Text = value;
                    // A non-empty caption shows the box and halves the label height, and an empty
                    // one hides the box.
                    CheckboxVisible = checkEdit1.Text != "";
                }
            }
        }
        /// <summary>
        /// Length 1 fills only the single button and length 2 only the pair, leaving the other
        /// layout's texts unchanged. An empty array blanks all three buttons, and a longer array
        /// changes nothing.
        /// </summary>
        void UpdateButtonText()
        {
            const string BLANK_BUTTON_TEXT = "";

            if (_strButtonTextArray.Length > 0)
            {
                if (_strButtonTextArray.Length == 1)
                {
                    simpleButton1.Text = _strButtonTextArray[0];
                }

                if (_strButtonTextArray.Length == 2)
                {
                    simpleButton2_1.Text = _strButtonTextArray[0];
                    simpleButton2_2.Text = _strButtonTextArray[1];
                }
            }
            else
            {
                simpleButton1.Text = BLANK_BUTTON_TEXT;
                simpleButton2_1.Text = BLANK_BUTTON_TEXT;
                simpleButton2_2.Text = BLANK_BUTTON_TEXT;
            }
        }
        void UpdateButtonVisibility()
        {
            // A button shows only when the array length matches its layout and its text is
            // non-empty, so {"OK", ""} shows just the left button of the pair.
            bool bTwoButtonsVisible = _strButtonTextArray.Length == 2 && simpleButton2_1.Text != "";

            simpleButton1.Visible = _strButtonTextArray.Length == 1 && simpleButton1.Text != "";
            simpleButton2_1.Visible = bTwoButtonsVisible;
            simpleButton2_2.Visible = _strButtonTextArray.Length == 2 && simpleButton2_2.Text != "";

            // The label and check box stretch to the first button in use; with the left pair
            // button at X 300 and the label at X 40, the label width is 260. Without a visible
            // pair, widths are measured to simpleButton1 even when it is hidden.
            if (bTwoButtonsVisible)
            {
                labelControl_Text.Width = simpleButton2_1.Location.X - labelControl_Text.Location.X;
                checkEdit1.Width = simpleButton2_1.Location.X - checkEdit1.Location.X;
            }
            else
            {
                labelControl_Text.Width = simpleButton1.Location.X - labelControl_Text.Location.X;
                checkEdit1.Width = simpleButton1.Location.X - checkEdit1.Location.X;
            }
        }
        public string[] ButtonTextArray
        {
            get
            {
                return _strButtonTextArray;
            }
            set
            {
                if (!Frozen())
                {
                    // Texts must be set before visibility, which tests them. Designer code sets null,
                    // which means no buttons.
                    _strButtonTextArray = value ?? new string[0];
                    UpdateButtonText();
                    UpdateButtonVisibility();
                }
            }
        }

        /// <summary>
        /// Stored as given; nothing in this class reads it, and Freeze does not guard it.
        /// </summary>
        public int[] ActionIDArray { get; set; }


        public bool[] ButtonVisible
        {
            get
            {
                //
                // Count Visible buttons
                //
                int iButtonVisibleCount = (simpleButton1.Visible ? 1 : 0) + (simpleButton2_1.Visible ? 1 : 0) + (simpleButton2_2.Visible ? 1 : 0);
                // Rebuilds the cached array from the current visibility: one visible button gives
                // {true}, a visible pair gives its two flags, and none gives an empty array.
                _bButtonVisibleArray = new bool[iButtonVisibleCount];

                if (iButtonVisibleCount == 1)
                {
                    _bButtonVisibleArray[0] = simpleButton1.Visible || simpleButton2_1.Visible || simpleButton2_2.Visible;
                }
                if (iButtonVisibleCount == 2)
                {
                    _bButtonVisibleArray[0] = simpleButton2_1.Visible;
                    _bButtonVisibleArray[1] = simpleButton2_2.Visible;
                }
                return _bButtonVisibleArray;
            }
            set
            {
                if (!Frozen())
                {
                    // Only visibility changes here; texts and label widths are not recalculated. A
                    // length other than 1 hides the single button, and a length other than 2 hides
                    // the pair, so an empty array hides all three.
                    _bButtonVisibleArray = value;
                    if (_bButtonVisibleArray.Length == 1)
                    {
                        simpleButton1.Visible = _bButtonVisibleArray[0];
                    }
                    else
                    {
                        simpleButton1.Visible = false;
                    }
                    if (_bButtonVisibleArray.Length == 2)
                    {
                        simpleButton2_1.Visible = _bButtonVisibleArray[0];
                        simpleButton2_2.Visible = _bButtonVisibleArray[1];
                    }
                    else
                    {
                        simpleButton2_1.Visible = false;
                        simpleButton2_2.Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Restarts the window from now on every call, and Freeze(0) ends a running window at once.
        /// </summary>
        public void Freeze(int iMilliseconds)
        {
            _iFreezeMilliseconds = iMilliseconds;
            _dtFreezeTime = DateTime.Now;
        }

        #endregion

        #region INotificationActionInfo

        public bool CheckboxVisible
        {
            get
            {
                return _bCheckboxVisible;
            }
            set
            {
                if (!Frozen())
                {
                    UpdateCheckBoxVisibility(value);
                }
            }
        }
        public object Data { get; set; }

        public NotificationActionInfoType NotificationInfoType
        {
            get
            {
                // Always contains string
                NotificationActionInfoType bInfoType = NotificationActionInfoType.String;

                // Button Visible Check
                var buttonCount = _bButtonVisibleArray.Length;
                // Counts the array's length, not its values, so ButtonVisible set to {false,
                // false} still adds TwoButton; a visible pair plus a shown box gives String |
                // TwoButton | Checkbox.
                if (buttonCount == 2)
                    bInfoType |= NotificationActionInfoType.TwoButton;
                else if (buttonCount == 1)
                    bInfoType |= NotificationActionInfoType.OneButton;

                // Checkbox Visible Check
                if (CheckboxVisible)
                    bInfoType |= NotificationActionInfoType.Checkbox;

                return bInfoType;
            }
        }

        /// <summary>
        /// This row has no dismiss control, so these report none.
        /// </summary>
        public PictureBox DismissPictureBox { get { return null; } }
        public bool DismissClicked { get { return false; } }
        public bool[] ButtonClicked { get { return _bButtonClickedArray; } }

        void INotificationActionInfo.Show()
        {
            base.Show();
        }

        #endregion

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (!Frozen())
            {
                // The flag stays set while the handler runs, so the handler can tell which button
                // fired. With no subscriber the flag is never cleared.
                _bButtonClickedArray[0] = true;
                if (eventButtonClicked != null)
                {
                    eventButtonClicked(this, new DataEventArgs<Object>(Data));
                    _bButtonClickedArray[0] = false;
                }
            }
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (!Frozen())
            {
                // Only the right button of the pair routes here, marking index 1.
                _bButtonClickedArray[1] = true;
                if (eventButtonClicked != null)
                {
                    eventButtonClicked(this, new DataEventArgs<Object>(Data));
                    _bButtonClickedArray[1] = false;
                }
            }
        }

        void UpdateCheckBoxVisibility(bool bCheckboxVisible)
        {
            _bCheckboxVisible = bCheckboxVisible;
            checkEdit1.Visible = _bCheckboxVisible;
            if (_bCheckboxVisible)
            {
                // With the box shown the label takes half the control height, so a height of 60
                // gives 30.
                labelControl_Text.Height = this.Height / 2;
            }
            else
            {
                labelControl_Text.Height = this.Height;
            }
        }

        private void checkEdit1_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bUpdating)
            {
                if (eventCheckChanged != null)
                    eventCheckChanged(this, new DataEventArgs<Object>(Data));
            }

            // Runs for both user and programmatic changes. A checked box disables the single
            // button, and unchecking re-enables it, overriding Enabled; the pair is left as is.
            simpleButton1.Enabled = !checkEdit1.Checked;
        }
    }
}
