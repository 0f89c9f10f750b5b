/*
 * Decides once per process whether to drive a local light effect, then mirrors the
 * bandwidth-prioritization setting onto it as ON or OFF messages. Initialize reads two registry
 * switches and checks the system manufacturer through WMI. Only when both checks pass does it
 * start a background thread that sends the initial state. Each later PrioritizationEnabled call
 * starts a thread that sends a message only when the value changes. The static instance, flags and
 * _lockProcessPrioritizationUpdate make the startup send and the updates run one at a time, and
 * Close stops further updates before a final OFF is sent.
 */
using System;
using System.Threading;
using Microsoft.Win32;
using System.Management;
using Windows.Networking.Sockets;
using Windows.Storage.Streams;
using EvroTia;
using ZalriRa;
using System.Windows.Forms;
using Windows.ApplicationModel.Background;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Devices.Bluetooth;
using Windows.Devices.Enumeration;

namespace ObriVik
{
    public class AlririoLightEffect : IAlririoLightEffect
    {
        /// <summary>
        /// Compared with the WMI Manufacturer value by exact, case-sensitive string equality in
        /// ValidateManufacturer.
        /// </summary>
        public static readonly string SYSTEM_MANUFACTURER_ALRIRIO = "Alririo";

        /// <summary>
        /// Shared instance created by the first accepted Initialize call. Null means not
        /// initialized, or the startup thread could not be started, and every entry point checks
        /// it.
        /// </summary>
        private static AlririoLightEffect _this = null;

        private static ZaldeLio.IPrivoTia _IPrivoTia = null;

        /// <summary>
        /// A SHUT_DOWN value makes the startup thread send OFF whatever the prioritization setting
        /// is.
        /// </summary>
        private static UI_BOOT_STATE _uiBootState = UI_BOOT_STATE.NOT_SET;

        /// <summary>
        /// Stays true unless the registry value is exactly 0.
        /// </summary>
        private static bool _bFeatureEnabled = true;
        private static bool _bValidateManufacturerEnabled = true;
        private static string _strManufacturer = "";
        /// <summary>
        /// Only ValidateManufacturer sets this, and it gates the startup thread, Close and
        /// PrioritizationEnabled.
        /// </summary>
        private static bool _bValidManufacturer = false;


        enum LIGHT_NOTIFICATION
        {
            LIGHT_ON = 1,
            LIGHT_OFF = 2
        }

        private static object _lockSendNotification = new object();
        /// <summary>
        /// Keeps RunUIStart and each ProcessPrioritizationUpdate from overlapping, so an update
        /// cannot interleave with the initial send.
        /// </summary>
        private static object _lockProcessPrioritizationUpdate = new object();

        /// <summary>
        /// Last state sent, held on the shared instance; updates compare against it so only a
        /// change produces a message.
        /// </summary>
        private volatile bool _bPrioritizationON = false;

        /// <summary>
        /// Checked inside the update lock, so updates that are queued after Close send nothing.
        /// </summary>
        private static volatile bool _bAppClosing = false;

        /// <summary>
        /// Stays null until the startup thread creates it, and updates arriving before then are
        /// dropped.
        /// </summary>
        private AlririoLightEffectWebsocket _websocket = null;

        public void Initialize(ZaldeLio.IPrivoTia IprivoTia, UI_BOOT_STATE UIBootState)
        {
            // Later calls return without rereading the configuration, and a NOT_SET call leaves
            // everything uninitialized so a later call can still succeed.
            if (_this != null) return;
            if (UIBootState == UI_BOOT_STATE.NOT_SET) return;

            _this = new AlririoLightEffect();
            _IPrivoTia = IprivoTia;
            _uiBootState = UIBootState;

            // A missing value reads as 1, so only an explicit 0 disables the feature.
            int iFeatureEnabled = KillerUtils.RegistryUtils.GetRegKeyValue<int>(
                Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG",
                                "App_AlririoLightEffect_FeatureEnabled", 1);
            if (iFeatureEnabled == 0) _bFeatureEnabled = false;

            int iValidateManufacturerEnabled = KillerUtils.RegistryUtils.GetRegKeyValue<int>(
                Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG",
                                "App_AlririoLightEffect_ValidateManufacturerEnabled", 1);
            if (iValidateManufacturerEnabled == 0) _bValidateManufacturerEnabled = false;

            // Runs even when the feature is off, so the log always records all three flags.
            ValidateManufacturer();

            // If either check fails no websocket is ever created, and Close and
            // PrioritizationEnabled do nothing.
            if (_bFeatureEnabled && _bValidManufacturer)
            {
                StartThread_RunUIStart();
            }
        }

        public void Close()
        {
            // Set before the check so that updates stop even when the instance was never set up.
            _bAppClosing = true;
            if (_this != null && _bFeatureEnabled && _bValidManufacturer)
            {
                // The websocket's Close sends a final OFF message; the field is still null if the
                // startup thread has not run yet.
                if (_this._websocket != null) _this._websocket.Close();
            }
        }

        private void StartThread_RunUIStart()
        {
            try
            {
                Thread ProccessThread = new Thread(RunUIStart);
                ProccessThread.Start();
            }
            catch
            {
                // Resetting the shared instance lets a later Initialize call try again.
                _this = null;
            }
        }

        private void RunUIStart()
        {
            lock (_lockProcessPrioritizationUpdate)
            {
                if (_this != null)
                {
                    // If the configuration read fails, _bPrioritizationON keeps its previous
                    // value, false on a fresh instance, so OFF is sent.
                    SetPrioritizationFromUserConfig();
                    _this._websocket = new AlririoLightEffectWebsocket();
                    if (_uiBootState == UI_BOOT_STATE.SHUT_DOWN)
                    {
                        _this._websocket.SendLightOFF();
                    }
                    else
                    {
                        if (_this._bPrioritizationON) _this._websocket.SendLightON();
                        else _this._websocket.SendLightOFF();
                    }
                }
            }
        }

        /// <summary>
        /// Returns whether the configuration query succeeded and changes the flag only then;
        /// without an interface it returns false.
        /// </summary>
        private bool SetPrioritizationFromUserConfig()
        {
            bool RetVal = false;
            if (_IPrivoTia != null)
            {
                bool bEnabled = false;
                RetVal = _IPrivoTia.ConfigurationManager.GetBandwidthControlEnabled(out bEnabled);
                if (RetVal)
                {
                    _this._bPrioritizationON = bEnabled;
                }
            }

            return RetVal;
        }

        private void ValidateManufacturer()
        {
            // When the registry disables validation, any manufacturer is accepted.
            if (_bValidateManufacturerEnabled)
            {
                using (ManagementObjectSearcher searcher = new
                                     ManagementObjectSearcher("select * from Win32_ComputerSystem"))
                {
                    //here we have to enumerate, but we know that will have
                    //  at most one iteration so this is not a loop; after the
                    //  first iteration, we return
                    ManagementObjectCollection coll = searcher.Get();
                    foreach (ManagementObject oReturn in coll)
                    {
                        string strManufacturer = oReturn["Manufacturer"].ToString();
                        // Keeps the first non-empty Manufacturer; if there is none,
                        // _strManufacturer stays empty and fails the comparison below.
                        if (!string.IsNullOrEmpty(strManufacturer))
                        {
                            _strManufacturer = strManufacturer;
                            break; // leave for-each
                        }
                    }
                }

                if (_strManufacturer == AlririoLightEffect.SYSTEM_MANUFACTURER_ALRIRIO)
                {
                    _bValidManufacturer = true;
                }
            }
            else
            {
                _bValidManufacturer = true;
            }

            ETWController.LOG_I(ETW_PROVIDER_NAME.OBRIVIK,
                "AlririoLightEffect FeatureEnabled " + (_bFeatureEnabled ? "TRUE" : "FALSE") +
                ", ValidateManufacturerEnabled " + (_bValidateManufacturerEnabled ? "TRUE" : "FALSE") +
                ", ValidManufacturer " + (_bValidManufacturer ? "TRUE" : "FALSE"));
        }

        /// <summary>
        /// Takes an Object because it is the ParameterizedThreadStart target used by
        /// PrioritizationEnabled.
        /// </summary>
        private static void ProcessPrioritizationUpdate(Object PrioEnabled)
        {
            if (_this != null)
            {
                lock (_lockProcessPrioritizationUpdate)
                {
                    if (!_bAppClosing)
                    {
                        bool bEnabled = false;
                        // An argument that is not a bool is ignored.
                        try { bEnabled = (Boolean)PrioEnabled; } catch { return; }

                        // Example: the last value sent was ON and true arrives, so nothing is
                        // sent; false then arrives, the flag becomes false and OFF is sent.
                        if (_this._bPrioritizationON != bEnabled &&
                            _this._websocket != null)
                        {
                            _this._bPrioritizationON = bEnabled;
                            if (_this._bPrioritizationON) _this._websocket.SendLightON();
                            else _this._websocket.SendLightOFF();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each call starts its own thread so the caller never blocks on the socket. Threads may
        /// run in any order but take the lock one at a time, and a failure to start a thread is
        /// swallowed.
        /// </summary>
        public static void PrioritizationEnabled(bool PrioEnabled)
        {
            if (_this != null && _bFeatureEnabled && _bValidManufacturer)
            {
                try
                {
                    Thread ProccessThread = new Thread(ProcessPrioritizationUpdate);
                    ProccessThread.Start(PrioEnabled);
                }
                catch { }
            }
        }

    }
}
