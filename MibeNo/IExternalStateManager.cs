/*
 * COM dual interface with a single call that passes four integers and two strings, with the
 * strings marshaled as BSTRs.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    [ComImport, Guid("AAF9E99F-43ED-4802-9D60-BD295B0E16E4"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IExternalStateManager
    {
        /// <summary>
        /// Nothing returns except the HRESULT, which the runtime turns into an exception when it
        /// reports failure.
        /// </summary>
        [DispId(1)]
        void SetState([In] Int32 lState, [In] Int32 lQualifier, [In] Int32 lInformation1, [In] Int32 lInformation2, [In, MarshalAs(UnmanagedType.BStr)] String bstrInformation1, [In, MarshalAs(UnmanagedType.BStr)] String bstrInformation2);
    }
}
