/*
 * COM dual interface with one call that takes an Int32 type selector and returns an IDispatch
 * object typed as object for the caller to cast.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    [ComImport, Guid("F553DDF8-D93D-4426-B8D2-19144E520955"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMultiInterfaceManager
    {
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMultiInterfaceRoutingManager([In] Int32 lMultiInterfaceRoutingManagerType);
    }
}
