/*
 * Wraps one row of the app-domain statistics table, held as a list of column-name-to-value pairs,
 * and exposes it as IAppDomainStatistics. Every property reads its column from the stored row on
 * each access through the base class's typed lookup, so values are not cached. A missing column,
 * or a value that cannot be converted, comes back as the type's default instead of an exception.
 * ID comes from the base class's ID column, which is the value the incremental reader stores as
 * its cursor.
 */
using System;
using System.Collections.Generic;

namespace AnalyticsDataAccess
{
    internal class AppDomainStatisticsRow : SqliteDBRow, IAppDomainStatistics
    {
        /// <summary>
        /// These names must match the row's keys. A mismatch does not throw; it silently yields
        /// null or zero.
        /// </summary>
        private const string COLUMN_NAME = "Name";
        private const string COLUMN_PATH = "Path";
        private const string COLUMN_DESCRIPTION = "Description";
        private const string COLUMN_CATEGORY = "Category";
        private const string COLUMN_PRIORITY = "Priority";
        private const string COLUMN_TIMESTART = "TimeStart";
        private const string COLUMN_DURATION = "Duration";
        private const string COLUMN_TIMEEND = "TimeEnd";
        private const string COLUMN_BANDWIDTHUP = "BandwidthUp";
        private const string COLUMN_BANDWIDTHDOWN = "BandwidthDown";
        private const string COLUMN_NETWORKINTERFACETYPE = "NetworkInterfaceType";
        private const string COLUMN_MACADDRESS = "MACAddress";
        private const string COLUMN_NETWORKNAME = "NetworkName";
        private const string COLUMN_BSSID = "BSSID";
        private const string COLUMN_SCORE = "Score";
        private const string COLUMN_CURRENTPROFILE = "CurrentProfile";
        private const string COLUMN_TYPE = "Type";

        /// <summary>
        /// The row is kept as given; no column is read or checked until a property is accessed.
        /// </summary>
        internal AppDomainStatisticsRow(SortedList<string, object> row)
           : base(row)
        {
        }

        #region IAppDomainStatistics Interface Implementation

        public long ID
        {
            get { return IDKey; }
        }

        public string Name
        {
            get { return GetColumnByName<string>(COLUMN_NAME); }
        }

        public string Path
        {
            get { return GetColumnByName<string>(COLUMN_PATH); }
        }

        public string Description
        {
            get { return GetColumnByName<string>(COLUMN_DESCRIPTION); }
        }

        public string Category
        {
            get { return GetColumnByName<string>(COLUMN_CATEGORY); }
        }

        /// <summary>
        /// Integer columns go through Convert.ChangeType, so a stored value outside the int range
        /// throws inside the lookup and the property returns 0.
        /// </summary>
        public int Priority
        {
            get { return GetColumnByName<int>(COLUMN_PRIORITY); }
        }

        /// <summary>
        /// A null or missing time, or text that Convert.ChangeType cannot parse as a DateTime,
        /// gives DateTime.MinValue.
        /// </summary>
        public DateTime TimeStart
        {
            get { return GetColumnByName<DateTime>(COLUMN_TIMESTART); }
        }

        public DateTime TimeEnd
        {
            get { return GetColumnByName<DateTime>(COLUMN_TIMEEND); }
        }

        /// <summary>
        /// Duration is read as stored, not computed from TimeStart and TimeEnd.
        /// </summary>
        public int Duration 
        {
            get { return GetColumnByName<int>(COLUMN_DURATION); }
        }

        public int BandwidthUp
        {
            get { return GetColumnByName<int>(COLUMN_BANDWIDTHUP); }
        }

        public int BandwidthDown
        {
            get { return GetColumnByName<int>(COLUMN_BANDWIDTHDOWN); }
        }

        public int NetworkInterfaceType
        {
            get { return GetColumnByName<int>(COLUMN_NETWORKINTERFACETYPE); }
        }

        public string MACAddress
        {
            get { return GetColumnByName<string>(COLUMN_MACADDRESS); }
        }

        public string NetworkName 
        {
            get { return GetColumnByName<string>(COLUMN_NETWORKNAME); }
        }

        public string BSSID
        {
            get { return GetColumnByName<string>(COLUMN_BSSID); }
        }

        public int Score
        {
            get { return GetColumnByName<int>(COLUMN_SCORE); }
        }

        public string CurrentProfile
        {
            get { return GetColumnByName<string>(COLUMN_CURRENTPROFILE); }
        }

        public int Type
        {
            get { return GetColumnByName<int>(COLUMN_TYPE); }
        }

        #endregion
    }
}
