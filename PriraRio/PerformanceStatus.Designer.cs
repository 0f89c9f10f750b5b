namespace PriraRio
{
    partial class PerformanceStatus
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerformanceStatus));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Optimized_Status = new DevExpress.XtraEditors.LabelControl();
            this.labelPicture5 = new DevExpress.XtraEditors.LabelControl();
            this.labelPicture4 = new DevExpress.XtraEditors.LabelControl();
            this.labelPicture1 = new DevExpress.XtraEditors.LabelControl();
            this.labelPicture2 = new DevExpress.XtraEditors.LabelControl();
            this.labelPicture3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new Panel_Skinned();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelControl_Optimized_Status
            // 
            resources.ApplyResources(this.labelControl_Optimized_Status, "labelControl_Optimized_Status");
            this.labelControl_Optimized_Status.Name = "labelControl_Optimized_Status";
            this.labelControl_Optimized_Status.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelPicture5
            // 
            this.labelPicture5.Appearance.Options.UseImage = true;
            this.labelPicture5.AppearanceDisabled.Options.UseImage = true;
            resources.ApplyResources(this.labelPicture5, "labelPicture5");
            this.labelPicture5.ImageOptions.SvgImage = global::PriraRio.Properties.Resources.CheckMark;
            this.labelPicture5.ImageOptions.SvgImageSize = new System.Drawing.Size(26, 26);
            this.labelPicture5.Name = "labelPicture5";
            this.labelPicture5.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelPicture4
            // 
            this.labelPicture4.Appearance.Options.UseImage = true;
            this.labelPicture4.AppearanceDisabled.Options.UseImage = true;
            resources.ApplyResources(this.labelPicture4, "labelPicture4");
            this.labelPicture4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelPicture4.ImageOptions.SvgImage")));
            this.labelPicture4.ImageOptions.SvgImageSize = new System.Drawing.Size(26, 26);
            this.labelPicture4.Name = "labelPicture4";
            this.labelPicture4.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelPicture1
            // 
            this.labelPicture1.Appearance.Options.UseImage = true;
            this.labelPicture1.AppearanceDisabled.Options.UseImage = true;
            resources.ApplyResources(this.labelPicture1, "labelPicture1");
            this.labelPicture1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelPicture1.ImageOptions.SvgImage")));
            this.labelPicture1.ImageOptions.SvgImageSize = new System.Drawing.Size(26, 26);
            this.labelPicture1.Name = "labelPicture1";
            this.labelPicture1.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelPicture2
            // 
            this.labelPicture2.Appearance.Options.UseImage = true;
            this.labelPicture2.AppearanceDisabled.Options.UseImage = true;
            resources.ApplyResources(this.labelPicture2, "labelPicture2");
            this.labelPicture2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelPicture2.ImageOptions.SvgImage")));
            this.labelPicture2.ImageOptions.SvgImageSize = new System.Drawing.Size(26, 26);
            this.labelPicture2.Name = "labelPicture2";
            this.labelPicture2.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelPicture3
            // 
            this.labelPicture3.Appearance.Options.UseImage = true;
            this.labelPicture3.AppearanceDisabled.Options.UseImage = true;
            resources.ApplyResources(this.labelPicture3, "labelPicture3");
            this.labelPicture3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelPicture3.ImageOptions.SvgImage")));
            this.labelPicture3.ImageOptions.SvgImageSize = new System.Drawing.Size(26, 26);
            this.labelPicture3.Name = "labelPicture3";
            this.labelPicture3.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Click += new System.EventHandler(this.OnMouseClick);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelPicture3);
            this.panelControl1.Controls.Add(this.labelPicture2);
            this.panelControl1.Controls.Add(this.labelPicture1);
            this.panelControl1.Controls.Add(this.labelPicture4);
            this.panelControl1.Controls.Add(this.labelPicture5);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl_Optimized_Status);
            this.panelControl1.Controls.Add(this.labelControl1);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.SkinItemName = "Panel_Darkest";
            this.panelControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
            // 
            // PerformanceStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            resources.ApplyResources(this, "$this");
            this.Name = "PerformanceStatus";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Optimized_Status;
        private DevExpress.XtraEditors.LabelControl labelPicture5;
        private DevExpress.XtraEditors.LabelControl labelPicture4;
        private DevExpress.XtraEditors.LabelControl labelPicture1;
        private DevExpress.XtraEditors.LabelControl labelPicture2;
        private DevExpress.XtraEditors.LabelControl labelPicture3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private Panel_Skinned panelControl1;
    }
}
