namespace ObriVik
{
    partial class PriorityRoutingType1
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private PriraRio.CustomSimpleButton simpleButton_OK;
        private PriraRio.CustomSimpleButton simpleButton_Cancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private PriraRio.PriorityItemSelection priorityItemSelection1;
        private PriraRio.PriorityItemSelection priorityItemSelection2;
        private PriraRio.PriorityItemSelection priorityItemSelection3;
        private PriraRio.PriorityItemSelection priorityItemSelection4;
        private PriraRio.PriorityItemSelection priorityItemSelection5;
        private PriraRio.PriorityItemSelection priorityItemSelection6;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInterfaceNames;
        private DevExpress.XtraEditors.LabelControl labelControl_Interface1;
        private DevExpress.XtraEditors.LabelControl labelControl_Interface2;
        private DevExpress.XtraEditors.LabelControl labelControl_Interface3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_AutomaticPriorityMapping;
        private PriraRio.CustomSimpleButton simpleButton_Apply;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_MultiInterfaceEnabled;
        private PriraRio.Panel_Skinned panelControl_Body;
        private DevExpress.XtraEditors.LabelControl labelControl3;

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriorityRoutingType1));
            this.simpleButton_OK = new PriraRio.CustomSimpleButton();
            this.simpleButton_Cancel = new PriraRio.CustomSimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.priorityItemSelection1 = new PriraRio.PriorityItemSelection();
            this.priorityItemSelection2 = new PriraRio.PriorityItemSelection();
            this.priorityItemSelection3 = new PriraRio.PriorityItemSelection();
            this.priorityItemSelection4 = new PriraRio.PriorityItemSelection();
            this.priorityItemSelection5 = new PriraRio.PriorityItemSelection();
            this.priorityItemSelection6 = new PriraRio.PriorityItemSelection();
            this.tableLayoutPanelInterfaceNames = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl_Interface1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Interface2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Interface3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_AutomaticPriorityMapping = new DevExpress.XtraEditors.ToggleSwitch();
            this.simpleButton_Apply = new PriraRio.CustomSimpleButton();
            this.panelControl_Body = new PriraRio.Panel_Skinned();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.toggleSwitch_MultiInterfaceEnabled = new DevExpress.XtraEditors.ToggleSwitch();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanelInterfaceNames.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_AutomaticPriorityMapping.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
            this.panelControl_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_MultiInterfaceEnabled.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton_OK.Name = "simpleButton_OK";
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.priorityItemSelection1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.priorityItemSelection2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.priorityItemSelection3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.priorityItemSelection4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.priorityItemSelection5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.priorityItemSelection6, 0, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // priorityItemSelection1
            // 
            resources.ApplyResources(this.priorityItemSelection1, "priorityItemSelection1");
            this.priorityItemSelection1.EnabledItems = 3;
            this.priorityItemSelection1.Name = "priorityItemSelection1";
            this.priorityItemSelection1.SelectedIndex = -1;
            this.priorityItemSelection1.SVGImage = null;
            this.priorityItemSelection1.TextIndex = "";
            this.priorityItemSelection1.TextLabel = "1";
            // 
            // priorityItemSelection2
            // 
            resources.ApplyResources(this.priorityItemSelection2, "priorityItemSelection2");
            this.priorityItemSelection2.EnabledItems = 3;
            this.priorityItemSelection2.Name = "priorityItemSelection2";
            this.priorityItemSelection2.SelectedIndex = -1;
            this.priorityItemSelection2.SVGImage = null;
            this.priorityItemSelection2.TextIndex = "";
            this.priorityItemSelection2.TextLabel = "2";
            // 
            // priorityItemSelection3
            // 
            resources.ApplyResources(this.priorityItemSelection3, "priorityItemSelection3");
            this.priorityItemSelection3.EnabledItems = 3;
            this.priorityItemSelection3.Name = "priorityItemSelection3";
            this.priorityItemSelection3.SelectedIndex = -1;
            this.priorityItemSelection3.SVGImage = null;
            this.priorityItemSelection3.TextIndex = "";
            this.priorityItemSelection3.TextLabel = "3";
            // 
            // priorityItemSelection4
            // 
            resources.ApplyResources(this.priorityItemSelection4, "priorityItemSelection4");
            this.priorityItemSelection4.EnabledItems = 3;
            this.priorityItemSelection4.Name = "priorityItemSelection4";
            this.priorityItemSelection4.SelectedIndex = -1;
            this.priorityItemSelection4.SVGImage = null;
            this.priorityItemSelection4.TextIndex = "";
            this.priorityItemSelection4.TextLabel = "4";
            // 
            // priorityItemSelection5
            // 
            resources.ApplyResources(this.priorityItemSelection5, "priorityItemSelection5");
            this.priorityItemSelection5.EnabledItems = 3;
            this.priorityItemSelection5.Name = "priorityItemSelection5";
            this.priorityItemSelection5.SelectedIndex = -1;
            this.priorityItemSelection5.SVGImage = null;
            this.priorityItemSelection5.TextIndex = "";
            this.priorityItemSelection5.TextLabel = "5";
            // 
            // priorityItemSelection6
            // 
            resources.ApplyResources(this.priorityItemSelection6, "priorityItemSelection6");
            this.priorityItemSelection6.EnabledItems = 3;
            this.priorityItemSelection6.Name = "priorityItemSelection6";
            this.priorityItemSelection6.SelectedIndex = -1;
            this.priorityItemSelection6.SVGImage = null;
            this.priorityItemSelection6.TextIndex = "";
            this.priorityItemSelection6.TextLabel = "6";
            // 
            // tableLayoutPanelInterfaceNames
            // 
            resources.ApplyResources(this.tableLayoutPanelInterfaceNames, "tableLayoutPanelInterfaceNames");
            this.tableLayoutPanelInterfaceNames.Controls.Add(this.labelControl_Interface1, 0, 0);
            this.tableLayoutPanelInterfaceNames.Controls.Add(this.labelControl_Interface2, 1, 0);
            this.tableLayoutPanelInterfaceNames.Controls.Add(this.labelControl_Interface3, 2, 0);
            this.tableLayoutPanelInterfaceNames.Name = "tableLayoutPanelInterfaceNames";
            // 
            // labelControl_Interface1
            // 
            this.labelControl_Interface1.Appearance.Options.UseTextOptions = true;
            this.labelControl_Interface1.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface1.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_Interface1.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface1.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_Interface1.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface1.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_Interface1.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl_Interface1, "labelControl_Interface1");
            this.labelControl_Interface1.Name = "labelControl_Interface1";
            // 
            // labelControl_Interface2
            // 
            this.labelControl_Interface2.Appearance.Options.UseTextOptions = true;
            this.labelControl_Interface2.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface2.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_Interface2.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface2.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_Interface2.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface2.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_Interface2.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl_Interface2, "labelControl_Interface2");
            this.labelControl_Interface2.Name = "labelControl_Interface2";
            // 
            // labelControl_Interface3
            // 
            this.labelControl_Interface3.Appearance.Options.UseTextOptions = true;
            this.labelControl_Interface3.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface3.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl_Interface3.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface3.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl_Interface3.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_Interface3.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl_Interface3.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl_Interface3, "labelControl_Interface3");
            this.labelControl_Interface3.Name = "labelControl_Interface3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // toggleSwitch_AutomaticPriorityMapping
            // 
            resources.ApplyResources(this.toggleSwitch_AutomaticPriorityMapping, "toggleSwitch_AutomaticPriorityMapping");
            this.toggleSwitch_AutomaticPriorityMapping.Name = "toggleSwitch_AutomaticPriorityMapping";
            this.toggleSwitch_AutomaticPriorityMapping.Properties.AllowFocused = false;
            this.toggleSwitch_AutomaticPriorityMapping.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_AutomaticPriorityMapping.Properties.Appearance.Options.UseBorderColor = true;
            this.toggleSwitch_AutomaticPriorityMapping.Properties.AppearanceDisabled.Options.UseBorderColor = true;
            this.toggleSwitch_AutomaticPriorityMapping.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_AutomaticPriorityMapping.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.toggleSwitch_AutomaticPriorityMapping.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_AutomaticPriorityMapping.Properties.OffText = resources.GetString("toggleSwitch_AutomaticPriorityMapping.Properties.OffText");
            this.toggleSwitch_AutomaticPriorityMapping.Properties.OnText = resources.GetString("toggleSwitch_AutomaticPriorityMapping.Properties.OnText");
            this.toggleSwitch_AutomaticPriorityMapping.Properties.ThumbWidth = 20;
            this.toggleSwitch_AutomaticPriorityMapping.Toggled += new System.EventHandler(this.toggleSwitch_AutomaticPriorityMapping_Toggled);
            // 
            // simpleButton_Apply
            // 
            resources.ApplyResources(this.simpleButton_Apply, "simpleButton_Apply");
            this.simpleButton_Apply.Name = "simpleButton_Apply";
            this.simpleButton_Apply.Click += new System.EventHandler(this.simpleButton_Apply_Click);
            // 
            // panelControl_Body
            // 
            this.panelControl_Body.Controls.Add(this.labelControl3);
            this.panelControl_Body.Controls.Add(this.labelControl2);
            this.panelControl_Body.Controls.Add(this.toggleSwitch_MultiInterfaceEnabled);
            this.panelControl_Body.Controls.Add(this.simpleButton_Apply);
            this.panelControl_Body.Controls.Add(this.simpleButton_OK);
            this.panelControl_Body.Controls.Add(this.toggleSwitch_AutomaticPriorityMapping);
            this.panelControl_Body.Controls.Add(this.labelControl1);
            this.panelControl_Body.Controls.Add(this.tableLayoutPanelInterfaceNames);
            this.panelControl_Body.Controls.Add(this.tableLayoutPanel1);
            this.panelControl_Body.Controls.Add(this.simpleButton_Cancel);
            resources.ApplyResources(this.panelControl_Body, "panelControl_Body");
            this.panelControl_Body.Name = "panelControl_Body";
            this.panelControl_Body.SkinItemName = "Panel_Dark";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // toggleSwitch_MultiInterfaceEnabled
            // 
            resources.ApplyResources(this.toggleSwitch_MultiInterfaceEnabled, "toggleSwitch_MultiInterfaceEnabled");
            this.toggleSwitch_MultiInterfaceEnabled.Name = "toggleSwitch_MultiInterfaceEnabled";
            this.toggleSwitch_MultiInterfaceEnabled.Properties.AllowFocused = false;
            this.toggleSwitch_MultiInterfaceEnabled.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_MultiInterfaceEnabled.Properties.Appearance.Options.UseBorderColor = true;
            this.toggleSwitch_MultiInterfaceEnabled.Properties.AppearanceDisabled.Options.UseBorderColor = true;
            this.toggleSwitch_MultiInterfaceEnabled.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_MultiInterfaceEnabled.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.toggleSwitch_MultiInterfaceEnabled.Properties.LookAndFeel.SkinName = "DevExpress Dark Style";
            this.toggleSwitch_MultiInterfaceEnabled.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.toggleSwitch_MultiInterfaceEnabled.Properties.OffText = resources.GetString("toggleSwitch_MultiInterfaceEnabled.Properties.OffText");
            this.toggleSwitch_MultiInterfaceEnabled.Properties.OnText = resources.GetString("toggleSwitch_MultiInterfaceEnabled.Properties.OnText");
            // 
            // PriorityRoutingType1
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.simpleButton_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl_Body);
            this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "PriorityRoutingType1";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.SizeChanged += new System.EventHandler(this.PriorityRoutingType1_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanelInterfaceNames.ResumeLayout(false);
            this.tableLayoutPanelInterfaceNames.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_AutomaticPriorityMapping.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
            this.panelControl_Body.ResumeLayout(false);
            this.panelControl_Body.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_MultiInterfaceEnabled.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
