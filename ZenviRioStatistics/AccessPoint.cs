/*
 * Accumulates usage per network from connection records. The constructor passes the first record
 * through Add, and each later record for the same network goes through Add too, which sums
 * duration and bandwidth and counts only Wi-Fi records with a positive score toward the score
 * average. Derived properties turn those sums into whole hours, megabits, gigabytes and an average
 * score. GetNetworkConnectionType maps a raw interface type number to the three connection kinds
 * used by the statistics.
 */
using System;
using ZaldeLio;

namespace ZenviRio_Statistics
{
  public class AccessPoint
  {
    public string NetworkName { get; set; }

    public string MacAddress { get; set; }

    public TimeSpan TimeSpanTotal { get; set; }

    /// <summary>
    /// Truncates toward zero, so 90 minutes reports 1 hour.
    /// </summary>
    public int HoursTotal => (int) this.TimeSpanTotal.TotalHours;

    public int ConnectionsTotal { get; set; }

    public int ConnectionsWifi { get; set; }

    public long BandwidthTotalBits { get; set; }

    public long BandwidthTotalMB => KillerStatisticsAddIn_UX.BitsToMegaBits(this.BandwidthTotalBits);

    /// <summary>
    /// Divides MB by 1000 and truncates to one decimal place: 12345 MB gives 12.345, times 10 is
    /// 123.45, truncated to 123, so 12.3 GB.
    /// </summary>
    public double BandwidthTotalGB => Math.Truncate((double) this.BandwidthTotalMB / 1000.0 * 10.0) / 10.0;

    /// <summary>
    /// The quotient is taken in long arithmetic before conversion, so the fraction is dropped: a
    /// running score of 250 over 3 Wi-Fi connections gives 83.0. Zero Wi-Fi connections gives 0.0.
    /// </summary>
    public double AvgWifiScore => this.ConnectionsWifi <= 0 ? 0.0 : (double) (this.WifiScoreRunning / (long) this.ConnectionsWifi);

    public long WifiScoreRunning { get; set; }

    public NetworkInterface_ConnectionType NetworkConnectionType { get; set; }

    public AccessPoint(
      string Name,
      string Mac,
      int Duration,
      long Band,
      int WifiScore,
      NetworkInterface_ConnectionType ConnType)
    {
      this.NetworkName = Name;
      this.MacAddress = Mac;
      this.TimeSpanTotal = new TimeSpan(0, 0, 0);
      this.ConnectionsTotal = 0;
      this.ConnectionsWifi = 0;
      // Because the first record goes through Add, ConnectionsTotal is already 1 after
      // construction.
      this.Add(Duration, Band, WifiScore, ConnType);
    }

    public void Add(int Dur, long Band, int WifiScore, NetworkInterface_ConnectionType ConnType)
    {
      // A Wi-Fi record with a zero or negative score still adds time and bandwidth but stays out
      // of the score average.
      if (ConnType == NetworkInterface_ConnectionType.WIFI && WifiScore > 0)
      {
        ++this.ConnectionsWifi;
        this.WifiScoreRunning += (long) WifiScore;
      }
      this.TimeSpanTotal = this.TimeSpanTotal.Add(new TimeSpan(0, 0, Dur));
      this.BandwidthTotalBits += Band;
      ++this.ConnectionsTotal;
    }

    public static NetworkInterface_ConnectionType GetNetworkConnectionType(
      int iType)
    {
      INetworkInterfaceType interfaceTypeFromRaw = ServiceUtils.GetNetworkInterfaceTypeFromRaw(iType);
      NetworkInterface_ConnectionType networkConnectionType;
      // Wireless is tested first; a type matching neither wireless nor wired becomes OTHER.
      if (interfaceTypeFromRaw.IsType(global::MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS))
        networkConnectionType = NetworkInterface_ConnectionType.WIFI;
      else if (interfaceTypeFromRaw.IsType(global::MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRED))
        networkConnectionType = NetworkInterface_ConnectionType.WIRED;
      else
        networkConnectionType = NetworkInterface_ConnectionType.OTHER;
      return networkConnectionType;
    }

    public string GetString() => "NetworkName <" + this.NetworkName + "> | Connections <" + this.ConnectionsTotal.ToString() + "> |ConnectionsWifi <" + this.ConnectionsWifi.ToString() + "> |Hours <" + this.TimeSpanTotal.TotalHours.ToString() + "> | Bandwidth <" + this.BandwidthTotalBits.ToString() + "> | AvgWifiScore <" + this.AvgWifiScore.ToString() + "> | >";
  }
}
