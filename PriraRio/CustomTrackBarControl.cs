namespace PriraRio
{
    /// <summary>
    /// The limit slider of CustomBandwidthSlider.
    /// </summary>
    public class CustomTrackBarControl : DevExpress.XtraEditors.TrackBarControl
    {
    }
}
