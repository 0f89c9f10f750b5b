namespace PriraRio
{
    partial class AccessPointInformation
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccessPointInformation));
            this.labelControl_Name = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel_HTCapabilities = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HT_ChannelWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HT_ShortGuardInterval = new DevExpress.XtraEditors.LabelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HT_MCS = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HT_SpatialStreams = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_HT_MaxDataRate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_SignalStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Channel = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_PhysicalType = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel_Details = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_QBSSLoad = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_DataRates = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel_VHTCapabilities = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_VHT_ChannelWidth = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_VHT_ShortGuardInterval = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_VHT_SUMIMOBeamforming = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel_ConnectedProperties = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_SignalStrength = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_TransmissionSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_PacketErrorRate = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_TransmissionErrors = new DevExpress.XtraEditors.LabelControl();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl26 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_Retries = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_ReceiveLinkSpeed = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_FCSErrors = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_CON_DecryptErrors = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_label_ConnectedProperties = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel_HTCapabilities.SuspendLayout();
            this.tableLayoutPanel_Details.SuspendLayout();
            this.tableLayoutPanel_VHTCapabilities.SuspendLayout();
            this.tableLayoutPanel_ConnectedProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Name
            // 
            resources.ApplyResources(this.labelControl_Name, "labelControl_Name");
            this.labelControl_Name.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Name.Appearance.Font")));
            this.labelControl_Name.Name = "labelControl_Name";
            // 
            // tableLayoutPanel_HTCapabilities
            // 
            resources.ApplyResources(this.tableLayoutPanel_HTCapabilities, "tableLayoutPanel_HTCapabilities");
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl6, 0, 2);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl7, 0, 0);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl_HT_ChannelWidth, 1, 0);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl9, 0, 1);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl_HT_ShortGuardInterval, 1, 1);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl19, 0, 4);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl_HT_MCS, 1, 2);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl_HT_SpatialStreams, 1, 3);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl_HT_MaxDataRate, 1, 4);
            this.tableLayoutPanel_HTCapabilities.Controls.Add(this.labelControl11, 0, 3);
            this.tableLayoutPanel_HTCapabilities.Name = "tableLayoutPanel_HTCapabilities";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl6.Appearance.Font")));
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl7.Appearance.Font")));
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl_HT_ChannelWidth
            // 
            this.labelControl_HT_ChannelWidth.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_HT_ChannelWidth.Appearance.Font")));
            resources.ApplyResources(this.labelControl_HT_ChannelWidth, "labelControl_HT_ChannelWidth");
            this.labelControl_HT_ChannelWidth.Name = "labelControl_HT_ChannelWidth";
            // 
            // labelControl9
            // 
            this.labelControl9.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl9.Appearance.Font")));
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl_HT_ShortGuardInterval
            // 
            this.labelControl_HT_ShortGuardInterval.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_HT_ShortGuardInterval.Appearance.Font")));
            resources.ApplyResources(this.labelControl_HT_ShortGuardInterval, "labelControl_HT_ShortGuardInterval");
            this.labelControl_HT_ShortGuardInterval.Name = "labelControl_HT_ShortGuardInterval";
            // 
            // labelControl19
            // 
            this.labelControl19.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl19.Appearance.Font")));
            resources.ApplyResources(this.labelControl19, "labelControl19");
            this.labelControl19.Name = "labelControl19";
            // 
            // labelControl_HT_MCS
            // 
            this.labelControl_HT_MCS.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_HT_MCS.Appearance.Font")));
            resources.ApplyResources(this.labelControl_HT_MCS, "labelControl_HT_MCS");
            this.labelControl_HT_MCS.Name = "labelControl_HT_MCS";
            // 
            // labelControl_HT_SpatialStreams
            // 
            this.labelControl_HT_SpatialStreams.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_HT_SpatialStreams.Appearance.Font")));
            resources.ApplyResources(this.labelControl_HT_SpatialStreams, "labelControl_HT_SpatialStreams");
            this.labelControl_HT_SpatialStreams.Name = "labelControl_HT_SpatialStreams";
            // 
            // labelControl_HT_MaxDataRate
            // 
            this.labelControl_HT_MaxDataRate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_HT_MaxDataRate.Appearance.Font")));
            resources.ApplyResources(this.labelControl_HT_MaxDataRate, "labelControl_HT_MaxDataRate");
            this.labelControl_HT_MaxDataRate.Name = "labelControl_HT_MaxDataRate";
            // 
            // labelControl11
            // 
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Name = "labelControl11";
            // 
            // labelControl_SignalStrength
            // 
            this.labelControl_SignalStrength.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_SignalStrength.Appearance.Font")));
            resources.ApplyResources(this.labelControl_SignalStrength, "labelControl_SignalStrength");
            this.labelControl_SignalStrength.Name = "labelControl_SignalStrength";
            // 
            // labelControl_Channel
            // 
            this.labelControl_Channel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_Channel.Appearance.Font")));
            resources.ApplyResources(this.labelControl_Channel, "labelControl_Channel");
            this.labelControl_Channel.Name = "labelControl_Channel";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl3.Appearance.Font")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl_PhysicalType
            // 
            this.labelControl_PhysicalType.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_PhysicalType.Appearance.Font")));
            resources.ApplyResources(this.labelControl_PhysicalType, "labelControl_PhysicalType");
            this.labelControl_PhysicalType.Name = "labelControl_PhysicalType";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl5.Appearance.Font")));
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // tableLayoutPanel_Details
            // 
            resources.ApplyResources(this.tableLayoutPanel_Details, "tableLayoutPanel_Details");
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl5, 0, 2);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl1, 0, 0);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl_PhysicalType, 1, 0);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl3, 0, 1);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl_Channel, 1, 1);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl_SignalStrength, 1, 2);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl2, 0, 3);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl_QBSSLoad, 1, 3);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl8, 0, 4);
            this.tableLayoutPanel_Details.Controls.Add(this.labelControl_DataRates, 1, 4);
            this.tableLayoutPanel_Details.Name = "tableLayoutPanel_Details";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // labelControl_QBSSLoad
            // 
            this.labelControl_QBSSLoad.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_QBSSLoad.Appearance.Font")));
            resources.ApplyResources(this.labelControl_QBSSLoad, "labelControl_QBSSLoad");
            this.labelControl_QBSSLoad.Name = "labelControl_QBSSLoad";
            // 
            // labelControl8
            // 
            this.labelControl8.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl8.Appearance.Font")));
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl_DataRates
            // 
            this.labelControl_DataRates.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_DataRates.Appearance.Font")));
            resources.ApplyResources(this.labelControl_DataRates, "labelControl_DataRates");
            this.labelControl_DataRates.Name = "labelControl_DataRates";
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl4.Appearance.Font")));
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl10
            // 
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // tableLayoutPanel_VHTCapabilities
            // 
            resources.ApplyResources(this.tableLayoutPanel_VHTCapabilities, "tableLayoutPanel_VHTCapabilities");
            this.tableLayoutPanel_VHTCapabilities.Controls.Add(this.labelControl12, 0, 2);
            this.tableLayoutPanel_VHTCapabilities.Controls.Add(this.labelControl13, 0, 0);
            this.tableLayoutPanel_VHTCapabilities.Controls.Add(this.labelControl_VHT_ChannelWidth, 1, 0);
            this.tableLayoutPanel_VHTCapabilities.Controls.Add(this.labelControl15, 0, 1);
            this.tableLayoutPanel_VHTCapabilities.Controls.Add(this.labelControl_VHT_ShortGuardInterval, 1, 1);
            this.tableLayoutPanel_VHTCapabilities.Controls.Add(this.labelControl_VHT_SUMIMOBeamforming, 1, 2);
            this.tableLayoutPanel_VHTCapabilities.Name = "tableLayoutPanel_VHTCapabilities";
            // 
            // labelControl12
            // 
            this.labelControl12.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl12.Appearance.Font")));
            this.labelControl12.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            this.labelControl13.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl13.Appearance.Font")));
            this.labelControl13.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl_VHT_ChannelWidth
            // 
            this.labelControl_VHT_ChannelWidth.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_VHT_ChannelWidth.Appearance.Font")));
            resources.ApplyResources(this.labelControl_VHT_ChannelWidth, "labelControl_VHT_ChannelWidth");
            this.labelControl_VHT_ChannelWidth.Name = "labelControl_VHT_ChannelWidth";
            // 
            // labelControl15
            // 
            this.labelControl15.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl15.Appearance.Font")));
            this.labelControl15.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl_VHT_ShortGuardInterval
            // 
            this.labelControl_VHT_ShortGuardInterval.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_VHT_ShortGuardInterval.Appearance.Font")));
            resources.ApplyResources(this.labelControl_VHT_ShortGuardInterval, "labelControl_VHT_ShortGuardInterval");
            this.labelControl_VHT_ShortGuardInterval.Name = "labelControl_VHT_ShortGuardInterval";
            // 
            // labelControl_VHT_SUMIMOBeamforming
            // 
            this.labelControl_VHT_SUMIMOBeamforming.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_VHT_SUMIMOBeamforming.Appearance.Font")));
            resources.ApplyResources(this.labelControl_VHT_SUMIMOBeamforming, "labelControl_VHT_SUMIMOBeamforming");
            this.labelControl_VHT_SUMIMOBeamforming.Name = "labelControl_VHT_SUMIMOBeamforming";
            // 
            // tableLayoutPanel_ConnectedProperties
            // 
            resources.ApplyResources(this.tableLayoutPanel_ConnectedProperties, "tableLayoutPanel_ConnectedProperties");
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl14, 0, 0);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl16, 0, 1);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl17, 0, 2);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl18, 0, 3);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_SignalStrength, 1, 0);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_TransmissionSpeed, 1, 1);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_PacketErrorRate, 1, 2);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_TransmissionErrors, 1, 3);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl23, 2, 0);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl24, 2, 1);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl25, 2, 2);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl26, 2, 3);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_Retries, 3, 0);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_ReceiveLinkSpeed, 3, 1);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_FCSErrors, 3, 2);
            this.tableLayoutPanel_ConnectedProperties.Controls.Add(this.labelControl_CON_DecryptErrors, 3, 3);
            this.tableLayoutPanel_ConnectedProperties.Name = "tableLayoutPanel_ConnectedProperties";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl14.Appearance.Font")));
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl16
            // 
            this.labelControl16.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl16.Appearance.Font")));
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl17.Appearance.Font")));
            resources.ApplyResources(this.labelControl17, "labelControl17");
            this.labelControl17.Name = "labelControl17";
            // 
            // labelControl18
            // 
            this.labelControl18.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl18.Appearance.Font")));
            resources.ApplyResources(this.labelControl18, "labelControl18");
            this.labelControl18.Name = "labelControl18";
            // 
            // labelControl_CON_SignalStrength
            // 
            this.labelControl_CON_SignalStrength.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_SignalStrength.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_SignalStrength, "labelControl_CON_SignalStrength");
            this.labelControl_CON_SignalStrength.Name = "labelControl_CON_SignalStrength";
            // 
            // labelControl_CON_TransmissionSpeed
            // 
            this.labelControl_CON_TransmissionSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_TransmissionSpeed.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_TransmissionSpeed, "labelControl_CON_TransmissionSpeed");
            this.labelControl_CON_TransmissionSpeed.Name = "labelControl_CON_TransmissionSpeed";
            // 
            // labelControl_CON_PacketErrorRate
            // 
            this.labelControl_CON_PacketErrorRate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_PacketErrorRate.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_PacketErrorRate, "labelControl_CON_PacketErrorRate");
            this.labelControl_CON_PacketErrorRate.Name = "labelControl_CON_PacketErrorRate";
            // 
            // labelControl_CON_TransmissionErrors
            // 
            this.labelControl_CON_TransmissionErrors.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_TransmissionErrors.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_TransmissionErrors, "labelControl_CON_TransmissionErrors");
            this.labelControl_CON_TransmissionErrors.Name = "labelControl_CON_TransmissionErrors";
            // 
            // labelControl23
            // 
            this.labelControl23.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl23.Appearance.Font")));
            resources.ApplyResources(this.labelControl23, "labelControl23");
            this.labelControl23.Name = "labelControl23";
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl24.Appearance.Font")));
            resources.ApplyResources(this.labelControl24, "labelControl24");
            this.labelControl24.Name = "labelControl24";
            // 
            // labelControl25
            // 
            this.labelControl25.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl25.Appearance.Font")));
            resources.ApplyResources(this.labelControl25, "labelControl25");
            this.labelControl25.Name = "labelControl25";
            // 
            // labelControl26
            // 
            this.labelControl26.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl26.Appearance.Font")));
            resources.ApplyResources(this.labelControl26, "labelControl26");
            this.labelControl26.Name = "labelControl26";
            // 
            // labelControl_CON_Retries
            // 
            this.labelControl_CON_Retries.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_Retries.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_Retries, "labelControl_CON_Retries");
            this.labelControl_CON_Retries.Name = "labelControl_CON_Retries";
            // 
            // labelControl_CON_ReceiveLinkSpeed
            // 
            this.labelControl_CON_ReceiveLinkSpeed.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_ReceiveLinkSpeed.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_ReceiveLinkSpeed, "labelControl_CON_ReceiveLinkSpeed");
            this.labelControl_CON_ReceiveLinkSpeed.Name = "labelControl_CON_ReceiveLinkSpeed";
            // 
            // labelControl_CON_FCSErrors
            // 
            this.labelControl_CON_FCSErrors.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_FCSErrors.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_FCSErrors, "labelControl_CON_FCSErrors");
            this.labelControl_CON_FCSErrors.Name = "labelControl_CON_FCSErrors";
            // 
            // labelControl_CON_DecryptErrors
            // 
            this.labelControl_CON_DecryptErrors.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_CON_DecryptErrors.Appearance.Font")));
            resources.ApplyResources(this.labelControl_CON_DecryptErrors, "labelControl_CON_DecryptErrors");
            this.labelControl_CON_DecryptErrors.Name = "labelControl_CON_DecryptErrors";
            // 
            // labelControl_label_ConnectedProperties
            // 
            this.labelControl_label_ConnectedProperties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl_label_ConnectedProperties.Appearance.Font")));
            resources.ApplyResources(this.labelControl_label_ConnectedProperties, "labelControl_label_ConnectedProperties");
            this.labelControl_label_ConnectedProperties.Name = "labelControl_label_ConnectedProperties";
            // 
            // AccessPointInformation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.labelControl_label_ConnectedProperties);
            this.Controls.Add(this.tableLayoutPanel_ConnectedProperties);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.tableLayoutPanel_VHTCapabilities);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.tableLayoutPanel_HTCapabilities);
            this.Controls.Add(this.labelControl_Name);
            this.Controls.Add(this.tableLayoutPanel_Details);
            resources.ApplyResources(this, "$this");
            this.Name = "AccessPointInformation";
            this.tableLayoutPanel_HTCapabilities.ResumeLayout(false);
            this.tableLayoutPanel_Details.ResumeLayout(false);
            this.tableLayoutPanel_VHTCapabilities.ResumeLayout(false);
            this.tableLayoutPanel_ConnectedProperties.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl_Name;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_HTCapabilities;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl_HT_ChannelWidth;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl_HT_ShortGuardInterval;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.LabelControl labelControl_HT_MCS;
        private DevExpress.XtraEditors.LabelControl labelControl_HT_SpatialStreams;
        private DevExpress.XtraEditors.LabelControl labelControl_HT_MaxDataRate;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl_SignalStrength;
        private DevExpress.XtraEditors.LabelControl labelControl_Channel;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl_PhysicalType;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Details;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl_QBSSLoad;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl_DataRates;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_VHTCapabilities;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl_VHT_ChannelWidth;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl_VHT_ShortGuardInterval;
        private DevExpress.XtraEditors.LabelControl labelControl_VHT_SUMIMOBeamforming;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ConnectedProperties;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_SignalStrength;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_TransmissionSpeed;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_PacketErrorRate;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_TransmissionErrors;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl25;
        private DevExpress.XtraEditors.LabelControl labelControl26;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_Retries;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_ReceiveLinkSpeed;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_FCSErrors;
        private DevExpress.XtraEditors.LabelControl labelControl_CON_DecryptErrors;
        private DevExpress.XtraEditors.LabelControl labelControl_label_ConnectedProperties;
    }
}
