/*
 * Access-point activity event that also carries the interface GUID string.
 */
namespace ObriVik
{
    public interface IKillerAPSelectorAccessPointEventActivityLogEvent : IAccessPointEventActivityLogEvent, IActivityLogEvent
    {
        string InterfaceGUID
        {
            get;
        }
    }
}
