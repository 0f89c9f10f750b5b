namespace ObriVik
{
    partial class NotificationsForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationsForm));
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.listBoxOptimizationColors = new System.Windows.Forms.ListBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.actionItemControl1 = new PriraRio.ActionItemControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.coloredWheelWithItems = new PriraRio.ColoredWheelWithItems();
            this.listBoxSeverityColors = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.Name = "simpleButton_OK";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.BackgroundImage = global::ObriVik.Properties.Resources.Close;
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton1.ImageOptions.Image = global::ObriVik.Properties.Resources.Close;
            this.simpleButton1.Name = "simpleButton1";
            // 
            // listBoxOptimizationColors
            // 
            this.listBoxOptimizationColors.FormattingEnabled = true;
            this.listBoxOptimizationColors.Items.AddRange(new object[] {
            resources.GetString("listBoxOptimizationColors.Items"),
            resources.GetString("listBoxOptimizationColors.Items1"),
            resources.GetString("listBoxOptimizationColors.Items2"),
            resources.GetString("listBoxOptimizationColors.Items3"),
            resources.GetString("listBoxOptimizationColors.Items4"),
            resources.GetString("listBoxOptimizationColors.Items5")});
            resources.ApplyResources(this.listBoxOptimizationColors, "listBoxOptimizationColors");
            this.listBoxOptimizationColors.Name = "listBoxOptimizationColors";
            this.listBoxOptimizationColors.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // separatorControl1
            // 
            resources.ApplyResources(this.separatorControl1, "separatorControl1");
            this.separatorControl1.LineColor = System.Drawing.Color.Gray;
            this.separatorControl1.LineThickness = 5;
            this.separatorControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.separatorControl1.Name = "separatorControl1";
            // 
            // separatorControl2
            // 
            resources.ApplyResources(this.separatorControl2, "separatorControl2");
            this.separatorControl2.LineColor = System.Drawing.Color.Gray;
            this.separatorControl2.LineThickness = 5;
            this.separatorControl2.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.separatorControl2.Name = "separatorControl2";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl3.Appearance.FontSizeDelta")));
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Controls.Add(this.actionItemControl1);
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            // 
            // actionItemControl1
            // 
            this.actionItemControl1.ButtonTextArray = null;
            this.actionItemControl1.ButtonVisible = new bool[] {
        true};
            this.actionItemControl1.CheckBoxText = "checkEdit1";
            this.actionItemControl1.CheckboxVisible = false;
            this.actionItemControl1.Checked = false;
            this.actionItemControl1.ColorIndicator = System.Drawing.Color.Blue;
            this.actionItemControl1.Data = null;
            resources.ApplyResources(this.actionItemControl1, "actionItemControl1");
            this.actionItemControl1.Name = "actionItemControl1";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl4.Appearance.FontSizeDelta")));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl5.Appearance.FontSizeDelta")));
            this.labelControl5.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl5.Appearance.Options.UseFont = true;
            this.labelControl5.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl6.Appearance.FontSizeDelta")));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // coloredWheelWithItems
            // 
            resources.ApplyResources(this.coloredWheelWithItems, "coloredWheelWithItems");
            this.coloredWheelWithItems.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.coloredWheelWithItems.LookAndFeel.UseDefaultLookAndFeel = false;
            this.coloredWheelWithItems.Name = "coloredWheelWithItems";
            // 
            // listBoxSeverityColors
            // 
            this.listBoxSeverityColors.FormattingEnabled = true;
            this.listBoxSeverityColors.Items.AddRange(new object[] {
            resources.GetString("listBoxSeverityColors.Items"),
            resources.GetString("listBoxSeverityColors.Items1"),
            resources.GetString("listBoxSeverityColors.Items2")});
            resources.ApplyResources(this.listBoxSeverityColors, "listBoxSeverityColors");
            this.listBoxSeverityColors.Name = "listBoxSeverityColors";
            this.listBoxSeverityColors.TabStop = false;
            // 
            // NotificationsForm
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.Appearance.ForeColor = System.Drawing.Color.Black;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.listBoxOptimizationColors);
            this.Controls.Add(this.listBoxSeverityColors);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.coloredWheelWithItems);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NotificationsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NotificationsForm_FormClosing);
            this.Load += new System.EventHandler(this.NotificationsForm_Load);
            this.SizeChanged += new System.EventHandler(this.NotificationsForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            this.xtraScrollableControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private PriraRio.ColoredWheelWithItems coloredWheelWithItems;
        private System.Windows.Forms.ListBox listBoxOptimizationColors;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private PriraRio.ActionItemControl actionItemControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.ListBox listBoxSeverityColors;
    }
}
