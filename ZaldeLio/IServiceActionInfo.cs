using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Returns current state of device, driver, and application states.
    /// </summary>
    public interface IServiceActionInfo
    {
        /// <summary>
        /// Names the item whose state is requested; Wait tells whether the caller waits for the
        /// state change.
        /// </summary>
        string Name { get; set; }
        ServiceState ServiceState { get; set; }
        bool Wait { get; set; }
    }
}
