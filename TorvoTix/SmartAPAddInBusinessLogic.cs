using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Management;
using ZaldeLio;
using System.Windows.Forms;
using System.Diagnostics.Eventing;
using WelvoLor;

namespace TorvoTix
{
    /// <summary>
    /// Bridges the Smart AP panel and the positioning service: it turns ranked candidates into the
    /// network list the UI shows, sends connect and forget requests, and sets the status text. The
    /// timer ticks on the UI thread, but connect attempts run on worker threads.
    /// </summary>
    public class SmartAPAddInBusinessLogic : KillerAddIn.IAddInBusinessLogic, IWelvoLorNotifyClient
    {
        private Boolean _bRunninging;

        private ZaldeLio.IPrivoTia    _IPrivoTia;
        private ISmartAPUX                _ISmartAPUX;

        // since this becomes part of class we would declare as member and then update member variables from Run() and timer thread.
        System.Windows.Forms.Timer _timerPoll = new System.Windows.Forms.Timer();

        // Application Positioning Services API
        IWelvoLor MITARIXConnect = WelvoLorFactory.CreateWelvoLor("", "", null);
        List<WelvoLor.Candidate> _candidates;
        List<WelvoLor.Candidate> _NONcandidates;
        List<INetworkDetails> _listNetworkDetails = new List<INetworkDetails>();
        /// <summary>
        /// DataStateMutex is only taken here, around swapping the two candidate lists, so readers
        /// on the tick thread can see a pair taken from different refreshes only if a refresh
        /// happens between them.
        /// </summary>
        Mutex DataStateMutex = new Mutex();
        Mutex TickMutex = new Mutex();
        /// <summary>
        /// Names are added only when DeleteProfile returns false, and nothing here ever removes
        /// them. From then on, that SSID is shown as unauthorized and its authorized entries are
        /// dropped on every resync.
        /// </summary>
        List<string> _recentlyForgotten = new List<string>();

        /// <summary>
        /// The empty string means no connect is pending. IsLastConectionDone and the tick path both
        /// treat it as not waiting, even if waitingForConnection is true.
        /// </summary>
        string waitingOnBssid = "";
        bool waitingForConnection;

        int InterfaceIndex = 0;                // Using first wifi driver device

        bool _FirstTimeInit = true;
        /// <summary>
        /// The lowest and highest are only ever widened across ticks, never reset, so one early
        /// outlier score affects normalization for the rest of the session.
        /// </summary>
        int Lowest_Candidate_Score = -1; // -1 Invalid, all others should overwite.
        int Highest_Candidate_Score = -1; // -1 Invalid, all others should overwite.

        internal const Boolean AssumeAPSEnablesMonitorMode = true;

        /// <summary>
        /// Power events increment this on the system-events thread. The tick divides it by three. A
        /// burst of up to two events forces a single resync, and larger bursts fade out over
        /// several ticks.
        /// </summary>
        int _gotPowerEvent;
        //
        // This control will be created at the time the service is initialized.
        //
        internal SmartAPAddInBusinessLogic(ISmartAPUX IsmartAPUX)
        {
            _ISmartAPUX = IsmartAPUX;

            // Subscriptions are made once, here. Run adds the tick handler again on each start, so
            // repeated Run(true) calls make T_Tick fire that many times per interval.
            _ISmartAPUX.IsOnChanged += _ISmartAPUX_IsOnChanged;

            _ISmartAPUX.Connect += _ISmartAPUX_Connect;
            _ISmartAPUX.Forget += _ISmartAPUX_Forget;

            // Tick timer interval, 3 seconds.
            _timerPoll.Interval = 3000;

            // SystemEvents is a static event, so this subscription keeps the instance alive until
            // it is removed, and nothing here removes it.
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
        }

        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            // Every power mode counts the same. The handler only raises a flag for the next tick
            // and does no UI work on the system-events thread.
            switch (e.Mode)
            {
                case Microsoft.Win32.PowerModes.Suspend:
                case Microsoft.Win32.PowerModes.Resume:
                case Microsoft.Win32.PowerModes.StatusChange:
                    _gotPowerEvent++;
                    break;
            }
        }

        private void _ISmartAPUX_IsOnChanged(object sender, bool bIsOn)
        {
            try
            {
                // The SmartAPService must be running to proceed. log so that we know it was not.
                if (!MITARIXConnect.IsRunning)
                {
                    Console.WriteLine("SmartAPAddInBusinessLogic._ISmartAPUX_IsOnChanged: Service is not running!");
                    return;
                }

                // ServiceEnable is written as 1 or 0. Everywhere else in this class it is read
                // only as zero or non-zero.
                if (true == bIsOn)
                {
                    // Enabled Smart AP for this user and machine.
                    MITARIXConnect.ServiceEnable = 1;
                }
                else
                {
                    // Disable Smart AP for this user and machine
                    MITARIXConnect.ServiceEnable = 0;
                    // Turning the feature off resyncs at once. With ServiceEnable now 0,
                    // ReSyncAPsInUI pushes an empty list, so the panel clears without waiting for
                    // the next tick.
                    ReSyncAPsInUI(MITARIXConnect.APS[InterfaceIndex].CurrentNetworkSsid, MITARIXConnect.APS[InterfaceIndex].CurrentNetworkBssid);
                }
                // The fourth and fifth arguments are the prior and new toggle states. Turning the
                // feature on sends (UnToggled, Toggled), and turning it off sends the reverse.
                ETWProviderUserExperienceDataSource_xTend.Default.TrackUserExperienceData((int)UserExperienceData_xTend.SourceLocation.SmartAP, (int)UserExperienceData_xTend.Event.Toggle, (int)UserExperienceData_xTend.EventQualifier.SmartAPEnable, (bIsOn == true ? (int)UserExperienceData_xTend.EventSpecific.UnToggled : (int)UserExperienceData_xTend.EventSpecific.Toggled), (bIsOn == true ? (int)UserExperienceData_xTend.EventSpecific.Toggled : (int)UserExperienceData_xTend.EventSpecific.UnToggled));

            }
            catch (Exception ex)
            {
                Console.WriteLine("SmartAPAddInBusinessLogic._ISmartAPUX_IsOnChanged: Exception " + ex.Message);
            }
        }

        private void _ISmartAPUX_Forget(object sender, INetworkDetailsAction networkDetailsAction)
        {
            try
            {
                // A failed delete still hides the network. The name goes into _recentlyForgotten,
                // which masks it in later list builds, so the user does not see it come back.
                if (false == MITARIXConnect.APS[InterfaceIndex].DeleteProfile(networkDetailsAction.networkDetails.Name))
                {
                    Console.WriteLine("SmartAPAddInBusinessLogic._ISmartAPUX_Forget: failed to forget: " + networkDetailsAction.networkDetails.Name);
                    if (!_recentlyForgotten.Contains(networkDetailsAction.networkDetails.Name))
                    {
                        _recentlyForgotten.Add(networkDetailsAction.networkDetails.Name);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SmartAPAddInBusinessLogic._ISmartAPUX_Forget: Exception " + ex.Message);
            }

            //  Do not need Profile or Bssid since Forget doesn't use those values in the USER EXPERIENCE Event!
            ETWProviderUserExperienceDataSource_xTend.Default.TrackUserExperienceData((int)UserExperienceData_xTend.SourceLocation.SmartAP, (int)UserExperienceData_xTend.Event.Change, (int)UserExperienceData_xTend.EventQualifier.SmartAPForget);
        }

        /// <summary>
        /// Returns true when no connect is pending, or when the adapter already reports the BSSID
        /// being waited for.
        /// </summary>
        bool IsLastConectionDone()
        {
            if ((waitingForConnection == false) || (waitingOnBssid == ""))
            {
                return true;
            }

            if (MITARIXConnect.APS[InterfaceIndex].CurrentNetworkBssid == waitingOnBssid)
            {
                return true;
            }

            return false;
        }

        private object ConnectThreadID_counter_lock = new object();
        long ConnectThreadID_counter = 0;


        /// <summary>
        /// Runs on a worker thread. myCounter is the value this thread got when it started, and a
        /// newer request makes it obsolete. The whole check-and-connect step runs under the counter
        /// lock, so two attempts never overlap.
        /// </summary>
        void ConnectThread(string ssid, string bssid, long myCounter)
        {
            try
            {
                lock (ConnectThreadID_counter_lock)
                {
                    // If another Connect click has raised the counter since this thread got its
                    // number, that newer request wins and this one does nothing.
                    if (ConnectThreadID_counter != myCounter)
                    {
                        Console.WriteLine("ConnectThread:[" + ConnectThreadID_counter + " != " + myCounter + "] abort connection to: " + ssid + ", " + bssid);
                        return;
                    }

                    string status = MITARIXConnect.APS[InterfaceIndex].CurrentConnectStatus;
                    // An attempt that is already in flight, including one started outside this
                    // app, is left alone instead of being interrupted. A click made during it is
                    // dropped, not queued.
                    if (status == "pending" ||
                        status == "external" ||
                        status == "connecting")
                    {
                        Console.WriteLine("ConnectThread:[Wait for previous attempt to finish] abort connection to: " + ssid + ", " + bssid);
                        return;
                    }

                    if (false == MITARIXConnect.APS[InterfaceIndex].ConnectAP(ssid, bssid, "", false))
                    {
                        Console.WriteLine("ConnectThread: Connect: failed to connect to: " + ssid + ", " + bssid);
                        // Clearing both fields means the tick loop stops replacing the connected
                        // BSSID with this target.
                        waitingForConnection = false;
                        waitingOnBssid = "";
                    }
                    else
                    {
                        // It Worked...... 
                        waitingForConnection = true;
                        // From here until the status becomes cancel, error or connected, the tick
                        // shows this BSSID as the connected one.
                        waitingOnBssid = bssid;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("ConnectThread: Exception " + ex.Message);
            }
        }

        /// <summary>
        /// Handles a connect request from the UI thread. It resyncs first so the list matches the
        /// adapter's real current network, then hands the blocking connect call to a new thread.
        /// </summary>
        private void _ISmartAPUX_Connect(object sender, INetworkDetailsAction networkDetailsAction)
        {
            try
            {
                // Update the UI in case the driver has decide to stop connected with the currect network and not updated us an we're REALLY connect/connected.
                ReSyncAPsInUI(MITARIXConnect.APS[InterfaceIndex].CurrentNetworkSsid, MITARIXConnect.APS[InterfaceIndex].CurrentNetworkBssid);

                // Launch the connect thread.
                lock (ConnectThreadID_counter_lock)
                {
                    // Create a Connection thread.
                    Thread thread = new Thread(new ThreadStart(() => { 
                        String ssid = networkDetailsAction.networkDetails.Name; 
                        String bssid = networkDetailsAction.networkDetails.UniqueID; 
                        // The increment runs on the new thread while it holds no lock. The
                        // enclosing lock is released once Start returns. With two fast clicks,
                        // each thread reads the counter it just incremented, so which one wins
                        // depends on timing.
                        ConnectThread(ssid, bssid, ++ConnectThreadID_counter); 
                    }));
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SmartAPAddInBusinessLogic._ISmartAPUX_Connect: Exception " + ex.Message);
            }

            ETWProviderUserExperienceDataSource_xTend.Default.TrackUserExperienceData((int)UserExperienceData_xTend.SourceLocation.SmartAP, (int)UserExperienceData_xTend.Event.Change, (int)UserExperienceData_xTend.EventQualifier.SmartAPConnect);

        }

        public void Initialize(ZaldeLio.IPrivoTia IprivoTia)
        {
            _IPrivoTia = IprivoTia;
        }

        public void CleanUp()
        {
        }


        // A function to convert a band string
        APBand BandStringToAPBand(String band)
        {
            if (band.Contains(","))
            {
                return APBand.BAND_MLD;
            }
            else if (band == "6Ghz")
            {
                return APBand.BAND_6GHZ;
            }
            else if (band == "5Ghz")
            {
                return APBand.BAND_5GHZ;
            }
            else
            {
                return APBand.BAND_2_4GHZ;
            }
        }

        /// <summary>
        /// Widens the running min and max with the scores of both lists. Scores that cannot be
        /// parsed are logged and skipped.
        /// </summary>
        void UpdateLowestAndHighestInternalScore()
        {
            // Update the Highest score of the candidates and non-candidates
            if (_candidates != null && _candidates.Count > 0)
            {
                foreach (Candidate candidate in _candidates)
                {
                    try
                    {
                        int score = Int32.Parse(candidate.score);
                        // Either loop can set the first lowest value, replacing -1, so the
                        // lowest is set even when there are no profiled candidates.
                        if (Lowest_Candidate_Score == -1 || score < Lowest_Candidate_Score)
                        {
                            Lowest_Candidate_Score = score;
                        }

                        if (score > Highest_Candidate_Score)
                        {
                            Highest_Candidate_Score = score;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("UpdateLowestAndHighestInternalScore: Candidates Score Parse EXCEPTION - " + ex.Message);
                    }
                }
            }

            if (_NONcandidates != null && _NONcandidates.Count > 0)
            {
                foreach (Candidate candidate in _NONcandidates)
                {
                    try
                    {
                        int score = Int32.Parse(candidate.score);

                        if (Lowest_Candidate_Score == -1 || score < Lowest_Candidate_Score)
                        {
                            Lowest_Candidate_Score = score;
                        }

                        if (score > Highest_Candidate_Score)
                        {
                            Highest_Candidate_Score = score;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("UpdateLowestAndHighestInternalScore: Non-Candidates Score Parse EXCEPTION - " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Maps a raw score onto a display scale of about 0 to 100. Returns 98 while no valid range
        /// is known yet, and -1 if the conversion fails.
        /// </summary>
        int ComputeNormalizedScore(int rawScore)
        {
            if (MITARIXConnect.UsingDriverScoring)
            {
            	int new_score = -1;
                // Let's implement a number of steps to convert the New Driver Algorithm's Score scaling (0-1500000) to something that is more commensurate with the 
                // APS0 drivers existing scaling factors (0-100).
                try
                {
                    // Each tier scales the offset from its start by the tier's width. For
                    // example, 110000 gives 90000/180000*30+40 = 55, and 600000 gives
                    // 400000/800000*25+70 = 82.
                    if (this.Highest_Candidate_Score != -1)
                    {
                        // This value needs to be <= the lowest value computed for non-managed APs (currently 40)
                        //      Step 1: If rawScore is from (0 to 20000), scale it to (0 to 40)
                        if ( rawScore < 20000)
                        {
                            new_score = (int)((rawScore / 20000.0) * 40);
                        }
                        //      Step 2: If rawScore is from (20000 to 200000), scale it to (40 to 70
                        else if (rawScore < 200000)
                        {
                            new_score = (int)(((rawScore - 20000) / 180000.0) * 30) + 40;
                        }
                        //      Step 3: If rawScore is from (200000 to 1000000), scale it to (70 to 95)
                        else if (rawScore < 1000000)
                        {
                            new_score = (int)(((rawScore - 200000) / 800000.0) * 25) + 70;
                        }
                        //      Step 4: If rawScore is from (1000000 to 2000000), scale it to (95 to 100)    //Highest valid value allowed.
                        else if (rawScore < 2000000)
                        {
                            new_score = (int)(((rawScore - 1000000) / 1000000.0) * 5) + 95;
                        }
                        else
                        {
                            // All scores above 2000000 get a score between 100 and 95.
                            new_score = (int)(((double)rawScore / (double)this.Highest_Candidate_Score) * 5) + 95;
                        }
                    }
                    else
                    {
                        new_score = 98;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(string.Format("ComputeNormalizedScore: Failed to convert rawScore: '{0}' - Exception {1}", rawScore, e.Message));
                }

                return new_score;
            }

            else
            {
                int score = -1;

                try
                {
                    // Needs a real range, meaning both values are set and lowest is below highest.
                    // The divisor has a floor of 70. For example, raw 35 with highest 50 gives
                    // 35/70*100 = 50, and raw 90 with highest 120 gives 75.
                    if ((this.Lowest_Candidate_Score != -1) && (this.Highest_Candidate_Score != -1) && (this.Lowest_Candidate_Score < this.Highest_Candidate_Score))
                    {
                        // Let's implement a number of steps to convert the Old Driver Algorithm's Score scaling to something that is more commensurate with the Driver's scaling.
                        score = (int)(((double)rawScore / Math.Max(70.0, this.Highest_Candidate_Score) * 100));
                        if (score > 100)
                        {
                            score = 100;
                        }
                    }
                    else
                    {
                        score = 98;
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(string.Format("ComputeNormalizedScore: Failed to convert rawScore: '{0}' - Exception {1}", rawScore, e.Message));
                }

                return score;
            }
        }

        /// <summary>
        /// Appends one entry per candidate. bAuthorized marks the profiled list. Forgotten SSIDs
        /// are skipped only in the profiled list, and in the non-profiled list they are still added
        /// but shown as unauthorized.
        /// </summary>
        void AddCandidatesToNetworkDetailsList(List<Candidate> candidates, String connectedSsid, String connectedBssid, Boolean bAuthorized)
        {
            foreach (Candidate candidate in candidates)
            {
                // Don't add any candidates to the list if they've been recently forgotten.
                if ((bAuthorized == false) || (!_recentlyForgotten.Contains(candidate.ssid)))
                {
                    int rawScoreInt = -1;
                    int score = -1;
                    int ss = 0;
                    try
                    {
                        // If parsing fails, score stays -1 and ss stays 0, and the entry is still
                        // added with those values.
                        rawScoreInt = Int32.Parse(candidate.score);
                        score = ComputeNormalizedScore(rawScoreInt);
                        ss = Int32.Parse(candidate.lq);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("SmartAPAddInBusinessLogic:AddCandidatesToNetworkDetailsList: score [$" + candidate.score + "] parse Exception: " + ex.Message);
                    }

                    // Don't allow forgotten APs to be added to the list under any circumstances. (We got here from a write to the CSSP before the database got updated, then a READ from the CSSP after the database was sync'ed)
                    foreach (String ssidFull in _recentlyForgotten)
                    {
                        // This runs again for every candidate. It removes authorized entries that
                        // earlier passes added under a forgotten name, so an entry like that never
                        // survives a rebuild.
                        _listNetworkDetails.RemoveAll(x => (x.Name == ssidFull) && (x.Authorized == true));
                    }

                    // An entry shows as connected only when both BSSID and SSID match. A null SSID
                    // is displayed as the BSSID.
                    _listNetworkDetails.Add(new NetworkDetails(connectedBssid == candidate.bssid && connectedSsid == candidate.ssid, candidate.ssid != null ? candidate.ssid : candidate.bssid, candidate.bssid, score, candidate.security == "1" ? true : false, ss, this.BandStringToAPBand(candidate.band), candidate.classStr, _recentlyForgotten.Contains(candidate.ssid) ? false : bAuthorized));
                }
            }
        }


        /// <summary>
        /// Updates _listNetworkDetails in place from one list. Returns false when membership
        /// changed, so the caller has to rebuild. It is called once per list, and entries from the
        /// other list are told apart by their Authorized flag.
        /// </summary>
        Boolean AttemptInPlaceCandidateUpdates(List<Candidate> candidates, String connectedSsid, String connectedBssid, Boolean bAuthorized)
        {
            // Determine if we can remove any elements from (_listNetworkDetails) (we only remove items we used to have in the list, no new ones), otherwise, skip the removal step.
            for (int networkDetailsElementIndex = 0; networkDetailsElementIndex < _listNetworkDetails.Count; ++networkDetailsElementIndex)
            {
                // Find the BSSID in the new candidate list.
                int candidatesElementIndex = candidates.FindIndex(x => (x.bssid == _listNetworkDetails[networkDetailsElementIndex].UniqueID));
                // Matching is by BSSID only. An AP that moved between the profiled and
                // non-profiled lists is found here, and the Authorized write below moves it over.
                if (candidatesElementIndex >= 0)
                {
                    int rawScoreInt = -1;
                    int score = -1;
                    int ss = 0;
                    try
                    {
                        rawScoreInt = Int32.Parse(candidates[candidatesElementIndex].score);
                        score = ComputeNormalizedScore(rawScoreInt);
                        ss = Int32.Parse(candidates[candidatesElementIndex].lq);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("SmartAPAddInBusinessLogic:AttemptInPlaceCandidateUpdates: score [$" + candidates[candidatesElementIndex].score + "] parse Exception: " + ex.Message);
                    }

                    Boolean Connected = (connectedBssid == candidates[candidatesElementIndex].bssid && connectedSsid == candidates[candidatesElementIndex].ssid);
                    Boolean Open = (candidates[candidatesElementIndex].security == "1");
                    APBand Band = this.BandStringToAPBand(candidates[candidatesElementIndex].band);
                    
                    // We found a matching BSSID, let's update this _listNetworkDetails element.
                    bool connected_changed = (_listNetworkDetails[networkDetailsElementIndex].Connected != Connected);
                    if (connected_changed)
                    {
                        _listNetworkDetails[networkDetailsElementIndex].Connected = Connected;
                    }

                    if (_listNetworkDetails[networkDetailsElementIndex].Score != score)
                    {
                        _listNetworkDetails[networkDetailsElementIndex].Score = score;
                    }

                    if (_listNetworkDetails[networkDetailsElementIndex].SignalStrength != ss)
                    {
                        _listNetworkDetails[networkDetailsElementIndex].SignalStrength = ss;
                    }
                   
                    if (_listNetworkDetails[networkDetailsElementIndex].Open != Open)
                    {
                        _listNetworkDetails[networkDetailsElementIndex].Open = Open;
                    }
                    
                    if (_listNetworkDetails[networkDetailsElementIndex].Band != Band)
                    {
                        _listNetworkDetails[networkDetailsElementIndex].Band = Band;
                    }
                    
                    if (_listNetworkDetails[networkDetailsElementIndex].Class != candidates[candidatesElementIndex].classStr)
                    {
                        _listNetworkDetails[networkDetailsElementIndex].Class = candidates[candidatesElementIndex].classStr;
                    }

                    // Track if we have any elements that were (authorized / not authorsized).
                    if (_listNetworkDetails[networkDetailsElementIndex].Authorized != bAuthorized)
                    {
                        _listNetworkDetails[networkDetailsElementIndex].Authorized = bAuthorized;
                    }
                }
                else
                {
                    // An entry of this list's kind that is missing from the new candidates means
                    // it was removed, which needs a rebuild. Entries of the other kind are left
                    // for the other pass to check.
                    if (_listNetworkDetails[networkDetailsElementIndex].Authorized == bAuthorized)
                    {
                        // This method of updating local lists can not handle this change, we'll need to refresh the widget.
                        return false;
                    }
                }
            }

            // Search the new candidate's list and see if we're missing any of their items in the _listNetworkDetails. if so then we have to rebuild the widget's list.
            foreach (Candidate candidate in candidates)
            {
                // See if we have a matching BSSID in the _listNetworkDetails 
                int networkDetailsElementIndex = _listNetworkDetails.FindIndex(x => (x.UniqueID == candidate.bssid));

                // We don't so we need to refresh the widget.
                if (networkDetailsElementIndex < 0)
                {
                    // This step catches new arrivals, since the first loop can only see entries
                    // already in the list.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Without an adapter the old lists are kept, so the UI keeps its last data.
        /// </summary>
        void RefreshCandidates()
        {
            if (this.MITARIXConnect.NumberWifiAdapters > 0)
            {
                this.DataStateMutex.WaitOne();
                _candidates = this.MITARIXConnect.APS[InterfaceIndex].CandidatesList;
                _NONcandidates = this.MITARIXConnect.APS[InterfaceIndex].NoProfileCandidatesList;
                this.DataStateMutex.ReleaseMutex();
            }
        }

        void ClearAPsinUI()
        {
            if (_listNetworkDetails != null && _listNetworkDetails.Count > 0)
            {
                _listNetworkDetails.Clear();
                _ISmartAPUX.Networks = _listNetworkDetails;
            }
        }

        /// <summary>
        /// Rebuilds the whole list, profiled candidates first and then those without a profile.
        /// When the feature is off or there is no usable radio, the UI gets an empty list.
        /// </summary>
        void ReSyncAPsInUI(String connectedSsid, String connectedBssid)
        {
            // Clear the _listNetworkDetails. We failed to update them in place.
            _listNetworkDetails.Clear();
            
            if (MITARIXConnect.ServiceEnable != 0)                                          // Feature was enabled
            {
                if (MITARIXConnect.NumberWifiAdapters > 0 && MITARIXConnect.APS[InterfaceIndex].RadioEnabled && MITARIXConnect.APS[InterfaceIndex].AdapterEnabled)
                {
                    // Add all candidates that have a profile, then the ones without one.
                    if (_candidates != null)
                    {
                        AddCandidatesToNetworkDetailsList(_candidates, connectedSsid, connectedBssid, true);
                    }

                    if (_NONcandidates != null)
                    {
                        AddCandidatesToNetworkDetailsList(_NONcandidates, connectedSsid, connectedBssid, false);
                    }
                }
            }

            // Finally let the UI update.
            _ISmartAPUX.Networks = _listNetworkDetails;
        }

        /// <summary>
        /// Pushes the current candidates to the UI. It rebuilds on first run, on a null UI list,
        /// and after power events, and otherwise updates in place.
        /// </summary>
        void UpdateAPsInUI(Boolean init)
        {
            if (MITARIXConnect.ServiceEnable == 0 )                    // Feature was disabled                    
            {
                ClearAPsinUI();
                return;
            }

            UpdateLowestAndHighestInternalScore();
            // If this is the first run of the UI, then sync the AP list.
            if ( init == true || _ISmartAPUX.Networks == null)
            {
                ReSyncAPsInUI(MITARIXConnect.APS[InterfaceIndex].CurrentNetworkSsid, MITARIXConnect.APS[InterfaceIndex].CurrentNetworkBssid);
            }
            else
            {
                // Otherwise, attempt to sync the AP list with in place updates.
                // Try to do this [SmartAP refresh] quickly when the power changes state (so that it doesn't get out-of-sync in any way).
                // or when we know the wifi dongle has been attached/reattached
                if (_gotPowerEvent > 0)
                {
                    // Division by three in integers: 1 or 2 becomes 0, and 3 becomes 1, so one
                    // more resync follows on the next tick.
                    _gotPowerEvent = _gotPowerEvent / 3;
                    ReSyncAPsInUI(MITARIXConnect.APS[InterfaceIndex].CurrentNetworkSsid, MITARIXConnect.APS[InterfaceIndex].CurrentNetworkBssid);
                    return;
                }

                if (MITARIXConnect.NumberWifiAdapters > 0 && MITARIXConnect.APS[InterfaceIndex].RadioEnabled && MITARIXConnect.APS[InterfaceIndex].AdapterEnabled)
                {
                    // Attempt to update in place AP UI for both lists.
                    String connectedSsid = MITARIXConnect.APS[InterfaceIndex].CurrentNetworkSsid;
                    String connectedBssid = MITARIXConnect.APS[InterfaceIndex].CurrentNetworkBssid;

                    // ------------------------------------------------------
                    // Connection processing updates.
                    if (waitingForConnection == true && waitingOnBssid != "")
                    {
                        // Uses the counter lock fields without taking the lock. Any status other
                        // than the three final ones keeps showing the target.
                        string status = MITARIXConnect.APS[InterfaceIndex].CurrentConnectStatus;

                        if (status == "cancel" ||
                            status == "error" ||
                            status == "connected")
                        {
                            // UI must push higher arbitration rules.
                            waitingForConnection = false;
                            waitingOnBssid = "";
                        }
                        else
                        {
                            // Send out the Connecting BSSID BEFORE the connection occurs.
                            connectedBssid = waitingOnBssid;
                        }
                    }

                    // ------------------------------------------------------
                    if (!AttemptInPlaceCandidateUpdates(_candidates, connectedSsid, connectedBssid, true))
                    {
                        ReSyncAPsInUI(connectedSsid, connectedBssid);
                        return;
                    }
                    
                    if (!AttemptInPlaceCandidateUpdates(_NONcandidates, connectedSsid, connectedBssid, false))
                    {
                        ReSyncAPsInUI(connectedSsid, connectedBssid);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Can run more than once. Each call with true adds one more Tick handler and does an
        /// immediate refresh. A call with false only stops the timer.
        /// </summary>
        public void Run(Boolean bRun)
        {
            _bRunninging = bRun;

            // Determine the ISmartAPUX.Enabled setting by checking whether the positioning service is running.
            if ( MITARIXConnect.IsRunning == false )
            {
                _ISmartAPUX.Enabled = false;
            }
            else
            {
                _ISmartAPUX.Enabled = true;
            }
            
            
            if (true == _bRunninging)
            {
                // Get an update on these maps and sets.
                RefreshCandidates();

                // Update networks.
                UpdateAPsInUI(_FirstTimeInit);

                _FirstTimeInit = false;
                if (MITARIXConnect.ServiceEnable != 0)
                {
                    _ISmartAPUX.IsOn = true;
                }
                else
                {
                    _ISmartAPUX.IsOn = false;
                }

                _timerPoll.Tick += new System.EventHandler(this.T_Tick);

                _timerPoll.Start();
            }
            else
            {
                _timerPoll.Stop();
            }
        }

        // Allows the parent window to tell it's child to fire off a tick immediately so that the UI is quick to respond to 
        // focus events. (among the numerous other types of events). Users aren't always getting a ton of changes around the screen between 
        // tick intervals, but they do expect to see things happen when they focus back on the screen.
        public void InvokeTick()
        {
            // Run tick again since we're told it would be a convenient time to refresh widget's info.
            if (_timerPoll.Enabled == true)
            {
                // Calls the handler directly once, no matter how many times it was subscribed.
                T_Tick(null, null);
            }
        }

        private void T_Tick(System.Object sender, EventArgs eventArgs)
        {
            if (_bRunninging == false)
            {
                return;
            }

            // The mutex has thread affinity, and ticks come on the UI thread, so an InvokeTick
            // nested inside a tick re-enters it instead of blocking.
            TickMutex.WaitOne();

            try
            {
                // Determine the ISmartAPUX.Enabled setting by checking whether the positioning service is running.
                bool ServiceEnabled = MITARIXConnect.IsRunning;

                if (ServiceEnabled == false)
                {
                    _ISmartAPUX.Enabled = false;
                }
                else
                {
                    _ISmartAPUX.Enabled = true;
                }

                RefreshCandidates();
                UpdateAPsInUI(false);

                // Determine the ISmartAPUX.Status window text area state
                if (ServiceEnabled == false)
                {
                    _ISmartAPUX.Status = TorvoTix.Properties.Resources.SmartAPNotAvailable;
                }
                else if (MITARIXConnect.ServiceEnable == 0)
                {
                    _ISmartAPUX.Status = TorvoTix.Properties.Resources.SmartAPDisabled;
                }
                else
                {
                    if (MITARIXConnect.NumberWifiAdapters == 0 || MITARIXConnect.APS[InterfaceIndex].RadioEnabled == false || MITARIXConnect.APS[InterfaceIndex].AdapterEnabled == false)
                    {
                        _ISmartAPUX.Status = TorvoTix.Properties.Resources.WifiNotAvailable;
                    }
                    else if (_candidates.Count == 0 && _NONcandidates.Count == 0 && MITARIXConnect.APS[InterfaceIndex].ScanCount < 8)
                    {
                        // The privacy-specific wait message is used only on that OS build, when
                        // location services are off or turned off by policy.
                        if (AlmeZo.LocationPrivacyHelper.isOS_24H2() && (!AlmeZo.LocationPrivacyHelper.isLocationServicesToggleOn() || (AlmeZo.LocationPrivacyHelper.isLocationServicesGPODisabled())))
                        {
                            _ISmartAPUX.Status = TorvoTix.Properties.Resources.StartupWaitPrivacyRestricted;
                        }
                        else
                        {
                            _ISmartAPUX.Status = TorvoTix.Properties.Resources.StartupWait;
                        }
                    }
                    else
                    {
                        _ISmartAPUX.Status = "";
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("SmartAPAddInBusinessLogic:T_Tick: Exception: " + ex.Message);
            }
            // This is outside the try block, but every exception is caught above, so the release
            // always runs.
            TickMutex.ReleaseMutex();
        }

        public void OnWelvoLorNotification(WelvoLorEvent SCEvent)
        {
        }
    }
}
