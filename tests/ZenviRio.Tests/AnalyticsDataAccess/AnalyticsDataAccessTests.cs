using System;
using System.IO;
using System.Linq;
using Xunit;
using Analytics = AnalyticsDataAccess.AnalyticsDataAccess;

namespace ZenviRio.Tests.AnalyticsDataAccess
{
    public class AnalyticsDataAccessTests
    {
        [Fact]
        public void EachTableReturnsOnlyRowsNewerThanItsLastRead()
        {
            string file = ActivityLogDb.Create();
            try
            {
                ActivityLogDb.Insert(file, "L_AppDomainStatistics", "Name", "game.exe", "Category", "Gaming", "TimeStart", new DateTime(2024, 5, 1, 13, 0, 0), "Duration", 90, "BandwidthUp", 1000, "BandwidthDown", 5000);
                ActivityLogDb.Insert(file, "L_AppDomainStatistics", "Name", "browser.exe", "Duration", 30);
                ActivityLogDb.Insert(file, "L_IntelligenceEvents", "ProviderID", 201, "Type", 30, "EAVData", "{}");
                using (var access = new Analytics(file.Replace('/', '\\')))
                {
                    var first = access.GetAppDomainStatistics();
                    Assert.Equal(new[] { "game.exe", "browser.exe" }, first.Select(x => x.Name));
                    Assert.Equal(new DateTime(2024, 5, 1, 13, 0, 0), first[0].TimeStart);
                    Assert.Equal(90, first[0].Duration);
                    Assert.Equal(5000, first[0].BandwidthDown);
                    Assert.Empty(access.GetAppDomainStatistics());

                    ActivityLogDb.Insert(file, "L_AppDomainStatistics", "Name", "chat.exe");
                    ActivityLogDb.Insert(file, "L_IntelligenceEvents", "ProviderID", 202);
                    Assert.Equal(new[] { "chat.exe" }, access.GetAppDomainStatistics().Select(x => x.Name));
                    // The events table keeps its own position: both of its rows are still new.
                    Assert.Equal(new[] { 201, 202 }, access.GetIntelligenceEvents().Select(x => x.ProviderID));
                    Assert.Equal(3, access.GetAppDomainStatistics(false).Count);
                }
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }
    }
}
