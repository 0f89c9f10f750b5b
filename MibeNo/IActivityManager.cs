/*
 * Declares a COM dual interface for rules keyed by three integers: a priority and two port counts.
 * Each rule carries service names, desired states and wait flags. The list call returns keys as
 * three Int32 arrays, while the Get, Set and Remove calls each take one key as three scalar
 * integers. The clear call takes no key. The members only forward to the COM object, so what they
 * change is kept on its side.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    /// <summary>
    /// Member order must match the COM vtable, because a dual interface is called early-bound
    /// through slots. The Guid is what the runtime queries for when a COM object is cast to this
    /// interface.
    /// </summary>
    [ComImport, Guid("A2FEE54C-5AC0-434D-B94F-13E886E4EAC5"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IActivityManager
    {
        [DispId(2)]
        void ClearPriorityConnectionCountTriggeredRules();
        /// <summary>
        /// The three out arrays come back as SAFEARRAYs of VT_I4 and are converted into new managed
        /// Int32 arrays.
        /// </summary>
        [DispId(3)]
        void GetPriorityConnectionCountTriggeredRuleList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArraylPriority, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArraylCurrentPortCount, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArraylPreviousPortCount);
        /// <summary>
        /// The triple key goes in as scalars, and the rule comes back as three arrays marshaled
        /// from BSTR, VT_I4 and VARIANT_BOOL SAFEARRAYs.
        /// </summary>
        [DispId(4)]
        void GetPriorityConnectionCountTriggeredRule([In] Int32 lPriority, [In] Int32 lCurrentPortCount, [In] Int32 lPreviousPortCount, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] ppArrayServiceName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] pArrayplDesiredServiceState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] pArraybWait);
        /// <summary>
        /// Takes the same triple key plus three input arrays, and nothing here checks that those
        /// arrays have equal lengths.
        /// </summary>
        [DispId(5)]
        void SetPriorityConnectionCountTriggeredRule([In] Int32 lPriority, [In] Int32 lCurrentPortCount, [In] Int32 lPreviousPortCount, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] String[] pArrayServiceName, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] Int32[] pArraylDesiredServiceState, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] bool[] pArraybWait);
        [DispId(6)]
        void RemovePriorityConnectionCountTriggeredRule([In] Int32 lPriority, [In] Int32 lCurrentPortCount, [In] Int32 lPreviousPortCount);
    }
}
