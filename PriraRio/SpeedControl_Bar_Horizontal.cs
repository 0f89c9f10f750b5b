/*
 * Supplies the horizontal layout of the speed bar. Its designer-created button, label and two
 * sliders are returned through the base class's overrides, so every base property acts on these
 * controls.
 */
using System.Windows.Forms;
using MivaVio;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;

namespace PriraRio {
    public partial class SpeedControl_Bar_Horizontal : SpeedControl_Bar_Base {
        protected override DevExpress.XtraEditors.SimpleButton  control_simpleButton
        {
            get
            {
                return this.simpleButton1;
            }
        }
        protected override DevExpress.XtraEditors.LabelControl  control_labelControl
        {
            get
            {
                return this.labelControl1;
            }
        }

        protected override ValueAndCustomBandwidthSlider        control_valueAndCustomBandwidthSliderUp
        {
            get
            {
                return this.valueAndCustomBandwidthSliderUp;
            }
        }

        protected override ValueAndCustomBandwidthSlider        control_valueAndCustomBandwidthSliderDown
        {
            get
            {
                return this.valueAndCustomBandwidthSliderDown;
            }
        }

        #region Public Virtual Methods

        public SpeedControl_Bar_Horizontal() : base()
        {
            InitializeComponent();

            // Must follow InitializeComponent. The base constructor ran before the button existed,
            // so this is the call that actually hooks its click to ButtonClicked.
            this.InitalizeCallbacks();
        } 

        #endregion
    }
}
