namespace ObriVik
{
    using System.Windows.Forms;
    

    partial class AddDomain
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDomain));
            this.simpleButton_Cancel = new PriraRio.CustomSimpleButton();
            this.simpleButton_OK = new PriraRio.CustomSimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxDomains = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxCategories = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Message = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Light = new PriraRio.Panel_Skinned();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDomains.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCategories.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).BeginInit();
            this.panelControl_Light.SuspendLayout();
            this.SuspendLayout();
            // 
            // simpleButton_Cancel
            // 
            resources.ApplyResources(this.simpleButton_Cancel, "simpleButton_Cancel");
            this.simpleButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Cancel.Name = "simpleButton_Cancel";
            // 
            // simpleButton_OK
            // 
            resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Click += new System.EventHandler(this.simpleButton_OK_Click);
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl8.Appearance.FontStyleDelta")));
            this.labelControl8.Appearance.Options.UseFont = true;
            this.labelControl8.Name = "labelControl8";
            // 
            // comboBoxDomains
            // 
            resources.ApplyResources(this.comboBoxDomains, "comboBoxDomains");
            this.comboBoxDomains.Name = "comboBoxDomains";
            this.comboBoxDomains.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.comboBoxDomains.Properties.AllowFocused = false;
            this.comboBoxDomains.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxDomains.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxDomains.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.comboBoxDomains.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxDomains.Properties.AppearanceDropDown.Font")));
            this.comboBoxDomains.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBoxDomains.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxDomains.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxDomains.Properties.Buttons"))), resources.GetString("comboBoxDomains.Properties.Buttons1"), ((int)(resources.GetObject("comboBoxDomains.Properties.Buttons2"))), ((bool)(resources.GetObject("comboBoxDomains.Properties.Buttons3"))), ((bool)(resources.GetObject("comboBoxDomains.Properties.Buttons4"))), ((bool)(resources.GetObject("comboBoxDomains.Properties.Buttons5"))), new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { EnableTransparency = false }, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), resources.GetString("comboBoxDomains.Properties.Buttons6"), resources.GetObject("comboBoxDomains.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("comboBoxDomains.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("comboBoxDomains.Properties.Buttons9"))))});
            this.comboBoxDomains.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxDomains.Properties.DropDownRows = 20;
            this.comboBoxDomains.SelectedValueChanged += new System.EventHandler(this.ComboBoxDomains_SelectedValueChanged);
            this.comboBoxDomains.TextChanged += new System.EventHandler(this.ComboBoxDomains_TextChanged);
            // 
            // comboBoxCategories
            // 
            resources.ApplyResources(this.comboBoxCategories, "comboBoxCategories");
            this.comboBoxCategories.Name = "comboBoxCategories";
            this.comboBoxCategories.Properties.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.comboBoxCategories.Properties.AllowFocused = false;
            this.comboBoxCategories.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxCategories.Properties.Appearance.Options.UseTextOptions = true;
            this.comboBoxCategories.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.comboBoxCategories.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxCategories.Properties.AppearanceDropDown.Font")));
            this.comboBoxCategories.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboBoxCategories.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxCategories.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxCategories.Properties.Buttons"))), resources.GetString("comboBoxCategories.Properties.Buttons1"), ((int)(resources.GetObject("comboBoxCategories.Properties.Buttons2"))), ((bool)(resources.GetObject("comboBoxCategories.Properties.Buttons3"))), ((bool)(resources.GetObject("comboBoxCategories.Properties.Buttons4"))), ((bool)(resources.GetObject("comboBoxCategories.Properties.Buttons5"))), new DevExpress.XtraEditors.Controls.EditorButtonImageOptions() { EnableTransparency = false }, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), new DevExpress.Utils.SerializableAppearanceObject(), resources.GetString("comboBoxCategories.Properties.Buttons6"), resources.GetObject("comboBoxCategories.Properties.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("comboBoxCategories.Properties.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("comboBoxCategories.Properties.Buttons9"))))});
            this.comboBoxCategories.Properties.ContextImageOptions.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.comboBoxCategories.Properties.DropDownRows = 20;
            this.comboBoxCategories.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxCategories.SelectedValueChanged += new System.EventHandler(this.comboBoxCategories_SelectedValueChanged);
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl4.Appearance.FontStyleDelta")));
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl_Message
            // 
            resources.ApplyResources(this.labelControl_Message, "labelControl_Message");
            this.labelControl_Message.Appearance.Options.UseTextOptions = true;
            this.labelControl_Message.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelControl_Message.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelControl_Message.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Message.Name = "labelControl_Message";
            // 
            // panelControl_Light
            // 
            this.panelControl_Light.Controls.Add(this.labelControl_Message);
            this.panelControl_Light.Controls.Add(this.comboBoxCategories);
            this.panelControl_Light.Controls.Add(this.labelControl4);
            this.panelControl_Light.Controls.Add(this.comboBoxDomains);
            this.panelControl_Light.Controls.Add(this.labelControl8);
            this.panelControl_Light.Controls.Add(this.simpleButton_Cancel);
            this.panelControl_Light.Controls.Add(this.simpleButton_OK);
            resources.ApplyResources(this.panelControl_Light, "panelControl_Light");
            this.panelControl_Light.Name = "panelControl_Light";
            this.panelControl_Light.SkinItemName = "Panel_Light";
            // 
            // AddDomain
            // 
            this.AcceptButton = this.simpleButton_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.simpleButton_Cancel;
            this.Controls.Add(this.panelControl_Light);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("AddDomain.IconOptions.Icon")));
            this.Name = "AddDomain";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.SizeChanged += new System.EventHandler(this.AddDomain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxDomains.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCategories.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).EndInit();
            this.panelControl_Light.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private PriraRio.CustomSimpleButton simpleButton_Cancel;
        private PriraRio.CustomSimpleButton simpleButton_OK;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxDomains;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxCategories;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl_Message;
        private PriraRio.Panel_Skinned panelControl_Light;
    }
}
