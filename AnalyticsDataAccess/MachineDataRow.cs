/*
 * Exposes the machine data row as IMachineData. Each property reads and converts its column on
 * every access, and missing or unconvertible values come back as null, 0 or 0.0.
 */
using System.Collections.Generic;

namespace AnalyticsDataAccess
{
    internal class MachineDataRow : SqliteDBRow, IMachineData
    {
        private const string COLUMN_GUID = "GUID";
        private const string COLUMN_COUNTRY = "Country";
        private const string COLUMN_SYSTEMMODEL = "SystemModel";
        private const string COLUMN_SYSTEMMANUFACTURER = "SystemManufacturer";
        private const string COLUMN_RIVETWIRED = "RivetWired";
        private const string COLUMN_RIVETWIRELESS = "RivetWireless";
        private const string COLUMN_DBVERSION = "DBVersion";

        /// <summary>
        /// GetMachineData builds this only from the first row of the MachineData query.
        /// </summary>
        internal MachineDataRow(SortedList<string, object> row)
           : base(row)
        {
        }

        #region IMachineData Interface Implementation

        public long ID
        {
            get { return IDKey; }
        }

        public string GUID
        {
            get { return GetColumnByName<string>(COLUMN_GUID); }
        }

        public string Country
        {
            get { return GetColumnByName<string>(COLUMN_COUNTRY); }
        }

        public string SystemModel
        {
            get { return GetColumnByName<string>(COLUMN_SYSTEMMODEL); }
        }

        public string SystemManufacturer
        {
            get { return GetColumnByName<string>(COLUMN_SYSTEMMANUFACTURER); }
        }

        /// <summary>
        /// Int columns use Convert.ChangeType, so a stored value beyond the int range gives 0
        /// instead of throwing.
        /// </summary>
        public int RivetWired
        {
            get { return GetColumnByName<int>(COLUMN_RIVETWIRED); }
        }

        public int RivetWireless
        {
            get { return GetColumnByName<int>(COLUMN_RIVETWIRELESS); }
        }

        /// <summary>
        /// Read as a double through Convert.ChangeType, so an integer value such as 3 becomes 3.0,
        /// and text that does not parse gives 0.0.
        /// </summary>
        public double DBVersion
        {
            get { return GetColumnByName<double>(COLUMN_DBVERSION); }
        }

        #endregion
    }
}
