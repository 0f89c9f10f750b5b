/*
 * Connects a priority-routing form with the service's multi-interface routing manager, choosing
 * one of two form variants from the service's routing type. Initialize reads the stored priorities
 * and the enabled adapters, sorts the adapters by type, and fills the form's rows, selections,
 * mode flags and category names. It also records which adapter sits at each row, and
 * BuildMultiInterfacePriorityListFromDialog later uses that record to turn the user's selections
 * back into priority entries. Edits reach the service when the dialog closes with OK or Apply is
 * pressed; mode toggles are written at once through AutomaticPriorityMappingChanged. While an
 * automatic mode is active, a background worker calls Initialize every poll interval so the form
 * tracks the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Threading;

using ZaldeLio;
using KillerTypes;
using KillerUtils;
using MibeNo;
using IMultiInterfaceRoutingManagerType1 = ZaldeLio.IMultiInterfaceRoutingManagerType1;
using IMultiInterfaceRoutingManagerType2 = ZaldeLio.IMultiInterfaceRoutingManagerType2;

namespace ObriVik
{
    /// <summary>
    /// Owns the form it creates and disposes it; callers construct it, then use ShowDialog for
    /// modal use or Show and Hide to embed the form's panel in another control, and finally
    /// Dispose.
    /// </summary>
    class PriorityRoutingDialog : IDisposable
    {
        // Data
        private ZaldeLio.IPrivoTia _IPrivoTia = null;
        /// <summary>
        /// The constructor's switch sets at most one of these two, and _IPriorityRoutingDialog
        /// refers to the same object. The typed fields are used where the concrete form is needed:
        /// DialogUtils.ShowDialog, PanelMain, and the Type2-only type order and signal minimum.
        /// </summary>
        private PriorityRoutingType1 _pRDialog1 = null;
        private PriorityRoutingType2 _pRDialog2 = null;
        /// <summary>
        /// Overwritten in the constructor with the service's routing type, and every switch in the
        /// class keys on it. A value matching neither case leaves both forms and
        /// _IPriorityRoutingDialog null.
        /// </summary>
        private MultiInterfaceRoutingManagerType _multiInterfaecRoutingManagerType = MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1;

        private IPriorityRoutingTypeX _IPriorityRoutingDialog = null;
        private Form _formParent = null;
        /// <summary>
        /// After construction this holds the caller's list object itself, not a copy, so when
        /// UpdateNetworkInterfaceInfoEnabledCount clears and refills it, the list the caller passed
        /// in changes too.
        /// </summary>
        private List<INetworkInterfaceInfoDetailed> _listNetworkInterfaceInfoEnabled = new List<INetworkInterfaceInfoDetailed>();
        /// <summary>
        /// Last multi-interface flag read from the service by Initialize. DialogResultProcessing
        /// compares the form's flag with it, so the service is written only when the user changed
        /// the setting.
        /// </summary>
        private bool _bMultiInterfaceEnabled = false;
        /// <summary>
        /// Maps each priority number to an adapter. Initialize rebuilds it from the service's
        /// stored routing on every call.
        /// </summary>
        private Dictionary<int, INetworkInterfaceInfoDetailed> _dictPriorityToInterface = new Dictionary<int, INetworkInterfaceInfoDetailed>();
        /// <summary>
        /// Maps a row index in the grouped adapter list to that adapter. Initialize fills it and
        /// BuildMultiInterfacePriorityListFromDialog reads it, so selections can only be translated
        /// back after Initialize has run for the current rows.
        /// </summary>
        private Dictionary<int, INetworkInterfaceInfoDetailed> _dictIndexToInterface = new Dictionary<int, INetworkInterfaceInfoDetailed>();
        /// <summary>
        /// Milliseconds the worker sleeps between refresh signals, taken from configuration or from
        /// the default constant.
        /// </summary>
        private int _iPollInterval = 0;

        //////////////////////////////////////////////////
        // Background Worker
        //////////////////////////////////////////////////
        private KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();

        /// <summary>
        /// Throws ArgumentNullException for a null service; the parent form is not checked. The
        /// list's Count() is read only when the routing type is one of the two known cases, so a
        /// null list fails only in those cases.
        /// </summary>
        internal PriorityRoutingDialog(
            ZaldeLio.IPrivoTia IPrivoTia,
            Form formParent,
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoEnabled)
        {
            _IPrivoTia = IPrivoTia;
            _formParent = formParent;
            if (_IPrivoTia == null)
            {
                throw new ArgumentNullException();
            }

            _listNetworkInterfaceInfoEnabled = listNetworkInterfaceInfoEnabled;

            // The routing type is read once. The form built here stays in use for this object's
            // lifetime, whatever the service reports later.
            _multiInterfaecRoutingManagerType = _IPrivoTia.MultiInterfaceManager.RoutingType;
            switch (_multiInterfaecRoutingManagerType)
            {
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                    {
                        // The form is sized by the number of adapters enabled at construction;
                        // later counts reach it through EnabledCount.
                        _IPriorityRoutingDialog = _pRDialog1 = new PriorityRoutingType1(listNetworkInterfaceInfoEnabled.Count());
                    }
                    break;
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                    {
                        _IPriorityRoutingDialog = _pRDialog2 = new PriorityRoutingType2(listNetworkInterfaceInfoEnabled.Count());
                    }
                    break;
            }
            // Both toggle events share one handler, which reads both flags from the sender and
            // derives the combined mode from them.
            if (_IPriorityRoutingDialog != null)
            {
                _IPriorityRoutingDialog.AutomaticPriorityMappingChanged += new EventHandler<DataEventArgs<bool>>(AutomaticPriorityMappingChanged);
                _IPriorityRoutingDialog.MaxAutomaticPriorityMappingChanged += new EventHandler<DataEventArgs<bool>>(AutomaticPriorityMappingChanged);
                _IPriorityRoutingDialog.ApplyPressed += new EventHandler(_IPriorityRoutingDialog_ApplyPressed);
            }

            // If GetPollInterval reports failure, whatever it wrote to the out value is replaced
            // by the default.
            bool bSuccess = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);
            if (!bSuccess)
            {
                _iPollInterval = Constants.DefatulPollInterval;
            }

            // Cancellation support is required by StopBackgroundThread's CancelAsync, and progress
            // reporting is required because each report is the refresh signal that drives
            // Initialize.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorker_DoWork);
            _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(BackgroundWorker_ProgressChanged);
        }

        /// <summary>
        /// The getter returns false when no form exists. When the setter enables the form, it
        /// re-reads the service mode so rows are editable only in MANUAL mode and read-only in any
        /// automatic mode; disabling leaves the read-only state as it was.
        /// </summary>
        public bool Enabled
        {
            get
            {
                if (_IPriorityRoutingDialog == null)
                {
                    return false;
                }
                return _IPriorityRoutingDialog.Enabled;
            }
            set
            {
                MultiInterfacePriorityMappingMode eManualMode = default(MultiInterfacePriorityMappingMode);
                if (_IPriorityRoutingDialog != null)
                {
                    _IPriorityRoutingDialog.Enabled = value;
                    if (value == true)
                    {
                        _IPrivoTia.MultiInterfaceManager.GetMultiInterfacePriorityMappingMode(out eManualMode);
                        _IPriorityRoutingDialog.SelectedItemsReadOnly = (eManualMode != MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL);
                    }
                }
            }
        }

        //////////////////////////////////////////////////
        // background workers
        //////////////////////////////////////////////////
        public void StartBackgroundThread()
        {
            // The worker starts only while the form shows automatic mapping. In manual mode the
            // periodic Initialize would reset selections the user has not applied yet.
            if (_IPriorityRoutingDialog != null && _IPriorityRoutingDialog.AutomaticPriorityMapping)
            {
                _backgroundWorker.RunWorkerAsync();
            }
        }

        public void StopBackgroundThread()
        {
            // The loop checks CancellationPending only between sleeps, so the worker can keep
            // running for up to one poll interval after this returns.
            _backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Loops until cancelled, sending one progress report and then sleeping one poll interval
        /// per pass. The report carries no data; with an interval of 1000, Initialize runs about
        /// once a second. An exception during a pass is caught and followed by a sleep before the
        /// next pass.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool bIsWirelessFavored = true;
            KillerBackgroundWorker worker = sender as KillerBackgroundWorker;

            // we don't want to allow the background thread to use too much of the CPU, asked every X milliseconds and sleep in between
            if (worker != null)
            {
                while (worker.CancellationPending == false)
                {
                    try
                    {
                        if (bIsWirelessFavored)
                        {
                            worker.ReportProgress(0);
                        }
                        Thread.Sleep(_iPollInterval);
                    }
                    catch (Exception)
                    {
                        // continue, no need to handle these
                        Thread.Sleep(_iPollInterval);
                    }
                }
            }
        }

        /// <summary>
        /// Each report rebuilds the form's contents from the service.
        /// </summary>
        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // no progress to handle just an IsReady notification
            Initialize();
        }

        /// <summary>
        /// Apply commits the form's state the same way an OK close does, without closing anything,
        /// and then records a user-experience event.
        /// </summary>
        private void _IPriorityRoutingDialog_ApplyPressed(object sender, System.EventArgs e)
        {
            DialogResultProcessing(System.Windows.Forms.DialogResult.OK);
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(11, 3, 93);
        }

        /// <summary>
        /// Only the managed path does any work, so suppressing finalization loses nothing.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes whichever form was created. Nothing else is released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose/free all managed resources explicitly here, since they all implement IDisposable
                if (_pRDialog1 != null)
                {
                    _pRDialog1.Dispose();
                }
                if (_pRDialog2 != null)
                {
                    _pRDialog2.Dispose();
                }
            }
        }

        //////////////////////////////////////////////////
        // Static functions
        //////////////////////////////////////////////////
        private static List<IMultiInterfacePriority> GetListMultiInterfacePriority(ZaldeLio.IPrivoTia IprivoTia)
        {
            // Starts empty, so a null service or an unlisted routing type returns an empty list.
            // Otherwise the manager's out parameter replaces this list.
            List<IMultiInterfacePriority> listIMultiInterfacePriority = new List<IMultiInterfacePriority>();
            if (IprivoTia != null)
            {
                switch (IprivoTia.MultiInterfaceManager.RoutingType)
                {
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                        {
                            IprivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType1>().GetMultiInterfacePriorityRouting(true, out listIMultiInterfacePriority);
                        }
                        break;
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                        {
                            IprivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType2>().GetMultiInterfacePriorityRouting(true, out listIMultiInterfacePriority);
                        }
                        break;
                }
            }
            return listIMultiInterfacePriority;
        }

        /// <summary>
        /// Links each stored priority entry to one enabled adapter. An entry is matched by MAC
        /// address first, and by adapter type when it has no MAC or its MAC matches no enabled
        /// adapter. A null or empty adapter list, or a null service, gives an empty map.
        /// </summary>
        internal static Dictionary<int, INetworkInterfaceInfoDetailed> BuildPriotyToNetworkInterfaceMapping(
            ZaldeLio.IPrivoTia IprivoTia,
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoEnabled)
        {
            Dictionary<int, INetworkInterfaceInfoDetailed> dictPriorityToInterfaceInfo = new Dictionary<int, INetworkInterfaceInfoDetailed>();
            if (IprivoTia != null && listNetworkInterfaceInfoEnabled != null && listNetworkInterfaceInfoEnabled.Count > 0)
            {
                List<IMultiInterfacePriority> listIMultiInterfacePriority = GetListMultiInterfacePriority(IprivoTia);
                foreach (IMultiInterfacePriority multiInterfacePriority in listIMultiInterfacePriority)
                {
                    INetworkInterfaceInfoDetailed networkInterfaceInfo = null;
                    // An empty MAC means the entry names only a type, so the MAC search is
                    // skipped.
                    if (multiInterfacePriority.MACAddress != "")
                    {
                        networkInterfaceInfo = listNetworkInterfaceInfoEnabled.Find(x => x.MACAddress == multiInterfacePriority.MACAddress);
                    }
                    if (networkInterfaceInfo == null)
                    {
                        // Find returns the first adapter of that type in list order. Two type-only
                        // entries of the same type therefore map to the same adapter: with
                        // adapters [Wi-Fi A, Ethernet B] and entries {1: wired, 2: wired}, both
                        // priorities get B.
                        networkInterfaceInfo = listNetworkInterfaceInfoEnabled.Find(x => x.IsType(multiInterfacePriority.NetworkInterfaceType_Type));
                    }
                    if (networkInterfaceInfo != null)
                    {
                        // The indexer overwrites, so a later entry with a repeated priority wins.
                        // An entry with no match adds nothing, and that priority stays unmapped.
                        dictPriorityToInterfaceInfo[multiInterfacePriority.PriorityNumber] = networkInterfaceInfo;
                    }
                }
            }
            return dictPriorityToInterfaceInfo;
        }

        ////////////////////////////////////////////////////////////////////
        // Reorder Network interface list in the order requested by the client 
        ////////////////////////////////////////////////////////////////////
        private static List<INetworkInterfaceInfoDetailed> ReGroupNetworkInterfaceInfoList(List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfo, List<NetworkInterfaceType_Type> listTypesToSort)
        {
            // Example: with adapters [W1, E1, W2, X] and order [WIRED, WIRELESS], where W is
            // wireless and E wired, the result is [E1, W1, W2, X]. The caller's list is only read,
            // because the parameter variable is reassigned to copies.
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoGrouped = new List<INetworkInterfaceInfoDetailed>();
            {
                List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoRemainder = listNetworkInterfaceInfo.ToList();

                // build a list that is grouped by the order in the listTypesToSort
                foreach (NetworkInterfaceType_Type type in listTypesToSort)
                {
                    // The loop variable is a fresh copy of the remainder for each type, so an adapter
                    // taken for one type is gone before the next type is checked and is never
                    // placed twice. Whatever matches no type in listTypesToSort is appended
                    // afterwards in its original order.
                    listNetworkInterfaceInfo = listNetworkInterfaceInfoRemainder.ToList();
                    for (int iter = 0; iter < listNetworkInterfaceInfo.Count(); iter++)
                    {
                        if (listNetworkInterfaceInfo[iter].IsType(type))
                        {
                            listNetworkInterfaceInfoGrouped.Add(listNetworkInterfaceInfo[iter]);
                            // Remove drops the first equal element from the remainder. The copy
                            // being indexed is unchanged, so iter stays valid while the remainder
                            // shrinks.
                            listNetworkInterfaceInfoRemainder.Remove(listNetworkInterfaceInfo[iter]);
                        }
                    }
                }
                // Adapters matching no listed type keep their relative order at the end; with an
                // empty order list the result equals the input.
                listNetworkInterfaceInfoGrouped.AddRange(listNetworkInterfaceInfoRemainder);
            }
            return listNetworkInterfaceInfoGrouped;
        }

        /// <summary>
        /// Type1 uses a fixed order: wired adapters first, then wireless. Any other type falls to
        /// the end in its original order.
        /// </summary>
        private List<NetworkInterfaceType_Type> GetSortingOrderOfAdaptersType1()
        {
            return new List<NetworkInterfaceType_Type>()
            {
                NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRED,
                NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS
            };
        }

        /// <summary>
        /// Type2 takes its order from the routing object. Duplicates are dropped; they would add
        /// nothing anyway, because ReGroupNetworkInterfaceInfoList has already removed the adapters
        /// of a type when that type repeats.
        /// </summary>
        private List<NetworkInterfaceType_Type> GetSortingOrderOfAdaptersType2()
        {
            IList<NetworkInterfaceType_Type> typeOrder = new List<NetworkInterfaceType_Type>();
            _IPrivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType2>().GetTypeOrder(out typeOrder);
            return typeOrder.Distinct().ToList();
        }

        /// <summary>
        /// Replaces the enabled list with every adapter whose ID is not -1 and pushes the new count
        /// to the form. A null result leaves both the list and the count unchanged.
        /// </summary>
        private void UpdateNetworkInterfaceInfoEnabledCount()
        {
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoDetailed = _IPrivoTia.NetworkManager.GetNetworkInterfaceInfoDetailedList();
            if (listNetworkInterfaceInfoDetailed != null)
            {
                _listNetworkInterfaceInfoEnabled.Clear();
                for (int iter = 0; iter < listNetworkInterfaceInfoDetailed.Count; iter++)
                {
                    if (listNetworkInterfaceInfoDetailed[iter].ID != -1)
                    {
                        _listNetworkInterfaceInfoEnabled.Add(listNetworkInterfaceInfoDetailed[iter]);
                    }
                }

                if (_IPriorityRoutingDialog != null)
                {
                    _IPriorityRoutingDialog.EnabledCount = _listNetworkInterfaceInfoEnabled.Count();
                }
            }
        }

        /// <summary>
        /// Refreshes the whole form from the service. It builds the priority map, sorts the
        /// adapters, fills the row map, sets one selection per priority, syncs the mode flags, then
        /// fills rows and categories through the variant-specific initializer. The constructor, the
        /// worker's progress handler, the mode-change handler, ShowDialog and Show all call it.
        /// </summary>
        private void Initialize()
        {
            List<NetworkInterfaceType_Type> listTypeOrder;
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoEnabledGrouped;
            List<ICategoryInfo> listCategories;

            // Any exception silently abandons the remaining steps, so the form can be left partly
            // refreshed; in automatic mode the worker calls again after the next poll interval.
            try
            {
                _dictIndexToInterface.Clear();
                // The map is built from the enabled list as it stands before the refresh further
                // down.
                _dictPriorityToInterface = BuildPriotyToNetworkInterfaceMapping(_IPrivoTia, _listNetworkInterfaceInfoEnabled);

                _IPrivoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out _bMultiInterfaceEnabled);
                listTypeOrder = new List<NetworkInterfaceType_Type>();
                // An unlisted routing type leaves the order empty, so the grouped list keeps the
                // enabled list's order.
                switch (_multiInterfaecRoutingManagerType)
                {
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                        {
                            listTypeOrder = GetSortingOrderOfAdaptersType1();
                        }
                        break;
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                        {
                            listTypeOrder = GetSortingOrderOfAdaptersType2();
                        }
                        break;
                }
                listNetworkInterfaceInfoEnabledGrouped = ReGroupNetworkInterfaceInfoList(_listNetworkInterfaceInfoEnabled, listTypeOrder);

                if (_IPriorityRoutingDialog != null)
                {
                    // Refreshes the enabled list. The grouped snapshot above was built before
                    // this, so this pass keeps the snapshot's rows, and the count set from the
                    // snapshot just below replaces the count set here. Adapters that newly
                    // appeared show up on the next call.
                    UpdateNetworkInterfaceInfoEnabledCount();

                    _IPriorityRoutingDialog.MultiInterfaceEnabled = _bMultiInterfaceEnabled;

                    int iEnabledCount = listNetworkInterfaceInfoEnabledGrouped.Count();
                    _IPriorityRoutingDialog.EnabledCount = iEnabledCount;

                    for (int iter = 0; iter < listNetworkInterfaceInfoEnabledGrouped.Count(); iter++)
                    {
                        // Row index equals position in the grouped list: with grouped [E1, W1],
                        // row 0 is E1 and row 1 is W1.
                        _dictIndexToInterface[iter] = listNetworkInterfaceInfoEnabledGrouped[iter];
                    }
                    // Covers priorities 1 through PriorityCount + 1. Each slot is first cleared to
                    // -1, so a priority with no mapped adapter shows no selection. Example:
                    // grouped [E1, W1] with map {1: W1, 2: E1} selects row 1 for priority 1 and
                    // row 0 for priority 2.
                    for (int iPriority = 1; iPriority <= _IPriorityRoutingDialog.PriorityCount + 1; iPriority++)
                    {
                        _IPriorityRoutingDialog.SetIndexSelected(iPriority, -1);
                        for (int iter = 0; iter < listNetworkInterfaceInfoEnabledGrouped.Count(); iter++)
                        {
                            // Uses == on interface-typed values, which is reference equality, so a
                            // match needs the same adapter object that
                            // BuildPriotyToNetworkInterfaceMapping took from the enabled list.
                            if (_dictPriorityToInterface.ContainsKey(iPriority) && (listNetworkInterfaceInfoEnabledGrouped[iter] == _dictPriorityToInterface[iPriority]))
                            {
                                _IPriorityRoutingDialog.SetIndexSelected(iPriority, iter);
                                break;
                            }
                        }
                    }

                    MultiInterfacePriorityMappingMode priorityMappingMode = default(MultiInterfacePriorityMappingMode);
                    _IPrivoTia.MultiInterfaceManager.GetMultiInterfacePriorityMappingMode(out priorityMappingMode);
                    // Rows are editable only in MANUAL mode; AUTO_EXTERNAL and AUTO_EXTERNAL_MAX
                    // both make them read-only.
                    _IPriorityRoutingDialog.SelectedItemsReadOnly = (priorityMappingMode != MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL);
                    // The flag is written only when it differs from the service mode.
                    // AutomaticPriorityMappingChanged, which is subscribed to this form, calls
                    // Initialize, so a write that raised that event on every pass could loop back
                    // here.
                    if (_IPriorityRoutingDialog.AutomaticPriorityMapping != (priorityMappingMode != MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL))
                    {
                        _IPriorityRoutingDialog.AutomaticPriorityMapping = (priorityMappingMode != MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL);
                    }

                    // Same guarded sync for the max flag, which is true only in AUTO_EXTERNAL_MAX.
                    if (_IPriorityRoutingDialog.MaxAutomaticPriorityMapping != (priorityMappingMode == MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL_MAX))
                    {
                        _IPriorityRoutingDialog.MaxAutomaticPriorityMapping = (priorityMappingMode == MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL_MAX);
                    }
                }

                // Categories are sorted ascending by Priority, and each category row is addressed
                // by its Priority value in the initializers.
                _IPrivoTia.CategoriesManager.GetCategoryList(out listCategories);
                listCategories.Sort((ICategoryInfo first, ICategoryInfo second) => first.Priority.CompareTo(second.Priority));
                switch (_multiInterfaecRoutingManagerType)
                {
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                        {
                            InitializeType1(listNetworkInterfaceInfoEnabledGrouped, listCategories);
                        }
                        break;
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                        {
                            InitializeType2(listNetworkInterfaceInfoEnabledGrouped, listCategories);
                        }
                        break;
                }
            }
            catch (Exception)
            {
                // timing issues, no need to do anything here
            }
        }

        /// <summary>
        /// Calls Clear on whichever routing object matches the type; nothing is cleared for an
        /// unlisted type. AutomaticPriorityMappingChanged calls it only when switching into an
        /// automatic mode.
        /// </summary>
        private void MultiInterfaceRoutingManagerTypeX_Clear()
        {
            switch (_multiInterfaecRoutingManagerType)
            {
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                    {
                        _IPrivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType1>().Clear();
                    }
                    break;
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                    {
                        _IPrivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType2>().Clear();
                    }
                    break;
            }
        }

        /// <summary>
        /// Handles both the automatic toggle and the max toggle. It acts only when the sender's
        /// flags disagree with the service's current mode, then writes the new mode, refreshes the
        /// form, and starts or stops the worker to match.
        /// </summary>
        private void AutomaticPriorityMappingChanged(object sender, DataEventArgs<bool> bValue)
        {
            IPriorityRoutingTypeX priorityRoutingTypeX = sender as IPriorityRoutingTypeX;
            MultiInterfacePriorityMappingMode ePriorityMappingMode = default(MultiInterfacePriorityMappingMode);

            if (priorityRoutingTypeX != null && _IPrivoTia != null)
            {
                _IPrivoTia.MultiInterfaceManager.GetMultiInterfacePriorityMappingMode(out ePriorityMappingMode);
                // Detects a mismatch. Example: the form has automatic on and max off while the
                // service is MANUAL; the first clause is true, so the block runs. With the form on
                // automatic and off max while the service is AUTO_EXTERNAL, all four clauses are
                // false and nothing changes.
                if ((priorityRoutingTypeX.AutomaticPriorityMapping && ePriorityMappingMode == MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL)
                    || (!priorityRoutingTypeX.AutomaticPriorityMapping && ePriorityMappingMode != MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL)
                    || (priorityRoutingTypeX.MaxAutomaticPriorityMapping && ePriorityMappingMode != MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL_MAX)
                    || (!priorityRoutingTypeX.MaxAutomaticPriorityMapping && ePriorityMappingMode == MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL_MAX))
                {
                    // Mapping: automatic with max gives AUTO_EXTERNAL_MAX, automatic alone gives
                    // AUTO_EXTERNAL, and automatic off gives MANUAL whatever the max flag says.
                    ePriorityMappingMode = MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL;
                    if (priorityRoutingTypeX.AutomaticPriorityMapping)
                    {
                        if (priorityRoutingTypeX.MaxAutomaticPriorityMapping)
                        {
                            ePriorityMappingMode = MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL_MAX;
                        }
                        else
                        {
                            ePriorityMappingMode = MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_AUTO_EXTERNAL;
                        }
                    }

                    // The mode is written before Initialize so the refresh reads the new mode when
                    // setting read-only rows and flags.
                    _IPrivoTia.MultiInterfaceManager.SetMultiInterfacePriorityMappingMode(ePriorityMappingMode);
                    Initialize();
                    if (ePriorityMappingMode != MultiInterfacePriorityMappingMode.MULTIINTERFACEPRIORITYMAPPINGMODE_MANUAL)
                    {
                        // The routing object is cleared before the worker starts, so periodic
                        // refreshes run against the cleared state.
                        MultiInterfaceRoutingManagerTypeX_Clear();
                        StartBackgroundThread();
                    }
                    else
                    {
                        StopBackgroundThread();
                    }
                }
            }
        }

        /// <summary>
        /// Fills each adapter row with name, display type and MAC address, then each category row
        /// with its display name and image. Row indexes follow the grouped order, so they agree
        /// with _dictIndexToInterface.
        /// </summary>
        private void InitializeType1(
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoEnabledGrouped,
            List<ICategoryInfo> listCategories)
        {
            if (_IPriorityRoutingDialog != null)
            {
                for (int iResourceInterface = 0; iResourceInterface < listNetworkInterfaceInfoEnabledGrouped.Count(); iResourceInterface++)
                {
                    _IPriorityRoutingDialog.SetItemText(
                        iResourceInterface,
                        listNetworkInterfaceInfoEnabledGrouped[iResourceInterface].Name,
                        listNetworkInterfaceInfoEnabledGrouped[iResourceInterface].DisplayNetworkInterfaceType,
                        listNetworkInterfaceInfoEnabledGrouped[iResourceInterface].MACAddress);
                }

                foreach (ICategoryInfo categoryInfo in listCategories)
                {
                    _IPriorityRoutingDialog.SetItemNameAndImage(categoryInfo.Priority, CategoriesPageLogic.GetCategoryDisplayNameByName(categoryInfo.Name), CategoriesPageLogic.GetCategoryImageByPriority(categoryInfo.Priority));
                }
            }
        }

        /// <summary>
        /// Same as InitializeType1, except the third text is the adapter's type string rather than
        /// its MAC. It also passes the routing object's type order and minimum signal strength to
        /// the Type2 form.
        /// </summary>
        private void InitializeType2(
            List<INetworkInterfaceInfoDetailed> listNetworkInterfaceInfoEnabledGrouped,
            List<ICategoryInfo> listCategories)
        {
            if (_IPriorityRoutingDialog != null)
            {
                for (int iResourceInterface = 0; iResourceInterface < listNetworkInterfaceInfoEnabledGrouped.Count(); iResourceInterface++)
                {
                    _IPriorityRoutingDialog.SetItemText(
                        iResourceInterface,
                        listNetworkInterfaceInfoEnabledGrouped[iResourceInterface].Name,
                        listNetworkInterfaceInfoEnabledGrouped[iResourceInterface].DisplayNetworkInterfaceType,
                        ServiceUtils.GetNetworkInterfaceStringFromType(listNetworkInterfaceInfoEnabledGrouped[iResourceInterface].NetworkInterfaceType.InterfaceType));
                }

                foreach (ICategoryInfo categoryInfo in listCategories)
                {
                    _IPriorityRoutingDialog.SetItemNameAndImage(categoryInfo.Priority, CategoriesPageLogic.GetCategoryDisplayNameByName(categoryInfo.Name), CategoriesPageLogic.GetCategoryImageByPriority(categoryInfo.Priority));
                }
            }

            // Read from the routing object on each refresh, so the form shows the service's
            // current value.
            int signalStrengthMinimum = _IPrivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType2>().SignalStrengthMinimum;
            IList<NetworkInterfaceType_Type> typeOrder = new List<NetworkInterfaceType_Type>();
            _IPrivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType2>().GetTypeOrder(out typeOrder);
            List<string> listTypeoOrder = new List<string>();
            foreach (NetworkInterfaceType_Type type in typeOrder)
            {
                listTypeoOrder.Add(ServiceUtils.GetNetworkInterfaceStringFromType(type));
            }

            // Only the Type2 form has these members; for an unlisted routing type this field is
            // null and the values are dropped.
            if (_pRDialog2 != null)
            {
                _pRDialog2.SetTypeOrder(listTypeoOrder);
                _pRDialog2.SignalStrengthMinimum = signalStrengthMinimum;
            }
        }

        /// <summary>
        /// Writes the multi-interface flag and sets the station count to 2 when enabling or 1 when
        /// disabling. On enabling, it may also show a one-time warning.
        /// </summary>
        private void EnableMultiInterface(bool bEnabled)
        {
            _IPrivoTia.MultiInterfaceManager.SetMultiInterfaceEnabled(bEnabled);

            int iInterfaceCount = bEnabled ? 2 : 1;
            _IPrivoTia.NetworkManager.SetMultiStationCount(iInterfaceCount);

            if (bEnabled == true)
            {
                // The warning appears only while the stored counter is 0 and then raises it to 1,
                // so it is shown once for as long as the counter keeps its value.
                int iInterfaceCountSave = _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnEnable;
                if (iInterfaceCountSave == 0)
                {
                    DialogUtils.ShowMessageBox(null, Properties.Resources.strPriorityChangedMultiInterfaceWarning, new DialogResult[] { DialogResult.OK });
                    _IPrivoTia.SettingsManager.GetKillerSettings(true).NumberTimesDisplayedMultiInterfaceNotificationOnEnable = iInterfaceCountSave + 1;
                }
            }
        }

        // Process the dialog results
        private void DialogResultProcessing(System.Windows.Forms.DialogResult dr)
        {
            // Commits the form. A multi-interface change is applied only when the form's flag
            // differs from the last value read. Manual priorities are written only when automatic
            // mapping is off, because in automatic modes the service picks the routing.
            bool bAutomaticPriorityMapping;

            // reset multi interface information
            if (_IPriorityRoutingDialog != null && _bMultiInterfaceEnabled != _IPriorityRoutingDialog.MultiInterfaceEnabled)
            {
                // reset multi interface information
                _bMultiInterfaceEnabled = _IPriorityRoutingDialog.MultiInterfaceEnabled;
                EnableMultiInterface(_bMultiInterfaceEnabled);
            }

            bAutomaticPriorityMapping = (_IPriorityRoutingDialog != null) ? _IPriorityRoutingDialog.AutomaticPriorityMapping : false;
            if (bAutomaticPriorityMapping == false)
            {
                // Built from the current selections and the row map set by the last Initialize.
                List<IMultiInterfacePriority> listIMultiInterfacePriority = BuildMultiInterfacePriorityListFromDialog();

                // set the priority value in the router
                switch (_multiInterfaecRoutingManagerType)
                {
                    // The whole list goes to the routing object matching the type; an unlisted
                    // type writes nothing.
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                        {
                            _IPrivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType1>().SetMultiInterfacePriorityRouting(listIMultiInterfacePriority);
                        }
                        break;
                    case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                        {
                            _IPrivoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType2>().SetMultiInterfacePriorityRouting(listIMultiInterfacePriority);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Turns each priority's selected row back into an entry with that priority, the adapter's
        /// type and its MAC. Priorities 1 through PriorityCount + 1 are visited. A selection of -1,
        /// or any row not in _dictIndexToInterface, adds no entry, so the list can be shorter than
        /// the number of priorities.
        /// </summary>
        private List<IMultiInterfacePriority> BuildMultiInterfacePriorityListFromDialog()
        {
            int iInterfaceResourceIndex = 0;
            string strMACAddress;
            NetworkInterfaceType_Type networkInterfaceType;

            List<IMultiInterfacePriority> listIMultiInterfacePriority = new List<IMultiInterfacePriority>();
            // set the priority value in the router
            if (_IPriorityRoutingDialog != null)
            {
                for (int iPriority = 1; iPriority <= _IPriorityRoutingDialog.PriorityCount + 1; iPriority++)
                {
                    iInterfaceResourceIndex = _IPriorityRoutingDialog.GetIndexSelected(iPriority);
                    // The row map is only as current as the last Initialize, so a row index from a
                    // list that has changed since then may point at a different adapter or at
                    // none.
                    if (_dictIndexToInterface.ContainsKey(iInterfaceResourceIndex))
                    {
                        strMACAddress = _dictIndexToInterface[iInterfaceResourceIndex].MACAddress;
                        networkInterfaceType = _dictIndexToInterface[iInterfaceResourceIndex].NetworkInterfaceType.InterfaceType;

                        // Check if it is a WiFi type
                        if (_multiInterfaecRoutingManagerType == MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2 && _dictIndexToInterface[iInterfaceResourceIndex].NetworkInterfaceType.IsType(NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS))
                        {
                            // For Type2 wireless adapters the band refines the type: a 2.4 GHz
                            // band gives WIRELESS_2_4GHZ, a 6 GHz band gives WIRELESS_6GHZ, and
                            // any other band keeps the adapter's own type.
                            if (_dictIndexToInterface[iInterfaceResourceIndex].WirelessAPBand == APBand.BAND_2_4GHZ)
                            {
                                networkInterfaceType = NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_2_4GHZ;
                            }
                            else if (_dictIndexToInterface[iInterfaceResourceIndex].WirelessAPBand == APBand.BAND_6GHZ)
                            {
                                networkInterfaceType = NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_6GHZ;
                            }
                        }
                        // The priority number is the loop value, not one read from the form, so
                        // entries come out in ascending priority order.
                        listIMultiInterfacePriority.Add(MultiInterfacePriorityFactory.CreateMultiInterfacePriority(iPriority, networkInterfaceType, strMACAddress));
                    }
                }
            }
            return listIMultiInterfacePriority;
        }

        /// <summary>
        /// Refreshes the form, shows it modally over the parent form, commits only on OK, then
        /// records a user-experience event. For an unlisted routing type no form is shown and the
        /// result stays Cancel.
        /// </summary>
        internal void ShowDialog()
        {
            DialogResult dialogResult = DialogResult.Cancel;

            // Runs before showing so the form opens with current service data and a filled row
            // map.
            Initialize();
            switch (_multiInterfaecRoutingManagerType)
            {
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                    {
                        dialogResult = DialogUtils.ShowDialog(_pRDialog1, _formParent);
                    }
                    break;
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                    {
                        dialogResult = DialogUtils.ShowDialog(_pRDialog2, _formParent);
                    }
                    break;
            }
            // Processing runs only for OK, so the multi-interface switch and manual mapping are
            // not applied when another button closed the dialog.
            if (dialogResult == DialogResult.OK)
            {
                DialogResultProcessing(dialogResult);
            }

            // The last value of the event differs between an OK close and any other result.
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(
                11,
                8,
                (dialogResult == DialogResult.OK) ? 78 : 77);
        }

        /// <summary>
        /// Embeds the form's main panel in controlParent, filling it, instead of showing a separate
        /// window. With the OK button hidden, ApplyPressed is the route by which this class commits
        /// changes made in the embedded panel.
        /// </summary>
        internal void Show(System.Windows.Forms.Control controlParent)
        {
            Initialize();

            switch (_multiInterfaecRoutingManagerType)
            {
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                    {
                        DevExpress.XtraEditors.PanelControl panelControl = _pRDialog1.PanelMain;

                        _pRDialog1.OKButtonVisible = false;
                        // Setting Parent and then calling Controls.Add both attach the panel to
                        // controlParent; Dock is set after the panel is attached.
                        panelControl.Parent = controlParent;
                        controlParent.Controls.Add(panelControl);
                        panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                    break;
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                    {
                        DevExpress.XtraEditors.PanelControl panelControl = _pRDialog2.PanelMain;

                        _pRDialog2.OKButtonVisible = false;
                        panelControl.Parent = controlParent;
                        controlParent.Controls.Add(panelControl);
                        panelControl.Dock = System.Windows.Forms.DockStyle.Fill;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Detaches the panel from controlParent and hides the form. The form is not disposed, so
        /// Show can embed the same panel again later.
        /// </summary>
        internal void Hide(System.Windows.Forms.Control controlParent)
        {
            switch (_multiInterfaecRoutingManagerType)
            {
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1:
                    {
                        DevExpress.XtraEditors.PanelControl panelControl = _pRDialog1.PanelMain;

                        controlParent.Controls.Remove(panelControl);
                        _pRDialog1.Hide();
                    }
                    break;
                case MultiInterfaceRoutingManagerType.MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2:
                    {
                        DevExpress.XtraEditors.PanelControl panelControl = _pRDialog2.PanelMain;

                        controlParent.Controls.Remove(panelControl);
                        _pRDialog2.Hide();
                    }
                    break;
                default:
                    break;
            }
        }
    }

}
