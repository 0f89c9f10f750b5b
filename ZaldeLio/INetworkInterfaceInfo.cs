/*
 * Describes network interfaces in two forms. The base form is an equatable record with its own ID,
 * an int NetworkInfoID and an INetworkInterfaceType that gives type and device. The detailed form
 * adds IPv4 and IPv6 addresses, gateway, subnet mask, link speeds, and the wireless link mode,
 * band and signal strength. Type and device checks are declared both on the record and on its type
 * object.
 */
using System;
using MibeNo;

namespace ZaldeLio
{
public interface INetworkInterfaceInfo : IEquatable<INetworkInterfaceInfo>
{
	string MACAddress
	{
		get;
	}

	string Name
	{
		get;
	}

	int ID
	{
		get;
	}

	int NetworkInfoID
	{
		get;
	}

	INetworkInterfaceType NetworkInterfaceType
	{
		get;
	}

	bool IsWireless();
	bool IsWired();
	bool IsType(NetworkInterfaceType_Type networkInterfaceType_Type);
	bool IsDevice(NetworkInterfaceType_Device networkInterfaceType_Device);

	string DisplayNetworkInterfaceType
	{
		get;
		set;
	}

	bool Connected
	{
		get;
	}

	bool Equals(INetworkInterfaceInfo other);

	string Dump();
}

public interface INetworkInterfaceInfoDetailed : INetworkInterfaceInfo, IEquatable<INetworkInterfaceInfo>
{
	string IPV4Address
	{
		get;
	}

	string IPV6Address
	{
		get;
	}

	string DefaultGateway
	{
		get;
	}

	string SubnetMask
	{
		get;
	}

	int LinkSpeedUp
	{
		get;
	}

	int LinkSpeedDown
	{
		get;
	}

	WirelessLinkMode WirelessLinkMode
	{
		get;
	}

	APBand WirelessAPBand
	{
		get;
	}

	int WirelessSignalstrength
	{
		get;
	}

	/// <summary>
	/// A single public IsType on an implementing class satisfies both this declaration and the
	/// inherited one.
	/// </summary>
	bool IsType(NetworkInterfaceType_Type networkInterfaceType_Type);
}

public interface INetworkInterfaceType
{
	NetworkInterfaceType_Type InterfaceType
	{
		get;
	}

	NetworkInterfaceType_Device InterfaceDevice
	{
		get;
	}

	bool IsType(NetworkInterfaceType_Type networkInterfaceType_Type);
	bool IsDevice(NetworkInterfaceType_Device networkInterfaceType_Device);

	string Dump();
}
}
