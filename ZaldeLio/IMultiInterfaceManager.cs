/*
 * Controls multi-interface routing through an enable switch, a smart redirection switch, a
 * priority mapping mode, and a routing object that the caller gets as a type it names. Both
 * routing interfaces read and write a list of IMultiInterfacePriority entries, and each entry
 * holds a priority number, an interface type and a MAC address. Reading that list takes a bool
 * bActive. Type2 has all of Type1's members and adds a type order and a minimum signal strength.
 */
using System.Collections.Generic;

namespace ZaldeLio
{
public interface IMultiInterfacePriority
{
	int PriorityNumber
	{
		get;
	}

	MibeNo.NetworkInterfaceType_Type NetworkInterfaceType_Type
	{
		get;
	}

	string MACAddress
	{
		get;
	}

	string Dump();
}

public interface IMultiInterfaceRoutingManagerType1
{
	bool Clear();
	bool GetMultiInterfacePriorityRouting(bool bActive, out List<IMultiInterfacePriority> listMultiInterfacePriority);
	bool SetMultiInterfacePriorityRouting(List<IMultiInterfacePriority> listMultiInterfacePriority);
}

public interface IMultiInterfaceRoutingManagerType2
{
	bool Clear();
	bool GetMultiInterfacePriorityRouting(bool bActive, out List<IMultiInterfacePriority> listMultiInterfacePriority);
	bool SetMultiInterfacePriorityRouting(List<IMultiInterfacePriority> listMultiInterfacePriority);
	/// <summary>
	/// Type order is read as IList but written as List, so a returned collection has to be
	/// converted, for example with new List&lt;...&gt;(...), before it can be passed back to
	/// SetTypeOrder.
	/// </summary>
	bool GetTypeOrder(out IList<MibeNo.NetworkInterfaceType_Type> listNetworkInterfaceType_Type);
	bool SetTypeOrder(List<MibeNo.NetworkInterfaceType_Type> listNetworkInterfaceType_Type);
	int SignalStrengthMinimum
	{
		get;
		set;
	}
}

public interface IMultiInterfaceManager
{
	bool GetMultiInterfaceEnabled(out bool bMultiInterfaceEnabled);
	bool SetMultiInterfaceEnabled(bool bMultiInterfaceEnabled);
	bool GetMultiInterfaceSmartRedirectionEnabled(out bool bMultiInterfaceSmartRedirectionEnabled);
	bool SetMultiInterfaceSmartRedirectionEnabled(bool bMultiInterfaceSmartRedirectionEnabled);
	bool GetMultiInterfacePriorityMappingMode(out MibeNo.MultiInterfacePriorityMappingMode emultiInterfacePriorityMappingMode);
	bool SetMultiInterfacePriorityMappingMode(MibeNo.MultiInterfacePriorityMappingMode emultiInterfacePriorityMappingMode);

	MultiInterfaceRoutingManagerType RoutingType
	{
		get;
	}

	T MultiInterfaceRoutingObject<T>();
}
}
