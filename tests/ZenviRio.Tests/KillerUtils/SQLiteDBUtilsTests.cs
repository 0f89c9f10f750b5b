using System;
using System.IO;
using KillerUtils;
using ZenviRio.Tests.AnalyticsDataAccess;
using Xunit;

namespace ZenviRio.Tests.KillerUtils
{
    public class SQLiteDBUtilsTests
    {
        [Fact]
        public void RowsComeInIdOrderWithTheColumnsTypes()
        {
            string file = ActivityLogDb.Create();
            try
            {
                ActivityLogDb.Insert(file, "MachineData", "ID", 5, "GUID", "g-2", "DBVersion", 2.1, "RivetWired", 1);
                ActivityLogDb.Insert(file, "MachineData", "ID", 3, "GUID", "g-1");
                ActivityLogDb.Insert(file, "L_IntelligenceEvents", "Time", new DateTime(2024, 5, 1, 8, 30, 0));
                using (var db = new SQLiteDBUtils(file, true))
                {
                    var rows = db.ExecuteQuery("Select * from MachineData");
                    Assert.Equal(new object[] { 3L, 5L }, new[] { rows[0]["ID"], rows[1]["ID"] });
                    Assert.Equal("g-2", rows[1]["GUID"]);
                    Assert.Equal(2.1, rows[1]["DBVersion"]);
                    Assert.Equal(1L, rows[1]["RivetWired"]);
                    Assert.Equal(DBNull.Value, rows[0]["DBVersion"]);
                    Assert.Equal(new DateTime(2024, 5, 1, 8, 30, 0), db.ExecuteQuery("Select * from L_IntelligenceEvents")[0]["Time"]);
                }
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }

        [Fact]
        public void MissingFileGivesNoRowsUntilItExists()
        {
            string file = ActivityLogDb.Create();
            string missing = Path.Combine(Path.GetDirectoryName(file), "Later.db");
            try
            {
                using (var db = new SQLiteDBUtils(missing, true))
                {
                    Assert.Empty(db.ExecuteQuery("Select * from L_IntelligenceEvents"));
                    Assert.False(File.Exists(missing));
                    ActivityLogDb.Insert(file, "L_IntelligenceEvents", "ProviderID", 204);
                    File.Copy(file, missing);
                    Assert.Equal(204L, db.ExecuteQuery("Select * from L_IntelligenceEvents")[0]["ProviderID"]);
                }
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(file), true);
            }
        }
    }
}
