/*
 * Serves as the entry point to the service layer. Each manager property creates its manager on
 * first read and returns that same object afterwards. The remaining methods pass straight through
 * to the static BWCServiceController. The constructor subscribes to the controller's
 * connection-state event and re-raises it through this object's own event. Managers are cached per
 * PrivoTia instance, while the controller calls act on static state, so two instances share
 * service state but not managers.
 */
using System;

using MibeNo;

namespace ZaldeLio
{
    internal class PrivoTia : IPrivoTia
    {
        /// <summary>
        /// This is the default constructor.
        /// </summary>
        internal PrivoTia()
        {
            // The controller's event is static, so every PrivoTia instance created receives each
            // connection change through the handler below.
            BWCServiceController.ServiceConnectionChangedState += new EventHandler<ServiceConnectionStateEventArgs>(BWCServiceController_ServiceConnectionChangedState);
        }

        /// <summary>
        /// Only the relay handler raises this event, and it always passes a null sender, so
        /// subscribers must take everything they need from the event arguments.
        /// </summary>
        public event EventHandler<ServiceConnectionStateEventArgs> ServiceConnectionChangedState;

        private void BWCServiceController_ServiceConnectionChangedState(object sender, ServiceConnectionStateEventArgs connectionStateEventArgs)
        {
            // Skips the relay when nothing has subscribed yet, because invoking the null delegate
            // would throw a NullReferenceException.
            if (ServiceConnectionChangedState != null)
            {
                ServiceConnectionChangedState(null, connectionStateEventArgs);
            }
        }

        /// <summary>
        /// Stays null until CategoriesManager is first read. The getter then creates the manager
        /// once and returns that same instance afterwards. The fields below follow the same pattern
        /// for each manager.
        /// </summary>
        private ICategoriesManager _ICategoriesManager = null;
        public ICategoriesManager CategoriesManager
        {
            get
            {
                if (_ICategoriesManager == null)
                {
                    _ICategoriesManager = new CategoriesManager();
                }
                return _ICategoriesManager;
            }
        }

        private IConfigurationFileManager _IConfigurationFileManager = null;
        public IConfigurationFileManager ConfigurationFileManager
        {
            get
            {
                if (_IConfigurationFileManager == null)
                {
                    _IConfigurationFileManager = new ConfigurationFileManager();
                }
                return _IConfigurationFileManager;
            }
        }

        private IConfigurationManager _IConfigurationManager = null;
        public IConfigurationManager ConfigurationManager
        {
            get
            {
                if (_IConfigurationManager == null)
                {
                    _IConfigurationManager = new ConfigurationManager();
                }
                return _IConfigurationManager;
            }
        }

        private INetworkManager _INetworkManager = null;
        public INetworkManager NetworkManager
        {
            get
            {
                if (_INetworkManager == null)
                {
                    _INetworkManager = new NetworkManager();
                }
                return _INetworkManager;
            }
        }

        private IRulesManager _IRulesManager = null;
        public IRulesManager RulesManager
        {
            get
            {
                if (_IRulesManager == null)
                {
                    _IRulesManager = new RulesManager();
                }
                return _IRulesManager;
            }
        }

        private IServiceManager _IServiceManager = null;
        public IServiceManager ServiceManager
        {
            get
            {
                if (_IServiceManager == null)
                {
                    _IServiceManager = new ServiceManager();
                }
                return _IServiceManager;
            }
        }

        private ISettingsManager _ISettingsManager = null;
        public ISettingsManager SettingsManager
        {
            get
            {
                if (_ISettingsManager == null)
                {
                    _ISettingsManager = new SettingsManager();
                }
                return _ISettingsManager;
            }
        }

        private IMultiInterfaceManager _IMultiInterfaceManager = null;
        public IMultiInterfaceManager MultiInterfaceManager
        {
            get
            {
                if (_IMultiInterfaceManager == null)
                {
                    _IMultiInterfaceManager = new MultiInterfaceManager();
                }
                return _IMultiInterfaceManager;
            }
        }

        private IActivityManager _IActivityManager = null;
        public IActivityManager ActivityManager
        {
            get
            {
                if (_IActivityManager == null)
                {
                    _IActivityManager = new ActivityManager();
                }
                return _IActivityManager;
            }
        }

        private IGroupBoostManager _IGroupBoostManager = null;
        public IGroupBoostManager GroupBoostManager
        {
            get
            {
                if (_IGroupBoostManager == null)
                {
                    _IGroupBoostManager = new GroupBoostManager();
                }
                return _IGroupBoostManager;
            }
        }

        private IScoringManager _IScoringManager = null;
        public IScoringManager ScoringManager
        {
            get
            {
                if (_IScoringManager == null)
                {
                    _IScoringManager = new ScoringManager();
                }
                return _IScoringManager;
            }
        }

        private IGlobalManager _IGlobalManager = null;
        public IGlobalManager GlobalManager
        {
            get
            {
                if (_IGlobalManager == null)
                {
                    // Unlike most getters here, this one returns the assignment expression
                    // directly. The result is the same newly created instance, which is stored for
                    // later reads.
                    return _IGlobalManager = new GlobalManager();
                }
                return _IGlobalManager;
            }
        }
        private IExternalStateManager _IExternalStateManager = null;
        public IExternalStateManager ExternalStateManager
        {
            get
            {
                if (_IExternalStateManager == null)
                {
                    // Created on first read like the others. ExternalStateManager holds no state
                    // of its own and only forwards to the controller.
                    return _IExternalStateManager = new ExternalStateManager();
                }
                return _IExternalStateManager;
            }
        }

        private ISpeedTestManager _ISpeedTestManager = null;
        public ISpeedTestManager SpeedTestManager
        {
            get
            {
                if (_ISpeedTestManager == null)
                {
                    _ISpeedTestManager = new SpeedTestManager();
                }
                return _ISpeedTestManager;
            }
        }

        /// <summary>
        /// Passes straight through to the controller, so the out parameters and the returned bool
        /// come from it unchanged.
        /// </summary>
        public bool GetVersion(out int iVersionMajor, out int iVersionMinor)
        {
            return BWCServiceController.GetVersion(out iVersionMajor, out iVersionMinor);
        }

        /// <summary>
        /// Forwards to the static controller's Initialize and returns its result. None of the
        /// managers above is created by this call.
        /// </summary>
        public bool Initialize()
        {
            return BWCServiceController.Initialize();
        }

        /// <summary>
        /// Acts on the static controller, so it is not limited to this PrivoTia instance. The
        /// managers cached here are not cleared.
        /// </summary>
        public void Shutdown()
        {
            BWCServiceController.Shutdown();
        }

        public bool ServiceConnected()
        {
            return BWCServiceController.ServiceConnected();
        }

        /// <summary>
        /// Like the other pass-throughs, this returns the controller's answer unchanged.
        /// </summary>
        public bool ServiceVersionMismatch()
        {
            return BWCServiceController.ServiceVersionMismatch();
        }
    }
}
