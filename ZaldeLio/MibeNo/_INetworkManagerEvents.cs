/*
 * Declares a dispatch-only COM interface with two notifications. The first reports an interface
 * connection change with a BSTR MAC address, an int interface type and a connected flag. The
 * second reports a network info change with only a MAC address. Calls are routed by DispId through
 * IDispatch.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MibeNo
{
[ComImport()]
[Guid("559F99D3-58E9-4CAE-A7EE-8DE6B04F4129")]
[TypeIdentifier()]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface _INetworkManagerEvents
{
	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(1)]
	[PreserveSig]
	void NetworkInterfaceConnected([In][MarshalAs(UnmanagedType.BStr)] string bstrMACAddress, [In] int lNetworkInterfaceType, [In] bool bConnected);

	[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
	[DispId(2)]
	[PreserveSig]
	void NetworkInfoChanged([In][MarshalAs(UnmanagedType.BStr)] string bstrMACAddress);
}
}
