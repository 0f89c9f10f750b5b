/*
 * Builds the add-in's statistics from the shared analytics store. Update clears every collection
 * and re-reads all app-domain records. Each record is folded into an application list, a
 * dictionary keyed by network, time totals per category and the seven-day bandwidth buckets. The
 * top-N queries sort the shared application list in place and take up to NumAppsDisplay entries,
 * filtered by category. Granting consent raises that limit and triggers a reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AnalyticsDataAccess;
using ZaldeLio;

namespace ZenviRio_Statistics
{
  public class KillerStatisticsAddIn_DataSourceHelper : IKillerStatisticsAddIn_DataSourceHelper
  {
    /// <summary>
    /// Each string's list position serves as its numeric CategoryID value in both directions, by
    /// casting in GetCategoryID and by indexing in UpdateAppData. The order here must therefore
    /// line up with CategoryID.
    /// </summary>
    protected List<string> CategoryIDStrs = new List<string>()
    {
      "All",
      "Downloads",
      "Creator",
      "Default",
      "Games",
      "RealTime",
      "Streaming",
      "WebDownloads"
    };

    List<AppData> IKillerStatisticsAddIn_DataSourceHelper.AppDataList => this._AppDataList;

    protected List<AppData> _AppDataList { get; set; } = new List<AppData>();

    BandwidthPast7Days IKillerStatisticsAddIn_DataSourceHelper.BandwidthPast7Days => this._BandwidthPast7Days;

    protected BandwidthPast7Days _BandwidthPast7Days { get; set; } = new BandwidthPast7Days();

    Dictionary<string, AccessPoint> IKillerStatisticsAddIn_DataSourceHelper.AccessPointDict => this._AccessPointDict;

    protected Dictionary<string, AccessPoint> _AccessPointDict { get; set; } = new Dictionary<string, AccessPoint>();

    Dictionary<string, TimeSpan> IKillerStatisticsAddIn_DataSourceHelper.CategoriesTimeSpanDict => this._CategoriesTimeSpanDict;

    protected Dictionary<string, TimeSpan> _CategoriesTimeSpanDict { get; set; } = new Dictionary<string, TimeSpan>();

    /// <summary>
    /// Five rows by default; SetConsent raises this to 50 with consent and nothing lowers it again.
    /// </summary>
    public int NumAppsDisplay { get; private set; } = 5;

    public void SetConsent(DCAConsentRegistry ConsentVal)
    {
      if (ConsentVal == DCAConsentRegistry.CONSENT_YES)
        this.NumAppsDisplay = 50;
      this.Update();
    }

    public void Update()
    {
      this.Clear();
      this.UpdateAppData();
    }

    public void Clear()
    {
      this._AppDataList.Clear();
      this._BandwidthPast7Days.Clear();
      this._AccessPointDict.Clear();
      this._CategoriesTimeSpanDict.Clear();
      // Re-seeding every category with a zero span keeps the indexer reads in UpdateAppData from
      // throwing KeyNotFoundException.
      this.CategoryIDStrs.ForEach((Action<string>) (catStr => this._CategoriesTimeSpanDict.Add(catStr, new TimeSpan(0, 0, 0, 0))));
    }

    public ObservableCollection<AppData> GetTopBandwidthByCategoryID(
      CategoryID CatID)
    {
      ObservableCollection<AppData> byCategoryId = new ObservableCollection<AppData>();
      // Sorting reorders _AppDataList itself, so the order seen through AppDataList depends on the
      // last top query run.
      this.SortByBandwidth(this._AppDataList);
      switch (CatID)
      {
        case CategoryID.ALL:
          foreach (AppData appData in this._AppDataList.Take<AppData>(this.NumAppsDisplay))
            byCategoryId.Add(appData);
          break;
        // The downloads view also includes entries categorised as WEBDOWNLOAD.
        case CategoryID.DOWNLOADS:
          foreach (AppData appData in this._AppDataList.Where<AppData>((Func<AppData, bool>) (x => x.CategoryID == CatID || x.CategoryID == CategoryID.WEBDOWNLOAD)).Take<AppData>(this.NumAppsDisplay))
            byCategoryId.Add(appData);
          break;
        default:
          foreach (AppData appData in this._AppDataList.Where<AppData>((Func<AppData, bool>) (x => x.CategoryID == CatID)).Take<AppData>(this.NumAppsDisplay))
            byCategoryId.Add(appData);
          break;
      }
      return byCategoryId;
    }

    public ObservableCollection<AppData> GetTopTimeByCategoryID(CategoryID CatID)
    {
      ObservableCollection<AppData> byCategoryId = new ObservableCollection<AppData>();
      this.SortByTime(this._AppDataList);
      switch (CatID)
      {
        case CategoryID.ALL:
          foreach (AppData appData in this._AppDataList.Take<AppData>(this.NumAppsDisplay))
            byCategoryId.Add(appData);
          break;
        case CategoryID.DOWNLOADS:
          foreach (AppData appData in this._AppDataList.Where<AppData>((Func<AppData, bool>) (x => x.CategoryID == CatID || x.CategoryID == CategoryID.WEBDOWNLOAD)).Take<AppData>(this.NumAppsDisplay))
            byCategoryId.Add(appData);
          break;
        default:
          foreach (AppData appData in this._AppDataList.Where<AppData>((Func<AppData, bool>) (x => x.CategoryID == CatID)).Take<AppData>(this.NumAppsDisplay))
            byCategoryId.Add(appData);
          break;
      }
      return byCategoryId;
    }

    /// <summary>
    /// Both comparers compare y to x, giving descending order with the largest first.
    /// </summary>
    protected void SortByTime(List<AppData> AppList) => AppList.Sort((Comparison<AppData>) ((x, y) => y.TimeSpanTotal.TotalSeconds.CompareTo(x.TimeSpanTotal.TotalSeconds)));

    protected void SortByBandwidth(List<AppData> AppList) => AppList.Sort((Comparison<AppData>) ((x, y) => y.BandwidthTotalBits.CompareTo(x.BandwidthTotalBits)));

    protected int UpdateAppData()
    {
      // Returns -1 when no store is open or reading fails; records processed before a failure stay
      // in the collections.
      if (AnalyticsHelper.analytics == null)
        return -1;
      try
      {
        List<IAppDomainStatistics> domainStatistics = AnalyticsHelper.analytics.GetAppDomainStatistics(false);
        foreach (IAppDomainStatistics Stats in domainStatistics)
        {
          NetworkInterface_ConnectionType Type = AccessPoint.GetNetworkConnectionType(Stats.NetworkInterfaceType);
          // A Wi-Fi record without a positive score is treated as OTHER, so its traffic reaches
          // only the totals in the seven-day buckets.
          if (Type == NetworkInterface_ConnectionType.WIFI && Stats.Score <= 0)
            Type = NetworkInterface_ConnectionType.OTHER;
          CategoryID categoryId = this.GetCategoryID(Stats.Category);
          this.AddConnection(Stats.Name, Stats.Description, categoryId, Stats.Duration, Stats.BandwidthUp, Stats.BandwidthDown, Stats.Type);
          this.AddAccessPoint(Stats.NetworkName, Stats.MACAddress, Stats.Duration, Stats.BandwidthDown + Stats.BandwidthUp, Stats.Score, Type);
          // Adds the duration in seconds to the running span of the category, found through the
          // string at that CategoryID's index.
          this._CategoriesTimeSpanDict[this.CategoryIDStrs[(int) categoryId]] = this._CategoriesTimeSpanDict[this.CategoryIDStrs[(int) categoryId]].Add(new TimeSpan(0, 0, Stats.Duration));
          this._BandwidthPast7Days.Add(Type, Stats.BandwidthUp, Stats.BandwidthDown, Stats.TimeStart, Stats.TimeEnd);
        }
      }
      catch
      {
        return -1;
      }
      return 0;
    }

    protected void AddAccessPoint(
      string Name,
      string MacAddress,
      int Duration,
      long Traffic,
      int WifiScore,
      NetworkInterface_ConnectionType ConnType)
    {
      // Blank names and MAC addresses become "Unknown", so all unnamed networks merge into one
      // entry.
      if (string.IsNullOrWhiteSpace(MacAddress))
        MacAddress = "Unknown";
      if (string.IsNullOrWhiteSpace(Name))
        Name = "Unknown";
      // Entries are keyed by network name alone: a later record with a different MAC adds to the
      // same entry, which keeps the first MAC.
      if (!this._AccessPointDict.ContainsKey(Name))
        this._AccessPointDict[Name] = new AccessPoint(Name, MacAddress, Duration, Traffic, WifiScore, ConnType);
      else
        this._AccessPointDict[Name].Add(Duration, Traffic, WifiScore, ConnType);
    }

    protected void AddConnection(
      string AppName,
      string Desc,
      CategoryID Category,
      int Duration,
      long BandwidthUp,
      long BandwidthDown,
      int Type)
    {
      // Matching is by name only, so description, category and process type come from the first
      // record seen for that name.
      AppData appData = this._AppDataList.FirstOrDefault<AppData>((Func<AppData, bool>) (x => x.Name == AppName));
      if (appData == null)
      {
        appData = new AppData(AppName, Desc, Category, Duration, BandwidthUp, BandwidthDown, (ProcessDomainType) Type);
        this._AppDataList.Add(appData);
      }
      // Add runs for new and existing entries alike, so a new entry's Count starts at 1.
      appData.Add(Duration, BandwidthUp, BandwidthDown);
    }

    protected CategoryID GetCategoryID(string CategoryStr)
    {
      // A null or unknown category string falls back to DEFAULT.
      CategoryID Cat = CategoryID.DEFAULT;
      if (this.CategoryIDStrs.Contains(CategoryStr))
        Cat = (CategoryID) this.CategoryIDStrs.IndexOf(CategoryStr);
      return Cat;
    }
  }
}
