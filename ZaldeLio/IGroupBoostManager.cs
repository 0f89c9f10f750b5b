/*
 * Describes group boost actions and a manager that stores lists of them under either an integer
 * priority or a category string. Each action names a target service and carries a start type, a
 * service state and a Wait flag. Its read-only Type is eCategory or ePriority, which matches the
 * two keys the manager uses. The manager also reads and writes the feature state and reports CPU
 * usage as an int and memory usage as a long.
 */
using System;
using System.Collections.Generic;
using MibeNo;

namespace ZaldeLio
{
public enum GroupBoostActionInfoType
{
	eCategory,
	ePriority
}

public interface IGroupBoostActionInfo
{
	GroupBoostActionInfoType Type
	{
		get;
	}

	int Priority
	{
		get;
		set;
	}

	string Category
	{
		get;
		set;
	}

	string ServiceName
	{
		get;
	}

	ServiceStart ServiceStartType
	{
		get;
		set;
	}

	ServiceState ServiceState
	{
		get;
		set;
	}

	bool Wait
	{
		get;
		set;
	}
}

public interface IGroupBoostManager
{
	bool GetGroupBoostEnabledState(out GroupBoostState groupBoostEnabledState);
	bool SetGroupBoostEnabledState(GroupBoostState groupBoostEnabledState);
	bool ClearBoostedGroups();
	/// <summary>
	/// This pair and the category list pair differ only in the out parameter's type, so callers
	/// must declare that type explicitly; out var makes the call ambiguous and it will not compile.
	/// </summary>
	bool GetBoostedGroupPriorityList(out Dictionary<int, List<IGroupBoostActionInfo>> dictionaryPriorityToGroupBoostActionInfo);
	bool GetBoostedGroupPriorityList(out List<int> listPriorities);
	bool GetBoostedGroupPriorityActionList(int iPriority, out List<IGroupBoostActionInfo> listGroupBoostActionInfo);
	bool SetBoostedGroupPriorityActionList(int iPriority, List<IGroupBoostActionInfo> listGroupBoostActionInfo);
	bool ClearBoostedGroupPriorityActionList(int iPriority);
	bool GetBoostedGroupCategoryList(out List<string> listCategories);
	bool GetBoostedGroupCategoryList(out Dictionary<string, List<IGroupBoostActionInfo>> dictionaryCategoryToGroupBoostActionInfo);
	bool GetBoostedGroupCategoryActionList(string strCategory, out List<IGroupBoostActionInfo> listGroupBoostActionInfo);
	bool SetBoostedGroupCategoryActionList(string strCategory, List<IGroupBoostActionInfo> listGroupBoostActionInfo);
	bool ClearBoostedGroupCategoryActionList(string strCategory);
	bool GetBoostedGroupActiveStastics(out int iCPUUsage, out long lMemoryUsage);
}
}
