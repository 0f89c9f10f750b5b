namespace ZaldeLio
{
/// <summary>
/// Every getter returns a success flag, and its out value is valid only when true.
/// </summary>
public interface IConfigurationManager
{
	bool ClearConfigurationData();

	/// <summary>
	/// Get attribute value that is of type object. If the value is returned, remember to cast to correct type.
	/// </summary>
	bool GetConfigurationAttribute(string strAttribute, out object oValue);

	/// <summary>
	/// The overloads differ only by out type, so the caller's variable type picks the overload.
	/// </summary>
	bool GetConfigurationAttribute(string strAttribute, out string strValue);

	bool GetConfigurationAttribute(string strAttribute, out bool bValue);

	bool GetConfigurationAttribute(string strAttribute, out int iValue);

	/// <summary>
	/// Takes an object, so the caller must store a value whose type matches what later reads
	/// expect.
	/// </summary>
	bool SetConfigurationAttribute(string strAttribute, object oValue);

	bool RemoveConfigurationAttribute(string strAttribute);

	bool GetPollInterval(out int iPollInterval);

	bool GetBandwidthControlEnabled(out bool bBandwidthControlEnabled);

	bool SetBandwidthControlEnabled(bool bBandwidthControlEnabled);

	bool GetHelpBasePath(out string strHelpBasePath);

	bool GetRunDriver(out bool bRun);

	bool SetRunDriver(bool bRun);

	bool GetDynamicBandwidthServiceMode(out MibeNo.DynamicBandwidthServiceMode eDynamicBandwidthServiceMode);

	bool SetDynamicBandwidthServiceMode(MibeNo.DynamicBandwidthServiceMode eDynamicBandwidthServiceMode);

	/// <summary>
	/// On when the dynamic bandwidth service mode is not OFF; on sets STANDARD.
	/// </summary>
	bool GetRunDynamicBandwidthService(out bool bRun);

	bool SetRunDynamicBandwidthService(bool bRun);

	bool GetRunAPSuggestionService(out bool bRun);

	bool SetRunAPSuggestionService(bool bRun);

	bool GetRunSpeedTestOnNetworkConnect(out MibeNo.RunSpeedTestOnNetworkConnectType eRunSpeedTestOnNetworkConnectType);

	bool SetRunSpeedTestOnNetworkConnect(MibeNo.RunSpeedTestOnNetworkConnectType eRunSpeedTestOnNetworkConnectType);

	bool GetDataCollection(out int iDataCollection);

	bool SetDataCollection(int iDataCollection);
}
}
