/*
 * Declares a COM interface bound by its GUID, which TypeIdentifier makes type-equivalent to the
 * same interface declared elsewhere. Members marked InternalCall with MethodCodeType.Runtime have
 * no managed body, so each call goes through COM interop under its DispId number.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MibeNo
{
[ComImport()]
[Guid("0E6017F7-C75D-44E7-9BBA-AE555EBCF8F7")]
[TypeIdentifier()]
public interface IServiceManager
{
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1)]
	void Diagnostics([In] int lAction, [In] int lParameter1, [In] int lParameter2, [In][MarshalAs(UnmanagedType.BStr)] string bstrParameter3, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDiagnosticResults);

	[DispId(2)]
	int DriverState
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(2)]
		get;
	}

	/// <summary>
	/// Service data comes back as five separate SAFEARRAYs, three of BSTR strings and two of 32-bit
	/// ints, after bOnlyActive is passed in.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(3)]
	void GetWin32ServiceList([In] bool bOnlyActive, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDisplayName, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] ppArrayDescription, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceType, [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] out int[] ppArrayServiceState);
}
}
