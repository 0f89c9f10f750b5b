/*
 * Supplies the vertical layout's designer-created button, label and up and down sliders to
 * SpeedControl_Bar_Base through four overridden properties, then runs the base callback setup once
 * those controls exist.
 */
#region using

using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriraRio.Properties;

#endregion

namespace PriraRio
{
    public partial class SpeedControl_Bar_Vertical : SpeedControl_Bar_Base
    {
        #region overrides of people with same name

        /// <summary>
        /// Each override returns a designer field, so all four return null until
        /// InitializeComponent has run.
        /// </summary>
        protected override DevExpress.XtraEditors.SimpleButton control_simpleButton
        {
            get
            {
                return simpleButton1;
            }
        }

        protected override LabelControl control_labelControl
        {
            get
            {
                return labelControl1;
            }
        }

        protected override ValueAndCustomBandwidthSlider control_valueAndCustomBandwidthSliderUp
        {
            get
            {
                return valueAndCustomBandwidthSliderUp;
            }
        }

        protected override ValueAndCustomBandwidthSlider control_valueAndCustomBandwidthSliderDown
        {
            get
            {
                return valueAndCustomBandwidthSliderDown;
            }
        }
        #endregion  // overrides

        #region gru

        /// <summary>
        /// InitalizeCallbacks runs after InitializeComponent, since before it the overridden
        /// properties would return null.
        /// </summary>
        public SpeedControl_Bar_Vertical()
        {
            InitializeComponent();

            this.InitalizeCallbacks();
        }

        #endregion      // gru
    }
}
