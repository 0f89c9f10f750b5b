/*
 * Defines a four-value state enum and a COM dual interface that manages action lists keyed either
 * by an integer priority or by a category string. Each action list travels as four arrays of
 * service names, start types, states and wait flags, marshaled as SAFEARRAYs of BSTR, VT_I4, VT_I4
 * and VARIANT_BOOL. List calls return the keys, Get and Set calls read or write one key's arrays,
 * and Clear calls take a single key or none. A separate call reports four statistics values.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    /// <summary>
    /// Bit 0x01 holds on versus off and bit 0x10 holds auto versus manual. For example, AUTO_ON is
    /// 0x10 | 0x01 = 0x11, and masking any value with 0x01 leaves only the on bit.
    /// </summary>
    public enum GroupBoostState
    {
        GROUPBOOSTSTATE_MANUAL_OFF = 0x00,
        GROUPBOOSTSTATE_MANUAL_ON = 0x01,
        GROUPBOOSTSTATE_AUTO_OFF = 0x10,
        GROUPBOOSTSTATE_AUTO_ON = 0x11
    }

    [ComImport, Guid("6DA98B60-FCF1-4482-BDBA-0B2B2332CB4D"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IGroupBoostManager
    {
        [DispId(2)]
        void ClearBoostedGroups();
        /// <summary>
        /// The second value is Int64, so it can exceed the Int32 range; the other three are Int32
        /// and are all returned as out scalars.
        /// </summary>
        [DispId(3)]
        void GetBoostedGroupActiveStastics(out Int32 plCPUUsage, out Int64 pi64MemoryUsage, out Int32 plReserved1, out Int32 plReserved2);
        [DispId(4)]
        void GetBoostedGroupPriorityList( [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArraylPriority );
        /// <summary>
        /// Returned arrays are converted into new managed arrays, so edits to them do not reach the
        /// COM object until they are passed back through the matching Set call.
        /// </summary>
        [DispId(5)]
        void GetBoostedGroupPriorityActionList([In] Int32 lPriority, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] ppArrayServiceName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArrayServiceStartType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArrayServiceState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] ppArrayWait);
        /// <summary>
        /// The four input arrays are marshaled separately, and nothing in this declaration checks
        /// that their lengths match.
        /// </summary>
        [DispId(6)]
        void SetBoostedGroupPriorityActionList([In] Int32 lPriority, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] String[] pArrayServiceName, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] Int32[] pArrayServiceStartType, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] Int32[] pArrayServiceState, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] bool[] pArrayWait);
        [DispId(7)]
        void ClearBoostedGroupPriorityActionList([In] Int32 lPriority);
        [DispId(8)]
        void GetBoostedGroupCategoryList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] ppArrayCategory);
        /// <summary>
        /// Returns the same four output arrays as the priority form, but is keyed by a category
        /// BSTR instead of an integer.
        /// </summary>
        [DispId(9)]
        void GetBoostedGroupCategoryActionList([In, MarshalAs(UnmanagedType.BStr)] String bstrCategory, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] ppArrayServiceName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArrayServiceStartType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out Int32[] ppArrayServiceState, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] ppArrayWait );
        [DispId(10)]
        void SetBoostedGroupCategoryActionList([In, MarshalAs(UnmanagedType.BStr)] String bstrCategory, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] String[] pArrayServiceName, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] Int32[] pArrayServiceStartType, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] Int32[] pArrayServiceState, [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] bool[] pArrayWait);
        [DispId(11)]
        void ClearBoostedGroupCategoryActionList([In, MarshalAs(UnmanagedType.BStr)] String bstrCategory);
    }
}
