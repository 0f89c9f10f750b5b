using System.Linq;

namespace WelvoLor
{
    /// <summary>
    /// This C# interface may only be implemented by one class.
    /// It is is implied on the API is called only when MITARIX needs the driver to scan for a reason.
    /// </summary>
    public interface IWelvoLorNotifyClient
    {
        /// <summary>
        /// We expect the Driver to exit this API immediately, not blocking on code when performing what is requested.
        /// </summary>
        /// <param name="ECEvent">This object represents an Event from MITARIX to the driver signaled by a Windows Event -- signaling driver to initiate an operation.</param>
        void OnWelvoLorNotification(WelvoLorEvent ECEvent);
    }
}
