using MibeNo;

namespace ZaldeLio
{
    internal class ServiceActionInfo : IServiceActionInfo
    {
        public string Name { get; set; }
        public ServiceState ServiceState { get; set; }
        public bool Wait { get; set; }

        internal ServiceActionInfo(string strName, ServiceState eServiceState, bool bWait)
        {
            Name = strName;
            ServiceState = eServiceState;
            Wait = bWait;
        }
    }

    public class ServiceActionFactory
    {
        public static IServiceActionInfo CreateServiceAction(string strName, ServiceState eServiceState, bool bWait)
        {
            return new ServiceActionInfo(strName, eServiceState, bWait);
        }
    }
}
