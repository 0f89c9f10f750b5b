/*
 * Extends an activity-log event with the access point's name and BSSID strings.
 */
namespace ObriVik
{
    public interface IAccessPointEventActivityLogEvent : IActivityLogEvent
    {
        string Name
        {
            get;
        }

        string BSSID
        {
            get;
        }
    }
}
