/*
 * Shows the Bluetooth devices found by a control-logic object in a grid, lets the user rename a
 * device, start a rescan, or open the Windows Bluetooth control panel. A scan goes through the
 * control-logic object: ScanForBluetoothDevices sets _bScanning, shows the scanning label and
 * calls UpdateDataAsync, and NotifyUIScanFinished clears the flag, rebuilds the grid's table from
 * BluetoothDevices and hides the label. UpdateDataSource will not rebuild while _bScanning is
 * true, so the flag has to be cleared before it is called. Grid rows are built in the same order
 * as BluetoothDevices. A rename uses the row handle to index both lists and stores the alias as a
 * configuration attribute keyed by the device's DeviceName.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using KillerUtils;
using KillerApplicationPortal;
using ZaldeLio;

using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using KillerAddIn;
using PriraRio;

namespace ObriVik
{
    public partial class Page_Bluetooth : DevExpress.XtraEditors.XtraUserControl, IKillerWindowedAddIn
    {

        /// <summary>
        /// Shared by every instance: when set, the next ShowPage(true) rebuilds the grid from the
        /// current device list and then clears the flag.
        /// </summary>
        public static bool bResetPage;
#region PRIVATE
        /// <summary>
        /// Prefix for the configuration key that holds a user's alias; the device's DeviceName is
        /// appended to it, so each device has its own key.
        /// </summary>
        public const string BTDEVICEINFO_BASE_CONFIG_STR = "KillerUI_BluetoothDeviceInfo_Name_";
        /// <summary>
        /// Fixed button color that the mouse and back-color handlers apply to both buttons: back
        /// color, mouse-over, mouse-down, and a zero border.
        /// </summary>
        public Color BTIntelBlue = Color.FromArgb(0, 113, 197);
        private Form _formParent;
        private ZaldeLio.IPrivoTia _IPrivoTia;
        /// <summary>
        /// Static, so the constructor passes whatever host an earlier Initialize call stored; on
        /// the first instance it can still be null at that point.
        /// </summary>
        private static IKillerAddInHost _IKillerAddInHost;
        private bool _bPageShowing;
        /// <summary>
        /// Volatile, so a read always sees the latest write. Scanning sets it, and the
        /// scan-finished callback clears it.
        /// </summary>
        private volatile bool _bScanning;
        private IBluetoothControlLogic _IBluetoothControlLogic;
        private KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();

#endregion

        //Make sure pass in settings from the client classes.
        public Page_Bluetooth(ZaldeLio.IPrivoTia IprivoTia)
        {
            // A null settings object is rejected before any control is built.
            if (IprivoTia == null)
            {
                throw new ArgumentNullException();
            }
            this._IPrivoTia = IprivoTia;

            // Must come first, because the following lines use the designer-created buttons and
            // labels.
            InitializeComponent();
            // Gives the connect button the same text color as the scan button.
            buttonConnect.ForeColor = buttonScan.ForeColor;
            // Starts with the scanning label hidden, since no scan has begun yet.
            UpdateUI(BluetoothIsScanning.NO);

            // The logic object receives this page as its last argument, so it has a reference back
            // to the UI it serves.
            this._IBluetoothControlLogic = new BluetoothControlLogic(this._IPrivoTia,
                                                                     _IKillerAddInHost,
                                                                     19,
                                                                     this);
        }

        //Part of IKillerWindowedAddIn
        public bool Initialize(IKillerAddInHost IkillerAddInHost, ZaldeLio.IPrivoTia IprivoTia)
        {
            // Stored in the static field, so instances created later get it through their
            // constructor.
            _IKillerAddInHost = IkillerAddInHost;

            //Pass the host's main window on as the parent form
            if (_IKillerAddInHost != null)
            {
                // The main window is forwarded only if it is a Form; otherwise the parent becomes
                // null.
                _formParent = _IKillerAddInHost.MainWindow as Form;
                if (_IBluetoothControlLogic != null)
                {
                    _IBluetoothControlLogic.FormParent = this._formParent;
                }
            }

            // Each Initialize call starts a scan, unless one is already running; the
            // ScanForBluetoothDevices guard ignores the request in that case.
            ScanForBluetoothDevices();

            // Always reports success, whether or not a host was supplied.
            return true;
        }

        public void NotifyUIScanFinished()
        {
            // Cleared before UpdateDataSource, which rebuilds the grid only when no scan is in
            // progress.
            this._bScanning = false;

            UpdateDataSource();
            UpdateUI(BluetoothIsScanning.NO);
        }


        /// <summary>
        /// ShowPage will be called when IKillerWindowedAddIn.AddInState is set.  If bShow parameter is 
        /// true, then the client will turn on the Page, and AddInState is set to KillerAddInState.STARTED.
        /// If bShow paramter is false, then the client will turn off the Page, and AddInState is set to 
        /// KillerAddInState.STOPPED.
        /// </summary>
        /// <param name="bShow"></param>
        public void ShowPage(bool bShow)
        {
            // Recorded first, because the AddInState getter reports STARTED or STOPPED from this
            // flag.
            _bPageShowing = bShow;
            if (_bPageShowing)
            {
                // The rebuild happens only when another part of the program has asked for a reset,
                // so showing the page usually keeps the existing rows and any edits.
                if (bResetPage)
                {
                    UpdateDataSource();
                    bResetPage = false;
                }

                //Update UI colours
                if (ApplicationModeUtils.GetApplicationMode() == UISkinMode.DARK)
                {
                    labelControl_scanning.ForeColor = Color.White;
                    labelControl_bluetooth.ForeColor = Color.White;
                    labelControl_connecting.ForeColor = Color.White;
                }
                else
                {
                    labelControl_scanning.ForeColor = Color.Black;
                    labelControl_bluetooth.ForeColor = Color.Black;
                    // Only the light branch sets the scan button's text color; the dark branch
                    // leaves it as it already is.
                    buttonScan.ForeColor = Color.White;
                    labelControl_connecting.ForeColor = Color.Black;
                }
            }
        }

        /// <summary>
        /// ID for the IKillerAddIn.  This has nothing to do with IKillerAddInFactory.ID.
        /// </summary>
        public string ID { get { return "Page_Bluetooth"; } }

        /// <summary>
        /// Title for the IKillerAddIn.  This has nthing to do with IKillerAddInFactory.Title.
        /// </summary>
        public string Title { get { return ""; } }

        /// <summary>
        /// Image for the IKillerWindowedAddIn.
        /// </summary>
        public DevExpress.Utils.Svg.SvgImage Image { get { return null; } }

        /// <summary>
        /// Not used, set to return MinimumSize.Width.
        /// </summary>
        public int PreferredWidth { get { return MinimumSize.Width; } }
        public event EventHandler PreferredWidthChanged;

        /// <summary>
        /// Help file page.  Do not include the .htm extension, just filename.
        /// </summary>
        public string HelpPage { get { return "Bluetooth"; } }

        /// <summary>
        /// Returns the help path unchanged.
        /// </summary>
        public String PreprocessHelpFilePath(string strHelpFilePath)
        {
            return strHelpFilePath;
        }

        /// <summary>
        /// Factory for this AddIn.  This is not currently used.
        /// </summary>
        public IKillerAddInFactory Factory { get { return null; } }

        /// <summary>
        /// IKillerAddIn.AddInState, call this after call Initialize().  On the first 
        /// time called, it might return KillerAddInState.UNKNOWN, even after setting
        /// the value.
        /// </summary>
        public KillerAddInState AddInState
        {
            get
            {
                // Derived only from _bPageShowing, so the state reflects the last ShowPage call.
                if (this._bPageShowing == false)
                {
                    return KillerAddInState.STOPPED;
                }
                return KillerAddInState.STARTED;
            }
            set
            {
                // Any value other than STARTED, including STOPPED or UNKNOWN, hides the page.
                ShowPage(value == KillerAddInState.STARTED);
            }
        }
        /// <summary>
        /// IKillerAddIn.AddInType, call this after call Initialize().  On the first 
        /// time called, it might return KillerAddInTypes.UKNOWN, even after setting
        /// the value.
        /// </summary>
        public KillerAddInTypes AddInType
        {
            get
            {
                return KillerAddInTypes.PAGE;
            }
        }

        /// <summary>
        /// Builds one row per entry of BluetoothDevices, in that list's order. The grid columns
        /// bind only Type, Name and Connected by field name, so the other columns are data kept
        /// with each row.
        /// </summary>
        private DataTable CreateDataTable()
        {
            // Create new DataTable instance.
            DataTable table = new DataTable();

            // Create new DataColumn, set DataType, ColumnName and add to DataTable.    
            table.Columns.Add("StrType", typeof(string));

            // Create second column.
            table.Columns.Add("Type", typeof(byte[]));

            // Create third column.
            table.Columns.Add("Name", typeof(string));

            // Create fourth column.
            table.Columns.Add("Connected", typeof(byte[]));

            // Create fifth column.
            table.Columns.Add("IsConnected", typeof(bool));

            // Create sixth column.
            table.Columns.Add("DeviceName", typeof(string));

            // Create seventh column.
            table.Columns.Add("IsRemembered", typeof(bool));

            // Create eigth column.
            table.Columns.Add("Address", typeof(string));

            //Init bt type, conn status icon
            byte[] bt_type_go = new byte[32];
            byte[] bt_conn_status_go = new byte[1];
            byte[] img_byte = new byte[1];
            bool bLightMode = false;
            // Checked once for the whole table, so every row uses icons from the same set.
            bLightMode = IsLightMode();

            // An empty device list yields a table with all its columns but no rows, which clears
            // the grid.
            foreach (BluetoothDeviceInfo BTInfo in this._IBluetoothControlLogic.BluetoothDevices)
            {
                // Each device type maps to its own icon; any type not listed falls to the
                // question-mark icon. The _LIGHT variants are used when IsLightMode reports true.
                if (bLightMode == false)
                {
                    switch (BTInfo.Type)
                    {
                        case BluetoothType.HEADSET:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_headset);
                            break;
                        case BluetoothType.KEYBOARD_MOUSE:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_keyboard);
                            break;
                        case BluetoothType.DISPLAY_AUDIO:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_audio);
                            break;
                        case BluetoothType.DISPLAY_MONITOR:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_display);
                            break;
                        default:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_question_mark);
                            break;
                    }
                }
                else
                {
                    switch (BTInfo.Type)
                    {
                        //Supply LIGHT-MODE icon variants
                        case BluetoothType.HEADSET:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_headset_LIGHT);
                            break;
                        case BluetoothType.KEYBOARD_MOUSE:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_keyboard_LIGHT);
                            break;
                        case BluetoothType.DISPLAY_AUDIO:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_audio_LIGHT);
                            break;
                        case BluetoothType.DISPLAY_MONITOR:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_display_LIGHT);
                            break;
                        default:
                            img_byte = this.ImageToByteArray(Properties.Resources.icon_bluetooth_question_mark_LIGHT);
                            break;
                    }
                }

                // The connection column shows a connected icon or an empty icon. The raw bool is
                // also stored, in the IsConnected column.
                if (BTInfo.Connected == true)
                {
                    if (bLightMode == false)
                    {
                        bt_conn_status_go = this.ImageToByteArray(Properties.Resources.icon_bluetooth_connected);
                    }
                    else
                    {
                        bt_conn_status_go = this.ImageToByteArray(Properties.Resources.icon_bluetooth_connected_LIGHT);
                    }
                }
                else
                {
                    if (bLightMode == false)
                    {
                        bt_conn_status_go = this.ImageToByteArray(Properties.Resources.icon_bluetooth_empty);
                    }
                    else
                    {
                        bt_conn_status_go = this.ImageToByteArray(Properties.Resources.icon_bluetooth_empty_LIGHT);
                    }
                }

                // Values follow the column order above. IsRemembered is always written as false,
                // and Address is stored as text.
                table.Rows.Add(new Object[]
                {
                    BTInfo.Type.ToString(),
                        img_byte,
                        BTInfo.Name,
                        bt_conn_status_go,
                        BTInfo.Connected,
                        BTInfo.DeviceName,
                        false,
                        BTInfo.Address.ToString()
                });
            }

            return table;
        }

        /// <summary>
        /// Pass in an Image, return the equivalent as a byte[]
        /// </summary>
        /// <param name="Image"></param>
        /// <returns></returns>
        private byte[] ImageToByteArray(System.Drawing.Image Image)
        {
            // The stream is disposed when the block ends. ToArray has already copied its bytes
            // into a new array, so the result outlives the stream.
            using (MemoryStream ms = new MemoryStream())
            {
                // Saves in the image's own RawFormat, so each resource icon keeps its original
                // encoding in the byte column.
                Image.Save(ms, Image.RawFormat);
                return ms.ToArray();
            }
        }

        private void ScanForBluetoothDevices()
        {
            if (this._IBluetoothControlLogic != null)
            {
                // Ignores a request while a scan is running, so clicking Scan repeatedly does not
                // start overlapping updates.
                if (this._bScanning == false)
                {
                    // Set before the asynchronous update starts, so a scan-finished callback
                    // cannot run before the flag is up and later be overwritten by it.
                    this._bScanning = true;
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(19, 1, 105);
                    UpdateUI(BluetoothIsScanning.YES);
                    // Returns at once; the rows are refreshed later, through NotifyUIScanFinished.
                    this._IBluetoothControlLogic.UpdateDataAsync();
                }
            }
        }

        /// <summary>
        /// Updates the UI.  When scanning is occurring, want to let the user know
        /// that the UI is busy, so enable/disable any necessary controls.
        /// </summary>
        /// <param name="bScanning"></param>
        private void UpdateUI(BluetoothIsScanning bScanning)
        {
            //If scanning, show the scanning label, otherwise hide it
            if (bScanning == BluetoothIsScanning.YES)
            {
                // The label is hidden and disabled together, so it cannot react to input while it
                // is not shown.
                this.labelControl_scanning.Visible = true;
                this.labelControl_scanning.Enabled = true;
            }
            else
            {
                this.labelControl_scanning.Visible = false;
                this.labelControl_scanning.Enabled = false;
            }

            //Refresh for changes to take place
            this.labelControl_scanning.Refresh();
        }


        private void buttonScan_Click(object sender, EventArgs e)
        {
            // Records the click and then starts a scan through the same guarded path that
            // Initialize uses.
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData<int>(19, 3, 105, 0, 0);
            ScanForBluetoothDevices();
        }

        //Bluetooth "Connect" Button UI UPDATES
        private void buttonScan_BackColorChanged(object sender, EventArgs e)
        {
            // Puts back the fixed blue on both buttons whenever the scan button's back color
            // changes, so a theme or skin change does not recolor them.
            buttonScan.BackColor = this.BTIntelBlue;
            buttonScan.FlatAppearance.MouseOverBackColor = this.BTIntelBlue;
            buttonScan.FlatAppearance.BorderSize = 0;
            buttonScan.FlatAppearance.MouseDownBackColor = this.BTIntelBlue;
            buttonConnect.BackColor = this.BTIntelBlue;
            buttonConnect.FlatAppearance.MouseOverBackColor = this.BTIntelBlue;
            buttonConnect.FlatAppearance.BorderSize = 0;
            buttonConnect.FlatAppearance.MouseDownBackColor = this.BTIntelBlue;
        }
        /// <summary>
        /// Same color reset as the back-color handler, applied when the pointer hovers over the
        /// scan button.
        /// </summary>
        private void buttonScan_MouseHover(object sender, EventArgs e)
        {
            buttonScan.BackColor = this.BTIntelBlue;
            buttonScan.FlatAppearance.MouseOverBackColor = this.BTIntelBlue;
            buttonScan.FlatAppearance.BorderSize = 0;
            buttonScan.FlatAppearance.MouseDownBackColor = this.BTIntelBlue;
            buttonConnect.BackColor = this.BTIntelBlue;
            buttonConnect.FlatAppearance.MouseOverBackColor = this.BTIntelBlue;
            buttonConnect.FlatAppearance.BorderSize = 0;
            buttonConnect.FlatAppearance.MouseDownBackColor = this.BTIntelBlue;
        }
        /// <summary>
        /// Same color reset again, applied on a mouse click, alongside the Click handler that
        /// starts the scan.
        /// </summary>
        private void buttonScan_MouseClick(object sender, MouseEventArgs e)
        {
            buttonScan.BackColor = this.BTIntelBlue;
            buttonScan.FlatAppearance.MouseOverBackColor = this.BTIntelBlue;
            buttonScan.FlatAppearance.BorderSize = 0;
            buttonScan.FlatAppearance.MouseDownBackColor = this.BTIntelBlue;
            buttonConnect.BackColor = this.BTIntelBlue;
            buttonConnect.FlatAppearance.MouseOverBackColor = this.BTIntelBlue;
            buttonConnect.FlatAppearance.BorderSize = 0;
            buttonConnect.FlatAppearance.MouseDownBackColor = this.BTIntelBlue;
        }

        /// <summary>
        /// Handles edits that are committed in the grid. Type and Connected have editing turned off
        /// in the designer, so Name is the only column a user can change.
        /// </summary>
        private void gridView_bluetooth_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int nRowHandle = e.RowHandle;
            string strColumnFieldName = e.Column.FieldName;

            if (strColumnFieldName == "Name")
            {
                // Trimmed, so "  Phone " is saved as "Phone", and input made only of spaces
                // becomes empty, which is handled as removing the alias.
                string strEditedDeviceName = e.Value.ToString().Trim();
                // The row handle indexes BluetoothDevices directly, which works because
                // CreateDataTable adds rows in list order and sorting and filtering are turned off
                // in the designer.
                string strActualDeviceName = _IBluetoothControlLogic.BluetoothDevices[nRowHandle].DeviceName;
                // Reads the Original version of the row, which is the value from the last
                // AcceptChanges. For example, if the row was loaded as "Headset" and the user
                // types "Headset " again, the trimmed text matches and nothing is saved.
                string strORIGINALAliasDeviceName = ((System.Data.DataView)this.gridView_bluetooth.DataSource).Table.Rows[nRowHandle][strColumnFieldName, DataRowVersion.Original].ToString();

                //Updates will persist IF changed
                if (strEditedDeviceName != strORIGINALAliasDeviceName)
                {
                    // The tracking event is recorded only when the text really differs from the
                    // stored value.
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(19, 7, 106);
                    // The key uses the device's DeviceName, not its displayed alias, so the key
                    // stays the same across renames.
                    string strRegKey = BTDEVICEINFO_BASE_CONFIG_STR + strActualDeviceName;
                    DataTable bt_dt = (System.Data.DataTable)this.gridControl_bluetooth.DataSource; //bluetooth data table
                    // An empty edit removes the stored alias, and the row then shows the device's
                    // actual DeviceName again.
                    if (strEditedDeviceName == "")
                    {
                        ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "COM Call - ConfigurationManager.RemoveConfigurationAttribute", "D:\\jenk17\\workspace\\wsg-cit\\Killer_REL_3.6\\src\\LanteTec_Application\\Application\\ClassLibrary\\ObriVik\\Page_Bluetooth.cs", 337);
                        // On failure the row is left as edited, and its Original value stays as it
                        // was.
                        bool bRet = this._IPrivoTia.ConfigurationManager.RemoveConfigurationAttribute(strRegKey); //delete bluetooth reg.

                        //RESTORE ORIGINAL
                        if (bRet == true)
                        {
                            //UI Update                                          
                            bt_dt.Rows[nRowHandle].BeginEdit();
                            bt_dt.Rows[nRowHandle][2] = strActualDeviceName; //Column 2 is the Name column
                            bt_dt.Rows[nRowHandle].EndEdit();
                            // Makes the restored name the new Original value, so the next edit is
                            // compared against it.
                            bt_dt.Rows[nRowHandle].AcceptChanges();
                            this.gridControl_bluetooth.Refresh();
                        }
                    }
                    else
                    {
                        ETWController.LOG(ETW_PROVIDER_NAME.OBRIVIK, "COM Call - ConfigurationManager.SetConfigurationAttribute", "D:\\jenk17\\workspace\\wsg-cit\\Killer_REL_3.6\\src\\LanteTec_Application\\Application\\ClassLibrary\\ObriVik\\Page_Bluetooth.cs", 350);
                        // Stores the trimmed alias under the device's key. On failure the row is
                        // left as edited, and its Original value stays as it was.
                        bool bRet = this._IPrivoTia.ConfigurationManager.SetConfigurationAttribute(strRegKey, strEditedDeviceName); //bluetooth reg.

                        if (bRet == true)
                        {
                            //update UI                           
                            bt_dt.Rows[nRowHandle].BeginEdit();
                            bt_dt.Rows[nRowHandle][2] = strEditedDeviceName; //Column 2 is the Name column
                            bt_dt.Rows[nRowHandle].EndEdit();
                            // Accepting after the write makes the saved alias the baseline for
                            // later comparisons; it also replaces the untrimmed text the user
                            // typed.
                            bt_dt.Rows[nRowHandle].AcceptChanges();
                            this.gridControl_bluetooth.Refresh();
                        }
                    }

                }
            }
        }

        //Clear and Recreate the datatable that feeds the grid
        private void UpdateDataSource()
        {
            //We need to refresh the data in the Datasource
            if (this._bScanning == false)
            {
                DataTable bt_dt = new DataTable();
                // The grid is first detached from the old table, then bound to the newly built
                // one.
                gridControl_bluetooth.DataSource = null;
                bt_dt = CreateDataTable();
                // Accepting at once marks every loaded value as Original; the rename handler
                // compares edits against that baseline.
                bt_dt.AcceptChanges();
                gridControl_bluetooth.DataSource = bt_dt;
                this.gridControl_bluetooth.Refresh();
            }
        }

        //check for utility UI theme
        private bool IsLightMode()
        {
            bool bLightMode = false;
            // Compares the grid's back-color Name with one fixed string; any other name counts as
            // light mode and selects the _LIGHT icons.
            if (this.gridControl_bluetooth.BackColor.Name != "ff000000")
            {
                bLightMode = true;
                return bLightMode;
            }
            else
            {
                return bLightMode;
            }
        }

        //Launch the Windows Bluetooth settings panel
        void buttonConnect_Click(object sender, EventArgs e)
        {
            // Runs the control-panel program with the Bluetooth applet as its argument. Shell
            // execution lets the system resolve the program and open it as a separate process.
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo("control", @"bthProps.cpl")
            {
                UseShellExecute = true
            };
            System.Diagnostics.Process.Start(startInfo);
        }

        /// <summary>
        /// Explicit interface member that reads and writes the control's own Parent, so assigning
        /// it through the interface places the page inside the given container.
        /// </summary>
        Control IKillerWindowedAddIn.Parent
        {
            get
            {
                return base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
    }
}
