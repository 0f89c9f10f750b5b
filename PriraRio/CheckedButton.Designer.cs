namespace PriraRio
{
    partial class CheckedButton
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CheckedButton));
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            this.simpleButton1.AllowFocus = false;
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButton1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            this.simpleButton1.LookAndFeel.SkinMaskColor = System.Drawing.Color.Transparent;
            this.simpleButton1.LookAndFeel.SkinMaskColor2 = System.Drawing.Color.Transparent;
            this.simpleButton1.Name = "simpleButton1";
            // 
            // CheckedButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.simpleButton1);
            resources.ApplyResources(this, "$this");
            this.Name = "CheckedButton";
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
