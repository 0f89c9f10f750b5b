using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace KillerUtils
{
    /// <summary>
    /// Runs queries on one SQLite file and returns each row as column name to value. The
    /// connection opens at the first query and stays open until Dispose. When the file cannot be
    /// opened or a query fails, the rows read so far are returned (none at all for a missing file)
    /// and the next query opens the file again.
    /// </summary>
    public class SQLiteDBUtils : IDisposable
    {
        private string _strConnection;
        private SqliteConnection _sqliteConnection;

        public SQLiteDBUtils(string strDBFileName, bool bReadOnly)
        {
            // Callers write Windows paths; the native library needs this system's separator.
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = strDBFileName.Replace('\\', Path.DirectorySeparatorChar);
            builder.ReadOnly = bReadOnly;
            _strConnection = builder.ToString();
        }

        /// <summary>
        /// Values come back as the provider gives them (INTEGER as long, TEXT as string, DATETIME
        /// as DateTime, NULL as DBNull), except REAL, which is read as double.
        /// </summary>
        public List<SortedList<string, object>> ExecuteQuery(string strSQL)
        {
            List<SortedList<string, object>> listRows = new List<SortedList<string, object>>();
            try
            {
                if (_sqliteConnection == null)
                {
                    _sqliteConnection = new SqliteConnection(_strConnection);
                    _sqliteConnection.Open();
                }

                using (SqliteCommand command = new SqliteCommand(strSQL, _sqliteConnection))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        SortedList<string, object> row = new SortedList<string, object>();
                        for (int i = 0; i < reader.FieldCount; ++i)
                        {
                            // Mono's provider reads REAL columns as float (2.1 becomes 2.0999999).
                            row[reader.GetName(i)] = (reader.GetFieldType(i) == typeof(float) && !reader.IsDBNull(i)) ? reader.GetDouble(i) : reader.GetValue(i);
                        }
                        listRows.Add(row);
                    }
                }
            }
            catch (Exception)
            {
                Close();
            }
            return listRows;
        }

        private void Close()
        {
            if (_sqliteConnection != null)
            {
                _sqliteConnection.Dispose();
                _sqliteConnection = null;
            }
        }

        public void Dispose()
        {
            Close();
        }
    }
}
