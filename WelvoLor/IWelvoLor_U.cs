using System;
using System.Linq;

namespace WelvoLor
{
    /// <summary>
    /// This C# interface may only be implemented by another class. Used by driver
    /// Most of the functionality of this interface is implemented in the following service libraries.
    /// This interface describes the procedural API of Windows HCKDispatch execution units, built by Visual Studio, not C++.
    /// </summary>
    public interface IWelvoLor_U
    {
        /// <summary>
        /// True|False - If true, the WLAN service subsystem is running. This is ignored in SFPWS
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// Version String for this build, which includes a SCCS commit ID.
        /// </summary>
        Version APIVersion { get; }

        /// <summary>
        /// Robustly returning CURRENT SERVICE VERSION
        /// </summary>
        Version ServiceVersion { get; }

        /// <summary>
        /// Returns the version string of the DLL that was last called by MBB driver.
        /// </summary>
        Version UFIVersion { get; }

        /// <summary>
        /// Returns the version string of the WSDK DLL.
        /// </summary>
        Version IWSDKVersion { get; }

        /// <summary>
        /// Driver checks this at init, to verify that it's not using an older PIEAPI. The PIE code checks this variable.
        /// </summary>
        string PIEAPIStatus { get; }

        /// <summary>
        /// Driver checks this at init, to verify that it's not using an older PIEAPI.
        /// </summary>
        ulong PIEAPIVersion { get; }

        /// <summary>
        /// If true, IHS service is running.
        /// Write-only
        /// </summary>
        bool IHS_Available { set; }

        /// <summary>
        /// If true, IHS service is running in the cloud.
        /// Write-only
        /// </summary>
        bool IHS_UnisonReady { set; }

        /// <summary>
        /// If true, IHS service is able to accept new connections.
        /// </summary>
        bool IHS_FeatureEnable { set; get; }

        /// <summary>
        /// UFI driver calls this when it creates the hotspot, and MITARIX should disconnect from the device's cellular connection.
        /// </summary>
        /// <param name="state">true -- Activate, false -- Deactivate (not used).</param>
        /// <param name="force_scan">true -- Forces new AP scan before operation begins. false -- no scan required.</param>
        /// <param name="ssid">When this API is called the UFI driver updates this parameter with the SSID of the new hotspot AP. MITARIX can disable the AP cache.</param>
        void IHS_HotspotActivated(bool state = true, bool force_scan = false, string ssid = "");

        /// <summary>
        /// UFI driver calls this is has successfully connected through the cellular service and to the Internet.
        /// </summary>
        /// <param name="ssid">When this API is called the UFI driver updates this parameter with the SSID of the new hotspot AP. MITARIX can disable the AP cache.</param>
        void IHS_HotspotConnected(string ssid = "");

        /// <summary>
        /// The driver should call shutdown, and expect it to return after a reasonable amount of time.
        /// </summary>
        void Shutdown();

        /// <summary>
        /// No arguments and no result, so a failed unsubscribe cannot be reported through the
        /// return value.
        /// </summary>
        void UnsubscribeFromNotifications();

        /// <summary>
        /// The driver may specify how many radios it will receive observations about.
        /// </summary>
        ulong NumberWifiAdapters { get; }
    }
}
