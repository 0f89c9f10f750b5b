/*
 * Sums per-process-domain traffic rates into upload and download totals per network and pushes
 * them, with bandwidth limits, to an ISummarySpeeds display. UpdateData takes the connected
 * networks and snapshots statistics from TrafficStatistics.Default. It resolves the selected
 * network by display name, or -1 for all networks, then sums the limits of the chosen networks.
 * Next it groups the rates of active process domains by network ID and adds up the chosen entries.
 * UpdateUI separately copies the limits and speeds into the display, and the locks let data
 * refresh and UI refresh run on different threads.
 */
using ZaldeLio;
using PriraRio;
using System;
using System.Collections.Generic;


namespace ObriVik
{
    internal class SummarySpeedControlLogic : ISummarySpeedControlLogic, IDisposable
    {
        /// <summary>
        /// Required; the constructor throws if it is null.
        /// </summary>
        IPrivoTia _IPrivoTia;

        /// <summary>
        /// May be null, in which case UpdateUI changes nothing.
        /// </summary>
        ISummarySpeeds _ISummarySpeeds;

        #region Private Fields

        /// <summary>
        /// An empty name means every connected network is summarized.
        /// </summary>
        private string _strNetworkToSummarize = "";

        readonly object _oLockDictionaryPDNameToIItemStatistics = new object();
        /// <summary>
        /// Replaced with a new dictionary on each refresh rather than changed in place.
        /// </summary>
        Dictionary<string, IItemStatistics<IProcessDomainInfo>> _dictionaryPDNameToIItemStatistics = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>();


        readonly object _oLockDictionaryNetworkInfoIDToSpeeds = new object();
        /// <summary>
        /// Maps a network info ID to the summed upload rate (Item1) and download rate (Item2).
        /// </summary>
        Dictionary<int, Tuple<long, long>> _dictionaryNetworkInfoIDToSpeeds = new Dictionary<int, Tuple<long, long>>();






        // -1 is a special value indicating "ALL" for the current network
        int _iNetworkInfoIDNetworkToReport = -1;

        /// <summary>
        /// Limits are sums of per-interface limits over the selected networks.
        /// </summary>
        long _lMaxUploadLimit;
        long _lMaxDownloadLimit;

        long _lSpeedUpload;
        long _lSpeedDownload;


        /// <summary>
        /// Guards the limits and speeds shared between UpdateData and UpdateUI.
        /// </summary>
        object _oLockUIDataSync = new object();



        #endregion Private Fields


        public SummarySpeedControlLogic(IPrivoTia IprivoTia, ISummarySpeeds isummarySpeeds)
        {
            if (IprivoTia == null)
            {
                // Only the first argument is checked; isummarySpeeds may be null.
                throw new ArgumentNullException();
            }
            _IPrivoTia = IprivoTia;
            _ISummarySpeeds = isummarySpeeds;

        }


        private void UpdatePDItemStatistics()
        {
            Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionaryPDNameToIItemStatistics = TrafficStatistics.Default.GetDictionaryPDStatistics();
            lock(_oLockDictionaryPDNameToIItemStatistics)
            {
                // Storing a copy keeps the held dictionary a separate instance from the one
                // TrafficStatistics returned.
                _dictionaryPDNameToIItemStatistics = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>(dictionaryPDNameToIItemStatistics);
            }
        }

        private void UpdateUploadDownloadTotals(Dictionary<string, IItemStatistics<IProcessDomainInfo>> dictionaryPDNameToIItemStatistics)
        {
            lock (_oLockDictionaryNetworkInfoIDToSpeeds)
            {
                // Cleared each call so the totals reflect only the current snapshot.
                _dictionaryNetworkInfoIDToSpeeds.Clear();


                foreach (var itemstat in dictionaryPDNameToIItemStatistics.Values)
                {
                    IProcessDomainInfo pdInfo = itemstat?.ItemDetails;
                    // Skips null entries, process domains with no interface (-1) and inactive
                    // ones.
                    if ((pdInfo != null) && (pdInfo.NetworkInterfaceInfoID != -1) && (pdInfo.Active))
                    {
                        // Update the totals for this network interface (we know that we need it)
                        int iNetworkInfoID = -1;
                        {
                            // Several interfaces can map to one network, which is why rates are
                            // added to any existing entry.
                            bool bOK = _IPrivoTia.NetworkManager.GetNetworkInfoIDFromNetworkInterfaceInfoID(pdInfo.NetworkInterfaceInfoID, out iNetworkInfoID);
                            if (bOK && (iNetworkInfoID != -1))
                            {
                                Tuple<long, long> tupleSpeed;
                                bOK = _dictionaryNetworkInfoIDToSpeeds.TryGetValue(iNetworkInfoID, out tupleSpeed);
                                if (!bOK)
                                {
                                    tupleSpeed = new Tuple<long, long>(pdInfo.BandwidthUp.Rate, pdInfo.BandwidthDown.Rate);
                                }
                                else
                                {
                                    // Two active process domains on network 3 with upload rates
                                    // 100 and 250 leave Item1 = 350 for that network.
                                    tupleSpeed = new Tuple<long, long>(tupleSpeed.Item1 + pdInfo.BandwidthUp.Rate, tupleSpeed.Item2 + pdInfo.BandwidthDown.Rate);
                                }
                                _dictionaryNetworkInfoIDToSpeeds[iNetworkInfoID] = tupleSpeed;
                            }
                        }
                    }
                }
            }
        }



        #region Public Methods and Properties




        /// <summary>
        /// Gets the network info ID for the selected network, or -1 if none (aka show all networks)
        /// </summary>
        private int GetNetowrkIDForSelectedNetwork(List<INetworkInfo> listNetworkInfoConnected)
        {
            int iNetworkInfoIDNetworkToReport = -1;
            // No loop break, so with duplicate display names the last match wins; a name with no
            // match also gives -1, showing all networks.
            if (_strNetworkToSummarize != "")
            {
                // User selected a network
                foreach (var pItem in listNetworkInfoConnected)
                {
                    if (_strNetworkToSummarize == pItem.DisplayName)
                    {
                        iNetworkInfoIDNetworkToReport = pItem.ID;
                    }
                }
            }
            return iNetworkInfoIDNetworkToReport;
        }

        private void CalculateMaxUpDownForNetwork(int iNetworkInfoIDNetworkToReport, List<INetworkInfo> listNetworkInfoConnected, out long lMaxUploadLimit, out long lMaxDownloadLimit)
        {
            long lMaxUpLimitSum = 0;
            long lMaxDownLimitSum = 0;
            foreach (var pItem in listNetworkInfoConnected)
            {
                // -1 includes every connected network.
                if ((iNetworkInfoIDNetworkToReport == -1) || (iNetworkInfoIDNetworkToReport == pItem.ID))
                {
                    long lMaxUploadLimitForInterface;
                    long lMaxDownloadLimitForInterface;
                    bool bOK = _IPrivoTia.NetworkManager.GetCurrentUploadDownloadLimits(pItem, out lMaxUploadLimitForInterface, out lMaxDownloadLimitForInterface);
                    // An interface whose limits cannot be read adds nothing to either sum.
                    if (bOK)
                    {
                        lMaxUpLimitSum += lMaxUploadLimitForInterface;
                        lMaxDownLimitSum += lMaxDownloadLimitForInterface;
                    }
                }
            }
            lMaxUploadLimit = lMaxUpLimitSum;
            lMaxDownloadLimit = lMaxDownLimitSum;
        }

        private void UpdateSummarySpeedsLimitsAndData(ISummarySpeeds isummarySpeeds, int iNetworkInfoIDNetworkToReport)
        {
            if (isummarySpeeds != null)
            {
                // Both controls get a floor of 0 and the same display scale factor before their
                // maxima and current speeds are set.
                isummarySpeeds.UploadSpeedControlInfo.MinimumValueDown = 0;
                isummarySpeeds.DownloadSpeedControlInfo.MinimumValueDown = 0;
                isummarySpeeds.UploadSpeedControlInfo.ScaleFactorForTextDisplay = 1000000;
                isummarySpeeds.DownloadSpeedControlInfo.ScaleFactorForTextDisplay = 1000000;
                isummarySpeeds.UploadSpeedControlInfo.MaximumValueDown = _lMaxUploadLimit;
                isummarySpeeds.DownloadSpeedControlInfo.MaximumValueDown = _lMaxDownloadLimit;
                isummarySpeeds.UpdateSpeeds(_lSpeedUpload, _lSpeedDownload);
            }
        }

        private void UpdateSummarySpeedsValues(int iNetworkInfoIDNetworkToReport, Dictionary<int, Tuple<long, long>> dictionaryNetworkInfoIDToSpeeds)
        {
            // With {3: (350, 900), 5: (10, 20)}, selecting 3 gives 350 and 900, while -1 gives 360
            // and 920.
            _lSpeedUpload = 0;
            _lSpeedDownload = 0;
            // There is some beautiful Linq that could do this, but it's more readable this was :)
            foreach (var kvp in dictionaryNetworkInfoIDToSpeeds)
            {
                int iID = kvp.Key;
                Tuple<long, long> tupleItem = kvp.Value;
                if ((iNetworkInfoIDNetworkToReport == -1) || (iNetworkInfoIDNetworkToReport == iID))
                {
                    _lSpeedUpload += tupleItem.Item1;
                    _lSpeedDownload += tupleItem.Item2;
                }
            }
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released; the body is empty.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

        }

        #endregion




        #region ISummarySpeedControlLogic Members


        public string NetworkToSummarize 
        {
            get
            {
                return _strNetworkToSummarize;
            }
            set
            {
                // The new name takes effect on the next UpdateData.
                _strNetworkToSummarize = value;
            }
        }
        

        public void UpdateData()
        {
            // The connected network list is fetched fresh on each call.
            List<INetworkInfo> listNetworkInfoConnected = _IPrivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
            UpdateData(listNetworkInfoConnected);
        }

        public void UpdateData(List<INetworkInfo> listNetworkInfoConnected)
        {
            if (listNetworkInfoConnected != null)
            {
                UpdatePDItemStatistics();
                // The selected ID is written outside _oLockUIDataSync, before the locked sections
                // use it.
                _iNetworkInfoIDNetworkToReport = GetNetowrkIDForSelectedNetwork(listNetworkInfoConnected);

                // _oLockUIDataSync is taken before _oLockDictionaryNetworkInfoIDToSpeeds at 587,
                // and the statistics lock before the speeds lock at 580; new code taking both
                // should keep those orders to avoid deadlock.
                lock (_oLockUIDataSync)
                {
                    CalculateMaxUpDownForNetwork(_iNetworkInfoIDNetworkToReport, listNetworkInfoConnected, out _lMaxUploadLimit, out _lMaxDownloadLimit);
                }

                // Holding the statistics lock keeps another UpdateData from swapping the
                // dictionary while its values are being summed.
                lock (_oLockDictionaryPDNameToIItemStatistics)
                {
                    UpdateUploadDownloadTotals(_dictionaryPDNameToIItemStatistics);
                }

                lock(_oLockUIDataSync)
                {
                    lock (_oLockDictionaryNetworkInfoIDToSpeeds)
                    {
                        UpdateSummarySpeedsValues(_iNetworkInfoIDNetworkToReport, _dictionaryNetworkInfoIDToSpeeds);
                    }
                }
            }
        }

        public void UpdateUI()
        {
            lock (_oLockUIDataSync)
            {
                // Shows whatever UpdateData last computed, so before the first UpdateData the
                // limits and speeds are zero.
                UpdateSummarySpeedsLimitsAndData(_ISummarySpeeds, _iNetworkInfoIDNetworkToReport);
            }
        }

        #endregion ISummarySpeedControlLogic Members


    }
}
