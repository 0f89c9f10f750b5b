/*
 * COM dual interface for rules keyed by a category name. Each rule has two flags, a priority and
 * two bandwidth integers. GetCategoryList returns names as a BSTR SAFEARRAY, and the other calls
 * take one name as a BSTR.
 */
using System;
using System.Runtime.InteropServices;

namespace MibeNo
{
    [ComImport, Guid("37B3C434-2E28-4366-88A1-772DAB3D29A2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface ICategoriesManager
    {
         [DispId(1)]
         void ClearCategories();
         [DispId(2)]
         void GetCategoryList([MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out String[] ppArrayName);
         /// <summary>
         /// Returns the five rule values through separate out parameters, so each is marshaled as a
         /// plain scalar rather than a structure.
         /// </summary>
         [DispId(3)]
         void GetCategoryRule([In, MarshalAs(UnmanagedType.BStr)] String bstrCategoryName, out bool pbHidden, out bool pbPinned, out Int32 plPriority, out Int32 plBandwidthUp, out Int32 plBandwidthDown);
         [DispId(4)]
         void SetCategoryRule([In, MarshalAs(UnmanagedType.BStr)] String bstrCategoryName, [In] bool bHidden, [In] bool bPinned, [In] Int32 lPriority, [In] Int32 lBandwidthUp, [In] Int32 lBandwidthDown);
         [DispId(5)]
         void RemoveCategoryRule([In, MarshalAs(UnmanagedType.BStr)] String bstrCategoryName);
    }
}
