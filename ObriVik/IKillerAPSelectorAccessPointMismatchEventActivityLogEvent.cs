/*
 * Access-point event that adds adapter class and AP class strings to the interface GUID, name and
 * BSSID.
 */
namespace ObriVik
{
    public interface IKillerAPSelectorAccessPointMismatchEventActivityLogEvent : IKillerAPSelectorAccessPointEventActivityLogEvent, IAccessPointEventActivityLogEvent, IActivityLogEvent
    {
        string AdapterClass
        {
            get;
        }

        string APClass
        {
            get;
        }
    }
}
