namespace PriraRio
{
    partial class SettingsInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsInfo));
            this.gridControl_top = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.labelControl_title = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_settings = new CustomSimpleButton();
            this.gridControl_bottom = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_top)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_bottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl_top
            // 
            resources.ApplyResources(this.gridControl_top, "gridControl_top");
            this.gridControl_top.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridControl_top.MainView = this.gridView1;
            this.gridControl_top.Name = "gridControl_top";
            this.gridControl_top.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView1.GridControl = this.gridControl_top;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView1.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView1.OptionsView.ShowColumnHeaders = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // labelControl_title
            // 
            this.labelControl_title.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_title.Appearance.Font")));
            resources.ApplyResources(this.labelControl_title, "labelControl_title");
            this.labelControl_title.Name = "labelControl_title";
            // 
            // simpleButton_settings
            // 
            resources.ApplyResources(this.simpleButton_settings, "simpleButton_settings");
            this.simpleButton_settings.Name = "simpleButton_settings";
            // 
            // gridControl_bottom
            // 
            resources.ApplyResources(this.gridControl_bottom, "gridControl_bottom");
            this.gridControl_bottom.MainView = this.gridView2;
            this.gridControl_bottom.Name = "gridControl_bottom";
            this.gridControl_bottom.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView2.GridControl = this.gridControl_bottom;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridView2.OptionsSelection.UseIndicatorForSelection = false;
            this.gridView2.OptionsView.ShowColumnHeaders = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.OptionsView.ShowIndicator = false;
            // 
            // SettingsInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gridControl_bottom);
            this.Controls.Add(this.simpleButton_settings);
            this.Controls.Add(this.labelControl_title);
            this.Controls.Add(this.gridControl_top);
            this.Name = "SettingsInfo";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_top)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_bottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControl_top;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.LabelControl labelControl_title;
        private DevExpress.XtraEditors.SimpleButton simpleButton_settings;
        private DevExpress.XtraGrid.GridControl gridControl_bottom;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
    }
}
