using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// The one link to the service: connects on first use, hands each call to the service manager
    /// it needs and reports connection changes. The trailing bool of each call allows one
    /// reconnect and retry when the service was lost.
    /// </summary>
    internal static partial class BWCServiceController
    {
        /// <summary>
        /// Names a .NET type to create as the service root instead of the COM class.
        /// </summary>
        private const string _strServiceTypeVariable = "MIBENO_SERVICE_TYPE";
        private static readonly Guid _guidFactoryManagerClass = new Guid("69904DCB-F6AB-4078-9CC3-1B3C48922A88");

        // Attribute names of the settings the interfaces hold no member for.
        private const string _strPollInterval = "PollInterval";
        private const string _strBandwidthControlMode = "BandwidthControlMode";
        private const string _strHelpBasePath = "HelpBasePath";
        private const string _strRunDriver = "RunDriver";
        private const string _strDynamicBandwidthServiceMode = "DynamicBandwidthServiceMode";
        private const string _strRunAPSuggestionService = "RunAPSuggestionService";
        private const string _strRunSpeedTestOnNetworkConnect = "RunSpeedTestOnNetworkConnect";
        private const string _strDataCollection = "DataCollection";

        private static readonly object _oLock = new object();
        private static IFactoryManager _factoryManager = null;
        private static bool _bConnected = false;
        private static bool _bVersionMismatch = false;
        private static readonly Dictionary<Type, object> _dictionaryManagers = new Dictionary<Type, object>();

        private static readonly Dictionary<Type, Func<IFactoryManager, object>> _dictionaryManagerGetters = new Dictionary<Type, Func<IFactoryManager, object>>
        {
            { typeof(MibeNo.IServiceManager), f => f.GetServiceManager() },
            { typeof(MibeNo.IConfigurationFileManager), f => f.GetConfigurationFileManager() },
            { typeof(MibeNo.IConfigurationManager), f => f.GetConfigurationManager() },
            { typeof(MibeNo.INetworkManager), f => f.GetNetworkManager() },
            { typeof(MibeNo.IRulesManager), f => f.GetRulesManager() },
            { typeof(MibeNo.ICategoriesManager), f => f.GetCategoriesManager() },
            { typeof(MibeNo.ISpeedTestManager), f => f.GetSpeedTestManager() },
            { typeof(MibeNo.IMultiInterfaceManager), f => f.GetMultiInterfaceManager() },
            { typeof(MibeNo.IActivityManager), f => f.GetActivityManager() },
            { typeof(MibeNo.IGroupBoostManager), f => f.GetGroupBoostManager() },
            { typeof(MibeNo.IExternalStateManager), f => f.GetExternalStateManager() },
            { typeof(MibeNo.IScoringManager), f => f.GetScoringManager() },
            { typeof(MibeNo.IMultiInterfaceRoutingManagerType1), f => ((MibeNo.IMultiInterfaceManager)f.GetMultiInterfaceManager()).GetMultiInterfaceRoutingManager(1) },
            { typeof(MibeNo.IMultiInterfaceRoutingManagerType2), f => ((MibeNo.IMultiInterfaceManager)f.GetMultiInterfaceManager()).GetMultiInterfaceRoutingManager(2) },
        };

        internal static event EventHandler<ServiceConnectionStateEventArgs> ServiceConnectionChangedState;

        #region connection
        /// <summary>
        /// Creates the service root unless it exists. Returns whether the service is connected.
        /// </summary>
        internal static bool Initialize()
        {
            bool bChanged = false;
            lock (_oLock)
            {
                if (_factoryManager == null)
                {
                    try
                    {
                        string strServiceType = Environment.GetEnvironmentVariable(_strServiceTypeVariable);
                        Type type = String.IsNullOrEmpty(strServiceType) ? Type.GetTypeFromCLSID(_guidFactoryManagerClass) : Type.GetType(strServiceType, true);
                        object oService = Activator.CreateInstance(type);
                        _factoryManager = oService as IFactoryManager;
                        // A root without the factory interface is a service of another version.
                        _bVersionMismatch = (_factoryManager == null);
                        if (_factoryManager != null)
                        {
                            SubscribeNetworkEvents();
                        }
                        else
                        {
                            Release(oService);
                        }
                    }
                    catch (Exception)
                    {
                        _factoryManager = null;
                    }
                }
                bChanged = (_bConnected != (_factoryManager != null));
                _bConnected = (_factoryManager != null);
            }
            if (bChanged)
            {
                RaiseServiceConnectionChangedState();
            }
            return _bConnected;
        }

        /// <summary>
        /// Drops the service objects; the next call connects again.
        /// </summary>
        internal static void Shutdown()
        {
            bool bChanged = false;
            lock (_oLock)
            {
                UnsubscribeNetworkEvents();
                foreach (object oManager in _dictionaryManagers.Values)
                {
                    Release(oManager);
                }
                _dictionaryManagers.Clear();
                Release(_factoryManager);
                _factoryManager = null;
                ClearNetworkInfoAndInterfaceLists(false);
                bChanged = _bConnected;
                _bConnected = false;
            }
            if (bChanged)
            {
                RaiseServiceConnectionChangedState();
            }
        }

        internal static bool ServiceConnected()
        {
            return Initialize();
        }

        internal static bool ServiceVersionMismatch()
        {
            Initialize();
            return _bVersionMismatch;
        }

        /// <summary>
        /// The interface version this client talks; false when the service is not connected.
        /// </summary>
        internal static bool GetVersion(out int iVersionMajor, out int iVersionMinor)
        {
            bool bConnected = Initialize();
            iVersionMajor = bConnected ? (int)COM_API_Version.MAJOR : 0;
            iVersionMinor = bConnected ? (int)COM_API_Version.MINOR : 0;
            return bConnected;
        }

        private static void RaiseServiceConnectionChangedState()
        {
            EventHandler<ServiceConnectionStateEventArgs> handler = ServiceConnectionChangedState;
            if (handler != null)
            {
                handler(null, new ServiceConnectionStateEventArgs(_bConnected));
            }
        }

        private static void Release(object o)
        {
            if (o != null && Marshal.IsComObject(o))
            {
                Marshal.ReleaseComObject(o);
            }
        }

        /// <summary>
        /// The manager of interface T, fetched from the root once per connection; null when the
        /// service is not connected.
        /// </summary>
        private static T GetManager<T>() where T : class
        {
            if (!Initialize())
            {
                return null;
            }
            lock (_oLock)
            {
                object oManager;
                if (!_dictionaryManagers.TryGetValue(typeof(T), out oManager))
                {
                    oManager = _dictionaryManagerGetters[typeof(T)](_factoryManager);
                    _dictionaryManagers[typeof(T)] = oManager;
                }
                return (T)oManager;
            }
        }

        /// <summary>
        /// Runs one call on the manager of interface T. A lost service (or a manager of the wrong
        /// interface) disconnects, and with bReconnect the call is tried once more; any other
        /// failure just returns false.
        /// </summary>
        internal static bool Call<T>(Action<T> action, bool bReconnect) where T : class
        {
            for (int iAttempt = 0; iAttempt < 2; iAttempt++)
            {
                try
                {
                    T manager = GetManager<T>();
                    if (manager == null)
                    {
                        return false;
                    }
                    action(manager);
                    return true;
                }
                catch (Exception e)
                {
                    if (!(e is InvalidCastException || e is InvalidComObjectException || (e is COMException && ((uint)e.HResult == 0x800706BA || (uint)e.HResult == 0x80010108))))
                    {
                        return false;
                    }
                    Shutdown();
                    if (!bReconnect)
                    {
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion

        #region IConfigurationManager
        internal static bool ClearConfigurationData(bool bReconnect)
        {
            return Call<MibeNo.IConfigurationManager>(m => m.ClearConfigurationData(), bReconnect);
        }

        /// <summary>
        /// False when the call fails or the attribute is not set.
        /// </summary>
        internal static bool GetConfigurationAttribute(string strAttribute, out object oValue, bool bReconnect)
        {
            object oResult = null;
            bool bResult = Call<MibeNo.IConfigurationManager>(m => oResult = m.GetConfigurationAttribute(strAttribute), bReconnect);
            oValue = oResult;
            return bResult && oResult != null;
        }

        internal static bool GetConfigurationAttribute(string strAttribute, out string strValue, bool bReconnect)
        {
            return GetConfigurationAttribute(strAttribute, out strValue, Convert.ToString, bReconnect);
        }

        internal static bool GetConfigurationAttribute(string strAttribute, out bool bValue, bool bReconnect)
        {
            return GetConfigurationAttribute(strAttribute, out bValue, Convert.ToBoolean, bReconnect);
        }

        internal static bool GetConfigurationAttribute(string strAttribute, out int iValue, bool bReconnect)
        {
            return GetConfigurationAttribute(strAttribute, out iValue, Convert.ToInt32, bReconnect);
        }

        /// <summary>
        /// Reads the attribute and converts it; a value that does not convert is a failure.
        /// </summary>
        internal static bool GetConfigurationAttribute<T>(string strAttribute, out T value, Func<object, T> convert, bool bReconnect)
        {
            object oValue;
            value = default(T);
            if (!GetConfigurationAttribute(strAttribute, out oValue, bReconnect))
            {
                return false;
            }
            try
            {
                value = convert(oValue);
                return true;
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException)
            {
                return false;
            }
        }

        internal static bool SetConfigurationAttribute(string strAttribute, object oValue, bool bReconnect)
        {
            return Call<MibeNo.IConfigurationManager>(m => m.SetConfigurationAttribute(strAttribute, oValue), bReconnect);
        }

        /// <summary>
        /// The service has no remove call; an empty value removes the attribute.
        /// </summary>
        internal static bool RemoveConfigurationAttribute(string strAttribute, bool bReconnect)
        {
            return SetConfigurationAttribute(strAttribute, null, bReconnect);
        }

        /// <summary>
        /// An int mode attribute is on when it is 1 (the ..._ON value of each mode enum).
        /// </summary>
        internal static bool GetModeOn(string strAttribute, out bool bOn, bool bReconnect)
        {
            return GetConfigurationAttribute(strAttribute, out bOn, o => Convert.ToInt32(o) == 1, bReconnect);
        }

        internal static bool GetPollInterval(out int iPollInterval, bool bReconnect)
        {
            return GetConfigurationAttribute(_strPollInterval, out iPollInterval, bReconnect);
        }

        internal static bool GetBandwidthControlEnabled(out bool bBandwidthControlEnabled, bool bReconnect)
        {
            return GetModeOn(_strBandwidthControlMode, out bBandwidthControlEnabled, bReconnect);
        }

        internal static bool SetBandwidthControlEnabled(bool bBandwidthControlEnabled, bool bReconnect)
        {
            return SetConfigurationAttribute(_strBandwidthControlMode, (int)(bBandwidthControlEnabled ? BandwidthControlMode.BANDWIDTHCONTROLMODE_ON : BandwidthControlMode.BANDWIDTHCONTROLMODE_OFF), bReconnect);
        }

        internal static bool GetHelpBasePath(out string strHelpBasePath, bool bReconnect)
        {
            return GetConfigurationAttribute(_strHelpBasePath, out strHelpBasePath, bReconnect);
        }

        internal static bool GetRunDriver(out bool bRun, bool bReconnect)
        {
            return GetConfigurationAttribute(_strRunDriver, out bRun, bReconnect);
        }

        internal static bool SetRunDriver(bool bRun, bool bReconnect)
        {
            return SetConfigurationAttribute(_strRunDriver, bRun, bReconnect);
        }

        internal static bool GetDynamicBandwidthServiceMode(out DynamicBandwidthServiceMode eDynamicBandwidthServiceMode, bool bReconnect)
        {
            return GetConfigurationAttribute(_strDynamicBandwidthServiceMode, out eDynamicBandwidthServiceMode, o => (DynamicBandwidthServiceMode)Convert.ToInt32(o), bReconnect);
        }

        internal static bool SetDynamicBandwidthServiceMode(DynamicBandwidthServiceMode eDynamicBandwidthServiceMode, bool bReconnect)
        {
            return SetConfigurationAttribute(_strDynamicBandwidthServiceMode, (int)eDynamicBandwidthServiceMode, bReconnect);
        }

        internal static bool GetRunAPSuggestionService(out bool bRun, bool bReconnect)
        {
            return GetConfigurationAttribute(_strRunAPSuggestionService, out bRun, bReconnect);
        }

        internal static bool SetRunAPSuggestionService(bool bRun, bool bReconnect)
        {
            return SetConfigurationAttribute(_strRunAPSuggestionService, bRun, bReconnect);
        }

        internal static bool GetRunSpeedTestOnNetworkConnect(out RunSpeedTestOnNetworkConnectType eRunSpeedTestOnNetworkConnectType, bool bReconnect)
        {
            return GetConfigurationAttribute(_strRunSpeedTestOnNetworkConnect, out eRunSpeedTestOnNetworkConnectType, o => (RunSpeedTestOnNetworkConnectType)Convert.ToInt32(o), bReconnect);
        }

        internal static bool SetRunSpeedTestOnNetworkConnect(RunSpeedTestOnNetworkConnectType eRunSpeedTestOnNetworkConnectType, bool bReconnect)
        {
            return SetConfigurationAttribute(_strRunSpeedTestOnNetworkConnect, (int)eRunSpeedTestOnNetworkConnectType, bReconnect);
        }

        internal static bool GetDataCollection(out int iDataCollection, bool bReconnect)
        {
            return GetConfigurationAttribute(_strDataCollection, out iDataCollection, bReconnect);
        }

        internal static bool SetDataCollection(int iDataCollection, bool bReconnect)
        {
            return SetConfigurationAttribute(_strDataCollection, iDataCollection, bReconnect);
        }

        internal static bool GetNetworkBandwidthDefaults(out long lBandwidthUp, out long lBandwidthDown, bool bReconnect)
        {
            long lUp = 0, lDown = 0;
            bool bResult = Call<MibeNo.IConfigurationManager>(m => m.GetNetworkBandwidthDefaults(out lUp, out lDown), bReconnect);
            lBandwidthUp = lUp;
            lBandwidthDown = lDown;
            return bResult;
        }
        #endregion

        internal static bool SetState(int iState, int iQualifier, int iInformation1, int iInformation2, string strInformation1, string strInformation2, bool bReconnect)
        {
            return Call<MibeNo.IExternalStateManager>(m => m.SetState(iState, iQualifier, iInformation1, iInformation2, strInformation1, strInformation2), bReconnect);
        }
    }
}
