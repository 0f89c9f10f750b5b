-- ActivityLog.db (%programdata%\CalviVel\Killer\ActivityLog\ActivityLog.db): the tables that
-- AnalyticsDataAccess and ObriVik's activity log read. The service writes them; readers take the
-- rows above the last ID they saw. Times are text, e.g. '2024-05-01 13:45:00'.
CREATE TABLE MachineData (
    ID INTEGER PRIMARY KEY,
    GUID TEXT,
    Country TEXT,
    SystemModel TEXT,
    SystemManufacturer TEXT,
    RivetWired INTEGER,
    RivetWireless INTEGER,
    DBVersion REAL
);

CREATE TABLE L_AppDomainStatistics (
    ID INTEGER PRIMARY KEY,
    Name TEXT,
    Path TEXT,
    Description TEXT,
    Category TEXT,
    Priority INTEGER,
    TimeStart DATETIME,
    TimeEnd DATETIME,
    Duration INTEGER,
    BandwidthUp INTEGER,
    BandwidthDown INTEGER,
    NetworkInterfaceType INTEGER,
    MACAddress TEXT,
    NetworkName TEXT,
    BSSID TEXT,
    Score INTEGER,
    CurrentProfile TEXT,
    Type INTEGER
);

CREATE TABLE L_IntelligenceEvents (
    ID INTEGER PRIMARY KEY,
    Time DATETIME,
    ProviderID INTEGER,
    Type INTEGER,
    Category INTEGER,
    EventToClear INTEGER,
    EAVData TEXT
);
