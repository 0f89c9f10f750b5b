using System;
using System.IO;
using System.Linq;
using Xunit;
using ZenviRio.Tests.AnalyticsDataAccess;
using ZenviRio_Statistics;

namespace ZenviRio.Tests.Statistics
{
    public class StatisticsDataSourceTests
    {
        // Raw interface types as the service stores them: type flag above the low byte.
        const int Wired = 0x100, Wifi = 0x200;

        static void Row(string file, string name, string category, int daysAgo, int hours, int type, int score, int up, int down, int seconds) =>
            ActivityLogDb.Insert(file, "L_AppDomainStatistics", "Name", name, "Category", category, "TimeStart", DateTime.Today.AddDays(-daysAgo).AddHours(12),
                "TimeEnd", DateTime.Today.AddDays(-daysAgo).AddHours(12 + hours), "Duration", seconds, "BandwidthUp", up, "BandwidthDown", down,
                "NetworkInterfaceType", type, "Score", score, "NetworkName", "Home", "Type", 0);

        [Fact]
        public void SevenDayTotalsPerDirectionAndHoursPerCategory()
        {
            string file = ActivityLogDb.Create();
            try
            {
                Row(file, "game.exe", "Games", 0, 1, Wifi, 80, 1000, 5000, 3600);
                Row(file, "steam.exe", "Downloads", 2, 1, Wired, 0, 200, 800, 1800);
                // A Wi-Fi row without a score counts in the totals only.
                Row(file, "browser.exe", "WebDownloads", 2, 1, Wifi, 0, 10, 20, 1800);
                // Yesterday noon to today 2 am: split evenly over both days.
                Row(file, "backup.exe", "Default", 1, 14, Wired, 0, 0, 100, 7200);
                // Older than the window: no bar, but its hours still count for its category.
                Row(file, "old.exe", "Games", 9, 1, Wired, 0, 999, 999, 3600);
                AnalyticsHelper.Init(file);
                IKillerStatisticsAddIn_DataSourceHelper helper = new KillerStatisticsAddIn_DataSourceHelper();
                helper.Update();

                BandwidthPast7Days days = helper.BandwidthPast7Days;
                Assert.Equal(new long[] { 5050, 50, 820, 0, 0, 0, 0 }, days.TotalDown);
                Assert.Equal(new long[] { 1000, 0, 210, 0, 0, 0, 0 }, days.TotalUp);
                Assert.Equal(new long[] { 5000, 0, 0, 0, 0, 0, 0 }, days.WifiDown);
                Assert.Equal(new long[] { 50, 50, 800, 0, 0, 0, 0 }, days.WiredDown);
                Assert.Equal(new long[] { 0, 0, 200, 0, 0, 0, 0 }, days.WiredUp);
                Assert.Equal(2, helper.CategoriesTimeSpanDict["Games"].TotalHours);
                Assert.Equal(0.5, helper.CategoriesTimeSpanDict["Downloads"].TotalHours);
                Assert.Equal(0.5, helper.CategoriesTimeSpanDict["WebDownloads"].TotalHours);
                Assert.Equal(2, helper.CategoriesTimeSpanDict["Default"].TotalHours);
                // The Downloads view also lists web downloads, largest traffic first.
                Assert.Equal(new[] { "steam.exe", "browser.exe" }, helper.GetTopBandwidthByCategoryID(CategoryID.DOWNLOADS).Select(a => a.Name));
            }
            finally
            {
                AnalyticsHelper.Cleanup();
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }
    }
}
