/*
 * Shows one access point's details in a DevExpress user control whose string properties read and
 * write the Text of fixed value labels. The constructor builds the designer layout, hides the
 * connected-properties section, and then adds a Score row and an HE channel width row at runtime.
 * Clear blanks every field and hides the connected section again. MySuspendLayout and
 * MyResumeLayout form a pair around the four table panels so that a batch of property sets lays
 * out once.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace PriraRio
{
    public partial class AccessPointInformation : DevExpress.XtraEditors.XtraUserControl, IAccessPointInformation
    {
        /// <summary>
        /// Starts as true, but the constructor sets ConnectedMode to false through the property, so
        /// the connected controls are hidden before first display.
        /// </summary>
        bool _bConnected = true;

        public AccessPointInformation()
        {
            // Must run first, because every later step touches controls that InitializeComponent
            // creates.
            InitializeComponent();
            // Goes through the property setter, not the field, so the label and table for
            // connected properties are actually hidden.
            ConnectedMode = false;
            // AddRow reads labelControl_DataRates' font, so both runtime rows depend on the
            // designer controls already existing.
            labelControl_Score = AddRow(tableLayoutPanel_Details, "Score");
            labelControl_HE_ChannelWidth = AddRow(tableLayoutPanel_VHTCapabilities, "HE channel width");
        }

        /// <summary>
        /// These two value labels are created in code rather than by the designer, so the
        /// designer's field list and Dispose path do not list them; they are reached only through
        /// the table they are added to.
        /// </summary>
        private LabelControl labelControl_Score;
        private LabelControl labelControl_HE_ChannelWidth;

        /// <summary>
        /// Adds a caption and value row under a table's last row, in the table's value font.
        /// </summary>
        private LabelControl AddRow(TableLayoutPanel tableLayoutPanel, string strCaption)
        {
            // Both added labels copy the font of the DataRates value label, whichever table they
            // go into, so the new rows match that label's look.
            Font font = labelControl_DataRates.Appearance.Font;
            LabelControl labelControlValue = new LabelControl();
            labelControlValue.Appearance.Font = font;
            LabelControl labelControlCaption = new LabelControl { Text = strCaption };
            labelControlCaption.Appearance.Font = font;
            // The post-increment takes the current RowCount as the new row's index and then grows
            // the table by one. With RowCount 5, the caption and value land in row 5 and RowCount
            // becomes 6.
            int iRow = tableLayoutPanel.RowCount++;
            // Caption in column 0 and value in column 1, the same layout as the designer rows.
            tableLayoutPanel.Controls.Add(labelControlCaption, 0, iRow);
            tableLayoutPanel.Controls.Add(labelControlValue, 1, iRow);
            return labelControlValue;
        }

        /// <summary>
        /// Backed by the runtime-added label, which sits in the VHT capabilities table, not in a
        /// separate table.
        /// </summary>
        public string HE_ChannelWidth { get { return labelControl_HE_ChannelWidth.Text; } set { labelControl_HE_ChannelWidth.Text = value; } }

        /// <summary>
        /// 0 shows no score.
        /// </summary>
        public int Score
        {
            get { return _iScore; }
            // Only positive values are shown: 73 shows "73", while 0 or -5 leaves the label blank,
            // though the getter still returns the stored value.
            set { _iScore = value; labelControl_Score.Text = value > 0 ? value.ToString() : ""; }
        }
        /// <summary>
        /// Kept separately because the label text cannot give back a zero or negative score.
        /// </summary>
        int _iScore;

        /// <summary>
        /// Clears all information fields
        /// </summary>
        public void Clear()
        {
            // Hides the connected section first, so a cleared control shows only the scan fields.
            ConnectedMode = false;

            APName = "";
            SignalStrength = "";
            Channel = "";
            PhysicalType = "";
            QBSSLoad = "";
            DataRates = "";
            HT_ChannelWidth = "";
            HT_ShortGuardInterval = "";
            HT_MCS = "";
            HT_SpatialStreams = "";
            HT_MaxDataRate = "";
            VHT_ChannelWidth = "";
            VHT_ShortGuardInterval = "";
            VHT_SUMIMOBeamforming = "";
            HE_ChannelWidth = "";
            // Setting 0 blanks the Score label through the positive-only rule in its setter.
            Score = 0;
            Connected_SignalStrength = "";
            Connected_TransmissionSpeed = "";
            Connected_PacketErrorRate = "";
            Connected_TransmissionErrors = "";
            Connected_Retries = "";
            Connected_ReceiveLinkSpeed = "";
            Connected_FCSErrors = "";
            Connected_DecryptErrors = "";
        }

        /// <summary>
        /// Connected or not
        /// </summary>
        public bool ConnectedMode
        {
            get { return _bConnected; }
            set
            {
                // The visibility of both connected controls is reapplied on every set, even if the
                // value has not changed.
                _bConnected = value;

                // Hide / show connected controls
                labelControl_label_ConnectedProperties.Visible = _bConnected;
                // The caption label and its table are toggled together so that the section never
                // shows without its heading.
                tableLayoutPanel_ConnectedProperties.Visible = _bConnected;
            }
        }
        /// <summary>
        /// Access Point Name
        /// </summary>
        public string APName { get { return labelControl_Name.Text; } set { labelControl_Name.Text = value; } }
        /// <summary>
        /// SignalStrength
        /// </summary>
        public string SignalStrength { get { return labelControl_SignalStrength.Text; } set { labelControl_SignalStrength.Text = value; } }
        /// <summary>
        /// Channel
        /// </summary>
        public string Channel { get { return labelControl_Channel.Text; } set { labelControl_Channel.Text = value; } }
        /// <summary>
        /// PhysicalType
        /// </summary>
        public string PhysicalType { get { return labelControl_PhysicalType.Text; } set { labelControl_PhysicalType.Text = value; } }
        /// <summary>
        /// QBSSLoad
        /// </summary>
        public string QBSSLoad { get { return labelControl_QBSSLoad.Text; } set { labelControl_QBSSLoad.Text = value; } }
        /// <summary>
        /// DataRates
        /// </summary>
        public string DataRates { get { return labelControl_DataRates.Text; } set { labelControl_DataRates.Text = value; } }
        /// <summary>
        /// HT ChannelWidth
        /// </summary>
        public string HT_ChannelWidth { get { return labelControl_HT_ChannelWidth.Text; } set { labelControl_HT_ChannelWidth.Text = value; } }
        /// <summary>
        /// HT ShortGuardInterval
        /// </summary>
        public string HT_ShortGuardInterval { get { return labelControl_HT_ShortGuardInterval.Text; } set { labelControl_HT_ShortGuardInterval.Text = value; } }
        /// <summary>
        /// HT MCS
        /// </summary>
        public string HT_MCS { get { return labelControl_HT_MCS.Text; } set { labelControl_HT_MCS.Text = value; } }
        /// <summary>
        /// HT SpatialStreams
        /// </summary>
        public string HT_SpatialStreams { get { return labelControl_HT_SpatialStreams.Text; } set { labelControl_HT_SpatialStreams.Text = value; } }
        /// <summary>
        /// HT MaxDataRate
        /// </summary>
        public string HT_MaxDataRate { get { return labelControl_HT_MaxDataRate.Text; } set { labelControl_HT_MaxDataRate.Text = value; } }
        /// <summary>
        /// VHT ChannelWidth
        /// </summary>
        public string VHT_ChannelWidth { get { return labelControl_VHT_ChannelWidth.Text; } set { labelControl_VHT_ChannelWidth.Text = value; } }
        /// <summary>
        /// VHT ShortGuardInterval
        /// </summary>
        public string VHT_ShortGuardInterval { get { return labelControl_VHT_ShortGuardInterval.Text; } set { labelControl_VHT_ShortGuardInterval.Text = value; } }
        /// <summary>
        /// VHT SUMIMOBeamforming
        /// </summary>
        public string VHT_SUMIMOBeamforming { get { return labelControl_VHT_SUMIMOBeamforming.Text; } set { labelControl_VHT_SUMIMOBeamforming.Text = value; } }
        /// <summary>
        /// Connected SignalStrength
        /// </summary>
        public string Connected_SignalStrength { get { return labelControl_CON_SignalStrength.Text; } set { labelControl_CON_SignalStrength.Text = value; } }
        /// <summary>
        /// Connected TransmissionSpeed
        /// </summary>
        public string Connected_TransmissionSpeed { get { return labelControl_CON_TransmissionSpeed.Text; } set { labelControl_CON_TransmissionSpeed.Text = value; } }
        /// <summary>
        /// Connected PacketErrorRate
        /// </summary>
        public string Connected_PacketErrorRate { get { return labelControl_CON_PacketErrorRate.Text; } set { labelControl_CON_PacketErrorRate.Text = value; } }
        /// <summary>
        /// Connected TransmissionErrors
        /// </summary>
        public string Connected_TransmissionErrors { get { return labelControl_CON_TransmissionErrors.Text; } set { labelControl_CON_TransmissionErrors.Text = value; } }
        /// <summary>
        /// Connected Retries
        /// </summary>
        public string Connected_Retries { get { return labelControl_CON_Retries.Text; } set { labelControl_CON_Retries.Text = value; } }
        /// <summary>
        /// Connected ReceiveLinkSpeed
        /// </summary>
        public string Connected_ReceiveLinkSpeed { get { return labelControl_CON_ReceiveLinkSpeed.Text; } set { labelControl_CON_ReceiveLinkSpeed.Text = value; } }
        /// <summary>
        /// Connected FCSErrors
        /// </summary>
        public string Connected_FCSErrors { get { return labelControl_CON_FCSErrors.Text; } set { labelControl_CON_FCSErrors.Text = value; } }
        /// <summary>
        /// Connected DecryptErrors
        /// </summary>
        public string Connected_DecryptErrors { get { return labelControl_CON_DecryptErrors.Text; } set { labelControl_CON_DecryptErrors.Text = value; } }

        /// <summary>
        /// Suspends only the four table panels, not the user control itself. Each call should be
        /// matched by MyResumeLayout, or the tables stay suspended and do not re-layout after text
        /// changes.
        /// </summary>
        public void MySuspendLayout()
        {
            tableLayoutPanel_ConnectedProperties.SuspendLayout();
            tableLayoutPanel_Details.SuspendLayout();
            tableLayoutPanel_HTCapabilities.SuspendLayout();
            tableLayoutPanel_VHTCapabilities.SuspendLayout();
        }

        public void MyResumeLayout()
        {
            // The parameterless ResumeLayout also performs any layout that is pending, so the rows
            // resize to their new text here.
            tableLayoutPanel_ConnectedProperties.ResumeLayout();
            tableLayoutPanel_Details.ResumeLayout();
            tableLayoutPanel_HTCapabilities.ResumeLayout();
            tableLayoutPanel_VHTCapabilities.ResumeLayout();

            // Refresh invalidates each table and repaints it at once, so the new values show
            // without waiting for the next paint message.
            tableLayoutPanel_ConnectedProperties.Refresh();
            tableLayoutPanel_Details.Refresh();
            tableLayoutPanel_HTCapabilities.Refresh();
            tableLayoutPanel_VHTCapabilities.Refresh();

        }
    }
}
