/*
 * Declares a view contract for one Wi-Fi access point: scanned radio properties as display
 * strings, a numeric Score, and a second group of Connected_ link statistics. It also declares
 * Clear to reset the values and a layout suspend/resume pair.
 */
namespace PriraRio
{
    public interface IAccessPointInformation
    {
        void Clear();

        /// <summary>
        /// ConnectedMode is a flag held beside the Connected_ group of values.
        /// </summary>
        bool ConnectedMode { get; set; }

        string APName { get; set; }
        string SignalStrength { get; set; }
        string Channel { get; set; }
        string PhysicalType { get; set; }
        string QBSSLoad { get; set; }
        string DataRates { get; set; }
        string HT_ChannelWidth { get; set; }
        /// <summary>
        /// The HT_, VHT_ and HE_ groups follow the 802.11n, 802.11ac and 802.11ax names for high,
        /// very high and high efficiency throughput.
        /// </summary>
        string HT_ShortGuardInterval { get; set; }
        string HT_MCS { get; set; }
        string HT_SpatialStreams { get;set; }
        string HT_MaxDataRate { get; set; }
        string VHT_ChannelWidth { get; set; }
        string VHT_ShortGuardInterval { get; set; }
        string VHT_SUMIMOBeamforming { get; set; }
        string HE_ChannelWidth { get; set; }
        int Score { get; set; }

        /// <summary>
        /// MySuspendLayout and MyResumeLayout are declared as a pair, so a caller can bracket a
        /// batch of property sets between them.
        /// </summary>
        void MySuspendLayout();
        void MyResumeLayout();

        string Connected_SignalStrength { get; set; }
        string Connected_TransmissionSpeed { get; set; }
        string Connected_PacketErrorRate { get; set; }
        string Connected_TransmissionErrors { get; set; }
        string Connected_Retries { get; set; }
        string Connected_ReceiveLinkSpeed { get; set; }
        string Connected_FCSErrors { get; set; }
        string Connected_DecryptErrors { get; set; }
    }
}
