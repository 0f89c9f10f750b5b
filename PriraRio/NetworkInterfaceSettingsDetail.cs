using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PriraRio
{
    /// <summary>
    /// One adapter's details, laid out like the adapter table of NetworkInfoSettingsDetail; the wireless rows show only in
    /// WifiMode. Setting ListDeviceSettings shows its first entry.
    /// </summary>
    public class NetworkInterfaceSettingsDetail : DevExpress.XtraEditors.XtraUserControl, INetworkInterfaceDeviceSettingsDetail
    {
        private const int _iFirstWirelessRow = 6;
        private static readonly string[] _strCaptions = { "Adapter", "IPv4 address", "IPv6 address", "Default gateway", "Subnet mask", "MAC address",
            "Transmit link speed", "Receive link speed", "Wireless mode", "Band", "Signal strength" };
        private readonly TableLayoutPanel tableLayoutPanel_Details = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, RowCount = _strCaptions.Length };
        private readonly LabelControl[] _labelControlCaptions = new LabelControl[_strCaptions.Length];
        private readonly LabelControl[] _labelControlValues = new LabelControl[_strCaptions.Length];
        private List<INetworkInterfaceDeviceSettingsDetail> _listDeviceSettings = new List<INetworkInterfaceDeviceSettingsDetail>();
        private bool _bWifiMode = true;

        public NetworkInterfaceSettingsDetail()
        {
            tableLayoutPanel_Details.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tableLayoutPanel_Details.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < _strCaptions.Length; i++)
            {
                _labelControlCaptions[i] = new LabelControl { Text = _strCaptions[i] };
                _labelControlValues[i] = new LabelControl { AutoEllipsis = true };
                tableLayoutPanel_Details.Controls.Add(_labelControlCaptions[i], 0, i);
                tableLayoutPanel_Details.Controls.Add(_labelControlValues[i], 1, i);
            }
            Controls.Add(tableLayoutPanel_Details);
            Size = new Size(420, 260);
            WifiMode = false;
        }

        public string Type { get { return _labelControlValues[0].Text; } set { _labelControlValues[0].Text = value; } }
        public string IPV4Address { get { return _labelControlValues[1].Text; } set { _labelControlValues[1].Text = value; } }
        public string IPV6Address { get { return _labelControlValues[2].Text; } set { _labelControlValues[2].Text = value; } }
        public string DefaultGateway { get { return _labelControlValues[3].Text; } set { _labelControlValues[3].Text = value; } }
        public string SubnetMask { get { return _labelControlValues[4].Text; } set { _labelControlValues[4].Text = value; } }
        public string MACAddress { get { return _labelControlValues[5].Text; } set { _labelControlValues[5].Text = value; } }
        public string LinkSpeedUp { get { return _labelControlValues[6].Text; } set { _labelControlValues[6].Text = value; } }
        public string LinkSpeedDown { get { return _labelControlValues[7].Text; } set { _labelControlValues[7].Text = value; } }
        public string Mode { get { return _labelControlValues[8].Text; } set { _labelControlValues[8].Text = value; } }
        public string Band { get { return _labelControlValues[9].Text; } set { _labelControlValues[9].Text = value; } }
        public string SignalStrength { get { return _labelControlValues[10].Text; } set { _labelControlValues[10].Text = value; } }

        /// <summary>
        /// Shows or hides the link speed, mode, band and signal rows together.
        /// </summary>
        public bool WifiMode
        {
            get { return _bWifiMode; }
            set
            {
                _bWifiMode = value;
                for (int i = _iFirstWirelessRow; i < _strCaptions.Length; i++)
                {
                    _labelControlCaptions[i].Visible = value;
                    _labelControlValues[i].Visible = value;
                }
            }
        }

        /// <summary>
        /// A null list is ignored, as in NetworkInfoSettingsDetail; an empty one blanks the values.
        /// </summary>
        public List<INetworkInterfaceDeviceSettingsDetail> ListDeviceSettings
        {
            get { return _listDeviceSettings; }
            set
            {
                if (value != null)
                {
                    _listDeviceSettings = value;
                    INetworkInterfaceDeviceSettingsDetail detail = value.Count > 0 ? value[0]
                        : new NetworkInterfaceDeviceSettingsDetail("", "", "", "", "", "", "", "", "", "", "", false);
                    Type = detail.Type;
                    IPV4Address = detail.IPV4Address;
                    IPV6Address = detail.IPV6Address;
                    DefaultGateway = detail.DefaultGateway;
                    SubnetMask = detail.SubnetMask;
                    MACAddress = detail.MACAddress;
                    LinkSpeedUp = detail.LinkSpeedUp;
                    LinkSpeedDown = detail.LinkSpeedDown;
                    Mode = detail.Mode;
                    Band = detail.Band;
                    SignalStrength = detail.SignalStrength;
                    WifiMode = detail.WifiMode;
                }
            }
        }
    }
}
