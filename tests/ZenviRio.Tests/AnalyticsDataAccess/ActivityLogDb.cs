using System;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace ZenviRio.Tests.AnalyticsDataAccess
{
    /// <summary>
    /// A fresh activity database in a temp folder, made from the schema that AnalyticsDataAccess ships.
    /// </summary>
    internal static class ActivityLogDb
    {
        internal static string Create()
        {
            string dir = Path.Combine(Path.GetTempPath(), "activitylog-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "ActivityLog.db");
            Execute(file, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActivityLog.sql")));
            return file;
        }

        /// <summary>Inserts one row: columnsAndValues alternates column name and value.</summary>
        internal static void Insert(string file, string table, params object[] columnsAndValues)
        {
            var columns = Enumerable.Range(0, columnsAndValues.Length / 2).Select(i => (string)columnsAndValues[2 * i]).ToArray();
            Execute(file, "INSERT INTO " + table + " (" + string.Join(",", columns) + ") VALUES (" + string.Join(",", columns.Select(c => "@" + c)) + ")",
                columns.Select((c, i) => new SqliteParameter("@" + c, columnsAndValues[2 * i + 1])).ToArray());
        }

        private static void Execute(string file, string sql, params SqliteParameter[] parameters)
        {
            using (var connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                using (var command = new SqliteCommand(sql, connection))
                {
                    command.Parameters.AddRange(parameters);
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
