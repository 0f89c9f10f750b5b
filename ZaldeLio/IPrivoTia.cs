/*
 * Gathers the feature managers behind one object as read-only properties and declares the
 * ServiceConnectionChangedState event with ServiceConnectionStateEventArgs. It also offers
 * Initialize and Shutdown, checks for connection and version mismatch, and reads the version as
 * major and minor numbers.
 */
using System;

namespace ZaldeLio
{
public interface IPrivoTia
{
	event EventHandler<ServiceConnectionStateEventArgs> ServiceConnectionChangedState;

	ICategoriesManager CategoriesManager
	{
		get;
	}

	IConfigurationFileManager ConfigurationFileManager
	{
		get;
	}

	IConfigurationManager ConfigurationManager
	{
		get;
	}

	INetworkManager NetworkManager
	{
		get;
	}

	IRulesManager RulesManager
	{
		get;
	}

	IServiceManager ServiceManager
	{
		get;
	}

	ISettingsManager SettingsManager
	{
		get;
	}

	IMultiInterfaceManager MultiInterfaceManager
	{
		get;
	}

	IActivityManager ActivityManager
	{
		get;
	}

	IGroupBoostManager GroupBoostManager
	{
		get;
	}

	IScoringManager ScoringManager
	{
		get;
	}

	IGlobalManager GlobalManager
	{
		get;
	}

	IExternalStateManager ExternalStateManager
	{
		get;
	}

	ISpeedTestManager SpeedTestManager
	{
		get;
	}

	bool Initialize();
	void Shutdown();
	bool ServiceConnected();
	bool ServiceVersionMismatch();
	bool GetVersion(out int iVersionMajor, out int iVersionMinor);
}
}
