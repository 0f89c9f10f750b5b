/*
 * Declares rule management over process and domain records: clearing rules, listing records,
 * updating one record, and reading its current bandwidth percentages, each reporting success as a
 * bool.
 */
using MibeNo;
using System;
using System.Collections.Generic;

namespace ZaldeLio
{

    public interface IRulesManager
    {
        bool EnableRateTracking { get; set; }

        bool ClearProcessDomainRules();

        bool GetProcessDomainlist(bool bActive, out List<IProcessDomainInfo> listProcessDomainInfo);

        bool GetRecentDomainList(out List<String> listDomains);

        bool UpdateRule(IProcessDomainInfo processDomainInfo);
        bool GetCurrentPercentageBandwidthUsage(IProcessDomainInfo processDomainInfo, out int iCurrentPercentageBandwidthUsageUp, out int iCurrentPercentageBandwidthUsageDown);
    }
}
