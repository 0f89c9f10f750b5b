/*
 * Access-point connection event that adds transmit and receive link speeds and a score to
 * everything the mismatch event already exposes.
 */
namespace ObriVik
{
    public interface IKillerAPSelectorAccessPointConnectionEventActivityLogEvent : IKillerAPSelectorAccessPointMismatchEventActivityLogEvent, IKillerAPSelectorAccessPointEventActivityLogEvent, IAccessPointEventActivityLogEvent, IActivityLogEvent
    {
        long LinkSpeedTX
        {
            get;
        }

        long LinkSpeedRX
        {
            get;
        }

        long APScore
        {
            get;
        }
    }
}
