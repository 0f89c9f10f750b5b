namespace PriraRio
{
    partial class OverviewDetailApplicationBWC
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverviewDetailApplicationBWC));
            this.pictureBoxApplication = new System.Windows.Forms.PictureBox();
            this.comboBoxPriority = new DevExpress.XtraEditors.ComboBoxEdit();
            this.LabelApplicationName = new DevExpress.XtraEditors.LabelControl();
            this.buttonBlock = new PriraRio.CheckedButton();
            this.bandwidthSliderUp = new PriraRio.ValueAndCustomBandwidthSlider();
            this.bandwidthSliderDown = new PriraRio.ValueAndCustomBandwidthSlider();
            this.buttonPin = new PriraRio.CheckedButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplication)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPriority.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxApplication
            // 
            resources.ApplyResources(this.pictureBoxApplication, "pictureBoxApplication");
            this.pictureBoxApplication.Name = "pictureBoxApplication";
            this.pictureBoxApplication.TabStop = false;
            // 
            // comboBoxPriority
            // 
            resources.ApplyResources(this.comboBoxPriority, "comboBoxPriority");
            this.comboBoxPriority.Name = "comboBoxPriority";
            this.comboBoxPriority.Properties.AllowFocused = false;
            this.comboBoxPriority.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.Appearance.BackColor")));
            this.comboBoxPriority.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.Appearance.BorderColor")));
            this.comboBoxPriority.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("comboBoxPriority.Properties.Appearance.Font")));
            this.comboBoxPriority.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxPriority.Properties.Appearance.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.Appearance.Options.UseFont = true;
            this.comboBoxPriority.Properties.AppearanceDisabled.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceDisabled.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceDisabled.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.AppearanceDropDown.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceDropDown.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceDropDown.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceFocused.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.AppearanceReadOnly.BorderColor = ((System.Drawing.Color)(resources.GetObject("comboBoxPriority.Properties.AppearanceReadOnly.BorderColor")));
            this.comboBoxPriority.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.comboBoxPriority.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.comboBoxPriority.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxPriority.Properties.Buttons"))))});
            this.comboBoxPriority.Properties.DropDownRows = 6;
            this.comboBoxPriority.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxPriority.Properties.Items"),
            resources.GetString("comboBoxPriority.Properties.Items1"),
            resources.GetString("comboBoxPriority.Properties.Items2"),
            resources.GetString("comboBoxPriority.Properties.Items3"),
            resources.GetString("comboBoxPriority.Properties.Items4"),
            resources.GetString("comboBoxPriority.Properties.Items5")});
            this.comboBoxPriority.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxPriority.Popup += new System.EventHandler(this.comboBoxPriority_Popup);
            this.comboBoxPriority.Closed += new DevExpress.XtraEditors.Controls.ClosedEventHandler(this.comboBoxPriority_Closed);
            // 
            // LabelApplicationName
            // 
            resources.ApplyResources(this.LabelApplicationName, "LabelApplicationName");
            this.LabelApplicationName.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("LabelApplicationName.Appearance.Font")));
            this.LabelApplicationName.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.LabelApplicationName.AutoEllipsis = true;
            this.LabelApplicationName.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
            this.LabelApplicationName.Name = "LabelApplicationName";
            // 
            // buttonBlock
            // 
            resources.ApplyResources(this.buttonBlock, "buttonBlock");
            this.buttonBlock.Checked = false;
            this.buttonBlock.Image = global::PriraRio.Properties.Resources.Block;
            this.buttonBlock.Name = "buttonBlock";
            // 
            // bandwidthSliderUp
            // 
            resources.ApplyResources(this.bandwidthSliderUp, "bandwidthSliderUp");
            this.bandwidthSliderUp.BandwidthLimit = 0;
            this.bandwidthSliderUp.CapDisplayAtLimit = true;
            this.bandwidthSliderUp.ColorBandwidthLimit = System.Drawing.Color.Black;
            this.bandwidthSliderUp.ColorCurrentBandwidthUsage = System.Drawing.Color.Magenta;
            this.bandwidthSliderUp.CurrentBandwidthUsage = ((long)(0));
            this.bandwidthSliderUp.Max_Bandwidth = ((long)(100));
            this.bandwidthSliderUp.Name = "bandwidthSliderUp";
            this.bandwidthSliderUp.PercentHeightDisplayBandwidthUsage = 60;
            this.bandwidthSliderUp.ScaleFactorForTextDisplay = 1;
            this.bandwidthSliderUp.SliderVisible = true;
            // 
            // bandwidthSliderDown
            // 
            resources.ApplyResources(this.bandwidthSliderDown, "bandwidthSliderDown");
            this.bandwidthSliderDown.BandwidthLimit = 0;
            this.bandwidthSliderDown.CapDisplayAtLimit = true;
            this.bandwidthSliderDown.ColorBandwidthLimit = System.Drawing.Color.Black;
            this.bandwidthSliderDown.ColorCurrentBandwidthUsage = System.Drawing.Color.Magenta;
            this.bandwidthSliderDown.CurrentBandwidthUsage = ((long)(0));
            this.bandwidthSliderDown.Max_Bandwidth = ((long)(100));
            this.bandwidthSliderDown.Name = "bandwidthSliderDown";
            this.bandwidthSliderDown.PercentHeightDisplayBandwidthUsage = 60;
            this.bandwidthSliderDown.ScaleFactorForTextDisplay = 1;
            this.bandwidthSliderDown.SliderVisible = true;
            // 
            // buttonPin
            // 
            this.buttonPin.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("buttonPin.Appearance.Font")));
            this.buttonPin.Appearance.Options.UseFont = true;
            this.buttonPin.Checked = false;
            this.buttonPin.Image = global::PriraRio.Properties.Resources.Pin;
            resources.ApplyResources(this.buttonPin, "buttonPin");
            this.buttonPin.Name = "buttonPin";
            // 
            // OverviewDetailApplicationBWC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.buttonBlock);
            this.Controls.Add(this.bandwidthSliderUp);
            this.Controls.Add(this.bandwidthSliderDown);
            this.Controls.Add(this.comboBoxPriority);
            this.Controls.Add(this.buttonPin);
            this.Controls.Add(this.LabelApplicationName);
            this.Controls.Add(this.pictureBoxApplication);
            this.Name = "OverviewDetailApplicationBWC";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxPriority.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBoxApplication;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxPriority;
        private ValueAndCustomBandwidthSlider bandwidthSliderDown;
        private ValueAndCustomBandwidthSlider bandwidthSliderUp;
        private CheckedButton buttonPin;
        private CheckedButton buttonBlock;
        private DevExpress.XtraEditors.LabelControl LabelApplicationName;
    }
}
