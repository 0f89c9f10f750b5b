/*
 * COM dual interface that reads and writes priority routing as three arrays: Int32 priorities,
 * Int32 interface types and BSTR address strings. GetPriorityRouting also takes a boolean
 * selector, and Clear takes no arguments.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    [ComImport, Guid("18B64549-3762-4A12-94A2-1245BB812EC6"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IMultiInterfaceRoutingManagerType1
    {
        [DispId(1)]
        void Clear();
        /// <summary>
        /// The three out SAFEARRAYs are converted into new managed arrays on each call.
        /// </summary>
        [DispId(2)]
        void GetPriorityRouting([In] bool bActive, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArraylPriority, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArrayNetworkInterfaceType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] ppArrayNetworkInterfaceMACAddress);
        /// <summary>
        /// Input arrays are sent as SAFEARRAYs of VT_I4, VT_I4 and BSTR, and the declaration does
        /// not tie their lengths together.
        /// </summary>
        [DispId(3)]
        void SetPriorityRouting([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] Int32[] pArraylPriority, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] Int32[] pArrayNetworkInterfaceType, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] String[] pArrayNetworkInterfaceMACAddress);
    }
}
