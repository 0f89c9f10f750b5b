using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriVik
{
    public enum ETW_PROVIDER_NAME { OBRIVIK, ZENVIRIO, MAINFORM }

    /// <summary>
    /// The main window's life cycle as the lighting effect sees it.
    /// </summary>
    public enum UI_BOOT_STATE { NOT_SET, STARTED, SHUT_DOWN }

    public enum BluetoothType { UNKNOWN, MOBILE, HEADSET, KEYBOARD_MOUSE, DISPLAY_AUDIO, DISPLAY_MONITOR }

    public enum BluetoothIsScanning { YES, NO }

    public enum eVRMode_Status
    {
        eVRMODE_STATUS_NOSTATUS,
        eVRMODE_STATUS_READY,
        eVRMODE_STATUS_NETWORK_ISSUES,
        eVRMODE_STATUS_NOSERVICE,
        eVRMODE_STATUS_NOSERVICE_NETWORK_ISSUES,
        eVRMODE_STATUS_MOBILEHOTSPOT_ISSUES
    }

    public enum ExternalButtonType { eExternalButton_VRMode = 1 }

    public enum MonitorType { eNetworkAdapter = 1 }

    /// <summary>
    /// The skin follows the application mode: Gaming is the dark one.
    /// </summary>
    public static class UISkinMode
    {
        public const string DARK = ApplicationModeUtils.APPLICATIONMODE_GAMING;
    }

    public interface IBluetoothControlLogic
    {
        List<BluetoothDeviceInfo> BluetoothDevices { get; }
        Form FormParent { set; }
        void UpdateDataAsync();
    }

    public interface IVRModeMobileHotspotLogic
    {
        event EventHandler ActiveStateChanged;
        void Initialize(ZaldeLio.IPrivoTia IprivoTia);
        void Refresh();
        bool Active { get; set; }
        string Password { get; set; }
        string SSID { get; set; }
        int PollInterval { set; }
        string AdapterID { get; }
        bool Ready { get; }
        eVRMode_Status Status { get; }
        void MonitorStatus(bool bStart);
        void Load();
        void Save();
    }

    public interface IAlririoLightEffect
    {
        void Initialize(ZaldeLio.IPrivoTia IprivoTia, UI_BOOT_STATE UIBootState);
        void Close();
    }

    public interface IAlririoLightEffectWebsocket
    {
        void Close();
        void SendLightON();
        void SendLightOFF();
    }

    #region Telemetry values
    public enum AppModes { Global, Gaming, Creator }
    public enum eGlobal { GLOBAL_SETTINGS = 1 }
    public enum eGlobalSettings
    {
        ACTIVATIE_PRIORITY_LISTS = 1, ADD_WEBSITE_TO_APPLICATION, GLOBAL_MULTIPLEXER_ENABLE, GLOBAL_SETTINGS_COLLECT_DATA, GLOBAL_SETTINGS_GAMING_MODE,
        GLOBAL_SETTINGS_GENERIC_UI_ELEMENT, GLOBAL_SETTINGS_GLOBAL_NETWORK_INTERFACE, GLOBAL_SETTINGS_SHOW_TOAST_NOTIFICATION, GLOBAL_VRMODE_ENABLE
    }
    public enum eGaming { GAMING_SETTINGS = 1, GAMING_BANDWIDTH_SPEED_TEST, wBANDWIDTHBOOSTER_ON_TAP }
    public enum eGamingSettings { GAMING_SETTINGS_GAMING_ALGO_MODE = 1, GAMING_SETTINGS_GAMING_ALGO_MODE_OPTION, GAMING_SETTINGS_USE_WIFI_SUGGESTIONS }
    public enum eGamingBandwidthBooster { wBANDWIDTH_BOOSTER_SELECTED = 1 }
    public enum eGamingSpeedTest { GAMING_SPEED_TEST_SCAN = 1 }
    public enum UXDataPage { GeneralMenu = 1, AddDomainDialog, CategoryDialog, UpDownBandwidthDialog }
    public enum UXAction
    {
        GeneralMenuSpeedTest = 1, GeneralMenuSpeedTestDownload, GeneralMenuSpeedTestUpload, AddDomainDialogDone, CategoryDialogDone,
        UpDownBandwidthDialogOK, UpDownBandwidthDialogOpenFromButton
    }
    public enum UXResult { Successful = 1, Failed, Clicked }
    public enum ETWUserExperienceDataElementActionType { eClicked = 1, eComboboxIndexChanged, eSliderBarValueChanged, eToggleSwitchUsedLeftRight }
    public enum ETWUserExperienceDataValueIdentifier
    {
        eBlockButtonClicked = 1, eDirectionChanged, eNetworkListSelectionChanged, ePinButtonClicked, eShowAppsToggleChanged,
        eTimePeriodInSecondsChanged, eUserDidBandwithDownSlider, eUserDidBandwithUpSlider, eUserDidQoSSlider, eWhatToGraphChanged
    }
    public enum Analytics_Category { eRecsAccepted = 1, eSettingsChanged }
    public enum Analytics_Action
    {
        eNotificationCheckboxAutomaticConnect = 1, eNotificationConnectionToAvailableAPSelection, eNotificationEnableBandwidthControl,
        eNotificationOpenNSCACardSection
    }

    public static class UIAreas { public const int WifiPage = 1; }
    public static class UIActions { public const int click = 1, toggle = 2; }
    public static class UIElements
    {
        public const int Wifi_BandToggle = 1, Wifi_CustomizableFilter = 2, Wifi_FilterByOptions = 3, Wifi_FilterDropdown = 4, Wifi_ShowMyAP_TGL = 5;
    }
    public static class UIData { public const int None = 0, Checked = 1, Unchecked = 2, On = 3, Off = 4; }

    public static class ETW_PageReferenceGroup { public const int eCONNECTIVITY = 1; }
    public static class ETW_PageReference { public const int eDASHBOARD_SPEED_CONTROL = 1, eDASHBOARD_STATUS_PERFORMANCE = 2; }
    public static class ETW_ControlReference
    {
        public const int ePERFROMANCESTATUS_MODEMREDIRECT = 1, eSPEEDCONTROL_NETWORKS_SELECTED = 2, eSPEEDCONTROL_PRIORITY_CHANGED = 3, eSPEEDCONTROL_TIMEPERIOD_SELECTED = 4;
    }

    public static class ETW_ExField1 { public const int ExField1_GroupBoost = 1; }
    public static class ETW_ExField2
    {
        public const int ExField2_GroupBoost_Special = 1, ExField2_GroupBoost_ResetApplications = 2, ExField2_GroupBoost_GameFastToggled = 3, ExField2_GroupBoost_GameFastAutoToggled = 4;
    }
    public static class ETW_EventID
    {
        public const int GroupBoostServiceSelectionToggled = 1, GroupBoostResetServices = 2, GroupBoostToggled = 3, GroupBoostAutoToggled = 4;
    }
    #endregion
}

namespace KillerAddIn.DomainList
{
}
