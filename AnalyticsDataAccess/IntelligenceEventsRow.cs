/*
 * Exposes one intelligence events row as IIntelligenceEvents. Each property reads and converts its
 * column from the stored row on every access through the base class's typed lookup.
 */
using System;
using System.Collections.Generic;

namespace AnalyticsDataAccess
{
    internal class IntelligenceEventsRow : SqliteDBRow, IIntelligenceEvents
    {
        private const string COLUMN_TIME = "Time";
        private const string COLUMN_PROVIDERID = "ProviderID";
        private const string COLUMN_TYPE = "Type";
        private const string COLUMN_CATEGORY = "Category";
        private const string COLUMN_EVENTTOCLEAR = "EventToClear";
        private const string COLUMN_EAVDATA = "EAVData";

        /// <summary>
        /// The row reference is stored without validation.
        /// </summary>
        internal IntelligenceEventsRow(SortedList<string, object> row)
           : base(row)
        {
        }

        #region IIntelligenceEvents Interface Implementation

        public long ID
        {
            get { return IDKey; }
        }

        /// <summary>
        /// A missing column or an unparsable value yields DateTime.MinValue.
        /// </summary>
        public DateTime Time
        {
            get { return GetColumnByName<DateTime>(COLUMN_TIME); }
        }

        public int ProviderID
        {
            get { return GetColumnByName<int>(COLUMN_PROVIDERID); }
        }

        public int Type
        {
            get { return GetColumnByName<int>(COLUMN_TYPE); }
        }

        public int Category
        {
            get { return GetColumnByName<int>(COLUMN_CATEGORY); }
        }

        public int EventToClear
        {
            get { return GetColumnByName<int>(COLUMN_EVENTTOCLEAR); }
        }

        /// <summary>
        /// EAVData is returned as text and is not parsed here; a missing or null column gives null.
        /// </summary>
        public string EAVData 
        {
            get { return GetColumnByName<string>(COLUMN_EAVDATA); }
        }

        #endregion
    }
}
