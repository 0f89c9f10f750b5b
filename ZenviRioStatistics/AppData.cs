/*
 * Accumulates totals per application. Each Add sums upload plus download bits into one total, adds
 * the duration in seconds and increments Count, while name, description, category and process type
 * keep the values given at construction.
 */
using System;
using ZaldeLio;

namespace ZenviRio_Statistics
{
  public class AppData
  {
    public string Name { get; set; }

    public string Description { get; set; }

    public CategoryID CategoryID { get; set; }

    public TimeSpan TimeSpanTotal { get; set; }

    public long BandwidthTotalBits { get; set; }

    public long BandwidthTotalMB => KillerStatisticsAddIn_UX.BitsToMegaBits(this.BandwidthTotalBits);

    public int HoursTotal => (int) this.TimeSpanTotal.TotalHours;

    public long Count { get; set; }

    public ProcessDomainType Type { get; set; }

    public AppData(
      string name,
      string desc,
      CategoryID catID,
      int duration,
      long bandwidthUp,
      long bandwidthDown,
      ProcessDomainType type)
    {
      this.Name = name;
      this.Description = desc;
      this.TimeSpanTotal = new TimeSpan(0, 0, 0);
      this.BandwidthTotalBits = 0L;
      this.CategoryID = catID;
      this.Count = 0L;
      this.Type = type;
    }

    public void Add(int Duration, long BandwidthUp, long BandwidthDown)
    {
      this.BandwidthTotalBits += BandwidthUp + BandwidthDown;
      // Duration is in seconds: 7200 adds two hours, which HoursTotal reports as 2.
      this.TimeSpanTotal = this.TimeSpanTotal.Add(new TimeSpan(0, 0, Duration));
      ++this.Count;
    }

    /// <summary>
    /// Debug text shows hours as the fractional TotalHours value rather than the truncated
    /// HoursTotal.
    /// </summary>
    public string GetString() => "Name <" + this.Name + "> Description <" + this.Description + "> CategoryID <" + this.CategoryID.ToString() + "> TotalHours <" + this.TimeSpanTotal.TotalHours.ToString() + "> TotalBandwidthBits <" + this.BandwidthTotalBits.ToString() + ">";
  }
}
