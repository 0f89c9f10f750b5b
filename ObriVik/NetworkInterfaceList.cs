/*
 * Shows a read-only grid of network interfaces with their upload and download speed text. When Set
 * Values is clicked or the grid is double-clicked, it raises ButtonClicked with the focused row's
 * network name. After the handlers run, the grid re-reads its data source, so speed values changed
 * on the bound objects appear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using KillerTypes;
using PriraRio;

namespace ObriVik
{
  public partial class NetworkInterfaceList : DevExpress.XtraEditors.XtraForm {

    public NetworkInterfaceList(List<NetworkInterfaceSpeedDetail> ListNetworkInterfaceSpeedDetail) {
      InitializeComponent();

      DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

      gridView1.Appearance.Empty.BackColor = panelControl_Light.BackColor;
      gridView1.Appearance.Row.BackColor = panelControl_Light.BackColor;

      gridControl1.DataSource = ListNetworkInterfaceSpeedDetail;

      DevExpress.XtraGrid.Views.Base.ColumnView columnview = gridControl1.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
      // Designer captions are saved here because PopulateColumns rebuilds the columns from the
      // bound type's properties; they are then put back by index onto the first three generated
      // columns.
      string[] strColumnCaption = new string[]{
        columnview.Columns[0].Caption, columnview.Columns[1].Caption, columnview.Columns[2].Caption
      };

      columnview.PopulateColumns();

      for (int i = 0; i < strColumnCaption.Count(); i++) {
        columnview.Columns[i].Caption = strColumnCaption[i];
      }
    }

    public event EventHandler<DataEventArgs<string>> ButtonClicked;

    private void simpleButton_SetValues_Click(object sender, EventArgs e) {

      string strSelectedNetworkName = @"";

      DevExpress.XtraGrid.Views.Base.ColumnView columnview = gridControl1.MainView as DevExpress.XtraGrid.Views.Base.ColumnView;
      if( null != columnview ) {
        object oSelectedValue = columnview.GetFocusedRowCellValue( "NetworkName" );
        // Stays empty when no row is focused or the cell holds null.
        strSelectedNetworkName = ( oSelectedValue != null ) ? oSelectedValue.ToString() : "";
      }

      // The grid refreshes only when a subscriber exists, after the handlers have had a chance to
      // update the bound rows.
      if( ButtonClicked != null ) {
        ButtonClicked( this, new DataEventArgs<string>( strSelectedNetworkName ) );
        gridControl1.RefreshDataSource();
      }
    }

    private void gridControl1_DoubleClick(object sender, EventArgs e) {
      simpleButton_SetValues_Click(sender, e);
    }

    private void NetworkInterfaceList_SizeChanged(object sender, EventArgs e) {
      // Maximizing is undone at once, so the borderless form keeps its normal size.
      if (this.WindowState == FormWindowState.Maximized) {
        this.WindowState = FormWindowState.Normal;
      }
    }
  }


  /// <summary>
  /// Grid row type whose three public properties become the grid columns; NetworkName has a private
  /// setter, while the two speed strings can be changed by outside code before a refresh.
  /// </summary>
  public class NetworkInterfaceSpeedDetail
  {
    public NetworkInterfaceSpeedDetail(string strName, string strUploadSpeed, string strDownloadSpeed) {
      this.NetworkName = strName;
      this.UploadSpeed = strUploadSpeed;
      this.DownloadSpeed = strDownloadSpeed;
    }
    public string NetworkName { get; private set; }
    public string UploadSpeed { get; set; }
    public string DownloadSpeed { get; set; }
  }
}
