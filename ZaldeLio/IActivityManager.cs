/*
 * Manages activity rules and a global enable flag for them. Each rule pairs one
 * IPriorityConnectionCountTriggeredInfo trigger with a list of IServiceActionInfo actions. Rules
 * are set or removed by trigger, cleared together, and read back as a list of trigger-and-actions
 * tuples.
 */
using System;
using System.Collections.Generic;

namespace ZaldeLio
{
public interface IActivityManager
{
	bool GetActivityRulesEnabled(out bool bActivityRulesEnabled);
	bool SetActivityRulesEnabled(bool bActivityRulesEnabled);
	bool ClearPriorityConnectionCountTriggeredRules();
	bool GetPriorityConnectionCountTriggeredRules(out List<Tuple<IPriorityConnectionCountTriggeredInfo, List<IServiceActionInfo>>> listTuplePriorityConnectionCountTriggeredInfoToServiceActionInfoList);
	bool SetPriorityConnectionCountTriggeredRule(IPriorityConnectionCountTriggeredInfo priorityConnectionCountTriggeredInfo, List<IServiceActionInfo> listServiceActionInfo);
	bool RemovePriorityConnectionCountTriggeredRule(IPriorityConnectionCountTriggeredInfo priorityConnectionCountTriggeredInfo);
}
}
