/*
 * Declares the speed test COM interface, bound by its GUID and made type-equivalent through
 * TypeIdentifier. Each member is a runtime-implemented interop call identified by its DispId.
 * Server details are fetched by index, upload and download tests take an integer network ID and
 * return a long bandwidth, and IsRunning and Cancel report and cancel a test.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MibeNo
{
[ComImport()]
[Guid("2E482EC6-3F1C-45BF-B222-EB723A54B0CC")]
[TypeIdentifier()]
public interface ISpeedTestManager
{
	/// <summary>
	/// All five details, including distance and latency, arrive as BSTR strings, so any numeric use
	/// needs parsing.
	/// </summary>
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1)]
	void GetServerDetails([In] int lServerIndex, [MarshalAs(UnmanagedType.BStr)] out string pbstrTargetHostName, [MarshalAs(UnmanagedType.BStr)] out string pbstrHostedBy, [MarshalAs(UnmanagedType.BStr)] out string pbstrServerLocation, [MarshalAs(UnmanagedType.BStr)] out string pbstrDistance, [MarshalAs(UnmanagedType.BStr)] out string pbstrLatency);

	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(2)]
	void RunUploadTest([In] int lNetworkInfoID, out long pi64BandwidthUp);

	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(3)]
	void RunDownloadTest([In] int lNetworkInfoID, out long pi64BandwidthDown);

	[DispId(4)]
	bool IsRunning
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		[DispId(4)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(5)]
	void Cancel();
}
}
