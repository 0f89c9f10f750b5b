/*
 * Describes a network as an equatable record with identity, connection and address fields, a
 * settable display name and settable up and down bandwidth, a Dirty flag and a Dump text form.
 */
using System;

namespace ZaldeLio
{
public interface INetworkInfo : IEquatable<INetworkInfo>
{
	string MACAddress
	{
		get;
	}

	string Name
	{
		get;
	}

	string DisplayName
	{
		get;
		set;
	}

	int ID
	{
		get;
	}

	bool Connected
	{
		get;
	}

	string IPV4Address
	{
		get;
	}

	string IPV6Address
	{
		get;
	}

	long BandwidthUp
	{
		get;
		set;
	}

	long BandwidthDown
	{
		get;
		set;
	}

	DateTime TimeLastConnected
	{
		get;
	}

	bool Dirty
	{
		get;
		set;
	}

	bool Equals(INetworkInfo other);

	string Dump();
}
}
