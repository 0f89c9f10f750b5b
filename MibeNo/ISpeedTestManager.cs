/*
 * Declares the managed binding for a COM dual speed-test interface. Server details come back as
 * BSTR strings, and the upload and download tests report a 64-bit result for the network passed as
 * lNetworkInfoID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MibeNo
{
	[ComImport()]
	[Guid("2E482EC6-3F1C-45BF-B222-EB723A54B0CC")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface ISpeedTestManager
	{
		/// <summary>
		/// All five server fields, including distance and latency, are returned as text rather than
		/// numbers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		void GetServerDetails(
			[In()] int lServerIndex,
			[MarshalAs(UnmanagedType.BStr)] out string pbstrTargetHostName,
			[MarshalAs(UnmanagedType.BStr)] out string pbstrHostedBy,
			[MarshalAs(UnmanagedType.BStr)] out string pbstrServerLocation,
			[MarshalAs(UnmanagedType.BStr)] out string pbstrDistance,
			[MarshalAs(UnmanagedType.BStr)] out string pbstrLatency);

		/// <summary>
		/// Runs on the network identified by lNetworkInfoID. The call returns only when the test
		/// finishes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		void RunUploadTest(
			[In()] int lNetworkInfoID,
			out Int64 pi64BandwidthUp);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		void RunDownloadTest(
			[In()] int lNetworkInfoID,
			out Int64 pi64BandwidthDown);

		/// <summary>
		/// Because a test call blocks until it finishes, reading IsRunning or calling Cancel during
		/// a test has to happen on another thread.
		/// </summary>
		[DispId(4)]
		bool IsRunning
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[DispId(4)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		void Cancel();
	}
}
