using System.Collections.Generic;
using System.Linq;

namespace ZaldeLio
{
    /// <summary>
    /// Settings held under fixed configuration attribute names; in cached mode values are read once
    /// at construction and setters update both cache and service, otherwise every getter reads the
    /// service.
    /// </summary>
    internal class KillerSettings : IKillerSettings
    {
        private const string _strDomainNoRulePinned = "DomainNoRulePinned";
        private const string _strShowAllApplicationsDomains = "ShowAllApplicationsDomains";
        private const string _strSortAscending = "SortAscending";
        private const string _strSortColumnNumber = "SortColumnNumber";
        private const string _strDisplayItemLifeTimeCleanupDelay = "DisplayItemLifeTimeCleanupDelay";
        private const string _strMaxNumberTimesToDisplayUserNeedsBandwidthValues = "MaxNumberTimesToDisplayUserNeedsBandwidthValues";
        private const string _strNumberTimesDisplayedMultiInterfaceNotificationOnEnable = "NumberTimesDisplayedMultiInterfaceNotificationOnEnable";
        private const string _strNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = "NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange";
        /// <summary>
        /// Prefix for per-network counters; the stored attribute name is this prefix followed
        /// directly by the network name.
        /// </summary>
        private const string _NumberTimesDisplayedUserNeedsBandwidthValuesNetworkPrefix = "NumberTimesDisplayedUserNeedsBandwidthValues_";
        private const string _strProcessesPrefixedWithOther = "ProcessesPrefixedWithOther";
        // The list of browser processes
        private const string _strBrowserProcessesList_Config = "BrowserProcessesList";

        private const int _iDisplayItemLifeTimeCleanupDelay_DefaultValue = 60;
        private const int _iMaxNumberTimesToDisplayUserNeedsBandwidthValues_DefaultValue = 5;
        private const int _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable_DefaultValue = 0;
        private const int _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange_DefaultValue = 0;
        private const int _NumberTimesDisplayedUserNeedsBandwidthValues_DefaultValue = 0;

        private const bool _bProcessesPrefixedWithOther_DefaultValue = false;

        // The default list of browser processes
        private const string _strBrowserProcessesList_DefaultValue = "chrome.exe,iexplore.exe,microsoftedge.exe,microsoftedgecp.exe,firefox.exe,safari.exe,opera.exe";

        /// <summary>
        /// Reassigned by the constructor, so this initializer never decides the mode.
        /// </summary>
        private bool _bCached = true;

        private bool _bDomainNoRulePinned = false;
        private bool _bShowAllApplicationsDomains = false;
        private bool _bSortAscending = true;
        private int _iSortColumnNumber = 3;
        private int _iDisplayItemLifeTimeCleanupDelay = _iDisplayItemLifeTimeCleanupDelay_DefaultValue;
        private int _iMaxNumberTimesToDisplayUserNeedsBandwidthValues = _iMaxNumberTimesToDisplayUserNeedsBandwidthValues_DefaultValue;
        private int _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable = _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable_DefaultValue;
        private int _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange_DefaultValue;
        private bool _bProcessesPrefixedWithOther = _bProcessesPrefixedWithOther_DefaultValue;
        private string _strBrowserProcessesList = _strBrowserProcessesList_DefaultValue;

        /// <summary>
        /// Used in both modes: in uncached mode it still records every value read or written, but
        /// is never consulted for reads.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> _dictionaryNumberTimesDisplayedUserNeedsBandwidthValuesForANetwork = new Dictionary<string, int>();


        /// <summary>
        /// This retrieves the saved configuration attribute.
        /// </summary>
        /// <param name="strAttributeName">The attribute name.</param>
        /// <param name="bDefault">The default values.</param>
        /// <returns>This returns the saved configuration attribute</returns>
        private bool GetConfigurationAttribute(string strAttributeName, bool bDefault)
        {
            // The out parameter overwrites this initial value, so the default must be restored
            // explicitly on failure.
            bool bValue = bDefault;
            // A failed read, such as a missing attribute, yields the supplied default instead of
            // the out value.
            if (!BWCServiceController.GetConfigurationAttribute(strAttributeName, out bValue, true))
            {
                bValue = bDefault;
            }
            return bValue;
        }

        /// <summary>
        /// This retrieves the saved configuration attribute.
        /// </summary>
        /// <param name="strAttributeName">The attribute name.</param>
        /// <param name="iDefault">The default values.</param>
        /// <returns>This returns the saved configuration attribute</returns>
        private int GetConfigurationAttribute(string strAttributeName, int iDefault)
        {
            int iValue = iDefault;
            if (!BWCServiceController.GetConfigurationAttribute(strAttributeName, out iValue, true))
            {
                iValue = iDefault;
            }
            return iValue;
        }

        /// <summary>
        /// This retrieves the saved configuration attribute.
        /// </summary>
        /// <param name="strAttributeName">The attribute.</param>
        /// <param name="strDefault">The default value.</param>
        /// <returns>This returns the saved configuration attribute</returns>
        private string GetConfigurationAttribute(string strAttributeName, string strDefault)
        {
            string strValue = strDefault;
            if (!BWCServiceController.GetConfigurationAttribute(strAttributeName, out strValue, true))
            {
                strValue = strDefault;
            }
            return strValue;
        }

        /// <summary>
        /// This initializes the cached values.
        /// </summary>
        private void Initialize()
        {
            // DomainNoRulePinned and ShowAllApplicationsDomains pass a literal false rather than
            // their field, matching their uncached getters.
            _bDomainNoRulePinned = GetConfigurationAttribute(_strDomainNoRulePinned, false);
            _bShowAllApplicationsDomains = GetConfigurationAttribute(_strShowAllApplicationsDomains, false);
            // The fields' initial values (true and 3) act as defaults here, but the uncached
            // getters use false and 1, so a missing attribute reads differently in the two modes.
            _bSortAscending = GetConfigurationAttribute(_strSortAscending, _bSortAscending);
            _iSortColumnNumber = GetConfigurationAttribute(_strSortColumnNumber, _iSortColumnNumber);

            _iDisplayItemLifeTimeCleanupDelay = GetConfigurationAttribute(_strDisplayItemLifeTimeCleanupDelay, _iDisplayItemLifeTimeCleanupDelay_DefaultValue);
            _iMaxNumberTimesToDisplayUserNeedsBandwidthValues = GetConfigurationAttribute(_strMaxNumberTimesToDisplayUserNeedsBandwidthValues, _iMaxNumberTimesToDisplayUserNeedsBandwidthValues_DefaultValue);
            _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable = GetConfigurationAttribute(_strNumberTimesDisplayedMultiInterfaceNotificationOnEnable, _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable_DefaultValue);
            _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = GetConfigurationAttribute(_strNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange, _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange_DefaultValue);
            _bProcessesPrefixedWithOther = GetConfigurationAttribute(_strProcessesPrefixedWithOther, _bProcessesPrefixedWithOther_DefaultValue);

            _strBrowserProcessesList = GetConfigurationAttribute(_strBrowserProcessesList_Config, _strBrowserProcessesList_DefaultValue);

            // Per-network counters are not preloaded; they are filled on first request by network
            // name.
            _dictionaryNumberTimesDisplayedUserNeedsBandwidthValuesForANetwork.Clear();
        }

        /// <summary>
        /// This constructor is used to initialize the instance of this class to use the saved values.
        /// </summary>
        /// <param name="bCached">Whether or not to cache values upon constructing this instance of the class, or to read the values directly from the service each time.</param>
        internal KillerSettings(bool bCached)
        {
            // Assigned before Initialize so the mode is settled before any read.
            _bCached = bCached;
            if (_bCached)
            {
                Initialize();
            }
        }

        /// <summary>
        /// This gets or sets whether or not to reset bandwith rules after logging in.
        /// </summary>
        public bool DomainNoRulePinned
        {
            get
            {
                bool bValue = false;
                if (_bCached)
                {
                    bValue = _bDomainNoRulePinned;
                }
                else
                {
                    bValue = GetConfigurationAttribute(_strDomainNoRulePinned, false);
                }
                return bValue;
            }
            // The setter updates the cache even in uncached mode and ignores whether the service
            // write succeeded, so cache and service can differ after a failure.
            set
            {
                _bDomainNoRulePinned = value;
                BWCServiceController.SetConfigurationAttribute(_strDomainNoRulePinned, value, true);
            }
        }

        /// <summary>
        /// This gets or sets whether or not to show process names for each domain.
        /// </summary>
        public bool ShowAllApplicationsDomains
        {
            get
            {
                bool bValue = false;
                if (_bCached)
                {
                    bValue = _bShowAllApplicationsDomains;
                }
                else
                {
                    bValue = GetConfigurationAttribute(_strShowAllApplicationsDomains, false);
                }
                return bValue;
            }
            set
            {
                _bShowAllApplicationsDomains = value;
                BWCServiceController.SetConfigurationAttribute(_strShowAllApplicationsDomains, value, true);
            }
        }

        /// <summary>
        /// This gets or sets the parameter to define sorting order to ascending or descending.
        /// </summary>
        public bool SortAscending
        {
            get
            {
                bool bValue = false;
                if (_bCached)
                {
                    bValue = _bSortAscending;
                }
                else
                {
                    // Default false differs from the cached default true when the attribute is
                    // missing.
                    bValue = GetConfigurationAttribute(_strSortAscending, false);
                }
                return bValue;
            }
            set
            {
                _bSortAscending = value;
                BWCServiceController.SetConfigurationAttribute(_strSortAscending, value, true);
            }
        }

        /// <summary>
        /// This gets or sets the column number on which to sort values.
        /// </summary>
        public int SortColumnNumber
        {
            get
            {
                int iValue = 0;
                if (_bCached)
                {
                    iValue = _iSortColumnNumber;
                }
                else
                {
                    // Default 1 differs from the cached default 3 when the attribute is missing.
                    iValue = GetConfigurationAttribute(_strSortColumnNumber, 1);
                }
                return iValue;
            }
            set
            {
                _iSortColumnNumber = value;
                BWCServiceController.SetConfigurationAttribute(_strSortColumnNumber, value, true);
            }
        }

        /// <summary>
        /// This gets or sets the delay for cleaning up dwontes of TCP Connection objects.
        /// </summary>
        public int DisplayItemLifeTimeCleanupDelay
        {
            get
            {
                int iValue = 0;
                if (_bCached)
                {
                    iValue = _iDisplayItemLifeTimeCleanupDelay;
                }
                else
                {
                    iValue = GetConfigurationAttribute(_strDisplayItemLifeTimeCleanupDelay, _iDisplayItemLifeTimeCleanupDelay_DefaultValue);
                }
                return iValue;
            }
            set
            {
                _iDisplayItemLifeTimeCleanupDelay = value;
                BWCServiceController.SetConfigurationAttribute(_strDisplayItemLifeTimeCleanupDelay, value, true);
            }
        }

        /// <summary>
        /// This gets the maximum number of times to display the notification regarding whether or not the user needs to enter bandwidth values.
        /// </summary>
        public int MaxNumberTimesToDisplayUserNeedsBandwidthValues
        {
            // Read-only here; the maximum can only change through the configuration attribute
            // itself.
            get
            {
                int iValue = 0;
                if (_bCached)
                {
                    iValue = _iMaxNumberTimesToDisplayUserNeedsBandwidthValues;
                }
                else
                {
                    iValue = GetConfigurationAttribute(_strMaxNumberTimesToDisplayUserNeedsBandwidthValues, _iMaxNumberTimesToDisplayUserNeedsBandwidthValues_DefaultValue);
                }
                return iValue;
            }
        }

        /// <summary>
        /// This gets the number of times the notification regarding whether or not the user needs to enter bandwidth values was displayed, by network.
        /// </summary>
        /// <param name="strNetwork">The network name.</param>
        /// <returns>This returns the number of times the notification regarding whether or not the user needs to enter bandwidth values was displayed.</returns>
        public int GetNumberTimesDisplayedUserNeedsBandwidthValues(string strNetwork)
        {
            // The dictionary key includes the prefix so it matches the stored attribute name; for
            // network "Home" both are "NumberTimesDisplayedUserNeedsBandwidthValues_Home".
            int iValue = 0;
            bool bGetAttribute = false;
            // In uncached mode the dictionary is skipped and the service is read every time.
            if (_bCached)
            {
                bGetAttribute = _dictionaryNumberTimesDisplayedUserNeedsBandwidthValuesForANetwork.TryGetValue(_NumberTimesDisplayedUserNeedsBandwidthValuesNetworkPrefix + strNetwork, out iValue);
            }
            // A cache miss reads the service, defaulting to 0, and stores the result so later
            // cached reads need no service call; a null network name just gives the bare prefix.
            if (!bGetAttribute)
            {
                iValue = GetConfigurationAttribute(_NumberTimesDisplayedUserNeedsBandwidthValuesNetworkPrefix + strNetwork, _NumberTimesDisplayedUserNeedsBandwidthValues_DefaultValue);
                _dictionaryNumberTimesDisplayedUserNeedsBandwidthValuesForANetwork[_NumberTimesDisplayedUserNeedsBandwidthValuesNetworkPrefix + strNetwork] = iValue;
            }
            return iValue;
        }

        /// <summary>
        /// This sets the number of times the notification regarding whether or not the user needs to enter bandwidth values was displayed, by network.
        /// </summary>
        /// <param name="strNetwork">The network name.</param>
        /// <param name="iTimes">The number of times the notification regarding whether or not the user needs to enter bandwidth values was displayed.</param>
        public void SetNumberTimesDisplayedUserNeedsBandwidthValues(string strNetwork, int iTimes)
        {
            // Cache is written first and the service result is ignored, so a failed save still
            // changes the cached count.
            _dictionaryNumberTimesDisplayedUserNeedsBandwidthValuesForANetwork[_NumberTimesDisplayedUserNeedsBandwidthValuesNetworkPrefix + strNetwork] = iTimes;
            BWCServiceController.SetConfigurationAttribute(_NumberTimesDisplayedUserNeedsBandwidthValuesNetworkPrefix + strNetwork, iTimes, true);
        }

        /// <summary>
        /// This gets or sets the number of times the notification regarding multiple network interfaces is enabled was displayed.
        /// </summary>
        public int NumberTimesDisplayedMultiInterfaceNotificationOnEnable
        {
            get
            {
                int iValue = 0;
                if (_bCached)
                {
                    iValue = _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable;
                }
                else
                {
                    iValue = GetConfigurationAttribute(_strNumberTimesDisplayedMultiInterfaceNotificationOnEnable, _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable_DefaultValue);
                }
                return iValue;
            }
            set
            {
                _iNumberTimesDisplayedMultiInterfaceNotificationOnEnable = value;
                BWCServiceController.SetConfigurationAttribute(_strNumberTimesDisplayedMultiInterfaceNotificationOnEnable, value, true);
            }
        }

        /// <summary>
        /// This sets the number of times the notification regarding network interfaces priority change is enabled was displayed.
        /// </summary>
        public int NumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange
        {
            get
            {
                int iValue = 0;
                if (_bCached)
                {
                    iValue = _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange;
                }
                else
                {
                    iValue = GetConfigurationAttribute(_strNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange, _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange_DefaultValue);
                }
                return iValue;
            }
            set
            {
                _iNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange = value;
                BWCServiceController.SetConfigurationAttribute(_strNumberTimesDisplayedMultiInterfaceNotificationOnPriorityChange, value, true);
            }
        }

        /// <summary>
        /// This gets the overall setting of whether or not to display processes prefixed with the text 'Other'.
        /// </summary>
        public bool ProcessesPrefixedWithOther
        {
            get
            {
                bool bValue = false;
                if (_bCached)
                {
                    bValue = _bProcessesPrefixedWithOther;
                }
                else
                {
                    bValue = GetConfigurationAttribute(_strProcessesPrefixedWithOther, _bProcessesPrefixedWithOther_DefaultValue);
                }
                return bValue;
            }
        }

        /// <summary>
        /// This gets the list of browser processes.
        /// </summary>
        public string BrowserProcessesList
        {
            get
            {
                // In cached mode this is the list read at construction; changes made to the
                // attribute afterwards are not seen.
                string strValue = "";
                if (_bCached)
                {
                    strValue = _strBrowserProcessesList;
                }
                else
                {
                    strValue = GetConfigurationAttribute(_strBrowserProcessesList_Config, _strBrowserProcessesList_DefaultValue);
                }
                return strValue;
            }
        }
    }
}
