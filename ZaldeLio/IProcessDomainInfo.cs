/*
 * Defines the record kept for each tracked process or domain: an enum that tells the two kinds
 * apart, and an interface holding a record's identity and display fields, rule settings, bandwidth
 * limits, bandwidth snapshots and latency lists. An internal interface pairs a rate-tracking
 * switch with a method that takes one list of these records and returns another.
 */
using System;
using System.Collections.Generic;
using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Enum describes if the review against a process or a domain.
    /// </summary>
    public enum ProcessDomainType
    {
        /// <summary>
        /// Type process
        /// </summary>
        eProcess,

        /// <summary>
        /// Type domain
        /// </summary>
        eDomain,

        // Names the pages use for the same two types.
        Process = eProcess, APPLICATION = eProcess, ePROCESS_STANDARD = eProcess,
        /// <summary>
        /// Each alias shares its base member's value, so ePROCESS_BROWSER == eDomain is true;
        /// turning a value back into a name may yield any alias, so compare values, not names.
        /// </summary>
        Domain = eDomain, DOMAIN = eDomain, SHARED = eDomain, ePROCESS_BROWSER = eDomain
    }

    public interface IProcessDomainInfo
    {
        #region attributes
        string Name { get; set; }
        string Category { get; set; }
        string Description { get; set; }
        string ImagePath { get; set; }
        ProcessDomainType Type { get; set; }
        bool Active { get; set; }     

        int NetworkInterfaceInfoID { get; set; }          
        bool Hidden { get; set; }
        bool Pinned { get; set; }
        RuleState RuleState { get; set; }
        int Priority { get; set; }             
       
        int BandwidthLimitUp { get; set; }
        int BandwidthLimitDown { get; set; }

        IBandwidthSnapshot BandwidthUp { get; set; }
        IBandwidthSnapshot BandwidthDown { get; set; }
        IBandwidthSnapshot BandwidthDroppedUp { get; set; }
        IBandwidthSnapshot BandwidthDroppedDown { get; set; }

       
        /// <summary>
        /// The bandwidth, dropped and average latency amounts come in as long up/down pairs, while
        /// the limit properties above are int.
        /// </summary>
        void UpdateBandwidthAndLatency(long lCurrentBandwidthUsageUp, long lCurrentBandwidthUsageDown,
            long lCurrentBandwidthDroppedUp, long lCurrentBandwidthDroppedDown, long lAverageLatencyUp, long lAverageLatencyDown);

        NumberList AverageLatencyUp {get;set;}
        NumberList AverageLatencyDown { get; set; }

        System.DateTime TimeFirstConnected { get; set; }
        #endregion

        string ToString();
    }

    /// <summary>
    /// Internal, so only its own assembly can use it; IRulesManager exposes the same
    /// EnableRateTracking switch publicly.
    /// </summary>
    internal interface IProcessDomainRateTracking { 
         bool EnableRateTracking { get; set; }
         List<IProcessDomainInfo> ProcessForRate(List<IProcessDomainInfo> listProcessDomainInfo);
    }
}
