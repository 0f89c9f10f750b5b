/*
 * Declares queries for the driver's service state and for installed Win32 services, optionally
 * only active ones.
 */
using MibeNo;
using System.Collections.Generic;

namespace ZaldeLio
{
    public interface IServiceManager
    {
        bool GetDriverState(out ServiceState eDriverState);

        bool GetWin32ServiceList(bool bOnlyActive, out List<IWin32ServiceInfo> listWin32ServiceInfo);
    }
}
