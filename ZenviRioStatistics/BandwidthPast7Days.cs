/*
 * Keeps seven daily buckets of upload and download bits for all traffic, and separately for Wi-Fi
 * and wired, where index 0 is today and index 6 is six days ago. Add puts a record into the bucket
 * for its start day. When the record crosses midnight and ended within the last week, Add instead
 * spreads it evenly over the days it spanned. AddBandwidthToConnType does the summing, and Clear
 * zeroes the buckets before a reload.
 */
using System;

namespace ZenviRio_Statistics
{
  public class BandwidthPast7Days
  {
    public long[] TotalUp { get; set; } = new long[7];

    public long[] TotalDown { get; set; } = new long[7];

    public long[] WifiUp { get; set; } = new long[7];

    public long[] WifiDown { get; set; } = new long[7];

    public long[] WiredUp { get; set; } = new long[7];

    public long[] WiredDown { get; set; } = new long[7];

    public void Clear()
    {
      for (int index = 0; index < 7; ++index)
      {
        this.TotalUp[index] = 0L;
        this.TotalDown[index] = 0L;
        this.WifiUp[index] = 0L;
        this.WifiDown[index] = 0L;
        this.WiredUp[index] = 0L;
        this.WiredDown[index] = 0L;
      }
    }

    public void Add(
      NetworkInterface_ConnectionType ConnType,
      long BandwidthUp,
      long BandwidthDown,
      DateTime TimeStart,
      DateTime TimeEnd)
    {
      int index = -1;
      DateTime date = DateTime.Today;
      date = date.ToUniversalTime();
      // Counts whole days back from today to the record's start date: a record started two days
      // ago gets index 2, and a future start date gives a negative index.
      index = date.Subtract(TimeStart.Date.ToUniversalTime()).Days;
      if (TimeEnd.Date > TimeStart.Date)
      {
        date = DateTime.Today;
        date = date.Date;
        // Only multi-day records whose end date lies within the past seven days are spread; older
        // ones fall through to the range check below.
        if (date.Subtract(TimeEnd.Date).Days < 7)
        {
          date = TimeEnd.Date;
          // Example: start two days ago and end today gives 3 days, and offsets 0, 1, 2 fill
          // buckets 2, 1, 0.
          int iDaysSpanned = date.Subtract(TimeStart.Date).Days + 1;
          for (int iDayOffset = 0; iDayOffset < iDaysSpanned; ++iDayOffset)
          {
            // Days outside the window are skipped, and their share is not moved to other days.
            if (index - iDayOffset < 7 && index - iDayOffset > -1)
            {
              // Integer division drops the remainder: 100 bits over 3 days adds 33 to each day.
              long bandwidthDown = BandwidthDown / (long) iDaysSpanned;
              long bandwidthUp = BandwidthUp / (long) iDaysSpanned;
              this.AddBandwidthToConnType(ConnType, index - iDayOffset, bandwidthUp, bandwidthDown);
            }
          }
          return;
        }
      }
      // The whole amount goes into the start-day bucket, but only when that bucket is within 0..6.
      if (index >= 7 || index <= -1)
        return;
      this.AddBandwidthToConnType(ConnType, index, BandwidthUp, BandwidthDown);
    }

    public void AddBandwidthToConnType(
      NetworkInterface_ConnectionType ConnType,
      int Index,
      long BandwidthUp,
      long BandwidthDown)
    {
      // Totals take every record; only WIFI and WIRED also feed their own arrays, so OTHER traffic
      // appears only in the totals. Index must be 0..6.
      this.TotalDown[Index] += BandwidthDown;
      this.TotalUp[Index] += BandwidthUp;
      if (ConnType == NetworkInterface_ConnectionType.WIFI)
      {
        this.WifiDown[Index] += BandwidthDown;
        this.WifiUp[Index] += BandwidthUp;
      }
      else
      {
        if (ConnType != NetworkInterface_ConnectionType.WIRED)
          return;
        this.WiredDown[Index] += BandwidthDown;
        this.WiredUp[Index] += BandwidthUp;
      }
    }

    public override string ToString()
    {
      string str = "";
      return (((((str + string.Format("TotalUp \t{0}, {1}, {2}, {3}, {4}, {5}, {6}\n", (object)this.TotalUp[0], (object)this.TotalUp[1], (object)this.TotalUp[2], (object)this.TotalUp[3], (object)this.TotalUp[4], (object)this.TotalUp[5], (object)this.TotalUp[6])) + string.Format("TotalDown \t{0}, {1}, {2}, {3}, {4}, {5}, {6}\n", (object)this.TotalDown[0], (object)this.TotalDown[1], (object)this.TotalDown[2], (object)this.TotalDown[3], (object)this.TotalDown[4], (object)this.TotalDown[5], (object)this.TotalDown[6])) + string.Format("WifiUp \t{0}, {1}, {2}, {3}, {4}, {5}, {6}\n", (object)this.WifiUp[0], (object)this.WifiUp[1], (object)this.WifiUp[2], (object)this.WifiUp[3], (object)this.WifiUp[4], (object)this.WifiUp[5], (object)this.WifiUp[6])) + string.Format("WifiDown \t{0}, {1}, {2}, {3}, {4}, {5}, {6}\n", (object)this.WifiDown[0], (object)this.WifiDown[1], (object)this.WifiDown[2], (object)this.WifiDown[3], (object)this.WifiDown[4], (object)this.WifiDown[5], (object)this.WifiDown[6])) + string.Format("WiredUp \t{0}, {1}, {2}, {3}, {4}, {5}, {6}\n", (object)this.WiredUp[0], (object)this.WiredUp[1], (object)this.WiredUp[2], (object)this.WiredUp[3], (object)this.WiredUp[4], (object)this.WiredUp[5], (object)this.WiredUp[6])) + string.Format("WiredDown \t{0}, {1}, {2}, {3}, {4}, {5}, {6}\n", (object)this.WiredDown[0], (object)this.WiredDown[1], (object)this.WiredDown[2], (object)this.WiredDown[3], (object)this.WiredDown[4], (object)this.WiredDown[5], (object)this.WiredDown[6]);
    }
  }
}
