using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PriraRio
{
    /// <summary>
    /// The speedometer sibling of SpeedControl_Bar_Horizontal: the same name label, button and value sliders on
    /// SpeedControl_Bar_Base, with a dial of the Down value between 0 and MaximumValueDown above the Down slider. Readings
    /// pass through SpeedControl_SpeedometerData, so the needle moves in two steps (average, then reading) per reading;
    /// readings that queue faster than the needle moves are skipped, so it goes on from the newest.
    /// </summary>
    public class SpeedControl_Speedometer : SpeedControl_Bar_Base, ISpeedControlInfo
    {
        const float _fStartAngle = 135, _fSweepAngle = 270;
        readonly SpeedControl_SpeedometerData _speedometerData = new SpeedControl_SpeedometerData();
        readonly Timer _timerNeedle = new Timer { Interval = 250 };
        long _lNeedleValue;
        int _iQueued;

        // Created by the field initializers, so the base constructor already finds them and wires the button.
        readonly CustomSimpleButton simpleButton1 = new CustomSimpleButton { Text = "Settings", Dock = DockStyle.Bottom };
        readonly DevExpress.XtraEditors.LabelControl labelControl1 = new DevExpress.XtraEditors.LabelControl { AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None, TextAlign = ContentAlignment.MiddleCenter, Dock = DockStyle.Top };
        readonly ValueAndCustomBandwidthSlider valueAndCustomBandwidthSliderUp = new ValueAndCustomBandwidthSlider { Visible = false };
        readonly ValueAndCustomBandwidthSlider valueAndCustomBandwidthSliderDown = new ValueAndCustomBandwidthSlider { Height = 28, Dock = DockStyle.Bottom };

        protected override DevExpress.XtraEditors.SimpleButton control_simpleButton { get { return simpleButton1; } }
        protected override DevExpress.XtraEditors.LabelControl control_labelControl { get { return labelControl1; } }
        protected override ValueAndCustomBandwidthSlider control_valueAndCustomBandwidthSliderUp { get { return valueAndCustomBandwidthSliderUp; } }
        protected override ValueAndCustomBandwidthSlider control_valueAndCustomBandwidthSliderDown { get { return valueAndCustomBandwidthSliderDown; } }

        public SpeedControl_Speedometer() : base()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            foreach (ValueAndCustomBandwidthSlider slider in new[] { valueAndCustomBandwidthSliderUp, valueAndCustomBandwidthSliderDown })
            {
                slider.CapDisplayAtLimit = false;
                slider.PercentHeightDisplayBandwidthUsage = 60;
                slider.ScaleFactorForTextDisplay = 1000000;
                slider.SliderVisible = false;
                slider.TabStop = false;
            }
            Controls.Add(valueAndCustomBandwidthSliderDown);
            Controls.Add(simpleButton1);
            Controls.Add(labelControl1);
            Controls.Add(valueAndCustomBandwidthSliderUp);
            Size = new Size(160, 200);
            _timerNeedle.Tick += timerNeedle_Tick;
        }

        /// <summary>
        /// Also queues the reading for the needle, which moves once the control is on screen (Mono ticks no timer
        /// before the main window has loaded, and its message loop spins while one waits).
        /// </summary>
        public new long CurrentValueDown
        {
            get { return base.CurrentValueDown; }
            set
            {
                base.CurrentValueDown = value;
                _speedometerData.AddData(value);
                _iQueued += 2;
                if (IsHandleCreated)
                {
                    _timerNeedle.Start();
                }
            }
        }

        void timerNeedle_Tick(object sender, EventArgs e)
        {
            for (; _iQueued > 2; _iQueued--)
            {
                _speedometerData.GetData();
            }
            SpeedometerData speedometerData = _speedometerData.GetData();
            if (speedometerData == null)
            {
                _timerNeedle.Stop();
                return;
            }
            _iQueued--;
            _lNeedleValue = speedometerData.ValueSmoothed;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int iTop = labelControl1.Visible ? labelControl1.Bottom : 0;
            int iSide = Math.Min(Width, valueAndCustomBandwidthSliderDown.Top - iTop) - 16;
            if (iSide < 8)
                return;
            Rectangle rectDial = new Rectangle((Width - iSide) / 2, iTop + 8, iSide, iSide);
            float fShare = MaximumValueDown <= 0 ? 0 : Math.Max(0, Math.Min(1, (float)_lNeedleValue / MaximumValueDown));
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen penTrack = new Pen(Color.FromArgb(80, 80, 80), 8))
            using (Pen penValue = new Pen(ColorKey, 8))
            using (Pen penNeedle = new Pen(ForeColor, 2))
            {
                g.DrawArc(penTrack, rectDial, _fStartAngle, _fSweepAngle);
                if (fShare > 0)
                    g.DrawArc(penValue, rectDial, _fStartAngle, _fSweepAngle * fShare);
                double dAngle = (_fStartAngle + _fSweepAngle * fShare) * Math.PI / 180;
                PointF pointCenter = new PointF(rectDial.X + iSide / 2f, rectDial.Y + iSide / 2f);
                g.DrawLine(penNeedle, pointCenter, new PointF(pointCenter.X + (float)Math.Cos(dAngle) * iSide * 0.4f, pointCenter.Y + (float)Math.Sin(dAngle) * iSide * 0.4f));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timerNeedle.Dispose();
            base.Dispose(disposing);
        }
    }
}
