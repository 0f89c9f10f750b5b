namespace PriraRio
{
    partial class ValueAndCustomBandwidthSlider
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueAndCustomBandwidthSlider));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.customBandwidthSlider1 = new PriraRio.CustomBandwidthSlider();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // customBandwidthSlider1
            // 
            this.customBandwidthSlider1.BandwidthLimit = 0;
            this.customBandwidthSlider1.CapDisplayAtLimit = true;
            this.customBandwidthSlider1.ColorBandwidthLimit = System.Drawing.Color.Black;
            this.customBandwidthSlider1.ColorCurrentBandwidthUsage = System.Drawing.Color.Magenta;
            this.customBandwidthSlider1.CurrentBandwidthUsage = ((long)(0));
            resources.ApplyResources(this.customBandwidthSlider1, "customBandwidthSlider1");
            this.customBandwidthSlider1.Max_Bandwidth = ((long)(100));
            this.customBandwidthSlider1.Name = "customBandwidthSlider1";
            this.customBandwidthSlider1.PercentHeightDisplayBandwidthUsage = 100;
            this.customBandwidthSlider1.ScaleFactorForTextDisplay = 1;
            this.customBandwidthSlider1.SliderVisible = true;
            // 
            // ValueAndCustomBandwidthSlider
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.customBandwidthSlider1);
            this.Controls.Add(this.panelControl1);
            this.Name = "ValueAndCustomBandwidthSlider";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private CustomBandwidthSlider customBandwidthSlider1;
    }
}
