using System.Drawing;

namespace PriraRio
{
    partial class ActionItemControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionItemControl));
            this.labelControl_Indicator = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Text = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton2_2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2_1 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Indicator
            // 
            resources.ApplyResources(this.labelControl_Indicator, "labelControl_Indicator");
            this.labelControl_Indicator.Appearance.BackColor = Color.Blue;
            this.labelControl_Indicator.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Indicator.Appearance.Font")));
            this.labelControl_Indicator.Appearance.ForeColor = Color.White;
            this.labelControl_Indicator.Appearance.Options.UseBackColor = true;
            this.labelControl_Indicator.Appearance.Options.UseFont = true;
            this.labelControl_Indicator.Appearance.Options.UseForeColor = true;
            this.labelControl_Indicator.Appearance.Options.UseTextOptions = true;
            this.labelControl_Indicator.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Indicator.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Indicator.Name = "labelControl_Indicator";
            // 
            // labelControl_Text
            // 
            resources.ApplyResources(this.labelControl_Text, "labelControl_Text");
            this.labelControl_Text.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl_Text.Appearance.FontSizeDelta")));
            this.labelControl_Text.Appearance.Options.UseFont = true;
            this.labelControl_Text.Appearance.Options.UseTextOptions = true;
            this.labelControl_Text.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl_Text.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Text.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Text.AppearanceDisabled.ForeColor = Color.Gray;
            this.labelControl_Text.AppearanceDisabled.Options.UseForeColor = true;
            this.labelControl_Text.AutoEllipsis = true;
            this.labelControl_Text.Name = "labelControl_Text";
            // 
            // separatorControl1
            // 
            resources.ApplyResources(this.separatorControl1, "separatorControl1");
            this.separatorControl1.LineColor = Color.Gray;
            this.separatorControl1.LineThickness = 1;
            this.separatorControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.separatorControl1.Name = "separatorControl1";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton2_2);
            this.panelControl1.Controls.Add(this.simpleButton2_1);
            this.panelControl1.Controls.Add(this.checkEdit1);
            this.panelControl1.Controls.Add(this.labelControl_Text);
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.labelControl_Indicator);
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Name = "panelControl1";
            // 
            // simpleButton2_2
            // 
            resources.ApplyResources(this.simpleButton2_2, "simpleButton2_2");
            this.simpleButton2_2.Appearance.Options.UseTextOptions = true;
            this.simpleButton2_2.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_2.AppearanceDisabled.Options.UseTextOptions = true;
            this.simpleButton2_2.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_2.AppearanceHovered.Options.UseTextOptions = true;
            this.simpleButton2_2.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_2.AppearancePressed.Options.UseTextOptions = true;
            this.simpleButton2_2.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_2.Name = "simpleButton2_2";
            this.simpleButton2_2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton2_1
            // 
            resources.ApplyResources(this.simpleButton2_1, "simpleButton2_1");
            this.simpleButton2_1.Appearance.Options.UseTextOptions = true;
            this.simpleButton2_1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_1.AppearanceDisabled.Options.UseTextOptions = true;
            this.simpleButton2_1.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_1.AppearanceHovered.Options.UseTextOptions = true;
            this.simpleButton2_1.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_1.AppearancePressed.Options.UseTextOptions = true;
            this.simpleButton2_1.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton2_1.Name = "simpleButton2_1";
            this.simpleButton2_1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // checkEdit1
            // 
            resources.ApplyResources(this.checkEdit1, "checkEdit1");
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            this.checkEdit1.CheckedChanged += new System.EventHandler(this.checkEdit1_CheckedChanged);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Appearance.Options.UseTextOptions = true;
            this.simpleButton1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton1.AppearanceDisabled.Options.UseTextOptions = true;
            this.simpleButton1.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton1.AppearanceHovered.Options.UseTextOptions = true;
            this.simpleButton1.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton1.AppearancePressed.Options.UseTextOptions = true;
            this.simpleButton1.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // ActionItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.separatorControl1);
            this.Name = "ActionItemControl";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Indicator;
        private DevExpress.XtraEditors.LabelControl labelControl_Text;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2_1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2_2;
    }
}
