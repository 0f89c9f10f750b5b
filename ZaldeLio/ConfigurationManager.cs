/*
 * Gives the configuration interface by forwarding each read, write and clear to a static method of
 * the service controller, so all configuration state lives in the controller and none is held
 * here. Getters hand values back through out parameters and report success through the returned
 * bool. Only the dynamic bandwidth run flag does more than forward: it converts between a boolean
 * and the mode enumeration, reading and writing the same setting as the mode accessors.
 */
using MibeNo;

namespace ZaldeLio
{
    /// <summary>
    /// Thin pass-through to the service controller; every call forwards true as its final argument
    /// and returns the controller's success flag unchanged.
    /// </summary>
    internal class ConfigurationManager : IConfigurationManager
    {
        public bool ClearConfigurationData()
        {
            return BWCServiceController.ClearConfigurationData(true);
        }
        /// <summary>
        /// Overloads differ only by the out type, so the caller's variable type picks which typed
        /// read is made of the same attribute.
        /// </summary>
        public bool GetConfigurationAttribute(string strAttribute, out object oValue)
        {
            // The object overload returns the value untyped, so the caller must cast it to the
            // type it was stored with.
            return BWCServiceController.GetConfigurationAttribute(strAttribute, out oValue, true);
        }
        public bool GetConfigurationAttribute(string strAttribute, out string strValue)
        {
            return BWCServiceController.GetConfigurationAttribute(strAttribute, out strValue, true);
        }
        public bool GetConfigurationAttribute(string strAttribute, out bool bValue)
        {
            return BWCServiceController.GetConfigurationAttribute(strAttribute, out bValue, true);
        }
        public bool GetConfigurationAttribute(string strAttribute, out int iValue)
        {
            return BWCServiceController.GetConfigurationAttribute(strAttribute, out iValue, true);
        }
        /// <summary>
        /// The value is passed as object, so whatever type is stored here decides which typed
        /// getter can later read it back.
        /// </summary>
        public bool SetConfigurationAttribute(string strAttribute, object oValue)
        {
            return BWCServiceController.SetConfigurationAttribute(strAttribute, oValue, true);
        }
        /// <summary>
        /// Does not check here whether the attribute exists first; what a missing name returns is
        /// decided by the controller.
        /// </summary>
        public bool RemoveConfigurationAttribute(string strAttribute)
        {
            return BWCServiceController.RemoveConfigurationAttribute(strAttribute, true);
        }
        public bool GetPollInterval(out int iPollInterval)
        {
            return BWCServiceController.GetPollInterval(out iPollInterval, true);
        }
        public bool GetBandwidthControlEnabled(out bool bBandwidthControlEnabled)
        {
            return BWCServiceController.GetBandwidthControlEnabled(out bBandwidthControlEnabled, true);
        }
        public bool SetBandwidthControlEnabled(bool bBandwidthControlEnabled)
        {
            return BWCServiceController.SetBandwidthControlEnabled(bBandwidthControlEnabled, true);
        }
        public bool GetHelpBasePath(out string strHelpBasePath)
        {
            return BWCServiceController.GetHelpBasePath(out strHelpBasePath, true);
        }
        public bool GetRunDriver(out bool bRun)
        {
            return BWCServiceController.GetRunDriver(out bRun, true);
        }
        public bool SetRunDriver(bool bRun)
        {
            return BWCServiceController.SetRunDriver(bRun, true);
        }
        /// <summary>
        /// This mode is the same setting that GetRunDynamicBandwidthService and
        /// SetRunDynamicBandwidthService read and write as a boolean.
        /// </summary>
        public bool GetDynamicBandwidthServiceMode(out DynamicBandwidthServiceMode eDynamicBandwidthServiceMode)
        {
            return BWCServiceController.GetDynamicBandwidthServiceMode(out eDynamicBandwidthServiceMode, true);
        }
        public bool SetDynamicBandwidthServiceMode(DynamicBandwidthServiceMode eDynamicBandwidthServiceMode)
        {
            return BWCServiceController.SetDynamicBandwidthServiceMode(eDynamicBandwidthServiceMode, true);
        }
        public bool GetRunDynamicBandwidthService(out bool bRun)
        {
            DynamicBandwidthServiceMode eDynamicBandwidthServiceMode;
            // The success flag is kept apart so that bRun is derived even when the read fails; it
            // is then computed from whatever the controller left in the out variable.
            bool bResult = BWCServiceController.GetDynamicBandwidthServiceMode(out eDynamicBandwidthServiceMode, true);
            // Any mode other than OFF counts as running, so a stored STANDARD gives true and only
            // OFF gives false.
            bRun = (eDynamicBandwidthServiceMode != DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_OFF);
            return bResult;
        }
        public bool SetRunDynamicBandwidthService(bool bRun)
        {
            // Setting true always writes STANDARD, so a different non-off mode set through
            // SetDynamicBandwidthServiceMode is replaced; setting false writes OFF, and either way
            // a later GetRunDynamicBandwidthService reads back the same boolean.
            return BWCServiceController.SetDynamicBandwidthServiceMode(bRun ? DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_STANDARD : DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_OFF, true);
        }
        public bool GetRunAPSuggestionService(out bool bRun)
        {
            return BWCServiceController.GetRunAPSuggestionService(out bRun, true);
        }
        public bool SetRunAPSuggestionService(bool bRun)
        {
            return BWCServiceController.SetRunAPSuggestionService(bRun, true);
        }
        /// <summary>
        /// Forwards straight to the controller; nothing cached in this object needs clearing
        /// because it holds no state.
        /// </summary>
        public bool ClearNetworkInfoAndInterfaceLists()
        {
            return BWCServiceController.ClearNetworkInfoAndInterfaceLists(true);
        }
        public bool GetRunSpeedTestOnNetworkConnect(out RunSpeedTestOnNetworkConnectType eRunSpeedTestOnNetworkConnectType)
        {
            return BWCServiceController.GetRunSpeedTestOnNetworkConnect(out eRunSpeedTestOnNetworkConnectType, true);
        }
        /// <summary>
        /// The enumeration value goes through without any range check here.
        /// </summary>
        public bool SetRunSpeedTestOnNetworkConnect(RunSpeedTestOnNetworkConnectType eRunSpeedTestOnNetworkConnectType)
        {
            return BWCServiceController.SetRunSpeedTestOnNetworkConnect(eRunSpeedTestOnNetworkConnectType, true);
        }
        public bool GetDataCollection(out int iDataCollection)
        {
            return BWCServiceController.GetDataCollection(out iDataCollection, true);
        }
        /// <summary>
        /// Data collection is an int rather than a flag, and any value, including negative ones, is
        /// passed on unchanged.
        /// </summary>
        public bool SetDataCollection(int iDataCollection)
        {
            return BWCServiceController.SetDataCollection(iDataCollection, true);
        }
    }
}
