/*
 * Controls the Windows mobile hotspot tied to the current internet connection profile and watches
 * whether the system is ready for VR mode. A tethering manager is created lazily from that profile
 * and reused until Refresh drops it; Active, Load and Save each retry that creation first. A
 * background worker started by MonitorStatus polls the running processes and the connected
 * networks, and sets two flags that Ready and Status combine with whether the manager exists. Each
 * progress report raises ActiveStateChanged when the hotspot's on state differs from the last
 * value seen. Initialize must run before monitoring because network validation uses the service
 * provider it stores.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.ComponentModel;
using Windows.Foundation;
using ZaldeLio;
using MibeNo;
using Windows.Networking.NetworkOperators;
using KillerUtils;
using Windows.Networking.Connectivity;

namespace ObriVik
{
  internal class VRModeMobileHotspotLogic : IVRModeMobileHotspotLogic
  {
    public event EventHandler ActiveStateChanged;

    #region private data

    private ZaldeLio.IPrivoTia _IPrivoTia = null;

    /// <summary>
    /// Null until a connection profile is found; while null, Active reads false, Ready is false and
    /// Status reports hotspot issues.
    /// </summary>
    private NetworkOperatorTetheringManager _noTetheringManager;

    /// <summary>
    /// Last hotspot on state seen by the progress handler, so ActiveStateChanged fires only on a
    /// change.
    /// </summary>
    private bool _bPreviousActive = false;

    private bool _bVRModeProcessRunning = false;

    private bool _bNetworkValid = false;

    private KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();

    /// <summary>
    /// Compared with Process.ProcessName, which carries no .exe extension.
    /// </summary>
    private const string _strVRModeProcess = "OVRServer_x64";

    #endregion

    #region public 

    /// <summary>
    /// The text values are cleared before the manager is created, so they stay empty if no profile
    /// exists or the configuration cannot be read.
    /// </summary>
    public void Initialize(ZaldeLio.IPrivoTia IprivoTia) {
      _IPrivoTia = IprivoTia;

      Password = @"";
      SSID = @"";
      AdapterID = @"";
      
      InitNetworkOperatorTetheringManager();
      
      Load();
    }

    private void InitNetworkOperatorTetheringManager() {
      // Does nothing once a manager exists. If no profile is found, or reading it or creating the
      // manager throws, the manager stays null and AdapterID is empty, so the next call tries
      // again.
      if (null == _noTetheringManager) {
        try {

          ConnectionProfile connectionProfile = NetworkInformation.GetInternetConnectionProfile();
          if (null != connectionProfile) {

            AdapterID = connectionProfile.NetworkAdapter.NetworkAdapterId.ToString();
            _noTetheringManager = NetworkOperatorTetheringManager.CreateFromConnectionProfile(connectionProfile);
          }
          else {
            AdapterID = @"";
          }
        }
        catch (Exception) {

          AdapterID = @"";
        }
      }
    }

    public void Refresh() {
      // Dropping the manager forces a rebuild from whichever connection profile is current now,
      // which also updates AdapterID.
      _noTetheringManager = null;
      InitNetworkOperatorTetheringManager();
    }

    public bool Active {
      get {
        InitNetworkOperatorTetheringManager();
        bool bRetVal = false;
        if (null != _noTetheringManager) {
          // True only for the On state; any other operational state reads as false.
          bRetVal = (_noTetheringManager.TetheringOperationalState == TetheringOperationalState.On);
        }

        return bRetVal;
      }

      set {
        InitNetworkOperatorTetheringManager();
        if (null != _noTetheringManager) {
          // Start or stop is only requested and not awaited, so reading Active right afterwards
          // may still show the old state.
          if (value) {
            IAsyncOperation<NetworkOperatorTetheringOperationResult> a = this._noTetheringManager.StartTetheringAsync();
          }
          else {
            IAsyncOperation<NetworkOperatorTetheringOperationResult> a = this._noTetheringManager.StopTetheringAsync();
          }
        }
      }
    }

    public string Password { get; set; }

    public string SSID { get; set; }

    /// <summary>
    /// Milliseconds slept between polling passes; outside code can set it but not read it.
    /// </summary>
    public int PollInterval { private get; set; }

    public string AdapterID { get; private set; }

    public bool Ready {
      get {
        return (_bNetworkValid && _bVRModeProcessRunning && (null != _noTetheringManager));
      }
    }

    public eVRMode_Status Status {
      get {
        eVRMode_Status status = eVRMode_Status.eVRMODE_STATUS_NOSTATUS;
        // The checks run in priority order: a missing manager wins over both flags, and when both
        // flags are false the combined status is reported instead of either single one.
        if (Ready) {
          status = eVRMode_Status.eVRMODE_STATUS_READY;
        }
        else if (null == _noTetheringManager) {

          status = eVRMode_Status.eVRMODE_STATUS_MOBILEHOTSPOT_ISSUES;
        }
        else if (!_bNetworkValid && !_bVRModeProcessRunning) {

          status = eVRMode_Status.eVRMODE_STATUS_NOSERVICE_NETWORK_ISSUES;
        }
        else if (!_bNetworkValid) {
          
          status = eVRMode_Status.eVRMODE_STATUS_NETWORK_ISSUES; 
        }
        else if (!_bVRModeProcessRunning) {

          status = eVRMode_Status.eVRMODE_STATUS_NOSERVICE;
        }

        return status;
      }
    }


    public VRModeMobileHotspotLogic() {
      this.PollInterval = Constants.DefatulPollInterval;
      this._backgroundWorker.WorkerSupportsCancellation = true;
      this._backgroundWorker.WorkerReportsProgress = true;
      this._backgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorker_DoWork);
      this._backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(this.BackgroundWorker_ProgressChanged);
    }

    private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
      // Active is evaluated again for the stored value, so the manager is queried twice on a
      // change.
      if (_bPreviousActive != Active) {
        if (null != ActiveStateChanged) {
          ActiveStateChanged(this, null);
        }
        _bPreviousActive = Active;
      }
    }

    /// <summary>
    /// The network is valid if any connected interface reports a 2.4 GHz band. Failing that,
    /// connected network names are matched against scanned access points by SSID and 2.4 GHz band;
    /// for example, an interface on 5 GHz joined to Home is still valid when the scan lists Home on
    /// 2.4 GHz.
    /// </summary>
    private void ValidateNetworkStatus() {
      List<IAccessPointInfo> apList = null;
      bool bNetworkValidForVrMode = false;


      List<INetworkInfo> networkInfoList = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
      List<INetworkInterfaceInfoDetailed> interfaceInfoDetailedList = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoDetailedList();
      
      if (null != interfaceInfoDetailedList) {
        List<string> currentConnectedNetowrkNameList = new List<string>();
        foreach (INetworkInterfaceInfoDetailed networkInterfaceInfoDetailed in interfaceInfoDetailedList) {
          if (null != networkInterfaceInfoDetailed) {
            // Yields no name when networkInfoList is null while interfaces are present.
            INetworkInfo netInfoInfo = networkInfoList?.Find(x => x.ID == networkInterfaceInfoDetailed.NetworkInfoID);
            if (null != netInfoInfo) {

              currentConnectedNetowrkNameList.Add(netInfoInfo.Name);
            }

            // Stopping here skips collecting the remaining names, which are needed only when no
            // interface matched.
            if (networkInterfaceInfoDetailed.WirelessAPBand == APBand.BAND_2_4GHZ) {
              bNetworkValidForVrMode = true;
              break;
            }
          }
        }

        // The scan runs only when no interface matched and the call returns true; a null interface
        // list leaves the result false.
        if (bNetworkValidForVrMode == false && _IPrivoTia.NetworkManager.GetAvailableAccessPointList(out apList)) {

          foreach (string strNetworkName in currentConnectedNetowrkNameList) {
            bNetworkValidForVrMode = apList.Find(x => x.SSID == strNetworkName && x.Band == APBand.BAND_2_4GHZ) != null;
            if (bNetworkValidForVrMode) break;
          }
        }
      }

      _bNetworkValid = bNetworkValidForVrMode;
    }

    private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
      KillerBackgroundWorker backgroundWorker = sender as KillerBackgroundWorker;
      if (null != backgroundWorker) {
        // Any exception skips the rest of the pass, marks the network as not valid and still
        // waits for the poll interval before the next pass.
        while (!backgroundWorker.CancellationPending) {
          try {
            Process[] processList = Process.GetProcesses();

            ValidateNetworkStatus();

            // The process list is captured before network validation, and this flag is set after
            // it.
            _bVRModeProcessRunning = processList.ToList().Find(x => x.ProcessName == _strVRModeProcess) != null;
            // Progress carries no data; the handler reads Active itself.
            backgroundWorker.ReportProgress(0);
            System.Threading.Thread.Sleep(this.PollInterval);

          }
          catch (Exception) {
            _bNetworkValid = false;
            System.Threading.Thread.Sleep(this.PollInterval);
          }
        }
      }
    }

    private void StartBackgroundThread() {
      _backgroundWorker.RunWorkerAsync();
    }

    private void StopBackgroundThread() {
      // Cancellation is only a request: the loop sees it at the top of its next pass, after the
      // current sleep ends.
      _backgroundWorker.CancelAsync();
    }

    public void MonitorStatus(bool bStart) {
      if (bStart) {
        StartBackgroundThread();
      }
      else {
        StopBackgroundThread();
      }
    }

    /// <summary>
    /// Without a manager, SSID and Password keep their previous values; if reading the
    /// configuration throws, both become empty.
    /// </summary>
    public void Load() {
      InitNetworkOperatorTetheringManager();
      if (null != _noTetheringManager) {
        try {

          NetworkOperatorTetheringAccessPointConfiguration configuration = _noTetheringManager.GetCurrentAccessPointConfiguration();
          Password = configuration.Passphrase;
          SSID = configuration.Ssid;
        }
        catch (Exception) {
          Password = @"";
          SSID = @"";
        }
      }
    }

    public void Save() {

      InitNetworkOperatorTetheringManager();

      if (null != _noTetheringManager) {
        NetworkOperatorTetheringAccessPointConfiguration config = null;
        try {
          // If the current configuration cannot be read, a new one is used instead; only the name
          // and passphrase are set, and the configure call is not awaited.
          config = _noTetheringManager.GetCurrentAccessPointConfiguration();
        }
        catch (Exception) {
          config = new NetworkOperatorTetheringAccessPointConfiguration();
        }

        config.Passphrase = Password;
        config.Ssid = SSID;
        IAsyncOperation<NetworkOperatorTetheringOperationResult> a = _noTetheringManager.ConfigureAccessPointAsync(config);
      }
    }
    #endregion
  }
}
