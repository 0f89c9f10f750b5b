/*
 * Provides the shared behaviour of a speed bar: an optional label, upload and download bandwidth
 * sliders, and a button whose click is raised as ButtonClicked carrying the control's ID. The
 * controls come from four virtual properties that return null here. A subclass must override them
 * to return its own controls before any property or EnableButton is used. Upload and download
 * maxima and current values pass straight through to the matching slider, while the minimum and
 * scale factor are fixed at zero.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MivaVio;

namespace PriraRio
{
    public class SpeedControl_Bar_Base : DevExpress.XtraEditors.XtraUserControl, ISpeedControlInfo
    {
        public event EventHandler<DataEventArgs<int>> ButtonClicked;

        public int ID { get; set; }

        /// <summary>
        /// Returns null in the base, in which case InitalizeCallbacks wires nothing.
        /// </summary>
        protected virtual DevExpress.XtraEditors.SimpleButton  control_simpleButton
        {
            get { return null; }
        }
        protected virtual DevExpress.XtraEditors.LabelControl  control_labelControl
        {
            get { return null; }
        }
        protected virtual ValueAndCustomBandwidthSlider        control_valueAndCustomBandwidthSliderUp
        {
            get { return null; }
        }
        protected virtual ValueAndCustomBandwidthSlider        control_valueAndCustomBandwidthSliderDown
        {
            get { return null; }
        }
        #region Public Virtual Methods

        public SpeedControl_Bar_Base() : base()
        {
            // Runs before a subclass has built its controls; for the horizontal bar the button
            // field is still null here, so nothing is wired. The subclass calls InitalizeCallbacks
            // again after its own InitializeComponent.
            InitalizeCallbacks();
        }

        protected void InitalizeCallbacks()
        {
            // Each call that finds a button adds one more handler, so two such calls would raise
            // ButtonClicked twice per click.
            if (this.control_simpleButton != null)
            {
                this.control_simpleButton.Click += new System.EventHandler(this.simpleButton1_Click);
            }
        }

        public void ResetButtonClickedSubscriptions()
        {
            // Drops every subscriber at once. The button's own Click handler stays wired, so later
            // clicks simply find no listener.
            ButtonClicked = null;
        }

        #endregion

        #region ISpeedControlInfo - Properties

        public string LabelName
        {
            get
            {
                return this.control_labelControl.Text;
            } 
            set
            {
                // A null or empty name hides the label but keeps its old text, so the getter still
                // returns that old text.
                if ((value) != null && (value != ""))
                {
                    this.control_labelControl.Visible = true;
                    this.control_labelControl.Text = value;
                } else
                {
                    this.control_labelControl.Visible = false;
                }
            }
        }

        public long MinimumValueUp
        {
            get
            {
                // Always zero; assignments are discarded. The download minimum behaves the same
                // way.
                return 0;
            }
            set
            {
                // ignore
            }
        }

        public long MaximumValueUp
        {
            get { return this.control_valueAndCustomBandwidthSliderUp.Max_Bandwidth;}
            set { this.control_valueAndCustomBandwidthSliderUp.Max_Bandwidth = value; }
        }

        public long CurrentValueUp
        {
            get { return this.control_valueAndCustomBandwidthSliderUp.CurrentBandwidthUsage; }
            set { this.control_valueAndCustomBandwidthSliderUp.CurrentBandwidthUsage = value; }
        }

        public long MinimumValueDown
        {
            get
            {
                return 0;
            }
            set
            {
                // ignore
            }
        }

        public long MaximumValueDown
        {
            get { return this.control_valueAndCustomBandwidthSliderDown.Max_Bandwidth;}
            set { this.control_valueAndCustomBandwidthSliderDown.Max_Bandwidth = value; }
        }

        public long CurrentValueDown
        {
            get { return this.control_valueAndCustomBandwidthSliderDown.CurrentBandwidthUsage; }
            set { this.control_valueAndCustomBandwidthSliderDown.CurrentBandwidthUsage = value; }
        }

        public int ScaleFactorForTextDisplay
        {
            get
            {
                // Always zero here; assignments are discarded even though each slider has its own
                // scale factor.
                return 0;
            }
            set
            {
                // Base: Not in use
            }
        }

        public System.Drawing.Color ColorKey
        {
            get
            {
                // Reads only the download slider; the setter gives both sliders the same colour.
                return control_valueAndCustomBandwidthSliderDown.ColorCurrentBandwidthUsage;
            }
            set
            {
                control_valueAndCustomBandwidthSliderUp.ColorCurrentBandwidthUsage   = value;
                control_valueAndCustomBandwidthSliderDown.ColorCurrentBandwidthUsage = value;
            }
        }
        #endregion

        public void EnableButton(bool bEnable)
        {
            // Disabling also hides the button and removes both this control and the button from
            // the tab order; EnableTabStop changes only this control's tab stop.
            control_simpleButton.Enabled     = bEnable;
            control_simpleButton.Visible     = bEnable;
            this.TabStop                     = bEnable;
            control_simpleButton.TabStop     = bEnable;
        }

        public void EnableTabStop(bool bEnable)
        {
            this.TabStop= bEnable;
        }

        #region Button 1 Click

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            if (this.ButtonClicked != null)
            {
                // Sends the ID set on this bar, so a handler shared by several bars receives which
                // one was clicked.
                this.ButtonClicked(this,new DataEventArgs<int>(this.ID));
            }
        }
        #endregion

        #region ISpeedControlInfo Forwards

        /// <summary>
        /// These interface members forward to the inherited control properties; Location and Size
        /// are read-only through the interface.
        /// </summary>
        bool ISpeedControlInfo.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        Point ISpeedControlInfo.Location
        {
            get
            {
                return base.Location;
            }
        }
        Size ISpeedControlInfo.Size
        {
            get
            {
                return base.Size;
            }
        }

        #endregion
    }
}
