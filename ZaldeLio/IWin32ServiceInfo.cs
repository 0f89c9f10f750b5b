using MibeNo;
namespace ZaldeLio
{
    /// <summary>
    /// Information about a service installed on the host system
    /// </summary>
    public interface IWin32ServiceInfo
    {

        #region attributes
        /// <summary>
        /// Name identifies the service; DisplayName and Description are text for showing to a user.
        /// </summary>
        string Name { get; set; }
        string DisplayName { get; set; }
        string Description { get; set; }
        /// <summary>
        /// ServiceType and ServiceState use the enums from MibeNo.
        /// </summary>
        ServiceType ServiceType { get; set; }
        ServiceState ServiceState { get; set; }
        #endregion
    }
}
