/*
 * Dynamic bandwidth service modes, with off as zero, followed by auto and extreme.
 */
namespace MibeNo
{
    public enum DynamicBandwidthServiceMode
    {
        DYNAMICBANDWIDTHSERVICEMODE_OFF = 0,
        DYNAMICBANDWIDTHSERVICEMODE_AUTO = 1,
        DYNAMICBANDWIDTHSERVICEMODE_EXTREME = 2,
    }
}
