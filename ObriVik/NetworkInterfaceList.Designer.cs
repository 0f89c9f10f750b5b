using System.Windows.Forms;
using System;

namespace ObriVik
{
  public partial class NetworkInterfaceList : DevExpress.XtraEditors.XtraForm {
    // Required designer variable.
    private System.ComponentModel.IContainer components;

    // Clean up any resources being used.
    protected override void Dispose( bool disposing ) {
      if( disposing && (components != null) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObriVik.NetworkInterfaceList));
      this.gridControl1 = new DevExpress.XtraGrid.GridControl();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.NetworkName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.UploadSpeed = new DevExpress.XtraGrid.Columns.GridColumn();
      this.DownloadSpeed = new DevExpress.XtraGrid.Columns.GridColumn();
      this.simpleButton_OK = new PriraRio.CustomSimpleButton();
      this.simpleButton_SetValues = new PriraRio.CustomSimpleButton();
      this.panelControl_Light = new PriraRio.Panel_Skinned();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).BeginInit();
      this.panelControl_Light.SuspendLayout();
      this.SuspendLayout();
      // 
      // gridControl1
      // 
      resources.ApplyResources(this.gridControl1, "gridControl1");
      this.gridControl1.MainView = this.gridView1;
      this.gridControl1.Name = "gridControl1";
      this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
      this.gridControl1.DoubleClick += new System.EventHandler(this.gridControl1_DoubleClick);
      // 
      // gridView1
      // 
      this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NetworkName,
            this.UploadSpeed,
            this.DownloadSpeed});
      this.gridView1.GridControl = this.gridControl1;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsBehavior.Editable = false;
      this.gridView1.OptionsCustomization.AllowColumnMoving = false;
      this.gridView1.OptionsCustomization.AllowFilter = false;
      this.gridView1.OptionsCustomization.AllowGroup = false;
      this.gridView1.OptionsDetail.EnableMasterViewMode = false;
      this.gridView1.OptionsDetail.ShowDetailTabs = false;
      this.gridView1.OptionsMenu.EnableColumnMenu = false;
      this.gridView1.OptionsMenu.EnableFooterMenu = false;
      this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
      this.gridView1.OptionsNavigation.UseTabKey = false;
      this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView1.OptionsView.ShowDetailButtons = false;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridView1.OptionsView.ShowIndicator = false;
      this.gridView1.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
      // 
      // NetworkName
      // 
      resources.ApplyResources(this.NetworkName, "NetworkName");
      this.NetworkName.Name = "NetworkName";
      this.NetworkName.OptionsColumn.ReadOnly = true;
      this.NetworkName.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
      // 
      // UploadSpeed
      // 
      resources.ApplyResources(this.UploadSpeed, "UploadSpeed");
      this.UploadSpeed.Name = "UploadSpeed";
      this.UploadSpeed.OptionsColumn.ReadOnly = true;
      // 
      // DownloadSpeed
      // 
      resources.ApplyResources(this.DownloadSpeed, "DownloadSpeed");
      this.DownloadSpeed.Name = "DownloadSpeed";
      this.DownloadSpeed.OptionsColumn.ReadOnly = true;
      // 
      // simpleButton_OK
      // 
      resources.ApplyResources(this.simpleButton_OK, "simpleButton_OK");
      this.simpleButton_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.simpleButton_OK.Name = "simpleButton_OK";
      // 
      // simpleButton_SetValues
      // 
      resources.ApplyResources(this.simpleButton_SetValues, "simpleButton_SetValues");
      this.simpleButton_SetValues.Name = "simpleButton_SetValues";
      this.simpleButton_SetValues.Click += new System.EventHandler(this.simpleButton_SetValues_Click);
      // 
      // panelControl_Light
      // 
      this.panelControl_Light.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.panelControl_Light.Appearance.Options.UseBackColor = true;
      this.panelControl_Light.Controls.Add(this.gridControl1);
      resources.ApplyResources(this.panelControl_Light, "panelControl_Light");
      this.panelControl_Light.Name = "panelControl_Light";
      this.panelControl_Light.SkinItemName = "Panel_Light";
      // 
      // NetworkInterfaceList
      // 
      this.AcceptButton = this.simpleButton_OK;
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      resources.ApplyResources(this, "$this");
      this.Controls.Add(this.simpleButton_SetValues);
      this.Controls.Add(this.simpleButton_OK);
      this.Controls.Add(this.panelControl_Light);
      this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "NetworkInterfaceList";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.SizeChanged += new System.EventHandler(this.NetworkInterfaceList_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Light)).EndInit();
      this.panelControl_Light.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private PriraRio.CustomSimpleButton simpleButton_SetValues;
    private PriraRio.CustomSimpleButton simpleButton_OK;
    private DevExpress.XtraGrid.Columns.GridColumn NetworkName;
    private DevExpress.XtraGrid.Columns.GridColumn UploadSpeed;
    private DevExpress.XtraGrid.Columns.GridColumn DownloadSpeed;
    private PriraRio.Panel_Skinned panelControl_Light;

  }
}
