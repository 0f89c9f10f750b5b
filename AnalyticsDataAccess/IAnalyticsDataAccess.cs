/*
 * Declares the public contract of the data-access layer: one disposable reader that returns
 * machine data as a single row and the two event tables as lists, plus one read-only interface per
 * table whose members map to that table's columns.
 */
using System;
using System.Collections.Generic;

namespace AnalyticsDataAccess
{
    public interface IAnalyticsDataAccess : IDisposable
    {
        IMachineData GetMachineData();
        /// <summary>
        /// With the default true, only rows after the last one this instance already returned are
        /// read; false reads the whole table.
        /// </summary>
        List<IAppDomainStatistics> GetAppDomainStatistics(bool bStartFromLastEvent = true);
        List<IIntelligenceEvents> GetIntelligenceEvents(bool bStartFromLastEvent = true);
    }

    public interface IMachineData : IBaseDBRow
    {
        string GUID { get; }
        string Country { get; }
        string SystemModel { get; }
        string SystemManufacturer { get; }
        int RivetWired { get; }
        int RivetWireless { get; }
        double DBVersion { get; }
    }

    public interface IAppDomainStatistics : IBaseDBRow
    {
        string Name { get; }
        string Path { get; }
        string Description { get; }
        string Category { get; }
        int Priority { get; }
        DateTime TimeStart { get; }
        DateTime TimeEnd { get; }
        int Duration { get; }
        int BandwidthUp { get; }
        int BandwidthDown { get; }
        int NetworkInterfaceType { get; }
        string MACAddress { get; }
        string NetworkName { get; }
        string BSSID { get; }
        int Score { get; }
        string CurrentProfile { get; }
        int Type { get; }
    }

    public interface IIntelligenceEvents : IBaseDBRow
    {
        DateTime Time { get; }
        int ProviderID { get; }
        int Type { get; }
        int Category { get; }
        int EventToClear { get; }
        String EAVData { get; }
    }

    /// <summary>
    /// Shared ID member. The generic loader requires it so it can record the ID of each table's
    /// last returned row.
    /// </summary>
    public interface IBaseDBRow
    {
        long ID { get; }
    }
}
