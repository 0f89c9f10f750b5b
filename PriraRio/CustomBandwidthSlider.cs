/*
 * A bandwidth control that pairs a DevExpress trackbar, running from 0 to 100 percent, with a bar
 * painted behind it that shows current usage as a share of Max_Bandwidth. When the user releases
 * the mouse or a key, the trackbar value is stored as the limit and sent out through
 * BandwidthLimitChanged. Programmatic BandwidthLimit writes are dropped while the mouse is down on
 * the trackbar and for just over a second after the last reported user change.
 * CurrentBandwidthUsage clamps each value to the limit and repaints, and OnPaint turns the stored
 * usage into a percentage and then into a pixel width. Two small painter classes replace the
 * hot-button brush of the ultra-flat look and feel.
 */
using DevExpress.XtraEditors;
using KillerTypes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriraRio
{
    /// <summary>
    /// Differs from the ultra-flat base only in the button painter it creates.
    /// </summary>
    internal class MyUltraFlatLookAndFeelPainters: DevExpress.LookAndFeel.UltraFlatLookAndFeelPainters
    {
        public MyUltraFlatLookAndFeelPainters(DevExpress.LookAndFeel.UserLookAndFeel owner): base(owner)
        { }

        protected override DevExpress.Utils.Drawing.ObjectPainter CreateButtonPainter()
        {
            return new MyUltraFlatButtonObjectPainter();
        }
    }

    internal class MyUltraFlatButtonObjectPainter: DevExpress.Utils.Drawing.UltraFlatButtonObjectPainter
    {
        /// <summary>
        /// The hot state is filled dark slate gray whatever the arguments or the pressed flag.
        /// </summary>
        protected override Brush GetHotBackBrush(DevExpress.Utils.Drawing.ObjectInfoArgs e, bool pressed)
        {
            return Brushes.DarkSlateGray;
        }
    }

    public class CustomBandwidthSlider: DevExpress.XtraEditors.XtraUserControl, IBandwidth
    {
        #region Fields
        private Color _ColorCurrentBandwidthUsage = Color.Magenta;
        /// <summary>
        /// True only while the BandwidthLimit setter writes the trackbar, so the change handler
        /// does not report that write as a user change.
        /// </summary>
        private bool _bUpdatingTrackbar;
        private bool _bHasFocus;
        /// <summary>
        /// Absolute usage that counts as 100 percent in both conversion helpers.
        /// </summary>
        private long _lMax_Bandwidth = 100;
        private const int _iMin_BandwidthLimit = 0;
        private const int _iMax_BandwidthLimit = 100;
        /// <summary>
        /// The limit in percent, kept within 0..100.
        /// </summary>
        private int _iCurrentBandwidthLimit = 100;
        /// <summary>
        /// Share of the control height, 1..100 percent, that the painted usage bar fills.
        /// </summary>
        private int _iPercentHeightDisplayBandwidthUsage = 100;
        private long _lCurrentBandwidthUsage = 0;
        private long _lPreviouBandwidthUsage = 0;
        private bool _bMouseCaptured;
        /// <summary>
        /// Starts as DateTime.MinValue, so the first programmatic limit write is never held back by
        /// the delay check.
        /// </summary>
        private DateTime _dateTimeUserChangedValue;
        private const int _DelayInSecondsProgramaticUpdateFromUserChange = 1;
        private bool _bSliderVisible = true;
        /// <summary>
        /// When true, displayed usage is clipped at the current limit instead of at the full
        /// maximum.
        /// </summary>
        private bool _bCapDisplayAtLimit = true;
        private System.ComponentModel.IContainer components = null;
        private CustomTrackBarControl trackBarControl1;
        #endregion

        #region Constructors
        public CustomBandwidthSlider()
        {
            InitializeComponent();
            
            trackBarControl1.Properties.Minimum = _iMin_BandwidthLimit;
            trackBarControl1.Properties.Maximum = _iMax_BandwidthLimit;
            trackBarControl1.Properties.ShowLabels = false;
            trackBarControl1.Properties.TickFrequency = _iMax_BandwidthLimit; // only top and bottom tickmarks

            // The handler is subscribed to MouseUp and KeyUp rather than EditValueChanged, so listeners hear
            // the new limit only when the drag or key press ends, not on every intermediate value.
            trackBarControl1.MouseUp += new MouseEventHandler(trackBarControl1_EditValueChanged);
            trackBarControl1.KeyUp += new KeyEventHandler(trackBarControl1_EditValueChanged);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Integer division truncates: with a maximum of 2000, 37 percent gives 74000/100 = 740.
        /// Zero or less gives 0, and anything over 100 gives the full maximum.
        /// </summary>
        private long GetValueFromPercentageOfMax(int iPercentage)
        {           
            long lValue = 0;

            if(iPercentage <=0)
            {
                lValue = 0;
            }
            else if(iPercentage > _iMax_BandwidthLimit)
            {
                lValue = _lMax_Bandwidth;
            }
            else
            {
                lValue = (_lMax_Bandwidth * iPercentage) / 100;
            }

            return lValue;
        }

        /// <summary>
        /// The inverse, also truncating: with a maximum of 2000, 745 gives 74500/2000 = 37. Values
        /// above the maximum give 100, so the division runs only when the maximum is positive.
        /// </summary>
        private int GetPercentageOfMaxfromValue(long lValue)
        {
            int iPercentage = 0;

            if(lValue <= 0)
            {
                iPercentage = 0;
            }
            else if(lValue > _lMax_Bandwidth)
            {
                iPercentage = _iMax_BandwidthLimit;
            }
            else
            {
                iPercentage = (int)( (lValue * 100) / _lMax_Bandwidth);
            }

            return iPercentage;
        }
        #endregion

        #region Events
        /// <summary>
        /// The payload is BandwidthLimit in percent, read after the field is updated.
        /// </summary>
        public event EventHandler<DataEventArgs<int>> BandwidthLimitChanged;
        #endregion

        #region event handlers
        /// <summary>
        /// Hides only the trackbar, and OnPaint still draws the usage bar.
        /// </summary>
        public bool SliderVisible
        {
            get{return _bSliderVisible;}
            set
            {
                _bSliderVisible = value;
                trackBarControl1.Visible = _bSliderVisible;
            }
        }
        /// <summary>
        /// Runs on trackbar MouseUp and KeyUp. With no subscribers the stored limit is not updated
        /// either. The timestamp set before raising opens the window in which programmatic
        /// BandwidthLimit writes are ignored.
        /// </summary>
        private void trackBarControl1_EditValueChanged(object sender, EventArgs e)
        {
            if(!_bUpdatingTrackbar && BandwidthLimitChanged != null)
            {
                if(_iCurrentBandwidthLimit != trackBarControl1.Value)
                {
                    _iCurrentBandwidthLimit = trackBarControl1.Value;
                    
                    if (BandwidthLimitChanged != null)
                    {
                         _dateTimeUserChangedValue = DateTime.Now;
                         BandwidthLimitChanged(this, new DataEventArgs<int>(BandwidthLimit));
                    }
                }    
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Side margins are 5 percent of the width each: at width 571 the margin is 2855/100 =
            // 28 px and the usable width is 571 - 56 = 515. The height is scaled by the display
            // percentage and the bar is centred vertically.
            int iAvailableSpace_interiorLeftMargin = (this.Width * 5) / _iMax_BandwidthLimit;
            int iAvailableSpace_Width = this.Width - (2 * iAvailableSpace_interiorLeftMargin);
            int iAvailableSpace_Height = (this.Height * this._iPercentHeightDisplayBandwidthUsage) / _iMax_BandwidthLimit;

            Rectangle RectFullSpace = new Rectangle(iAvailableSpace_interiorLeftMargin, (this.Height - iAvailableSpace_Height)/2, iAvailableSpace_Width, iAvailableSpace_Height);
            SolidBrush brushFullSpace = new SolidBrush(Color.FromArgb(255, 80, 80, 80));
            
            // Grey out all available space
            e.Graphics.FillRectangle(brushFullSpace, RectFullSpace);

            // highlight the border if control has focus
            if(_bHasFocus)
            {
                Pen penFocusedBorder = new Pen(System.Drawing.Color.SteelBlue);    
                e.Graphics.DrawRectangle(penFocusedBorder, RectFullSpace);
            }
            brushFullSpace.Dispose();

            // overlay current bandwidth usage            
            int iCurrentBandwidthUsage = (iAvailableSpace_Width  * GetPercentageOfMaxfromValue(_lCurrentBandwidthUsage)) / _iMax_BandwidthLimit;
            // Zero usage draws nothing over the grey background.
            if(iCurrentBandwidthUsage > 0)
            {
                Rectangle CurrentBandwidthUsageRect = new Rectangle(iAvailableSpace_interiorLeftMargin, (this.Height - iAvailableSpace_Height)/2, iCurrentBandwidthUsage, iAvailableSpace_Height);
                SolidBrush brushCurrentUsage = new SolidBrush(_ColorCurrentBandwidthUsage);
                e.Graphics.FillRectangle(brushCurrentUsage, CurrentBandwidthUsageRect);
                brushCurrentUsage.Dispose();
            }
        }        
        #endregion
            
        #region IBandwidth implementation
        /// <summary>
        /// Changing the maximum neither repaints nor re-clamps the stored usage, so the next usage
        /// write or paint picks it up.
        /// </summary>
        public long Max_Bandwidth 
        {
            get{return _lMax_Bandwidth;}
            set{_lMax_Bandwidth = value;}
        }

        public long CurrentBandwidthUsage
        {
            get{return _lCurrentBandwidthUsage;}
            set 
            {
                // Equal values are ignored. Otherwise the value is clamped between 0 and the
                // limit's absolute value: with a maximum of 2000, a limit of 50 and capping on,
                // 1500 is stored as 1000. With capping off the ceiling is the full maximum. A
                // repaint follows when the stored value moves.
                if(_lCurrentBandwidthUsage != value)
                {
                    int iLimitValue = _iMax_BandwidthLimit;

                    if (_bCapDisplayAtLimit)
                        iLimitValue = _iCurrentBandwidthLimit;

                    if(value > GetValueFromPercentageOfMax(iLimitValue))
                        value = GetValueFromPercentageOfMax(iLimitValue);

                    if(value < GetValueFromPercentageOfMax(_iMin_BandwidthLimit))
                        value = GetValueFromPercentageOfMax(_iMin_BandwidthLimit);

                    if(value <= GetValueFromPercentageOfMax(iLimitValue) && value >= GetValueFromPercentageOfMax(_iMin_BandwidthLimit))
                    {
                        _lPreviouBandwidthUsage = _lCurrentBandwidthUsage;
                        _lCurrentBandwidthUsage = value;
                    }

                    if(_lPreviouBandwidthUsage != _lCurrentBandwidthUsage)
                    {
                        this.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Dropped while the mouse is down on the trackbar, when equal to the current limit, within
        /// one second of a user change (0.5 s after a drag gives 0.5, not &gt; 1), or outside
        /// 0..100. The updating flag wraps the trackbar write.
        /// </summary>
        public int BandwidthLimit
        {
            get { return _iCurrentBandwidthLimit; }
            set
            {
                if (!_bMouseCaptured)
                {
                    if (_iCurrentBandwidthLimit != value)
                    {
                        TimeSpan time = DateTime.Now - _dateTimeUserChangedValue;

                        if (time.TotalSeconds > _DelayInSecondsProgramaticUpdateFromUserChange)
                        {
                            _bUpdatingTrackbar = true;
                            if ((value <= _iMax_BandwidthLimit) && (value >= _iMin_BandwidthLimit))
                            {
                                _iCurrentBandwidthLimit = value;
                                trackBarControl1.EditValue = value;
                            }
                            _bUpdatingTrackbar = false;
                        }
                    }
                }
            }
        }

        public int Min_BandwidthLimit
        {
            get{return _iMin_BandwidthLimit;}
        }

        public int Max_BandwidthLimit
        {
            get{return _iMax_BandwidthLimit;}
        }
       
        /// <summary>
        /// This and the next few interface members keep no state beyond what is shown: fixed
        /// results, setters that discard their value.
        /// </summary>
        public Color ColorBandwidthLimit
        {
            get{return Color.Black;}
            set{}
        }
        
        public Color ColorCurrentBandwidthUsage
        {
            get{return _ColorCurrentBandwidthUsage;}
            set{_ColorCurrentBandwidthUsage = value;}
        }

        /// <summary>
        /// Values outside 1..100 are ignored without a repaint.
        /// </summary>
        public int PercentHeightDisplayBandwidthUsage
        {
            get{return _iPercentHeightDisplayBandwidthUsage;}
            set
            {
                if (value > 0 && value <= _iMax_BandwidthLimit)
                {
                    _iPercentHeightDisplayBandwidthUsage = value;
                    this.Refresh();
                }
            }
        }

        public int ScaleFactorForTextDisplay
        {
            get{return 1;}
            set{}
        }
        /// <summary>
        /// Affects only later CurrentBandwidthUsage writes, and the value already stored is not
        /// re-clamped.
        /// </summary>
        public bool CapDisplayAtLimit
        {
            get{return _bCapDisplayAtLimit;}
            set{_bCapDisplayAtLimit = value;}
        }
        
        public string FloatPrecision
        {
            get{return "";}
            set{}
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// The tooltip shows the limit percentage while dragging.
        /// </summary>
        private void trackBarControl1_BeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = String.Format("Limit of {0}%" , trackBarControl1.Value);
        }
        /// <summary>
        /// This flag blocks programmatic BandwidthLimit writes during a drag.
        /// </summary>
        private void trackBarControl1_MouseDown(object sender, MouseEventArgs e)
        {
            _bMouseCaptured = true;
        }
        /// <summary>
        /// Wired in InitializeComponent before the constructor's MouseUp subscription, so the flag
        /// is cleared before the change handler runs.
        /// </summary>
        private void trackBarControl1_MouseUp(object sender, MouseEventArgs e)
        {
            _bMouseCaptured = false;
        }
        /// <summary>
        /// Marking the wheel event handled keeps the wheel from moving the slider, so the limit
        /// changes only by drag or keys.
        /// </summary>
        private void trackBarControl1_MouseWheel(object sender, MouseEventArgs e)
        {
            (e as DevExpress.Utils.DXMouseEventArgs).Handled = true;
        }

        /// <summary>
        /// The focus flag drives the steel-blue border in OnPaint, and the repaint shows it right
        /// away.
        /// </summary>
        private void CustomBandwidthSlider_Enter(object sender, EventArgs e)
        {
            _bHasFocus = true;
            this.Refresh();
        }

        private void CustomBandwidthSlider_Leave(object sender, EventArgs e)
        {
            _bHasFocus = false;
            this.Refresh();
        }

        #region Auto-generated code
        /// <summary>
        /// The container is disposed before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The top padding of 3 together with Fill docking leaves a strip above the trackbar.
        /// Handlers wired here run before those added in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackBarControl1 = new CustomTrackBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // trackBarControl1
            // 
            this.trackBarControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackBarControl1.EditValue = null;
            this.trackBarControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.trackBarControl1.Location = new System.Drawing.Point(0, 3);
            this.trackBarControl1.Margin = new System.Windows.Forms.Padding(0);
            this.trackBarControl1.Name = "trackBarControl1";
            this.trackBarControl1.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.trackBarControl1.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.trackBarControl1.Properties.ShowValueToolTip = true;
            this.trackBarControl1.Properties.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBarControl1.ShowToolTips = false;
            this.trackBarControl1.Size = new System.Drawing.Size(571, 28);
            this.trackBarControl1.TabIndex = 0;
            this.trackBarControl1.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.trackBarControl1_BeforeShowValueToolTip);
            this.trackBarControl1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBarControl1_MouseDown);
            this.trackBarControl1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarControl1_MouseUp);
            this.trackBarControl1.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.trackBarControl1_MouseWheel);
            // 
            // CustomBandwidthSlider
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.trackBarControl1);
            this.Name = "CustomBandwidthSlider";
            this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.Size = new System.Drawing.Size(571, 31);
            this.Enter += new System.EventHandler(this.CustomBandwidthSlider_Enter);
            this.Leave += new System.EventHandler(this.CustomBandwidthSlider_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #endregion

    }
}
