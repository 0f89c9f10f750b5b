/*
 * A Windows Forms add-in page that lets the user choose which Windows services are stopped while
 * the group boost mode is on, switch that mode manually or automatically, and see how much memory
 * was freed. The constructor loads shared exclude and include lists from resources.
 * FillGridOfServices then reads the service list and the current category's stop list into
 * _dictionaryServiceNameToStopAction and binds one grid row per service. Ticking a row edits that
 * dictionary and writes the whole set back for the current category. While the page shows, a
 * background worker polls the boost state and, on each change, triggers UpdateUI to redraw the
 * switch, check box and memory wheel; the _bUpdating flag keeps those redraws from calling back
 * into the manager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.Utils.Behaviors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Gesture;
using DevExpress.XtraEditors.Controls;

using ZaldeLio;
using KillerUtils;
using KillerAddIn;
using PriraRio;
using ObriVik.Properties;
using KillerWebService;


namespace ObriVik {
    public partial class Page_GroupBoost : DevExpress.XtraEditors.XtraUserControl, KillerAddIn.IKillerWindowedAddIn, KillerAddIn.IKillerAddIn, KillerAddIn.IKillerAddInDetail {
        public event EventHandler PreferredWidthChanged;

        /// <summary>
        /// The host object supplies the service, boost and configuration managers used throughout,
        /// so a null argument throws before any control is built.
        /// </summary>
        public Page_GroupBoost(IPrivoTia IprivoTia) {
            if(IprivoTia == null) {
                throw new ArgumentNullException();
            }

            // Stored before the grid is filled below, because FillGridOfServices reaches the
            // service manager through it.
            _IPrivoTia = IprivoTia;
            InitializeComponent();

            DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            gridView1.CellValueChanging += new CellValueChangedEventHandler(GridView1_CellValueChanging);

            // The exclude and include dictionaries must be filled before FillGridOfServices, which
            // filters rows by the first and classifies them by the others.
            FillExcludeList();
            FillIncludeLists();
            FillGridOfServices();

            // Connection changes arrive as events; the handler only queues work onto the control's
            // thread.
            _IPrivoTia.ServiceConnectionChangedState += new EventHandler<ServiceConnectionStateEventArgs>(Service_ConnectionChangedState);

            // Cancellation must be enabled for StopBackgroundThread's CancelAsync, and progress
            // reporting for the ReportProgress call that triggers UI refreshes.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += new DoWorkEventHandler(_backgroundWorker_DoWork);
            _backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(_backgroundWorker_ProgressChanged);

            PreferredWidthChanged = null;

            // The figure read is treated as kilobytes and divided down to MB, e.g. 16777216
            // becomes 16384. If the call throws TypeLoadException the field keeps its default 0,
            // and the total label then reads "0.0".
            try { Win32API.GetPhysicallyInstalledSystemMemory(ref _lMemoryTotalInMB); } catch (TypeLoadException) { }
            _lMemoryTotalInMB /= 1024;

            coloredWheel_Memory.Text = "";

            gridView1.AsyncCompleted += GridView1_AsyncCompleted;
        }

        /// <summary>
        /// Expands the group row whose handle is -1 each time the view finishes an asynchronous
        /// operation.
        /// </summary>
        private void GridView1_AsyncCompleted(object sender, EventArgs e) {
            gridView1.ExpandGroupRow(-1);
        }

        /// <summary>
        /// Maps the application mode to a category name: in "Gaming" mode the current category is
        /// "Games" and the other is "Creator"; in any other mode the two swap, so
        /// GetCurrentCategoryName gives "Creator" and GetNonCurrentCategoryName gives "Games".
        /// </summary>
        static private string GetCategoryName(bool bCurrent) {
            string strCategory = GBCATEGORY_APPLICATIONMODE_GAMING;
            if(ApplicationModeUtils.GetApplicationMode() == "Gaming") {
                strCategory = (bCurrent) ? GBCATEGORY_APPLICATIONMODE_GAMING : GBCATEGORY_APPLICATIONMODE_CREATOR;
            } else {
                strCategory = (bCurrent) ? GBCATEGORY_APPLICATIONMODE_CREATOR : GBCATEGORY_APPLICATIONMODE_GAMING;
            }

            return strCategory;
        }
        static public string GetCurrentCategoryName() {
            return GetCategoryName(true);
        }
        static public string GetNonCurrentCategoryName() {
            return GetCategoryName(false);
        }

        /// <summary>
        /// Splits the comma-separated resource into lowercase keys, e.g. "A,b" gives keys "a" and
        /// "b"; the indexer makes repeated entries harmless. Entries are not trimmed, so a space
        /// after a comma stays part of the key and will not match a service name.
        /// </summary>
        private void FillExcludeList() {
            _dictExcludeList.Clear();
            string strExcludeList = Properties.Resources.strGroupBoost_ExcludeList;
            string[] astrExcludeList = strExcludeList.Split(new char[] { ',' });
            foreach(string strExcludeItem in astrExcludeList) {
                _dictExcludeList[strExcludeItem.ToLower()] = true;
            }
        }

        /// <summary>
        /// Same parsing as FillExcludeList, but into whichever dictionary the caller passes; it is
        /// cleared first, so a second call replaces the set rather than merging into it.
        /// </summary>
        private void FillIncludeList(string strIncludeListParts, Dictionary<string, bool> dictIncludeList) {
            dictIncludeList.Clear();
            string[] astrExcludeList = strIncludeListParts.Split(new char[] { ',' });
            foreach(string strExcludeItem in astrExcludeList) {
                dictIncludeList[strExcludeItem.ToLower()] = true;
            }
        }

        /// <summary>
        /// Each resource string feeds its own dictionary; these are static, so every page instance
        /// refills the same shared sets.
        /// </summary>
        private void FillIncludeLists() {
            FillIncludeList(Resources.strGroupBoost_IncludeList_Recommendations, _dictIncludeListRecommendations);
            FillIncludeList(Resources.strGroupBoost_IncludeList_SystemServices, _dictIncludeListSystemServices);
            FillIncludeList(Resources.strGroupBoost_IncludeList_ThirdPartyServices, _dictIncludeListThirdPartyServices);
            FillIncludeList(Resources.strGroupBoost_IncludeList_UpdateServices, _dictIncludeListUpdateServices);
        }

        /// <summary>
        /// Checks the lowercase name against Recommendations, then SystemServices, then
        /// UpdateServices, so a name listed in several sets takes the first match; a name found in
        /// none of them is classed ThirdPartyServices.
        /// </summary>
        private ServiceActiveGridViewDataItem.GBType GetServiceType(string strServiceName) {
            ServiceActiveGridViewDataItem.GBType gbType = ServiceActiveGridViewDataItem.GBType.ThirdPartyServices;

            if(_dictIncludeListRecommendations.ContainsKey(strServiceName.ToLower())) {
                gbType = ServiceActiveGridViewDataItem.GBType.Recommendations;
            } else if(_dictIncludeListSystemServices.ContainsKey(strServiceName.ToLower())) {
                gbType = ServiceActiveGridViewDataItem.GBType.SystemServices;
            } else if(_dictIncludeListUpdateServices.ContainsKey(strServiceName.ToLower())) {
                gbType = ServiceActiveGridViewDataItem.GBType.UpdateServices;
            }

            return gbType;
        }

        /// <summary>
        /// One bound grid row; the designer binds columns by the property names Check, Name,
        /// Description and Type. Name holds the service's display name, which
        /// GridView1_CellValueChanging maps back to the service through
        /// _dictionaryServiceDisplayNameToServiceInfo.
        /// </summary>
        public class ServiceActiveGridViewDataItem {
            public bool Check { get; set; }
            public string Name { get; set; }
            public string Description { get; set; }
            public string Type { get; set; }

            public enum GBType {
                Recommendations,
                UpdateServices,
                SystemServices,
                ThirdPartyServices,
            }

            /// <summary>
            /// Type stores the localized group caption rather than the enum value, so the grid
            /// groups and sorts rows by that text.
            /// </summary>
            internal ServiceActiveGridViewDataItem(bool bCheck, string strName, string strDescription, GBType gbType) {
                Check = bCheck;
                Name = strName;
                Description = strDescription;
                switch(gbType) {
                case GBType.Recommendations:
                    Type = Resources.strGroupBoostType_Recommendations;
                    break;
                case GBType.UpdateServices:
                    Type = Resources.strGroupBoostType_UpdateServices;
                    break;
                case GBType.SystemServices:
                    Type = Resources.strGroupBoostType_SystemServices;
                    break;
                case GBType.ThirdPartyServices:
                    Type = Resources.strGroupBoostType_ThirdPartyServices;
                    break;
                }
            }
        };

        /// <summary>
        /// A true flag adds or overwrites the lowercase key; false removes it, which does nothing
        /// if the key is absent. Elsewhere only the keys are read, so any stored value is true.
        /// </summary>
        private void UpdateDictionaryServiceNameToStopAction(string strServiceName, bool bStopOnPriority) {
            if(bStopOnPriority) {
                _dictionaryServiceNameToStopAction[strServiceName.ToLower()] = bStopOnPriority;
            } else {
                _dictionaryServiceNameToStopAction.Remove(strServiceName.ToLower());
            }
        }

        /// <summary>
        /// Counts listed services whose lowercase name is in the stop dictionary, e.g. three ticked
        /// rows give "3". The label is written only in the two on states; in the off states
        /// UpdateOptimizationWheels sets it to "0".
        /// </summary>
        private void UpdateOptimizationsText() {
            int iCount = 0;
            bool bStopOnPriority = false;

            foreach(IWin32ServiceInfo win32ServiceInfo in _listWin32ServiceInfo) {
                bStopOnPriority = _dictionaryServiceNameToStopAction.ContainsKey(win32ServiceInfo.Name.ToLower());
                if(bStopOnPriority) {
                    iCount++;
                }
            }

            if((_groupBoostEnabledState == MibeNo.GroupBoostState.GROUPBOOSTSTATE_AUTO_ON || _groupBoostEnabledState == MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_ON)) {
                labelControl_ServicesCount.Text = iCount.ToString();
            }
        }

        /// <summary>
        /// Reacts only to the check column on a data row; group rows have negative handles and fail
        /// the range test.
        /// </summary>
        private void GridView1_CellValueChanging(object sender, CellValueChangedEventArgs e) {
            if(e.Column.Name == "gridColumn_Check" && e.RowHandle >= 0 && e.RowHandle < _listServiceActiveGridViewDataItem.Count()) {
                string strServiceName = gridView1.GetRowCellValue(e.RowHandle, gridColumn_Name) as String;
                if(strServiceName != null && strServiceName != "") {
                    DialogResult result = DialogResult.Yes;

                    // Changing the list while the state is anything but manual off asks the user
                    // first; Yes switches the state to manual off before the change is stored.
                    if(_groupBoostEnabledState != MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF) {
                        DialogResult[] dialogResults = { DialogResult.Yes, DialogResult.No };
                        result = DialogUtils.ShowMessageBox(_formParent, Resources.strGroupBoost_QuestionChangeWhenOn, dialogResults);
                        if(result == DialogResult.Yes) {
                            _IPrivoTia.GroupBoostManager.SetGroupBoostEnabledState(MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF);
                        }
                    }
                    if(result == DialogResult.Yes) {
                        IWin32ServiceInfo service;
                        // The display name from the row finds the service; its lowercase name keys
                        // the stop dictionary, after which the whole set is written for the
                        // current category and the count label refreshed.
                        if(_dictionaryServiceDisplayNameToServiceInfo.TryGetValue(strServiceName, out service)) {
                            UpdateDictionaryServiceNameToStopAction(service.Name.ToLower(), (bool)e.Value);
                            UpdateWin32ServicesControlByCategoryStatusRules(GetCurrentCategoryName());
                            UpdateOptimizationsText();
                        }
                    } else {
                        // No closes the editor, so the check box keeps its previous value.
                        gridView1.HideEditor();
                    }

                    // The event is logged with the requested value whether or not the user
                    // confirmed.
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_ExField1.ExField1_GroupBoost, ETW_ExField2.ExField2_GroupBoost_Special, ETW_EventID.GroupBoostServiceSelectionToggled, 0, (bool)e.Value ? 1 : 0, strServiceName);
                }
            }
        }

        private void StartBackgroundThread() {
            _backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// CancelAsync only sets the pending flag; the loop in DoWork ends after finishing its
        /// current poll and sleep.
        /// </summary>
        private void StopBackgroundThread() {
            _backgroundWorker.CancelAsync();
        }

        /// <summary>
        /// Runs for each ReportProgress call, which DoWork makes only when the polled state
        /// changed.
        /// </summary>
        private void _backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            UpdateAll();
        }

        /// <summary>
        /// Polls the boost state until cancelled. Only a change from the stored state updates
        /// _groupBoostEnabledState, reads memory figures when the new state is on, and reports
        /// progress, so an unchanged state causes no redraw. Exceptions from a poll are caught so
        /// the loop keeps running, and each pass waits _iPollInterval milliseconds.
        /// </summary>
        private void _backgroundWorker_DoWork(object sender, DoWorkEventArgs e) {
            KillerBackgroundWorker bw = sender as KillerBackgroundWorker;

            if(bw != null) {
                while(!bw.CancellationPending) {
                    try {
                        bool bUpdate = false;

                        MibeNo.GroupBoostState groupBoostEnabledState = MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF;
                        _IPrivoTia.GroupBoostManager.GetGroupBoostEnabledState(out groupBoostEnabledState);
                        if(groupBoostEnabledState != _groupBoostEnabledState) {
                            _groupBoostEnabledState = groupBoostEnabledState;
                            bUpdate = true;

                            if((_groupBoostEnabledState == MibeNo.GroupBoostState.GROUPBOOSTSTATE_AUTO_ON || _groupBoostEnabledState == MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_ON)) {
                                // Statistics are read only on a switch into an on state, so the
                                // freed figure stays as read at that moment until the state
                                // changes again.
                                _IPrivoTia.GroupBoostManager.GetBoostedGroupActiveStastics(out _iCPUStatistics, out _lMemoryStatistics);
                            }
                        }

                        if(bUpdate) {
                            bw.ReportProgress(0);
                        }

                    } catch(Exception) {
                    }
                    System.Threading.Thread.Sleep(_iPollInterval);
                }
            }
        }

        /// <summary>
        /// A null argument is ignored. BeginInvoke queues the handler on the control's thread and
        /// returns without waiting for it.
        /// </summary>
        private void Service_ConnectionChangedState(object sender, ServiceConnectionStateEventArgs serviceConnectionStateEventArgs) {
            if(serviceConnectionStateEventArgs != null) {
                if(serviceConnectionStateEventArgs.Connected) {
                    BeginInvoke(new InvokeDelegate(ServiceConnected));
                } else {
                    BeginInvoke(new InvokeDelegate(ServiceDisconnected));
                }
            }
        }

        /// <summary>
        /// Reloads the grid and, if it is still unknown, the poll interval.
        /// </summary>
        private void ServiceConnected() {
            InitializeDataOnServiceConnection();
        }

        private void ServiceDisconnected() {
        }

        /// <summary>
        /// Reports the control's minimum width as the width it asks the host for.
        /// </summary>
        public int PreferredWidth {
            get {
                return MinimumSize.Width;
            }
        }

        #region IKillerAddIn
        public string ID {
            get { return "Page_GroupBoost"; }
        }

        public KillerAddIn.IKillerAddInFactory Factory {
            get {
                return null;
            }
        }

        public string Title {
            get {
                return "";
            }
        }

        public DevExpress.Utils.Svg.SvgImage Image {
            get {
                return null;
            }
        }

        public System.Drawing.Image ImageSelected {
            get {
                return null;
            }
        }

        public KillerAddIn.KillerAddInTypes AddInType {
            get {
                return KillerAddIn.KillerAddInTypes.Oem;
            }
        }

        /// <summary>
        /// Active means the page is showing; setting the property shows or hides the page through
        /// ShowPage.
        /// </summary>
        public KillerAddIn.KillerAddInState AddInState {
            get {
                return (_bPageShowing == true) ? KillerAddIn.KillerAddInState.Active : KillerAddIn.KillerAddInState.Inactive;
            }
            set {
                ShowPage(value == KillerAddIn.KillerAddInState.Active);
            }
        }
        #endregion

        #region IKillerAddInDetail
        public string HelpPage
        {
            get {
                return "GameFast";
            }
        }

        /// <summary>
        /// Returns the path unchanged.
        /// </summary>
        public string PreprocessHelpFilePath(string strHelpFilePath)
        {
            return strHelpFilePath;
        }

        #endregion

        /// <summary>
        /// Showing clears the palette, reloads data and, only when the service is connected, starts
        /// polling and refreshes at once; hiding just asks the worker to stop.
        /// </summary>
        public void ShowPage(bool bShow) {
            _bPageShowing = bShow;
            if(_bPageShowing) {
                SeriesPaletteColorManager.Clear();
                InitializeDataOnServiceConnection();
                if(_IPrivoTia.ServiceConnected()) {
                    StartBackgroundThread();
                    UpdateAll();
                }
            } else {
                StopBackgroundThread();
            }
        }

        /// <summary>
        /// The poll interval is requested until a call succeeds; after a failure the default
        /// constant is used and the request is repeated on the next call.
        /// </summary>
        private void InitializeDataOnServiceConnection() {
            FillGridOfServices();
            if(_bPollIntervalRetrieved == false) {
                _bPollIntervalRetrieved = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);
                if(_bPollIntervalRetrieved == false) {
                    _iPollInterval = Constants.DefatulPollInterval;
                }
            }
        }

        /// <summary>
        /// Rebuilds the stop dictionary from the current category's stored list. If the service
        /// list cannot be read, the dictionary stays empty. Names go in through Add, so two entries
        /// that differ only in letter case would throw.
        /// </summary>
        private void RefreshData() {
            _dictionaryServiceNameToStopAction.Clear();

            if(_IPrivoTia != null) {
                if(_IPrivoTia.ServiceManager.GetWin32ServiceList(false, out _listWin32ServiceInfo)) {
                    List<IGroupBoostActionInfo> listGroupBoostActionInfo = null;
                    _IPrivoTia.GroupBoostManager.GetBoostedGroupCategoryActionList(GetCurrentCategoryName(), out listGroupBoostActionInfo);
                    foreach(IGroupBoostActionInfo groupBoostActionInfo in listGroupBoostActionInfo) {
                        _dictionaryServiceNameToStopAction.Add(groupBoostActionInfo.ServiceName.ToLower(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Sends the complete set rather than a change: every key in the stop dictionary becomes
        /// one entry with a disabled start type and a stopped state for the given category, and the
        /// manager receives that full list.
        /// </summary>
        private void UpdateWin32ServicesControlByCategoryStatusRules(string strCategory) {
            List<IGroupBoostActionInfo> listGroupBoostActionInfo = new List<IGroupBoostActionInfo>();

            foreach(string strServiceName in _dictionaryServiceNameToStopAction.Keys) {
                listGroupBoostActionInfo.Add(
                                                GroupBoostActionInfoFactory.CreateGroupBoostActionInfo(
                                                    strCategory,
                                                    strServiceName,
                                                    MibeNo.ServiceStart.SERVICESTART_DISABLED,
                                                    MibeNo.ServiceState.SERVICESTATE_STOPPED,
                                                    false
                                                )
                );
            }

            _IPrivoTia.GroupBoostManager.SetBoostedGroupCategoryActionList(strCategory, listGroupBoostActionInfo);
        }

        /// <summary>
        /// Reloads the stop set, then builds one row per service not on the exclude list, ticked
        /// when its lowercase name is in the set. Display names map back to services; a repeated
        /// display name keeps the last service seen.
        /// </summary>
        private void FillGridOfServices() {
            RefreshData();

            bool bStopOnPriority = false;

            List<ServiceActiveGridViewDataItem> listServiceActiveGridViewDataItem = new List<ServiceActiveGridViewDataItem>();
            _dictionaryServiceDisplayNameToServiceInfo.Clear();

            foreach(IWin32ServiceInfo win32ServiceInfo in _listWin32ServiceInfo) {
                if(_dictExcludeList.ContainsKey(win32ServiceInfo.Name.ToLower()) == false) {
                    ServiceActiveGridViewDataItem.GBType gbType = GetServiceType(win32ServiceInfo.Name);
                    bStopOnPriority = _dictionaryServiceNameToStopAction.ContainsKey(win32ServiceInfo.Name.ToLower());
                    listServiceActiveGridViewDataItem.Add(
                                                          new ServiceActiveGridViewDataItem(bStopOnPriority, win32ServiceInfo.DisplayName, win32ServiceInfo.Description, gbType)
                    );
                    _dictionaryServiceDisplayNameToServiceInfo[win32ServiceInfo.DisplayName] = win32ServiceInfo;
                }
            }

            // Runs before the sort, which does not change the count.
            UpdateOptimizationsText();

            // Orders rows by their Type caption using string CompareTo; rows with equal captions
            // may change order, since List.Sort is not stable.
            listServiceActiveGridViewDataItem.Sort(delegate (ServiceActiveGridViewDataItem first, ServiceActiveGridViewDataItem second) {
                return first.Type.CompareTo(second.Type);
            }
            );

            // The same BindingList instance is refilled rather than replaced, so the grid keeps
            // the list it is bound to; the range test in GridView1_CellValueChanging also uses its
            // count.
            _listServiceActiveGridViewDataItem.Clear();
            listServiceActiveGridViewDataItem.ForEach(delegate (ServiceActiveGridViewDataItem item) {
                _listServiceActiveGridViewDataItem.Add(item);
            }
            );
            gridControl1.DataSource = _listServiceActiveGridViewDataItem;
        }

        /// <summary>
        /// Repeats the grid fill from the constructor, then syncs the controls to the stored state.
        /// </summary>
        private void Page_GroupBoost_Load(object sender, EventArgs e) {
            FillGridOfServices();
            UpdateUI();
        }

        /// <summary>
        /// Caption texts change only when the application mode differs from the last one seen; the
        /// field starts empty, so the first call always sets them.
        /// </summary>
        private void UpdateUI() {
            string strApplicationMode = ApplicationModeUtils.GetApplicationMode();
            if(_strApplicationMode != strApplicationMode) {
                _strApplicationMode = strApplicationMode;
                if(ApplicationModeUtils.GetApplicationMode() == "Gaming") {
                    labelControl2.Text = Resources.strGameFast;
                    checkEdit_Auto.Text = Resources.strGameFastAuto;

                } else {
                    labelControl2.Text = Resources.strCreateFast;
                    checkEdit_Auto.Text = Resources.strCreateFastAuto;
                }
            }

            UpdateOptimizationWheels();
            labelControl_AvailableColor.BackColor = Utils.GetColorForIndexFromListBox(listBoxMemoryColors, 1);
            labelControl_FreedColor.BackColor = Utils.GetColorForIndexFromListBox(listBoxMemoryColors, 2);

            // Marks these writes as coming from code, so the Toggled and CheckedChanged handlers
            // skip calling the manager.
            _bUpdating = true;
            // Auto states tick the check box and on states turn the switch on; e.g. AUTO_ON shows
            // the switch on and the box ticked, MANUAL_OFF shows both cleared.
            switch(_groupBoostEnabledState) {
            case MibeNo.GroupBoostState.GROUPBOOSTSTATE_AUTO_OFF:
                toggleSwitch_GroupBoost.IsOn = false;
                checkEdit_Auto.Checked = true;
                break;
            case MibeNo.GroupBoostState.GROUPBOOSTSTATE_AUTO_ON:
                toggleSwitch_GroupBoost.IsOn = true;
                checkEdit_Auto.Checked = true;
                break;
            case MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF:
                toggleSwitch_GroupBoost.IsOn = false;
                checkEdit_Auto.Checked = false;
                break;
            case MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_ON:
                toggleSwitch_GroupBoost.IsOn = true;
                checkEdit_Auto.Checked = false;
                break;
            }
            _bUpdating = false;
        }

        private void UpdateAll() {
            UpdateUI();
        }

        /// <summary>
        /// Keeps the host's main window as the owner for the confirmation dialog; the result is
        /// always true.
        /// </summary>
        public bool Initialize(IKillerAddInHost IkillerAddInHost, IPrivoTia IprivoTia) {
            if(IkillerAddInHost != null) {
                _formParent = IkillerAddInHost.MainWindow as Form;
            }

            return true;
        }

        /// <summary>
        /// Clears every boosted group in the manager, then reloads the grid so the rows show the
        /// cleared set.
        /// </summary>
        private void simpleButton_Reset_Click(object sender, EventArgs e) {
            _IPrivoTia.GroupBoostManager.ClearBoostedGroups();
            FillGridOfServices();
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_ExField1.ExField1_GroupBoost, ETW_ExField2.ExField2_GroupBoost_ResetApplications, ETW_EventID.GroupBoostResetServices);
        }

        /// <summary>
        /// Skipped during UpdateUI; otherwise the switch sets manual on or manual off, replacing an
        /// auto state if one was set.
        /// </summary>
        private void toggleSwitch_GroupBoost_Toggled(object sender, EventArgs e) {
            if(_bUpdating == false) {
                MibeNo.GroupBoostState groupBoostEnabledState = MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF;
                if(toggleSwitch_GroupBoost.IsOn == true) {
                    groupBoostEnabledState = MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_ON;
                }
                _IPrivoTia.GroupBoostManager.SetGroupBoostEnabledState(groupBoostEnabledState);
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_ExField1.ExField1_GroupBoost, ETW_ExField2.ExField2_GroupBoost_GameFastToggled, ETW_EventID.GroupBoostToggled,0, (int)groupBoostEnabledState);
            }
        }

        /// <summary>
        /// Ticking sets auto off and unticking sets manual off, so either change leaves an off
        /// state.
        /// </summary>
        private void checkEdit_Auto_CheckedChanged(object sender, EventArgs e) {
            if(_bUpdating == false) {
                MibeNo.GroupBoostState groupBoostEnabledState = MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF;
                if(checkEdit_Auto.Checked) {
                    groupBoostEnabledState = MibeNo.GroupBoostState.GROUPBOOSTSTATE_AUTO_OFF;
                } else {
                    groupBoostEnabledState = MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF;
                }
                _IPrivoTia.GroupBoostManager.SetGroupBoostEnabledState(groupBoostEnabledState);
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(ETW_ExField1.ExField1_GroupBoost, ETW_ExField2.ExField2_GroupBoost_GameFastAutoToggled, ETW_EventID.GroupBoostAutoToggled, 0, (checkEdit_Auto.Checked) ? 1 : 0);
            }
        }

        /// <summary>
        /// In the on states the wheel holds two slices, freed MB and installed MB, coloured from
        /// list entries 2 and 1, with freed GB in the centre. In any other state it shows one full
        /// slice in colour 0 and zero counts. The title label's colour is reused for the wheel
        /// text.
        /// </summary>
        private void UpdateOptimizationWheels() {
            System.Drawing.Color color = labelControl2.ForeColor;
            if(_groupBoostEnabledState == MibeNo.GroupBoostState.GROUPBOOSTSTATE_AUTO_ON || _groupBoostEnabledState == MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_ON) {

                coloredWheel_Memory.ItemCount = 2;
                // _iNumberConversionUnits is 2^30, so a freed count of 2147483648 gives 2048 MB in the
                // wheel and "2.0" in the text.
                coloredWheel_Memory.SetItemNumbers(new int[] { (int)(_lMemoryStatistics / (_iNumberConversionUnits / 1024)), (int)_lMemoryTotalInMB });
                coloredWheel_Memory.Text = (((float)_lMemoryStatistics) / ((float)_iNumberConversionUnits)).ToString("0.0");
                coloredWheel_Memory.SetItemColor(1, Utils.GetColorForIndexFromListBox(listBoxMemoryColors, 2), Color.Transparent);
                coloredWheel_Memory.SetItemColor(0, Utils.GetColorForIndexFromListBox(listBoxMemoryColors, 1), Color.Transparent);
                coloredWheel_Memory.TextColor = color;
                labelControl_GBFreed.Text = (((float)_lMemoryStatistics) / ((float)_iNumberConversionUnits)).ToString("0.0");
                // Integer division runs before formatting, so 16000 MB gives 15 and shows "15.0";
                // the decimal digit is always zero.
                labelControl_TotalMemory.Text = (_lMemoryTotalInMB / 1024).ToString("0.0");

                UpdateOptimizationsText();
            } else {
                coloredWheel_Memory.ItemCount = 1;
                coloredWheel_Memory.SetItemNumbers(new int[] { 100 });
                coloredWheel_Memory.Text = "0";
                coloredWheel_Memory.SetItemColor(0, Utils.GetColorForIndexFromListBox(listBoxMemoryColors, 0), Color.Transparent);
                coloredWheel_Memory.TextColor = color;
                labelControl_GBFreed.Text = "0.0";
                labelControl_TotalMemory.Text = (_lMemoryTotalInMB / 1024).ToString("0.0");

                labelControl_ServicesCount.Text = "0";
            }
        }

        /// <summary>
        /// Recomputed on every repaint, so the wheel follows the latest stored statistics.
        /// </summary>
        private void Page_GroupBoost_Paint(object sender, PaintEventArgs e) {
            UpdateOptimizationWheels();
        }

        /// <summary>
        /// Clicking a section background moves focus to the title label, taking it away from the
        /// switch, check box or grid.
        /// </summary>
        private void RemoveFocusOnClick(object sender, EventArgs e) {
            labelControl2.Focus();
        }

        /// <summary>
        /// Static, so all page instances share these sets; each constructor clears and refills
        /// them.
        /// </summary>
        static private System.Collections.Generic.Dictionary<string, bool> _dictExcludeList = new System.Collections.Generic.Dictionary<string, bool>();

        static private System.Collections.Generic.Dictionary<string, bool> _dictIncludeListRecommendations = new System.Collections.Generic.Dictionary<string, bool>();
        static private System.Collections.Generic.Dictionary<string, bool> _dictIncludeListSystemServices = new System.Collections.Generic.Dictionary<string, bool>();
        static private System.Collections.Generic.Dictionary<string, bool> _dictIncludeListThirdPartyServices = new System.Collections.Generic.Dictionary<string, bool>();
        static private System.Collections.Generic.Dictionary<string, bool> _dictIncludeListUpdateServices = new System.Collections.Generic.Dictionary<string, bool>();

        protected bool _bPageShowing = false;
        private ZaldeLio.IPrivoTia _IPrivoTia = null;
        private bool _bPollIntervalRetrieved = false;
        /// <summary>
        /// Milliseconds to sleep between polls, set by InitializeDataOnServiceConnection.
        /// </summary>
        private int _iPollInterval;

        private List<IWin32ServiceInfo> _listWin32ServiceInfo;

        /// <summary>
        /// Written by the worker's loop and read by the UI methods; starts as manual off.
        /// </summary>
        private MibeNo.GroupBoostState _groupBoostEnabledState = MibeNo.GroupBoostState.GROUPBOOSTSTATE_MANUAL_OFF;
        private Form _formParent = null;
        /// <summary>
        /// True only while UpdateUI writes the switch and check box.
        /// </summary>
        private bool _bUpdating = false;
        #region Skip Categories
        /// <summary>
        /// Category names sent to the manager; GetCategoryName picks one from the application mode.
        /// </summary>
        public const string GBCATEGORY_APPLICATIONMODE_GAMING = "Games";
        public const string GBCATEGORY_APPLICATIONMODE_CREATOR = "Creator";
        #endregion

        #region Monitoring
        private KillerUtils.KillerBackgroundWorker _backgroundWorker = new KillerUtils.KillerBackgroundWorker();
        private int _iCPUStatistics = -1;
        /// <summary>
        /// Freed memory, treated as bytes by the conversion in UpdateOptimizationWheels; -1 until a
        /// switch into an on state reads it.
        /// </summary>
        private long _lMemoryStatistics = -1;
        /// <summary>
        /// Installed memory in MB, or 0 if the read in the constructor threw.
        /// </summary>
        private long _lMemoryTotalInMB;

        private System.ComponentModel.BindingList<ServiceActiveGridViewDataItem> _listServiceActiveGridViewDataItem = new System.ComponentModel.BindingList<ServiceActiveGridViewDataItem>();
        /// <summary>
        /// Lowercase names of services to stop in the current category; only the keys matter.
        /// </summary>
        private Dictionary<string, bool> _dictionaryServiceNameToStopAction = new Dictionary<string, bool>();
        /// <summary>
        /// Display name to service, rebuilt with each grid fill.
        /// </summary>
        private Dictionary<string, IWin32ServiceInfo> _dictionaryServiceDisplayNameToServiceInfo = new Dictionary<string, IWin32ServiceInfo>();
        /// <summary>
        /// Last application mode seen by UpdateUI.
        /// </summary>
        private String _strApplicationMode = "";
        private int _iNumberConversionUnits = (int)Math.Pow(2, 30);
        #endregion

        /// <summary>
        /// Parameterless callback type used with BeginInvoke.
        /// </summary>
        private delegate void InvokeDelegate();
    }
}
