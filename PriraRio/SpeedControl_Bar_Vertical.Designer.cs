namespace PriraRio
{
    partial class SpeedControl_Bar_Vertical
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeedControl_Bar_Vertical));
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new PriraRio.CustomSimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.valueAndCustomBandwidthSliderUp = new PriraRio.ValueAndCustomBandwidthSlider();
            this.valueAndCustomBandwidthSliderDown = new PriraRio.ValueAndCustomBandwidthSlider();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font")));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Name = "simpleButton1";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // valueAndCustomBandwidthSliderUp
            // 
            this.valueAndCustomBandwidthSliderUp.BandwidthLimit = 0;
            this.valueAndCustomBandwidthSliderUp.CapDisplayAtLimit = false;
            this.valueAndCustomBandwidthSliderUp.ColorBandwidthLimit = System.Drawing.Color.Black;
            this.valueAndCustomBandwidthSliderUp.ColorCurrentBandwidthUsage = System.Drawing.Color.Magenta;
            this.valueAndCustomBandwidthSliderUp.CurrentBandwidthUsage = ((long)(0));
            resources.ApplyResources(this.valueAndCustomBandwidthSliderUp, "valueAndCustomBandwidthSliderUp");
            this.valueAndCustomBandwidthSliderUp.Max_Bandwidth = ((long)(100));
            this.valueAndCustomBandwidthSliderUp.Name = "valueAndCustomBandwidthSliderUp";
            this.valueAndCustomBandwidthSliderUp.PercentHeightDisplayBandwidthUsage = 60;
            this.valueAndCustomBandwidthSliderUp.ScaleFactorForTextDisplay = 1000000;
            this.valueAndCustomBandwidthSliderUp.SliderVisible = false;
            this.valueAndCustomBandwidthSliderUp.TabStop = false;
            // 
            // valueAndCustomBandwidthSliderDown
            // 
            this.valueAndCustomBandwidthSliderDown.BandwidthLimit = 0;
            this.valueAndCustomBandwidthSliderDown.CapDisplayAtLimit = false;
            this.valueAndCustomBandwidthSliderDown.ColorBandwidthLimit = System.Drawing.Color.Black;
            this.valueAndCustomBandwidthSliderDown.ColorCurrentBandwidthUsage = System.Drawing.Color.Magenta;
            this.valueAndCustomBandwidthSliderDown.CurrentBandwidthUsage = ((long)(0));
            resources.ApplyResources(this.valueAndCustomBandwidthSliderDown, "valueAndCustomBandwidthSliderDown");
            this.valueAndCustomBandwidthSliderDown.Max_Bandwidth = ((long)(100));
            this.valueAndCustomBandwidthSliderDown.Name = "valueAndCustomBandwidthSliderDown";
            this.valueAndCustomBandwidthSliderDown.PercentHeightDisplayBandwidthUsage = 60;
            this.valueAndCustomBandwidthSliderDown.ScaleFactorForTextDisplay = 1000000;
            this.valueAndCustomBandwidthSliderDown.SliderVisible = false;
            this.valueAndCustomBandwidthSliderDown.TabStop = false;
            // 
            // SpeedControl_Bar_Vertical
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.valueAndCustomBandwidthSliderUp);
            this.Controls.Add(this.valueAndCustomBandwidthSliderDown);
            this.Controls.Add(this.labelControl1);
            this.Name = "SpeedControl_Bar_Vertical";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ValueAndCustomBandwidthSlider valueAndCustomBandwidthSliderDown;
        private ValueAndCustomBandwidthSlider valueAndCustomBandwidthSliderUp;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
