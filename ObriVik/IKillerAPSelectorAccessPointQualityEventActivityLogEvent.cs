/*
 * Access-point event that adds a long PercentageBetter value to the interface GUID, name and
 * BSSID.
 */
namespace ObriVik
{
    public interface IKillerAPSelectorAccessPointQualityEventActivityLogEvent : IKillerAPSelectorAccessPointEventActivityLogEvent, IAccessPointEventActivityLogEvent, IActivityLogEvent
    {
        long PercentageBetter
        {
            get;
        }
    }
}
