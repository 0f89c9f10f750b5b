/*
 * A DevExpress user control that shows one network's title and up/down speeds and, below them, the
 * settings of one adapter picked from a combo. The ListNetworks setter fills the top area from the
 * first network and stores its ID in Data, which the button's click handler passes on through
 * ButtonClicked. The ListDeviceSettings setter compares adapter types, may clear the combo items,
 * and lets UpdateDeviceSettings rebuild the adapter names when the count changed. It then fills
 * the detail rows from the selected adapter, or blanks them for an empty list. The combo's
 * SelectedIndexChanged handler, wired in InitializeComponent, refreshes the same rows when the
 * user picks another adapter.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using KillerTypes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace PriraRio
{
    public class NetworkInfoSettingsDetail : DevExpress.XtraEditors.XtraUserControl, INetworkInfoSettingsDetail
    {
        /// <summary>
        /// InitializeComponent must run first, because it creates simpleButton1; subscribing before
        /// it would dereference a null field.
        /// </summary>
        public NetworkInfoSettingsDetail()
        {
            InitializeComponent();
            // Click is hooked here rather than in InitializeComponent.
            simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
        }

        /// <summary>
        /// Carries the value of Data at the moment of the click, so listeners get the ID of
        /// whatever network ListNetworks last put at index 0.
        /// </summary>
        public event EventHandler<DataEventArgs<int>> ButtonClicked;

        /// <summary>
        /// Passes Data so the listener can tell which item the button belongs to. With no
        /// subscribers, nothing happens.
        /// </summary>
        void simpleButton1_Click(object sender, EventArgs e)
        {
            if (ButtonClicked != null)
                ButtonClicked(this, new DataEventArgs<int>(this.Data));
        }

        /// <summary>
        /// Read at click time, not captured when the list is set, so assigning Data directly
        /// changes what the next click reports. Until anything sets it, it is 0.
        /// </summary>
        public int Data { get; set; }

        /// <summary>
        /// No backing field: the label's text is the stored value, so the getter returns exactly
        /// what is on screen.
        /// </summary>
        public string Title
        {
            get
            {
                return labelControl_Title.Text;
            }
            set
            {
                labelControl_Title.Text = value;
            }
        }

        /// <summary>
        /// The speed text is shown as given, with no parsing or units added.
        /// </summary>
        public string UploadSpeed
        {
            get
            {
                return labelControl_Up.Text;
            }
            set
            {
                labelControl_Up.Text = value;
            }
        }

        public string DownloadSpeed
        {
            get
            {
                return labelControl_Down.Text;
            }
            set
            {
                labelControl_Down.Text = value;
            }
        }

        /// <summary>
        /// The setter keeps a reference to the caller's list. Later edits to that list change what
        /// the getter returns, but the labels only change on the next assignment.
        /// </summary>
        List<INetworkDisplayInfo> _listNetworks = new List<INetworkDisplayInfo>();

        /// <summary>
        /// Shows the first network: its name as the title, its speeds, its ID as Data (what the button reports) and
        /// whether its speed button is enabled. A null list is ignored.
        /// </summary>
        public List<INetworkDisplayInfo> ListNetworks
        {
            get { return _listNetworks; }
            set
            {
                if (value != null)
                {
                    _listNetworks = value;
                    // An empty list is still stored, but the title, speeds, Data and button state
                    // from the previous list stay as they were.
                    if (_listNetworks.Count > 0)
                    {
                        // Only index 0 is displayed; any further networks are kept in the list but
                        // never shown.
                        Title = _listNetworks[0].Name;
                        UploadSpeed = _listNetworks[0].UploadSpeed;
                        DownloadSpeed = _listNetworks[0].DownloadSpeed;
                        Data = _listNetworks[0].ID;
                        // A disabled button raises no Click from the user, so no ButtonClicked
                        // event fires for a network whose SpeedButtonEnabled is false.
                        simpleButton1.Enabled = _listNetworks[0].SpeedButtonEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Item i of the combo names entry i of this list; every index lookup in this class relies
        /// on that pairing.
        /// </summary>
        List<INetworkInterfaceDeviceSettingsDetail> _listDeviceSettings = new List<INetworkInterfaceDeviceSettingsDetail>();
        int _EnabledDevices = 3;

        /// <summary>
        /// Compares Type at each index and stops at the first mismatch. For example, [Wi-Fi,
        /// Ethernet] against [Ethernet, Wi-Fi] gives false at index 0, so the same adapters in a
        /// new order are treated as different.
        /// </summary>
        private bool TypesSameOrderAndCount(List<INetworkInterfaceDeviceSettingsDetail> listDeviceSettings)
        {
            bool bTypesMatch = false;
            // Returns false when either list is null or the counts differ. Two empty lists count
            // as matching.
            if (_listDeviceSettings != null && listDeviceSettings != null && _listDeviceSettings.Count == listDeviceSettings.Count)
            {
                bTypesMatch = true;
                for (int i = 0; i < _listDeviceSettings.Count; i++)
                {
                    if (_listDeviceSettings[i].Type != listDeviceSettings[i].Type)
                    {
                        bTypesMatch = false;
                        break;
                    }
                }
            }
            return bTypesMatch;
        }

        public List<INetworkInterfaceDeviceSettingsDetail> ListDeviceSettings
        {
            get
            {
                return _listDeviceSettings;
            }
            set
            {
                // A null list is ignored, and the previous adapters stay on screen.
                if (value != null)
                {
                    // UpdateDeviceSettings rebuilds the names only when the item count differs
                    // from the list count. Clearing the items here forces that rebuild whenever
                    // the types change order or count. With matching types, the items and the
                    // selection stay, and only the values are refreshed below.
                    if (!TypesSameOrderAndCount(value))
                        AdapterComboBoxEdit.Properties.Items.Clear();
                    _listDeviceSettings = value;
                    UpdateDeviceSettings();
                    // After a rebuild, UpdateDeviceSettings has already filled the details through
                    // the handler. This call matters when the items were kept, as it pushes the
                    // new values of the still-selected adapter to the labels.
                    if (_listDeviceSettings != null && _listDeviceSettings.Count > 0 && AdapterComboBoxEdit.SelectedIndex < _listDeviceSettings.Count)
                    {
                        UpdateNetworkInterfaceDeviceSettingsDetail(_listDeviceSettings[AdapterComboBoxEdit.SelectedIndex], AdapterComboBoxEdit.SelectedIndex);
                    }
                    else if (_listDeviceSettings != null && _listDeviceSettings.Count == 0)
                    {
                        // An empty list gives an empty combo and no rebuild, so the details are
                        // cleared here instead.
                        ClearNetworkInterfaceDeviceSettingsDetail();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the combo names from the stored list, fixes the selection, refreshes the
        /// details and sets the drop-down button. It does all of this only when the combo's item
        /// count differs from the list count.
        /// </summary>
        private void UpdateDeviceSettings()
        {
            int iDevices = 0;
            if (_listDeviceSettings != null)
            {
                iDevices = _listDeviceSettings.Count;
                // An equal count leaves the names and the current selection untouched.
                if (iDevices != AdapterComboBoxEdit.Properties.Items.Count)
                {
                    // Old names must go first, because the duplicate check below looks at what is
                    // already in the items.
                    AdapterComboBoxEdit.Properties.Items.Clear();
                    // This replaces the starting value of 3 on every rebuild. After a rebuild it
                    // equals the list count.
                    _EnabledDevices = iDevices;
                    // Counts repeated entries across all types, so the suffix is that counter plus
                    // one, not a per-type number.
                    int iType = 1;
                    for (int i = 0; i < _EnabledDevices; i++)
                    {
                        if (AdapterComboBoxEdit.Properties.Items.Contains(_listDeviceSettings[i].Type))
                        {
                            // Repeated types get a number from one counter shared by all types,
                            // starting at 2. Types Wi-Fi, Wi-Fi, Ethernet, Ethernet give "Wi-Fi",
                            // "Wi-Fi 2", "Ethernet", "Ethernet 3". Contains matches only the plain
                            // type text, so only the first of each type keeps it unchanged.
                            AdapterComboBoxEdit.Properties.Items.Add(_listDeviceSettings[i].Type + " " + (iType + 1).ToString());
                            iType++;
                        }
                        else
                        {
                            AdapterComboBoxEdit.Properties.Items.Add(_listDeviceSettings[i].Type);
                        }
                    }

                    // Clamps a stale or missing selection. When 4 adapters shrink to 2, an index
                    // of 3 is greater than 1, so the first adapter is selected; an index of -1
                    // also becomes 0.
                    if (AdapterComboBoxEdit.SelectedIndex > _EnabledDevices - 1 || AdapterComboBoxEdit.SelectedIndex == -1)
                        AdapterComboBoxEdit.SelectedIndex = 0;
                    // Called directly so the details follow the rebuilt list even when the
                    // selected index did not change. The handler ignores its arguments, so nulls
                    // are passed.
                    AdapterComboBoxEdit_SelectedIndexChanged(null, null);

                    // The drop-down button shows only when there is more than one adapter to pick
                    // from.
                    if (_EnabledDevices > 1)
                        AdapterComboBoxEdit.Properties.Buttons[0].Visible = true;
                    else
                        AdapterComboBoxEdit.Properties.Buttons[0].Visible = false;
                }
            }
        }

        /// <summary>
        /// Blanks every value and the combo text, and hides the wireless rows. The captions of the
        /// remaining rows stay visible.
        /// </summary>
        private void ClearNetworkInterfaceDeviceSettingsDetail()
        {
            labelControl_IPV4Address.Text = "";
            labelControl_IPV6Address.Text = "";
            labelControl_Gateway.Text = "";
            labelControl_NetMask.Text = "";
            labelControl_MACAddress.Text = "";
            labelControl_TransmitSpeed.Text = "";
            labelControl_ReceiveSpeed.Text = "";
            labelControl_WirelessMode.Text = "";
            labelControl_WirelessBand.Text = "";
            labelControl_SignalStrength.Text = "";
            AdapterComboBoxEdit.Text = "";
            //Hide records
            labelControl_labelTransmistSpeed.Visible = false;
            labelControl_labelReceiveSpeed.Visible = false;
            labelControl_labelWirelessMode.Visible = false;
            labelControl_labelWirelessBand.Visible = false;
            labelControl_labelSignalStrength.Visible = false;
            labelControl_TransmitSpeed.Visible = false;
            labelControl_ReceiveSpeed.Visible = false;
            labelControl_WirelessMode.Visible = false;
            labelControl_WirelessBand.Visible = false;
            labelControl_SignalStrength.Visible = false;
        }

        /// <summary>
        /// Copies each text field of the adapter into its label. WifiMode then shows or hides both
        /// the captions and the values of the five wireless rows together. The combo text is not
        /// touched here; the combo shows its selected item itself.
        /// </summary>
        private void UpdateNetworkInterfaceDeviceSettingsDetail(INetworkInterfaceDeviceSettingsDetail pINetworkInterfaceDeviceSettingsDetail, int iDeviceIndex)
        {
            labelControl_IPV4Address.Text = pINetworkInterfaceDeviceSettingsDetail.IPV4Address;
            labelControl_IPV6Address.Text = pINetworkInterfaceDeviceSettingsDetail.IPV6Address;
            labelControl_Gateway.Text = pINetworkInterfaceDeviceSettingsDetail.DefaultGateway;
            labelControl_NetMask.Text = pINetworkInterfaceDeviceSettingsDetail.SubnetMask;
            labelControl_MACAddress.Text = pINetworkInterfaceDeviceSettingsDetail.MACAddress;
            labelControl_TransmitSpeed.Text = pINetworkInterfaceDeviceSettingsDetail.LinkSpeedUp;
            labelControl_ReceiveSpeed.Text = pINetworkInterfaceDeviceSettingsDetail.LinkSpeedDown;
            labelControl_WirelessMode.Text = pINetworkInterfaceDeviceSettingsDetail.Mode;
            labelControl_WirelessBand.Text = pINetworkInterfaceDeviceSettingsDetail.Band;
            labelControl_SignalStrength.Text = pINetworkInterfaceDeviceSettingsDetail.SignalStrength;
            //Hide and show records based on WifiMode
            labelControl_labelTransmistSpeed.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_labelReceiveSpeed.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_labelWirelessMode.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_labelWirelessBand.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_labelSignalStrength.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_TransmitSpeed.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_ReceiveSpeed.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_WirelessMode.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_WirelessBand.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
            labelControl_SignalStrength.Visible = pINetworkInterfaceDeviceSettingsDetail.WifiMode;
        }

        private void AdapterComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            int iDeviceIndex = AdapterComboBoxEdit.SelectedIndex;
            // The combo reports -1 when nothing is selected, such as after its items are cleared.
            // The upper bound keeps an index from an older, longer list from reading past the
            // current one.
            if (iDeviceIndex != -1 && iDeviceIndex < _listDeviceSettings.Count)
            {
                // The same index picks the combo item and the list entry, which only lines up
                // because the combo was built in list order.
                UpdateNetworkInterfaceDeviceSettingsDetail(_listDeviceSettings[iDeviceIndex], iDeviceIndex);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from a finalizer.
        /// base.Dispose then releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent creates this as PriraRio.CustomSimpleButton, so the field's declared
        /// type is only the base class.
        /// </summary>
        private SimpleButton simpleButton1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_TopDetails;
        private DevExpress.XtraEditors.LabelControl labelControl_Title;
        private LabelControl labelControl_labelDown;
        private LabelControl labelControl_Down;
        private LabelControl labelControl_labelUp;
        private TableLayoutPanel tableLayoutPanel_Bottom;
        private LabelControl labelControl_labelNetMask;
        private LabelControl labelControl_labelIPV4Address;
        private LabelControl labelControl_IPV4Address;
        private LabelControl labelControl_labelGateway;
        private LabelControl labelControl_Gateway;
        private LabelControl labelControl_Up;
        private LabelControl labelControl_labelTransmistSpeed;
        private LabelControl labelControl_labelReceiveSpeed;
        private LabelControl labelControl_labelWirelessMode;
        private LabelControl labelControl_NetMask;
        private LabelControl labelControl_MACAddress;
        private LabelControl labelControl_TransmitSpeed;
        private LabelControl labelControl_ReceiveSpeed;
        private LabelControl labelControl_WirelessMode;
        private LabelControl labelControl_WirelessBand;
        private LabelControl labelControl_SignalStrength;
        private LabelControl labelControl_labelMACAddress;
        private LabelControl labelControl_labelWirelessBand;
        private LabelControl labelControl_labelSignalStrength;
        private LabelControl labelControl_labelType;
        private LabelControl labelControl_labelIPV6Address;
        private LabelControl labelControl_IPV6Address;
        /// <summary>
        /// Buttons[0] is the single editor button added in InitializeComponent, and
        /// UpdateDeviceSettings toggles its visibility. Its text editor is hidden, so a value is
        /// chosen from the items rather than typed.
        /// </summary>
        private ComboBoxEdit AdapterComboBoxEdit;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkInfoSettingsDetail));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.simpleButton1 = new PriraRio.CustomSimpleButton();
            this.tableLayoutPanel_TopDetails = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl_labelDown = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelUp = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Down = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Up = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Title = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel_Bottom = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl_labelType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelIPV4Address = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelIPV6Address = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelGateway = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelNetMask = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelMACAddress = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelTransmistSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelReceiveSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelWirelessMode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelWirelessBand = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_labelSignalStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_IPV4Address = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_IPV6Address = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Gateway = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_NetMask = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_MACAddress = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_TransmitSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_ReceiveSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_WirelessMode = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_WirelessBand = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_SignalStrength = new DevExpress.XtraEditors.LabelControl();
            this.AdapterComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tableLayoutPanel_TopDetails.SuspendLayout();
            this.tableLayoutPanel_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AdapterComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton1.Appearance.Font")));
            this.simpleButton1.Appearance.Options.UseFont = true;
            this.simpleButton1.Name = "simpleButton1";
            // 
            // tableLayoutPanel_TopDetails
            // 
            resources.ApplyResources(this.tableLayoutPanel_TopDetails, "tableLayoutPanel_TopDetails");
            this.tableLayoutPanel_TopDetails.Controls.Add(this.labelControl_labelDown, 0, 0);
            this.tableLayoutPanel_TopDetails.Controls.Add(this.labelControl_labelUp, 0, 1);
            this.tableLayoutPanel_TopDetails.Controls.Add(this.labelControl_Down, 1, 0);
            this.tableLayoutPanel_TopDetails.Controls.Add(this.labelControl_Up, 1, 1);
            this.tableLayoutPanel_TopDetails.Name = "tableLayoutPanel_TopDetails";
            // 
            // labelControl_labelDown
            // 
            this.labelControl_labelDown.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelDown.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelDown, "labelControl_labelDown");
            this.labelControl_labelDown.Name = "labelControl_labelDown";
            // 
            // labelControl_labelUp
            // 
            this.labelControl_labelUp.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelUp.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelUp, "labelControl_labelUp");
            this.labelControl_labelUp.Name = "labelControl_labelUp";
            // 
            // labelControl_Down
            // 
            this.labelControl_Down.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Down.Appearance.Font")));
            resources.ApplyResources(this.labelControl_Down, "labelControl_Down");
            this.labelControl_Down.Name = "labelControl_Down";
            // 
            // labelControl_Up
            // 
            this.labelControl_Up.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Up.Appearance.Font")));
            resources.ApplyResources(this.labelControl_Up, "labelControl_Up");
            this.labelControl_Up.Name = "labelControl_Up";
            // 
            // labelControl_Title
            // 
            resources.ApplyResources(this.labelControl_Title, "labelControl_Title");
            this.labelControl_Title.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Title.Appearance.Font")));
            this.labelControl_Title.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Title.Name = "labelControl_Title";
            // 
            // tableLayoutPanel_Bottom
            // 
            resources.ApplyResources(this.tableLayoutPanel_Bottom, "tableLayoutPanel_Bottom");
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelType, 0, 0);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelIPV4Address, 0, 1);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelIPV6Address, 0, 2);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelGateway, 0, 3);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelNetMask, 0, 4);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelMACAddress, 0, 5);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelTransmistSpeed, 0, 6);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelReceiveSpeed, 0, 7);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelWirelessMode, 0, 8);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelWirelessBand, 0, 9);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_labelSignalStrength, 0, 10);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_IPV4Address, 1, 1);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_IPV6Address, 1, 2);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_Gateway, 1, 3);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_NetMask, 1, 4);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_MACAddress, 1, 5);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_TransmitSpeed, 1, 6);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_ReceiveSpeed, 1, 7);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_WirelessMode, 1, 8);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_WirelessBand, 1, 9);
            this.tableLayoutPanel_Bottom.Controls.Add(this.labelControl_SignalStrength, 1, 10);
            this.tableLayoutPanel_Bottom.Controls.Add(this.AdapterComboBoxEdit, 1, 0);
            this.tableLayoutPanel_Bottom.Name = "tableLayoutPanel_Bottom";
            // 
            // labelControl_labelType
            // 
            this.labelControl_labelType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelType.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelType, "labelControl_labelType");
            this.labelControl_labelType.Name = "labelControl_labelType";
            // 
            // labelControl_labelIPV4Address
            // 
            this.labelControl_labelIPV4Address.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelIPV4Address.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelIPV4Address, "labelControl_labelIPV4Address");
            this.labelControl_labelIPV4Address.Name = "labelControl_labelIPV4Address";
            // 
            // labelControl_labelIPV6Address
            // 
            resources.ApplyResources(this.labelControl_labelIPV6Address, "labelControl_labelIPV6Address");
            this.labelControl_labelIPV6Address.Name = "labelControl_labelIPV6Address";
            // 
            // labelControl_labelGateway
            // 
            this.labelControl_labelGateway.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelGateway.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelGateway, "labelControl_labelGateway");
            this.labelControl_labelGateway.Name = "labelControl_labelGateway";
            // 
            // labelControl_labelNetMask
            // 
            this.labelControl_labelNetMask.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelNetMask.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelNetMask, "labelControl_labelNetMask");
            this.labelControl_labelNetMask.Name = "labelControl_labelNetMask";
            // 
            // labelControl_labelMACAddress
            // 
            this.labelControl_labelMACAddress.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelMACAddress.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelMACAddress, "labelControl_labelMACAddress");
            this.labelControl_labelMACAddress.Name = "labelControl_labelMACAddress";
            // 
            // labelControl_labelTransmistSpeed
            // 
            this.labelControl_labelTransmistSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelTransmistSpeed.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelTransmistSpeed, "labelControl_labelTransmistSpeed");
            this.labelControl_labelTransmistSpeed.Name = "labelControl_labelTransmistSpeed";
            // 
            // labelControl_labelReceiveSpeed
            // 
            this.labelControl_labelReceiveSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelReceiveSpeed.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelReceiveSpeed, "labelControl_labelReceiveSpeed");
            this.labelControl_labelReceiveSpeed.Name = "labelControl_labelReceiveSpeed";
            // 
            // labelControl_labelWirelessMode
            // 
            this.labelControl_labelWirelessMode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelWirelessMode.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelWirelessMode, "labelControl_labelWirelessMode");
            this.labelControl_labelWirelessMode.Name = "labelControl_labelWirelessMode";
            // 
            // labelControl_labelWirelessBand
            // 
            this.labelControl_labelWirelessBand.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelWirelessBand.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelWirelessBand, "labelControl_labelWirelessBand");
            this.labelControl_labelWirelessBand.Name = "labelControl_labelWirelessBand";
            // 
            // labelControl_labelSignalStrength
            // 
            this.labelControl_labelSignalStrength.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_labelSignalStrength.Appearance.Font")));
            resources.ApplyResources(this.labelControl_labelSignalStrength, "labelControl_labelSignalStrength");
            this.labelControl_labelSignalStrength.Name = "labelControl_labelSignalStrength";
            // 
            // labelControl_IPV4Address
            // 
            this.labelControl_IPV4Address.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_IPV4Address.Appearance.Font")));
            resources.ApplyResources(this.labelControl_IPV4Address, "labelControl_IPV4Address");
            this.labelControl_IPV4Address.Name = "labelControl_IPV4Address";
            // 
            // labelControl_IPV6Address
            // 
            this.labelControl_IPV6Address.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_IPV6Address.Appearance.Font")));
            this.labelControl_IPV6Address.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
            this.labelControl_IPV6Address.AutoEllipsis = true;
            resources.ApplyResources(this.labelControl_IPV6Address, "labelControl_IPV6Address");
            this.labelControl_IPV6Address.Name = "labelControl_IPV6Address";
            // 
            // labelControl_Gateway
            // 
            this.labelControl_Gateway.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Gateway.Appearance.Font")));
            resources.ApplyResources(this.labelControl_Gateway, "labelControl_Gateway");
            this.labelControl_Gateway.Name = "labelControl_Gateway";
            // 
            // labelControl_NetMask
            // 
            this.labelControl_NetMask.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_NetMask.Appearance.Font")));
            resources.ApplyResources(this.labelControl_NetMask, "labelControl_NetMask");
            this.labelControl_NetMask.Name = "labelControl_NetMask";
            // 
            // labelControl_MACAddress
            // 
            this.labelControl_MACAddress.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_MACAddress.Appearance.Font")));
            resources.ApplyResources(this.labelControl_MACAddress, "labelControl_MACAddress");
            this.labelControl_MACAddress.Name = "labelControl_MACAddress";
            // 
            // labelControl_TransmitSpeed
            // 
            this.labelControl_TransmitSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_TransmitSpeed.Appearance.Font")));
            resources.ApplyResources(this.labelControl_TransmitSpeed, "labelControl_TransmitSpeed");
            this.labelControl_TransmitSpeed.Name = "labelControl_TransmitSpeed";
            // 
            // labelControl_ReceiveSpeed
            // 
            this.labelControl_ReceiveSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_ReceiveSpeed.Appearance.Font")));
            resources.ApplyResources(this.labelControl_ReceiveSpeed, "labelControl_ReceiveSpeed");
            this.labelControl_ReceiveSpeed.Name = "labelControl_ReceiveSpeed";
            // 
            // labelControl_WirelessMode
            // 
            this.labelControl_WirelessMode.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_WirelessMode.Appearance.Font")));
            resources.ApplyResources(this.labelControl_WirelessMode, "labelControl_WirelessMode");
            this.labelControl_WirelessMode.Name = "labelControl_WirelessMode";
            // 
            // labelControl_WirelessBand
            // 
            this.labelControl_WirelessBand.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_WirelessBand.Appearance.Font")));
            resources.ApplyResources(this.labelControl_WirelessBand, "labelControl_WirelessBand");
            this.labelControl_WirelessBand.Name = "labelControl_WirelessBand";
            // 
            // labelControl_SignalStrength
            // 
            this.labelControl_SignalStrength.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_SignalStrength.Appearance.Font")));
            resources.ApplyResources(this.labelControl_SignalStrength, "labelControl_SignalStrength");
            this.labelControl_SignalStrength.Name = "labelControl_SignalStrength";
            // 
            // AdapterComboBoxEdit
            // 
            resources.ApplyResources(this.AdapterComboBoxEdit, "AdapterComboBoxEdit");
            this.AdapterComboBoxEdit.Name = "AdapterComboBoxEdit";
            this.AdapterComboBoxEdit.Properties.AllowFocused = false;
            this.AdapterComboBoxEdit.Properties.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this.AdapterComboBoxEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("AdapterComboBoxEdit.Properties.Appearance.BackColor")));
            this.AdapterComboBoxEdit.Properties.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("AdapterComboBoxEdit.Properties.Appearance.BorderColor")));
            this.AdapterComboBoxEdit.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("AdapterComboBoxEdit.Properties.Appearance.Font")));
            this.AdapterComboBoxEdit.Properties.Appearance.Options.UseBackColor = true;
            this.AdapterComboBoxEdit.Properties.Appearance.Options.UseBorderColor = true;
            this.AdapterComboBoxEdit.Properties.Appearance.Options.UseFont = true;
            this.AdapterComboBoxEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.AdapterComboBoxEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.AdapterComboBoxEdit.Properties.AppearanceDisabled.BorderColor = ((System.Drawing.Color)(resources.GetObject("AdapterComboBoxEdit.Properties.AppearanceDisabled.BorderColor")));
            this.AdapterComboBoxEdit.Properties.AppearanceDisabled.Options.UseBorderColor = true;
            this.AdapterComboBoxEdit.Properties.AppearanceDropDown.BorderColor = ((System.Drawing.Color)(resources.GetObject("AdapterComboBoxEdit.Properties.AppearanceDropDown.BorderColor")));
            this.AdapterComboBoxEdit.Properties.AppearanceDropDown.Font = ((System.Drawing.Font)(resources.GetObject("AdapterComboBoxEdit.Properties.AppearanceDropDown.Font")));
            this.AdapterComboBoxEdit.Properties.AppearanceDropDown.Options.UseBorderColor = true;
            this.AdapterComboBoxEdit.Properties.AppearanceDropDown.Options.UseFont = true;
            this.AdapterComboBoxEdit.Properties.AppearanceFocused.BorderColor = ((System.Drawing.Color)(resources.GetObject("AdapterComboBoxEdit.Properties.AppearanceFocused.BorderColor")));
            this.AdapterComboBoxEdit.Properties.AppearanceFocused.Options.UseBorderColor = true;
            this.AdapterComboBoxEdit.Properties.AppearanceReadOnly.BorderColor = ((System.Drawing.Color)(resources.GetObject("AdapterComboBoxEdit.Properties.AppearanceReadOnly.BorderColor")));
            this.AdapterComboBoxEdit.Properties.AppearanceReadOnly.Options.UseBorderColor = true;
            this.AdapterComboBoxEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.AdapterComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons"))), resources.GetString("AdapterComboBoxEdit.Properties.Buttons1"), ((int)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons2"))), ((bool)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons3"))), ((bool)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons4"))), ((bool)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("AdapterComboBoxEdit.Properties.Buttons8"), resources.GetObject("AdapterComboBoxEdit.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons10"))), ((bool)(resources.GetObject("AdapterComboBoxEdit.Properties.Buttons11"))))});
            this.AdapterComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.AdapterComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.AdapterComboBoxEdit_SelectedIndexChanged);
            // 
            // NetworkInfoSettingsDetail
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel_Bottom);
            this.Controls.Add(this.labelControl_Title);
            this.Controls.Add(this.tableLayoutPanel_TopDetails);
            this.Controls.Add(this.simpleButton1);
            resources.ApplyResources(this, "$this");
            this.Name = "NetworkInfoSettingsDetail";
            this.tableLayoutPanel_TopDetails.ResumeLayout(false);
            this.tableLayoutPanel_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AdapterComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The interface's Name forwards to the control's own Name.
        /// </summary>
        string INetworkInfoSettingsDetail.Name
        {
            get
            {
                return this.Name;
            }

            set
            {
                // Setting this renames the control itself and replaces the name the designer
                // assigned.
                this.Name = value;
            }
        }

        #endregion
    }
}
