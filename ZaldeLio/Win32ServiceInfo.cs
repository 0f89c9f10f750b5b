using MibeNo;

namespace ZaldeLio
{
    internal class Win32ServiceInfo : IWin32ServiceInfo
    {
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public ServiceType ServiceType { get; set; }
        public ServiceState ServiceState { get; set; }

        internal Win32ServiceInfo(string strName, string strDisplayName, string strDescription, ServiceType eServiceType, ServiceState eServiceState)
        {
            Name = strName;
            DisplayName = strDisplayName;
            Description = strDescription;
            ServiceType = eServiceType;
            ServiceState = eServiceState;
        }
    }
}
