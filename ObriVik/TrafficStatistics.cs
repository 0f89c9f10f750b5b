/*
 * Samples per-process or per-domain rates and per-category totals from the service on a timer and
 * keeps short rolling histories of them. Initialize must supply the service before Start, or every
 * Poll returns without sampling. Poll runs on a thread-pool thread every PollInterval and updates
 * both dictionaries under _oLock. Readers get snapshot copies through the Get methods. Stop and
 * CleanUp share the same lock, so they cannot interleave with a running Poll's update.
 */
using PriraRio;
using DevExpress.XtraEditors.DXErrorProvider;
using System.Security.Policy;

using System.Collections.Generic;
using ZaldeLio;

using DevExpress.XtraCharts;

namespace ObriVik
{
    /// <summary>
    /// Tracks one named item with upload and download histories, each capped at iMaxNumbersToTrack
    /// entries.
    /// </summary>
    internal class ItemStatistics<T> : IItemStatistics<T>
    {
        public T ItemDetails { get; set; }

        #region Internal API
        /// <summary>
        /// The history length is fixed here when the item is first created. A later change to
        /// PollInterval or the tracked seconds does not resize existing items.
        /// </summary>
        internal ItemStatistics(T tItemDetails, string strName, int iMaxNumbersToTrack)
        {
            ItemDetails = tItemDetails;
            this.Name = strName;
            this.numberListUp = new NumberList(iMaxNumbersToTrack, false);
            this.numberListDown = new NumberList(iMaxNumbersToTrack, false);
        }
        #endregion



        #region Public Properties
        public string Name { get; set; }

        public NumberList numberListUp { get; set; }
        public NumberList numberListDown { get; set; }

        #endregion
    }
    /// <summary>
    /// Samples the service's process and domain rates every PollInterval ms and keeps the newest
    /// samples (the tracked seconds' worth) per process or domain and per category, in bits per
    /// second. An item missing from a poll gets a 0 sample.
    /// </summary>
    public class TrafficStatistics : ITrafficStatistics
    {
        /// <summary>
        /// One shared instance serves the whole program. SummarySpeedControlLogic reads its process
        /// statistics through this instance.
        /// </summary>
        public static TrafficStatistics Default { get; } = new TrafficStatistics();

        IPrivoTia _IPrivoTia;
        int _iNumberSecondsToTrack = 60;
        System.Threading.Timer _timer;
        readonly object _oLock = new object();
        Dictionary<string, IItemStatistics<IProcessDomainInfo>> _dictionaryPDStatistics = new Dictionary<string, IItemStatistics<IProcessDomainInfo>>();
        Dictionary<string, IItemStatistics<ICategoryInfo>> _dictionaryCategoryStatistics = new Dictionary<string, IItemStatistics<ICategoryInfo>>();

        public int PollInterval { get; set; } = Constants.DefatulPollInterval;

        /// <summary>
        /// This is the number of samples that span the tracked seconds. For example, 60 seconds
        /// with a 500 ms interval gives 120. Max keeps it at least 1, so 1 second at 2000 ms still
        /// tracks one sample.
        /// </summary>
        int MaxNumbersToTrack { get { return System.Math.Max(1, _iNumberSecondsToTrack * 1000 / PollInterval); } }

        public void Initialize(IPrivoTia IprivoTia, int iNumberSecondsToTrack)
        {
            _IPrivoTia = IprivoTia;
            _iNumberSecondsToTrack = iNumberSecondsToTrack;
        }

        public void Start()
        {
            lock (_oLock)
            {
                if (_timer == null)
                {
                    // A due time of 0 makes the first poll run at once. The period is read only
                    // here, so changing PollInterval affects the timer only after Stop and Start.
                    _timer = new System.Threading.Timer(state => Poll(), null, 0, PollInterval);
                }
            }
        }

        public void Stop()
        {
            lock (_oLock)
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        public void CleanUp()
        {
            // Stop runs before the clear, so no new timer callback starts after it returns.
            Stop();
            lock (_oLock)
            {
                _dictionaryPDStatistics.Clear();
                _dictionaryCategoryStatistics.Clear();
            }
        }

        public void Dispose()
        {
            CleanUp();
        }

        public Dictionary<string, IItemStatistics<IProcessDomainInfo>> GetDictionaryPDStatistics()
        {
            lock (_oLock)
            {
                // The copy protects the caller's enumeration from Poll adding keys. The
                // ItemStatistics objects are still shared, so their histories keep changing.
                return new Dictionary<string, IItemStatistics<IProcessDomainInfo>>(_dictionaryPDStatistics);
            }
        }

        public Dictionary<string, IItemStatistics<ICategoryInfo>> GetDictionaryCategoryStatistics()
        {
            lock (_oLock)
            {
                return new Dictionary<string, IItemStatistics<ICategoryInfo>>(_dictionaryCategoryStatistics);
            }
        }

        internal void Poll()
        {
            List<IProcessDomainInfo> listProcessDomainInfo;
            List<ICategoryInfo> listCategoryInfo;
            // If the service is disconnected or either list cannot be read, this round adds no
            // samples at all, not even zeros.
            if (_IPrivoTia == null || !_IPrivoTia.ServiceConnected() || !_IPrivoTia.RulesManager.GetProcessDomainlist(true, out listProcessDomainInfo)
                || !_IPrivoTia.CategoriesManager.GetCategoryList(out listCategoryInfo))
            {
                return;
            }
            lock (_oLock)
            {
                Dictionary<string, long[]> dictionaryCategoryRates = new Dictionary<string, long[]>();
                HashSet<string> setSeen = new HashSet<string>();
                foreach (IProcessDomainInfo processDomainInfo in listProcessDomainInfo)
                {
                    IItemStatistics<IProcessDomainInfo> itemStatistics;
                    if (!_dictionaryPDStatistics.TryGetValue(processDomainInfo.Name, out itemStatistics))
                    {
                        // Items are keyed by name, so entries with the same name in one poll share
                        // one history and each one adds its own sample.
                        _dictionaryPDStatistics[processDomainInfo.Name] = itemStatistics = new ItemStatistics<IProcessDomainInfo>(processDomainInfo, processDomainInfo.Name, MaxNumbersToTrack);
                    }
                    // The details are replaced every poll, so Active and the current rates reflect
                    // the newest report.
                    itemStatistics.ItemDetails = processDomainInfo;
                    itemStatistics.numberListUp.Add(processDomainInfo.BandwidthUp.Rate);
                    itemStatistics.numberListDown.Add(processDomainInfo.BandwidthDown.Rate);
                    setSeen.Add(processDomainInfo.Name);

                    long[] arrayRates;
                    if (!dictionaryCategoryRates.TryGetValue(processDomainInfo.Category, out arrayRates))
                    {
                        // Rates are grouped by the process's Category string and later matched to
                        // categories by Name. For example, two processes in "Web" with up rates
                        // 100 and 50 give the Web category an up sample of 150.
                        dictionaryCategoryRates[processDomainInfo.Category] = arrayRates = new long[2];
                    }
                    arrayRates[0] += processDomainInfo.BandwidthUp.Rate;
                    arrayRates[1] += processDomainInfo.BandwidthDown.Rate;
                }
                foreach (IItemStatistics<IProcessDomainInfo> itemStatistics in _dictionaryPDStatistics.Values)
                {
                    if (!setSeen.Contains(itemStatistics.Name))
                    {
                        // This flags the stored details as inactive, which makes
                        // SummarySpeedControlLogic leave the item out of its totals.
                        itemStatistics.ItemDetails.Active = false;
                        itemStatistics.numberListUp.Add(0);
                        itemStatistics.numberListDown.Add(0);
                    }
                }
                foreach (ICategoryInfo categoryInfo in listCategoryInfo)
                {
                    IItemStatistics<ICategoryInfo> itemStatistics;
                    if (!_dictionaryCategoryStatistics.TryGetValue(categoryInfo.Name, out itemStatistics))
                    {
                        _dictionaryCategoryStatistics[categoryInfo.Name] = itemStatistics = new ItemStatistics<ICategoryInfo>(categoryInfo, categoryInfo.Name, MaxNumbersToTrack);
                    }
                    long[] arrayRates;
                    dictionaryCategoryRates.TryGetValue(categoryInfo.Name, out arrayRates);
                    itemStatistics.ItemDetails = categoryInfo;
                    // A listed category with no active process this round gets a 0 sample.
                    itemStatistics.numberListUp.Add(arrayRates == null ? 0 : arrayRates[0]);
                    itemStatistics.numberListDown.Add(arrayRates == null ? 0 : arrayRates[1]);
                }
            }
        }
    }
}
