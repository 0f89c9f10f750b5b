/*
 * Describes a connected access point as read-only values: profile, SSID and BSSID, an int
 * NetworkInterfaceInfoID rather than an object reference, a security flag, rates and error
 * counters.
 */
namespace ZaldeLio
{
public interface IAccessPointInfoConnected
{
	string ProfileName
	{
		get;
	}

	string BSSID
	{
		get;
	}

	string SSID
	{
		get;
	}

	int NetworkInterfaceInfoID
	{
		get;
	}

	bool SecurityEnabled
	{
		get;
	}

	MibeNo.Dot11PhysicalType PhysicalType
	{
		get;
	}

	int SignalStrength
	{
		get;
	}

	int TxRate
	{
		get;
	}

	int RxRate
	{
		get;
	}

	int FCSErrors
	{
		get;
	}

	int DecryptErrors
	{
		get;
	}

	int Retries
	{
		get;
	}

	int TransmissionErrors
	{
		get;
	}

	int PacketErrors
	{
		get;
	}
}
}
