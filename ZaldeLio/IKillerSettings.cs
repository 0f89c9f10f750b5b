/*
 * Holds display and notification settings: sort column and order, pinning and visibility flags, a
 * cleanup delay, and shown-count counters, one of them kept per network string through Get and Set
 * methods. The maximum shown count, a prefix flag and the browser process list are read-only.
 */
namespace ZaldeLio
{
public interface IKillerSettings
{
	bool DomainNoRulePinned
	{
		get;
		set;
	}

	bool ShowAllApplicationsDomains
	{
		get;
		set;
	}

	bool SortAscending
	{
		get;
		set;
	}

	int SortColumnNumber
	{
		get;
		set;
	}

	int DisplayItemLifeTimeCleanupDelay
	{
		get;
		set;
	}

	int MaxNumberTimesToDisplayUserNeedsBandwidthValues
	{
		get;
	}

	int GetNumberTimesDisplayedUserNeedsBandwidthValues(string strNetwork);
	void SetNumberTimesDisplayedUserNeedsBandwidthValues(string strNetwork, int iTimes);

	int NumberTimesDisplayedMultiInterfaceNotificationOnEnable
	{
		get;
		set;
	}

	int NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange
	{
		get;
		set;
	}

	bool ProcessesPrefixedWithOther
	{
		get;
	}

	string BrowserProcessesList
	{
		get;
	}
}
}
