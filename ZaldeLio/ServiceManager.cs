using System.Collections.Generic;
using System.Linq;

using MibeNo;

namespace ZaldeLio
{
    internal class ServiceManager : IServiceManager
    {
        public bool GetDriverState(out ServiceState eDriverState)
        {
            int iDriverState = 0;
            bool bResult = BWCServiceController.Call<MibeNo.IServiceManager>(m => iDriverState = m.DriverState, true);
            eDriverState = (ServiceState)iDriverState;
            return bResult;
        }

        public bool GetWin32ServiceList(bool bOnlyActive, out List<IWin32ServiceInfo> listWin32ServiceInfo)
        {
            List<IWin32ServiceInfo> listResult = new List<IWin32ServiceInfo>();
            bool bResult = BWCServiceController.Call<MibeNo.IServiceManager>(m =>
            {
                m.GetWin32ServiceList(bOnlyActive, out string[] strName, out string[] strDisplayName, out string[] strDescription, out int[] iType, out int[] iState);
                listResult = strName.Select((s, i) => (IWin32ServiceInfo)new Win32ServiceInfo(s, strDisplayName[i], strDescription[i], (ServiceType)iType[i], (ServiceState)iState[i])).ToList();
            }, true);
            listWin32ServiceInfo = listResult;
            return bResult;
        }
    }
}
