/*
 * Reads analytics tables from a SQLite database file through SQLiteDBUtils and returns each row as
 * a typed interface. Machine data is read as a single row. The app-domain statistics and
 * intelligence events tables are read incrementally: GetTTableData adds an ID filter taken from a
 * per-table cursor, turns each returned row into a typed object through a factory delegate, and
 * then moves the cursor to the ID of the final row. After Dispose the database helper is null, so
 * every read returns an empty list or null.
 */
using System;
using System.Collections.Generic;
using KillerUtils;

namespace AnalyticsDataAccess
{
    public class AnalyticsDataAccess : IAnalyticsDataAccess
    {
        private const string TABLENAME_MachineData = "MachineData";
        private const string TABLENAME_AppDomainStatistics = "L_AppDomainStatistics";
        private const string TABLENAME_IntelligenceEvents = "L_IntelligenceEvents";

        private const string COLUMN_ID = "ID";

        private const string QUERY_MachineDataTable = "Select * from MachineData";
        private const string QUERY_AppDomainStatisticsDataTable = "Select * from L_AppDomainStatistics";
        private const string QUERY_IntelligenceEventsDataTable = "Select * from L_IntelligenceEvents";

        private bool _bDisposed = false;
        private SQLiteDBUtils _sqliteDBUtils;

        /// <summary>
        /// Per-table cursor that holds, as text, the ID of the last row returned by the previous
        /// read. Starting at "0" makes the first incremental read ask for every row with an ID
        /// greater than zero.
        /// </summary>
        private Dictionary<string, string> _DictionaryTableNameToIDLastEvent = new Dictionary<string, string>()
        {
            {TABLENAME_MachineData, "0"},
            {TABLENAME_AppDomainStatistics, "0"},
            {TABLENAME_IntelligenceEvents, "0"},
        };

        /// <summary>
        /// The instance owns this helper and releases it only in Dispose.
        /// </summary>
        public AnalyticsDataAccess( string strDBFileName )
        {
            _sqliteDBUtils = new SQLiteDBUtils(strDBFileName, true);
        }

        /// <summary>
        /// The finalizer passes false, so the managed helper is not touched during finalization.
        /// </summary>
        ~AnalyticsDataAccess()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose and the finalizer both run through here. _bDisposed turns repeated calls into
        /// no-ops. Only the explicit Dispose path disposes and clears the helper, and the null
        /// checks in the read methods rely on that.
        /// </summary>
        private void Dispose(Boolean bDisposing)
        {
            if (!_bDisposed)
            {
                Cleanup();

                if (bDisposing)
                {
                    _sqliteDBUtils.Dispose();
                    _sqliteDBUtils = null;
                }

                _bDisposed = true;
            }
        }

        private void Cleanup()
        {
        }

        public delegate T CreateInterfaceFromDBRow<out T>(SortedList<string, object> row);

        /// <summary>
        /// Runs a table query, optionally limited to rows newer than the stored cursor, and maps
        /// every row through the factory. The cursor is updated whenever any rows come back, even
        /// when bStartFromLastEvent is false, so a full read also moves it to the last row's ID.
        /// </summary>
        private List<T> GetTTableData<T>(string strTableQuery, string strTableName, CreateInterfaceFromDBRow<T> createInterfaceFromDBRow, bool bStartFromLastEvent = true) where T : IBaseDBRow
        {
            List<T> result = new List<T>();

            if (_sqliteDBUtils != null)
            {
                var strQuery = strTableQuery;

                // Start from last event
                if (bStartFromLastEvent)
                {
                    string strIDLastEvent = "0";
                    // A table name missing from the dictionary falls back to "0", so the filter
                    // then reads every row whose ID is above zero.
                    if (!_DictionaryTableNameToIDLastEvent.TryGetValue(strTableName, out strIDLastEvent))
                        strIDLastEvent = "0";

                    // Example: if the previous read's last row had ID 42, the query becomes
                    // "Select * from L_IntelligenceEvents where ID > 42".
                    strQuery += " where ID > " + strIDLastEvent;
                }

                var listDBRows = _sqliteDBUtils.ExecuteQuery(strQuery);
                if (listDBRows.Count > 0)
                {
                    result = listDBRows.ConvertAll(x => { return createInterfaceFromDBRow(x); });
                }

                // Update last ID
                if (result.Count > 0)
                {
                    // The cursor takes the ID of the final row in list order, not the largest ID.
                    // If the factory returned null for that row, the cursor stays as it was.
                    T lastRow = result[result.Count - 1];
                    if (lastRow != null)
                        _DictionaryTableNameToIDLastEvent[strTableName] = lastRow.ID.ToString();
                }
            }

            return result;
        }

        private IAppDomainStatistics CreateAppDomainStatisticsFromDBRow(SortedList<string, object> row)
        {
            return new AppDomainStatisticsRow(row);
        }

        private IIntelligenceEvents CreateIntelligenceEventFromDBRow(SortedList<string, object> row)
        {
            return new IntelligenceEventsRow(row);
        }

        /// <summary>
        /// Returns only the first row of MachineData, or null when the table is empty or the
        /// instance is disposed. It reads the whole table on every call and never uses the cursor.
        /// </summary>
        public IMachineData GetMachineData()
        {
            IMachineData result = null;

            if (_sqliteDBUtils != null)
            {
                var listDBRows = _sqliteDBUtils.ExecuteQuery(QUERY_MachineDataTable);
                if (listDBRows.Count > 0)
                {
                    result = new MachineDataRow(listDBRows[0]);
                }
            }

            return result;
        }

        public List<IAppDomainStatistics> GetAppDomainStatistics( bool bStartFromLastEvent = true )
        {
            return GetTTableData(QUERY_AppDomainStatisticsDataTable, TABLENAME_AppDomainStatistics, CreateAppDomainStatisticsFromDBRow, bStartFromLastEvent); 
        }

        public List<IIntelligenceEvents> GetIntelligenceEvents(bool bStartFromLastEvent = true)
        {
            return GetTTableData(QUERY_IntelligenceEventsDataTable, TABLENAME_IntelligenceEvents, CreateIntelligenceEventFromDBRow, bStartFromLastEvent);
        }
    }
}
