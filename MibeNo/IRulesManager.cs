/*
 * Declares the managed binding for a COM dual interface that manages per-process and per-domain
 * rules, and the runtime forwards each call to an external COM object. BSTR strings and SAFEARRAY
 * results are marshalled into managed strings and arrays. Process and domain members mirror each
 * other: a list call returns one array per field, and get, set and remove calls address one rule
 * by its name string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MibeNo
{
	/// <summary>
	/// ComImport with this GUID makes the runtime ask the COM object for this interface ID. For
	/// such interfaces the order of the declared members must match the COM vtable, so members must
	/// not be reordered, inserted or removed. FDual allows calls both through the vtable and
	/// through IDispatch by DispId.
	/// </summary>
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("8485AF07-A179-4EE6-9707-A38E336FC137")]
	public interface IRulesManager
	{
		/// <summary>
		/// PreserveSig is not set, so a failing HRESULT from any member here is thrown as a managed
		/// exception instead of being returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void ClearRules();

		/// <summary>
		/// Each out array is built from a SAFEARRAY the COM side returns. Usage figures come back
		/// as 64-bit VT_I8, while the rule limits below are 32-bit int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void GetProcessList(
			[In()] bool bOnlyActive,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pArrayName,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pArrayDescription,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pArrayImageName,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] pArrayActive,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] pArrayDeviceID,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] pArrayRuleState,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageUp,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageDown);

		/// <summary>
		/// Reads one rule by name into five out values. The limits are 32-bit, so the largest value
		/// they can carry is 2147483647.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void GetProcessRule(
			[In()] [MarshalAs(UnmanagedType.BStr)] string bstrProcessName,
			out bool pbHidden,
			out bool pbPinned,
			out int plPriority,
			out int plBandwidthUp,
			out int plBandwidthDown);

		/// <summary>
		/// Takes the same five values GetProcessRule returns, in the same order, so a
		/// read-modify-write can pass them straight back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		void SetProcesssRule(
			[In()] [MarshalAs(UnmanagedType.BStr)] string bstrProcessName,
			[In()] bool bHidden,
			[In()] bool bPinned,
			[In()] int lPriority,
			[In()] int lBandwidthUp,
			[In()] int lBandwidthDown);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void RemoveProcessRule(
			[In()] [MarshalAs(UnmanagedType.BStr)] string bstrProcessName);

		/// <summary>
		/// Same signature and marshalling as GetProcessList, with domain names in place of process
		/// names.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		void GetDomainList(
			[In()] bool bOnlyActive,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pArrayName,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pArrayDescription,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)] out string[] pArrayImageName,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BOOL)] out bool[] pArrayActive,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] pArrayDeviceID,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I4)] out int[] pArrayRuleState,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageUp,
			[MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_I8)] out long[] pArrayCurrentBandwidthUsageDown);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		void GetDomainRule(
			[In()] [MarshalAs(UnmanagedType.BStr)] string bstrDomainName,
			out bool pbHidden,
			out bool pbPinned,
			out int plPriority,
			out int plBandwidthUp,
			out int plBandwidthDown);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		void SetDomainRule(
			[In()] [MarshalAs(UnmanagedType.BStr)] string bstrDomainName,
			[In()] bool bHidden,
			[In()] bool bPinned,
			[In()] int lPriority,
			[In()] int lBandwidthUp,
			[In()] int lBandwidthDown);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		void RemoveDomainRule(
			[In()] [MarshalAs(UnmanagedType.BStr)] string bstrDomainName);
	}
}
