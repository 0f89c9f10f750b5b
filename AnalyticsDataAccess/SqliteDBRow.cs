/*
 * Base class for table rows. It holds one query result row keyed by column name and offers typed
 * lookups that turn every failure into a default value instead of an exception.
 */
using System;
using System.Collections.Generic;

namespace AnalyticsDataAccess
{
    internal class SqliteDBRow
    {
        protected SortedList<string, object> _row;
        internal SqliteDBRow( SortedList<string, object> row)
        {
            _row = row;
        }

        /// <summary>
        /// Returns null when there is no row or the column name is absent, because the exception
        /// thrown by the indexer is swallowed.
        /// </summary>
        protected object GetColumnByName( string strName )
        {
            object result = null;
            if (_row != null)
            {
                try
                {
                    result = _row[strName];
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Example: a stored long 5 requested as int returns 5, while 5000000000 overflows; that
        /// exception is caught and 0 is returned.
        /// </summary>
        protected T GetColumnByName<T>( string strName)
        {
            T result = default(T);

            object objResult = GetColumnByName(strName);
            if (objResult != null)
            {
                try
                {
                    result = (T)Convert.ChangeType(objResult, typeof(T));
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        private const string COLUMN_ID = "ID";

        /// <summary>
        /// Returns 0 when the ID column is missing or cannot be converted to long.
        /// </summary>
        protected long IDKey
        {
            get { return GetColumnByName<long>(COLUMN_ID); }
        }
    }
}
