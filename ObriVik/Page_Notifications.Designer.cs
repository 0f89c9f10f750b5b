namespace ObriVik
{
    partial class Page_Notifications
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Notifications));
            this.listBoxOptimizationColors = new System.Windows.Forms.ListBox();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxSeverityColors = new System.Windows.Forms.ListBox();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.coloredWheelWithItems = new PriraRio.ColoredWheelWithItems();
            this.panelControl_RecommendedActions = new PriraRio.Panel_Skinned();
            this.panelControl_TitleGradient2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Optimizations = new PriraRio.Panel_Skinned();
            this.panelControl_TitleGradient1 = new DevExpress.XtraEditors.PanelControl();
            this.comboBoxEdit_FilterBy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Body = new PriraRio.Panel_Skinned();
            this.labelControl_PanelPattern = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecommendedActions)).BeginInit();
            this.panelControl_RecommendedActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Optimizations)).BeginInit();
            this.panelControl_Optimizations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FilterBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
            this.panelControl_Body.SuspendLayout();
            this.SuspendLayout();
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
            // xtraScrollableControl1
            // 
            resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.TabStop = false;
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
            // labelControl2
            // 
            this.labelControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl2.Appearance.FontSizeDelta")));
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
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
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl6.Appearance.FontSizeDelta")));
            this.labelControl6.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseForeColor = true;
            this.labelControl6.Name = "labelControl6";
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
            // labelControl4
            // 
            this.labelControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl4.Appearance.FontSizeDelta")));
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // coloredWheelWithItems
            // 
            resources.ApplyResources(this.coloredWheelWithItems, "coloredWheelWithItems");
            this.coloredWheelWithItems.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.coloredWheelWithItems.LookAndFeel.UseDefaultLookAndFeel = false;
            this.coloredWheelWithItems.Name = "coloredWheelWithItems";
            this.coloredWheelWithItems.TabStop = false;
            // 
            // panelControl_RecommendedActions
            // 
            resources.ApplyResources(this.panelControl_RecommendedActions, "panelControl_RecommendedActions");
            this.panelControl_RecommendedActions.Appearance.BackColor = System.Drawing.Color.Red;
            this.panelControl_RecommendedActions.Appearance.Options.UseBackColor = true;
            this.panelControl_RecommendedActions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_RecommendedActions.Controls.Add(this.panelControl_TitleGradient2);
            this.panelControl_RecommendedActions.Controls.Add(this.labelControl3);
            this.panelControl_RecommendedActions.Controls.Add(this.labelControl4);
            this.panelControl_RecommendedActions.Controls.Add(this.labelControl5);
            this.panelControl_RecommendedActions.Controls.Add(this.labelControl6);
            this.panelControl_RecommendedActions.Controls.Add(this.xtraScrollableControl1);
            this.panelControl_RecommendedActions.Name = "panelControl_RecommendedActions";
            this.panelControl_RecommendedActions.SkinItemName = "Panel_Section";
            // 
            // panelControl_TitleGradient2
            // 
            this.panelControl_TitleGradient2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient2.Appearance.GradientMode")));
            this.panelControl_TitleGradient2.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient2, "panelControl_TitleGradient2");
            this.panelControl_TitleGradient2.Name = "panelControl_TitleGradient2";
            // 
            // panelControl_Optimizations
            // 
            resources.ApplyResources(this.panelControl_Optimizations, "panelControl_Optimizations");
            this.panelControl_Optimizations.Appearance.BackColor = System.Drawing.Color.Red;
            this.panelControl_Optimizations.Appearance.Options.UseBackColor = true;
            this.panelControl_Optimizations.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Optimizations.Controls.Add(this.panelControl_TitleGradient1);
            this.panelControl_Optimizations.Controls.Add(this.comboBoxEdit_FilterBy);
            this.panelControl_Optimizations.Controls.Add(this.labelControl11);
            this.panelControl_Optimizations.Controls.Add(this.labelControl2);
            this.panelControl_Optimizations.Controls.Add(this.coloredWheelWithItems);
            this.panelControl_Optimizations.Name = "panelControl_Optimizations";
            this.panelControl_Optimizations.SkinItemName = "Panel_Section";
            // 
            // panelControl_TitleGradient1
            // 
            this.panelControl_TitleGradient1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(115)))), ((int)(((byte)(165)))));
            this.panelControl_TitleGradient1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("panelControl_TitleGradient1.Appearance.GradientMode")));
            this.panelControl_TitleGradient1.Appearance.Options.UseBackColor = true;
            this.panelControl_TitleGradient1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            resources.ApplyResources(this.panelControl_TitleGradient1, "panelControl_TitleGradient1");
            this.panelControl_TitleGradient1.Name = "panelControl_TitleGradient1";
            // 
            // comboBoxEdit_FilterBy
            // 
            resources.ApplyResources(this.comboBoxEdit_FilterBy, "comboBoxEdit_FilterBy");
            this.comboBoxEdit_FilterBy.Name = "comboBoxEdit_FilterBy";
            this.comboBoxEdit_FilterBy.Properties.AccessibleName = resources.GetString("comboBoxEdit_FilterBy.Properties.AccessibleName");
            this.comboBoxEdit_FilterBy.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.ComboBox;
            this.comboBoxEdit_FilterBy.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.comboBoxEdit_FilterBy.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEdit_FilterBy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_FilterBy.Properties.Buttons"))))});
            this.comboBoxEdit_FilterBy.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit_FilterBy.Properties.Items"),
            resources.GetString("comboBoxEdit_FilterBy.Properties.Items1"),
            resources.GetString("comboBoxEdit_FilterBy.Properties.Items2")});
            this.comboBoxEdit_FilterBy.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.Options.UseTextOptions = true;
            this.labelControl11.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl11.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl11.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl11.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl11.AppearanceHovered.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl11.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl11.AppearancePressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelControl11.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl11.Name = "labelControl11";
            // 
            // panelControl_Body
            // 
            this.panelControl_Body.Appearance.BackColor = System.Drawing.Color.Green;
            this.panelControl_Body.Appearance.Options.UseBackColor = true;
            this.panelControl_Body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Body.Controls.Add(this.listBoxSeverityColors);
            this.panelControl_Body.Controls.Add(this.listBoxOptimizationColors);
            this.panelControl_Body.Controls.Add(this.panelControl_Optimizations);
            this.panelControl_Body.Controls.Add(this.panelControl_RecommendedActions);
            this.panelControl_Body.Controls.Add(this.labelControl_PanelPattern);
            resources.ApplyResources(this.panelControl_Body, "panelControl_Body");
            this.panelControl_Body.Name = "panelControl_Body";
            this.panelControl_Body.SkinItemName = "Panel_Dark";
            // 
            // labelControl_PanelPattern
            // 
            this.labelControl_PanelPattern.ImageOptions.SvgImage = global::ObriVik.Properties.Resources.PanelPattern;
            resources.ApplyResources(this.labelControl_PanelPattern, "labelControl_PanelPattern");
            this.labelControl_PanelPattern.Name = "labelControl_PanelPattern";
            // 
            // Page_Notifications
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Page_Notifications.Appearance.GradientMode")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl_Body);
            this.Name = "Page_Notifications";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_RecommendedActions)).EndInit();
            this.panelControl_RecommendedActions.ResumeLayout(false);
            this.panelControl_RecommendedActions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Optimizations)).EndInit();
            this.panelControl_Optimizations.ResumeLayout(false);
            this.panelControl_Optimizations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_FilterBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
            this.panelControl_Body.ResumeLayout(false);
            this.panelControl_Body.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ListBox listBoxOptimizationColors;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.ListBox listBoxSeverityColors;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private PriraRio.ColoredWheelWithItems coloredWheelWithItems;
        private PriraRio.Panel_Skinned panelControl_RecommendedActions;
        private PriraRio.Panel_Skinned panelControl_Optimizations;
        private PriraRio.Panel_Skinned panelControl_Body;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FilterBy;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient2;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient1;
        private DevExpress.XtraEditors.LabelControl labelControl_PanelPattern;
    }
}
