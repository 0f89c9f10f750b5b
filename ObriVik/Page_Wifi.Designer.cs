using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Designer;
namespace ObriVik
{
    partial class Page_Wifi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Page_Wifi));
            DevExpress.XtraEditors.RangeControlRange rangeControlRange1 = new DevExpress.XtraEditors.RangeControlRange();
            this.rangeControl1 = new DevExpress.XtraEditors.RangeControl();
            this.numericChartRangeControlClient1 = new DevExpress.XtraEditors.NumericChartRangeControlClient();
            this.radioGroup1 = new DevExpress.XtraEditors.RadioGroup();
            this.chartControl1 = new DevExpress.XtraCharts.ChartControl();
            this.panelControl_Graph = new PriraRio.Panel_Skinned();
            this.panelControl_TitleGradient1 = new DevExpress.XtraEditors.PanelControl();
            this.toggleSwitch_ShowMyAccessPoints = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_FilterBy = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Body = new PriraRio.Panel_Skinned();
            this.labelControl_PanelPattern = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.rangeControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericChartRangeControlClient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Graph)).BeginInit();
            this.panelControl_Graph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowMyAccessPoints.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FilterBy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).BeginInit();
            this.panelControl_Body.SuspendLayout();
            this.SuspendLayout();
            // 
            // rangeControl1
            // 
            this.rangeControl1.AllowAnimation = false;
            this.rangeControl1.AllowPanMode = false;
            resources.ApplyResources(this.rangeControl1, "rangeControl1");
            this.rangeControl1.Client = this.numericChartRangeControlClient1;
            this.rangeControl1.Name = "rangeControl1";
            rangeControlRange1.Maximum = 9D;
            rangeControlRange1.Minimum = 0D;
            rangeControlRange1.Owner = this.rangeControl1;
            this.rangeControl1.SelectedRange = rangeControlRange1;
            this.rangeControl1.ShowZoomScrollBar = false;
            this.rangeControl1.RangeChanged += new DevExpress.XtraEditors.RangeChangedEventHandler(this.rangeControl1_RangeChanged);
            // 
            // numericChartRangeControlClient1
            // 
            this.numericChartRangeControlClient1.Range.Auto = false;
            this.numericChartRangeControlClient1.Range.Max = 10D;
            this.numericChartRangeControlClient1.Range.Min = 0D;
            // 
            // radioGroup1
            // 
            resources.ApplyResources(this.radioGroup1, "radioGroup1");
            this.radioGroup1.Name = "radioGroup1";
            this.radioGroup1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioGroup1.Properties.Appearance.FontSizeDelta = ((int)(resources.GetObject("radioGroup1.Properties.Appearance.FontSizeDelta")));
            this.radioGroup1.Properties.Appearance.Options.UseBackColor = true;
            this.radioGroup1.Properties.Appearance.Options.UseFont = true;
            this.radioGroup1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup1.Properties.Items"), resources.GetString("radioGroup1.Properties.Items1")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup1.Properties.Items2"), resources.GetString("radioGroup1.Properties.Items3")),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(resources.GetObject("radioGroup1.Properties.Items4"), resources.GetString("radioGroup1.Properties.Items5"))});
            this.radioGroup1.Properties.ItemsLayout = DevExpress.XtraEditors.RadioGroupItemsLayout.Flow;
            this.radioGroup1.SelectedIndexChanged += new System.EventHandler(this.radioGroup1_SelectedIndexChanged);
            // 
            // chartControl1
            // 
            resources.ApplyResources(this.chartControl1, "chartControl1");
            this.chartControl1.BackColor = System.Drawing.Color.Transparent;
            this.chartControl1.BorderOptions.Visibility = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl1.CrosshairEnabled = DevExpress.Utils.DefaultBoolean.False;
            this.chartControl1.CrosshairOptions.ShowArgumentLine = false;
            this.chartControl1.IndicatorsPaletteRepository.Add("Palette 1", new DevExpress.XtraCharts.Palette("Palette 1", DevExpress.XtraCharts.PaletteScaleMode.Repeat, new DevExpress.XtraCharts.PaletteEntry[] {
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Red, System.Drawing.Color.Red),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Yellow, System.Drawing.Color.Yellow),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.White, System.Drawing.Color.White),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Blue, System.Drawing.Color.Blue),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255))))), System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Lime, System.Drawing.Color.Lime),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0))))), System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))))),
            new DevExpress.XtraCharts.PaletteEntry(System.Drawing.Color.Aqua, System.Drawing.Color.Aqua)}));
            this.chartControl1.Legend.Font = ((System.Drawing.Font)(resources.GetObject("chartControl1.Legend.Font")));
            this.chartControl1.Legend.Name = "Default Legend";
            this.chartControl1.Name = "chartControl1";
            this.chartControl1.PaletteName = "Aspect";
            this.chartControl1.SelectionMode = DevExpress.XtraCharts.ElementSelectionMode.Single;
            this.chartControl1.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl1.TabStop = false;
            this.chartControl1.ObjectSelected += new DevExpress.XtraCharts.HotTrackEventHandler(this.chartControl1_ObjectSelected);
            this.chartControl1.ObjectHotTracked += new DevExpress.XtraCharts.HotTrackEventHandler(this.chartControl1_ObjectHotTracked);
            // 
            // panelControl_Graph
            // 
            resources.ApplyResources(this.panelControl_Graph, "panelControl_Graph");
            this.panelControl_Graph.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.panelControl_Graph.Appearance.Options.UseBackColor = true;
            this.panelControl_Graph.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Graph.Controls.Add(this.panelControl_TitleGradient1);
            this.panelControl_Graph.Controls.Add(this.toggleSwitch_ShowMyAccessPoints);
            this.panelControl_Graph.Controls.Add(this.labelControl6);
            this.panelControl_Graph.Controls.Add(this.checkEdit_FilterBy);
            this.panelControl_Graph.Controls.Add(this.comboBoxEdit1);
            this.panelControl_Graph.Controls.Add(this.rangeControl1);
            this.panelControl_Graph.Controls.Add(this.labelControl1);
            this.panelControl_Graph.Controls.Add(this.chartControl1);
            this.panelControl_Graph.Controls.Add(this.radioGroup1);
            this.panelControl_Graph.Name = "panelControl_Graph";
            this.panelControl_Graph.SkinItemName = "Panel_Section";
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
            // toggleSwitch_ShowMyAccessPoints
            // 
            resources.ApplyResources(this.toggleSwitch_ShowMyAccessPoints, "toggleSwitch_ShowMyAccessPoints");
            this.toggleSwitch_ShowMyAccessPoints.Name = "toggleSwitch_ShowMyAccessPoints";
            this.toggleSwitch_ShowMyAccessPoints.Properties.AccessibleName = resources.GetString("toggleSwitch_ShowMyAccessPoints.Properties.AccessibleName");
            this.toggleSwitch_ShowMyAccessPoints.Properties.AllowThumbAnimation = false;
            this.toggleSwitch_ShowMyAccessPoints.Properties.Appearance.Options.UseBorderColor = true;
            this.toggleSwitch_ShowMyAccessPoints.Properties.Appearance.Options.UseTextOptions = true;
            this.toggleSwitch_ShowMyAccessPoints.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceFocused.BorderColor = System.Drawing.Color.SteelBlue;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceFocused.Options.UseTextOptions = true;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceFocused.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.toggleSwitch_ShowMyAccessPoints.Properties.AppearanceReadOnly.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.toggleSwitch_ShowMyAccessPoints.Properties.EditorToThumbWidthRatio = 2F;
            this.toggleSwitch_ShowMyAccessPoints.Properties.OffText = resources.GetString("toggleSwitch_ShowMyAccessPoints.Properties.OffText");
            this.toggleSwitch_ShowMyAccessPoints.Properties.OnText = resources.GetString("toggleSwitch_ShowMyAccessPoints.Properties.OnText");
            this.toggleSwitch_ShowMyAccessPoints.Properties.ThumbWidth = 20;
            this.toggleSwitch_ShowMyAccessPoints.Toggled += new System.EventHandler(this.toggleSwitch_ShowMyAccessPoints_Toggled);
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl6.Appearance.FontSizeDelta")));
            this.labelControl6.Appearance.Options.UseFont = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl6.AppearanceDisabled.Options.UseTextOptions = true;
            this.labelControl6.AppearanceDisabled.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl6.AppearanceHovered.Options.UseTextOptions = true;
            this.labelControl6.AppearanceHovered.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl6.AppearancePressed.Options.UseTextOptions = true;
            this.labelControl6.AppearancePressed.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // checkEdit_FilterBy
            // 
            resources.ApplyResources(this.checkEdit_FilterBy, "checkEdit_FilterBy");
            this.checkEdit_FilterBy.Name = "checkEdit_FilterBy";
            this.checkEdit_FilterBy.Properties.Caption = resources.GetString("checkEdit_FilterBy.Properties.Caption");
            this.checkEdit_FilterBy.CheckedChanged += new System.EventHandler(this.checkEdit_FilterBy_CheckedChanged);
            // 
            // comboBoxEdit1
            // 
            resources.ApplyResources(this.comboBoxEdit1, "comboBoxEdit1");
            this.comboBoxEdit1.Name = "comboBoxEdit1";
            this.comboBoxEdit1.Properties.AutoComplete = false;
            this.comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit1.Properties.Buttons"))))});
            this.comboBoxEdit1.Properties.Items.AddRange(new object[] {
            resources.GetString("comboBoxEdit1.Properties.Items"),
            resources.GetString("comboBoxEdit1.Properties.Items1"),
            resources.GetString("comboBoxEdit1.Properties.Items2")});
            this.comboBoxEdit1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEdit1_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl1.Appearance.FontSizeDelta")));
            this.labelControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl1.Appearance.FontStyleDelta")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Name = "labelControl1";
            // 
            // panelControl_Body
            // 
            this.panelControl_Body.Appearance.BackColor = System.Drawing.Color.Green;
            this.panelControl_Body.Appearance.Options.UseBackColor = true;
            this.panelControl_Body.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Body.Controls.Add(this.panelControl_Graph);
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
            // Page_Wifi
            // 
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("Page_Wifi.Appearance.GradientMode")));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelControl_Body);
            resources.ApplyResources(this, "$this");
            this.Name = "Page_Wifi";
            this.Load += new System.EventHandler(this.Page_Wifi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rangeControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericChartRangeControlClient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Graph)).EndInit();
            this.panelControl_Graph.ResumeLayout(false);
            this.panelControl_Graph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_TitleGradient1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_ShowMyAccessPoints.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_FilterBy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Body)).EndInit();
            this.panelControl_Body.ResumeLayout(false);
            this.panelControl_Body.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.RadioGroup radioGroup1;
        private DevExpress.XtraCharts.ChartControl chartControl1;
        private PriraRio.Panel_Skinned panelControl_Graph;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1;
        private DevExpress.XtraEditors.RangeControl rangeControl1;
        private DevExpress.XtraEditors.NumericChartRangeControlClient numericChartRangeControlClient1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_FilterBy;
        private PriraRio.Panel_Skinned panelControl_Body;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_ShowMyAccessPoints;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PanelControl panelControl_TitleGradient1;
        private DevExpress.XtraEditors.LabelControl labelControl_PanelPattern;
    }
}
