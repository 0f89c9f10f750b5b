/*
 * Keeps a string-keyed pool of reusable bandwidth objects and provides WinForms dialog helpers
 * that read settings from an IPrivoTia service, show them in modal forms, and write changes back.
 * The pool moves objects between an alive map and a free map. A freed object can be revived under
 * the same key or recycled for a new key, and the free map is trimmed once it grows past a limit.
 * The dialog classes load their data first, either in the constructor or in an Initialize step.
 * They then show the form through DialogUtils.ShowDialog, which dims the parent with a translucent
 * overlay, and on OK push edited values back, while the network list instead runs a speed test
 * whenever one of its row buttons is clicked. Speed-test results flow from SetNetworkSettings into
 * INetworkInfo and are saved to the service only when that object reports itself dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using System.Text.RegularExpressions;
using ZaldeLio;
using PriraRio;
using SpeedtestCustom;
using System.Drawing;
using DevExpress.LookAndFeel;

using DevExpress;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace ObriVik
{
    /// <summary>
    /// Pairs a pooled object with the moment it entered the free map; the cache sorts free entries
    /// by this time to pick which ones to recycle or drop.
    /// </summary>
    class ApplicationBWCObjectAndTimeFreed<T> where T : IDisposable
    {
        public T applicationBWC { get; set; }
        public DateTime dateTimeFreed { get; set; }
    }

    /// <summary>
    /// Three maps are kept in step: key to live object, key to freed object with its time, and
    /// object back to the key it was last stored under. The reverse map lets a recycled object be
    /// removed from the free map by object rather than by key. It relies on T's equality, which is
    /// reference equality unless T overrides it.
    /// </summary>
    class ApplicationBWCObjectCache<T> : IApplicationBWCObjectCache<T> where T : PriraRio.IImageAppBandwidth, IDisposable, new()
    {
        const int _iInitialSizeOfCache = 100;
        /// <summary>
        /// Trim threshold: GarbageCollect acts only when the free map holds more than this many
        /// entries, for example 701, and then removes _iChunkSizeToFree of them, leaving 601.
        /// </summary>
        const int _iMAXSizeFreeCache = 700;
        const int _iChunkSizeToFree = 100;

        Dictionary<String, T> _dictionaryStringToApplicationBWC_Alive = new Dictionary<string, T>();
        Dictionary<String, ApplicationBWCObjectAndTimeFreed<T>> _dictionaryStringToApplicationBWC_Free = new Dictionary<string, ApplicationBWCObjectAndTimeFreed<T>>();
        Dictionary<T, String> _dictionaryApplicationBWCToString = new Dictionary<T, string>();

        /// <summary>
        /// Pre-fills the free map with 100 fresh objects under the keys "0" to "99", each stamped
        /// with the construction time, so the first requests for new keys reuse these instead of
        /// allocating.
        /// </summary>
        public ApplicationBWCObjectCache()
        {
            for (int i = 0; i < _iInitialSizeOfCache; i++)
            {
                T t = new T();
                _dictionaryApplicationBWCToString.Add(t, i.ToString());
                _dictionaryStringToApplicationBWC_Free.Add(i.ToString(), new ApplicationBWCObjectAndTimeFreed<T>() { applicationBWC = t, dateTimeFreed = DateTime.Now });
            }
        }

        /// <summary>
        /// Removes an object from the free map by looking up the key it was stored under; an object
        /// with no reverse entry is left untouched.
        /// </summary>
        private void DeleteFromFree(T t)
        { 
            string key = "";
            if(_dictionaryApplicationBWCToString.TryGetValue(t, out key))
            {
                _dictionaryStringToApplicationBWC_Free.Remove(key);                
                _dictionaryApplicationBWCToString.Remove(t);
            }
        }

        /// <summary>
        /// The comparer orders entries by dateTimeFreed newest first, so list[0] is the entry freed
        /// most recently. That object is unlinked from both the free map and the reverse map and
        /// handed to the caller. Returns default(T) when the free map is empty, which
        /// GetApplicationBWC treats as the signal to allocate.
        /// </summary>
        private T RemoveApplicationBWC_OldestFree()
        {
            T t = default(T);
            if (_dictionaryStringToApplicationBWC_Free.Count() > 0)
            {                
                // Copies the values so the sort does not touch the dictionary being modified
                // afterwards by DeleteFromFree.
                var list = _dictionaryStringToApplicationBWC_Free.Values.ToList();
                list.Sort(delegate (ApplicationBWCObjectAndTimeFreed<T> obj1, ApplicationBWCObjectAndTimeFreed<T> obj2)
                {
                    return obj2.dateTimeFreed.CompareTo(obj1.dateTimeFreed);
                });

                t = list[0].applicationBWC;
                DeleteFromFree(t);
            }
            return t;
        }

        /// <summary>
        /// Called after every FreeApplicationBWC. It sorts the free entries with the same
        /// newest-first comparer and unlinks the first _iChunkSizeToFree of them from the free and
        /// reverse maps.
        /// </summary>
        private void GarbageCollect()
        {   
            if(_dictionaryStringToApplicationBWC_Free.Count() > _iMAXSizeFreeCache)
            {
                var list = _dictionaryStringToApplicationBWC_Free.Values.ToList();
                list.Sort(delegate (ApplicationBWCObjectAndTimeFreed<T> obj1, ApplicationBWCObjectAndTimeFreed<T> obj2)
                 {
                     return obj2.dateTimeFreed.CompareTo(obj1.dateTimeFreed);
                 });

                for (int i = 0; i < _iChunkSizeToFree; i++)
                {
                    T t = list[i].applicationBWC;
                    DeleteFromFree(t);
                }
            }
        }

        /// <summary>
        /// Returns the live object for strKey if there is one. Otherwise, when bCreateIfNotFound is
        /// set, it first revives an object freed under the same key, keeping its contents. Failing
        /// that, it takes a recycled free object and calls Clear on it, or allocates a new one when
        /// the pool is empty. With bCreateIfNotFound false and no live entry, the result is
        /// default(T).
        /// </summary>
        public T GetApplicationBWC(string strKey, bool bCreateIfNotFound = true)
        {
            T t = default(T);
            if(!_dictionaryStringToApplicationBWC_Alive.TryGetValue(strKey, out t))
            {
                if(bCreateIfNotFound)
                {                    
                    ApplicationBWCObjectAndTimeFreed<T> o = null;
                    // if exist in free list remove from free and move to alive
                    if(_dictionaryStringToApplicationBWC_Free.TryGetValue(strKey, out o))
                    {
                        t = o.applicationBWC;
                        _dictionaryStringToApplicationBWC_Free.Remove(strKey);
                        // The reverse map still points this object at strKey from when it was
                        // first stored, so only the two forward maps change here.
                        _dictionaryStringToApplicationBWC_Alive.Add(strKey, o.applicationBWC);
                    }
                    // else remove the last free and move to alive
                    else 
                    {
                        t = RemoveApplicationBWC_OldestFree();
                        if(t == null)
                        {
                            t = new T();
                        }
                        else
                        {
                            // A recycled object carries data from its previous key, so it is reset
                            // before being registered under strKey.
                            t.Clear();
                        }
                        _dictionaryStringToApplicationBWC_Alive.Add(strKey, t);
                        // Registers the new key so a later recycle can find this object's free-map
                        // entry through DeleteFromFree.
                        _dictionaryApplicationBWCToString.Add(t, strKey);
                    }                   
                }
            }            
            return t;
        }

        /// <summary>
        /// Moves the live object for strKey into the free map stamped with the current time, so a
        /// later GetApplicationBWC for the same key gets it back intact. An unknown key leaves the
        /// maps unchanged, but trimming still runs.
        /// </summary>
        public void FreeApplicationBWC(string strKey)
        {
            T t = default(T);
            if(_dictionaryStringToApplicationBWC_Alive.TryGetValue(strKey, out t))
            {
                _dictionaryStringToApplicationBWC_Alive.Remove(strKey);
                _dictionaryStringToApplicationBWC_Free.Add(strKey, new ApplicationBWCObjectAndTimeFreed<T>() { applicationBWC = t, dateTimeFreed = DateTime.Now });
            }
            GarbageCollect();
        }
        /// <summary>
        /// Disposes every object in both the alive and free maps, then empties all three maps.
        /// After this the pool holds nothing, and the next request for a new key allocates.
        /// </summary>
        public void Clear()
        {
            foreach (var item in _dictionaryStringToApplicationBWC_Alive.Values)
            {
                if (item != null)
                    item.Dispose();
            }
            foreach (var item in _dictionaryStringToApplicationBWC_Free.Values)
            {
                if (item != null && item.applicationBWC != null)
                    item.applicationBWC.Dispose();                
            }

            _dictionaryStringToApplicationBWC_Alive.Clear();
            _dictionaryStringToApplicationBWC_Free.Clear();
            _dictionaryApplicationBWCToString.Clear();
        }
    }

    public class DialogUtils
    {
        /// <summary>
        /// Covers the parent's client area with a translucent overlay before showing the form
        /// modally, then closes the overlay. For a parent whose client area starts at screen point
        /// (100, 50) and measures 800 by 600, the overlay is placed at (100, 50) with size 800 by
        /// 600.
        /// </summary>
        internal static DialogResult ShowDialog(Form form, Form formParent)
        {
            DialogResult dialogResult = DialogResult.Cancel;            

            // RectangleToScreen converts the client area to screen coordinates, which the overlay
            // needs because it is a top-level window placed manually.
            Rectangle rect = formParent.RectangleToScreen(formParent.ClientRectangle);
            using (TranslucentForm translucentForm = new TranslucentForm())
            {
                // Owning the overlay by the parent keeps it above the parent; the modal form
                // opened next is centred on the same parent.
                translucentForm.Owner = formParent;
                translucentForm.StartPosition = FormStartPosition.Manual;
                translucentForm.Location = new Point(rect.X, rect.Y);
                translucentForm.Size = new Size(rect.Width, rect.Height);
                translucentForm.Show();

                form.StartPosition = FormStartPosition.CenterParent;
                dialogResult = form.ShowDialog(formParent);

                translucentForm.Close();                
            }

            return dialogResult;
        }

        public static DialogResult ShowMessageBox(string strMessage)
        {
            return ShowMessageBox(null, strMessage);
        }
        public static DialogResult ShowMessageBox(Form formParent, string strMessage)
        {
            return ShowMessageBox(formParent, strMessage, new DialogResult[]
            {
                DialogResult.OK,
                DialogResult.Cancel
            });
        }

        /// <summary>
        /// Shows a DevExpress message box with the given buttons and returns the button the user
        /// chose. The first button in buttonArray is the default. The caption is the entry
        /// assembly's AssemblyProduct value, or empty when there is no entry assembly or no such
        /// attribute.
        /// </summary>
        public static DialogResult ShowMessageBox(Form formParent, string strMessage, params DialogResult[] buttonArray)
        {
            string strProduct = "";
            // GetEntryAssembly can return null, for example when the process was started from
            // unmanaged code; the caption then stays empty.
            Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();
            if (assembly != null) //normal app
            {
                //Uses [Assembly: AssemblyProduct()] attribute
                object[] o = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (o != null && o.Length > 0)
                {
                    strProduct = ((AssemblyProductAttribute)o[0]).Product;
                }
                if (string.IsNullOrEmpty(strProduct))
                {
                    strProduct = string.Empty;
                }
            }

            DevExpress.XtraEditors.XtraMessageBoxArgs args = new DevExpress.XtraEditors.XtraMessageBoxArgs();
            args.Buttons = buttonArray;
            args.Caption = strProduct;
            args.DefaultButtonIndex = 0;
            args.Owner = formParent;
            args.Text = strMessage;
            // HTML-style text is enabled, so markup in strMessage is rendered rather than shown
            // literally.
            args.AllowHtmlText = DevExpress.Utils.DefaultBoolean.True;


            DialogResult dlgResult = DialogResult.Cancel;

            using (DevExpress.XtraEditors.XtraMessageBoxForm xtraMessageBoxForm = new DevExpress.XtraEditors.XtraMessageBoxForm())
            {
                // Caps the box at half the primary screen width, for example 960 pixels on a
                // 1920-pixel display, so long messages wrap instead of stretching across the
                // screen.
                xtraMessageBoxForm.MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width / 2,
                    Screen.PrimaryScreen.Bounds.Height);
                xtraMessageBoxForm.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.Shadow;
                xtraMessageBoxForm.Font = new Font("Segoe UI Semilight", 10F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                xtraMessageBoxForm.StartPosition = FormStartPosition.CenterParent;
                dlgResult = xtraMessageBoxForm.ShowMessageBoxDialog(args);
            }


            return dlgResult;
        }

        /// <summary>
        /// Picks a currently connected network and runs the speed-test flow on it. It matches by
        /// Name first, then by DisplayName, and falls back to the first connected network when
        /// neither matches. Returns false without showing anything when no network is connected,
        /// otherwise the result of the INetworkInfo overload.
        /// </summary>
        public static bool SetNetworkSettings(IPrivoTia IprivoTia, Form formParent, string strNetworkName)
        {
            bool bRet = false;

            // Go find INetworkInfo for this network name
            INetworkInfo foundKnetworkInfo = null;
            List<INetworkInfo> listKnetworkInfo = IprivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
            if(listKnetworkInfo != null && listKnetworkInfo.Count > 0)
            {                
                // Match NetworkName (SSID or Reg network name)
                foundKnetworkInfo = listKnetworkInfo.Find(x => x.Name == strNetworkName);
                if(foundKnetworkInfo == null)
                {
                    // Match DisplayName (Network Name)
                    foundKnetworkInfo = listKnetworkInfo.Find(x => x.DisplayName == strNetworkName);
                    if (foundKnetworkInfo == null)
                    {
                        foundKnetworkInfo = listKnetworkInfo.First();
                    }
                }
            }

            // Found a connected network?
            if(foundKnetworkInfo != null)
            {                
                bRet = SetNetworkSettings(IprivoTia, formParent, foundKnetworkInfo);
            }

            return bRet;                    
        }

        /// <summary>
        /// Runs a speed test seeded with the network's current limits and stores the measured
        /// values on networkInfo. It logs one event per direction and, if the object is dirty,
        /// saves the limits through NetworkManager. The return value is true only when that save
        /// succeeds, so a successful test on a non-dirty network still returns false. A null
        /// network or service shows a no-connection message and returns false.
        /// </summary>
        public static bool SetNetworkSettings(IPrivoTia IprivoTia, Form formParent, INetworkInfo networkInfo)
        {
            bool bRet = false;
            bool bUpdated = false;

            if (networkInfo == null || IprivoTia == null)
            {
                ShowMessageBox(ObriVik.Properties.Resources.strNoNetworkConnection);
                return bUpdated;
            }           

            String strURL;
            // The speed-test page depends on the application mode: only the exact string "Gaming"
            // selects the gaming address, and every other mode uses the standard one.
            if(ApplicationModeUtils.GetApplicationMode() == "Gaming")
            {
                strURL = "http://gaming.speedtest-portal.example/";
            }
            else
            {
                strURL = "https://standard.speedtest-portal.example/";
            }

            // Centre of the parent window in screen coordinates, passed to the speed test as its
            // position; a parent at (200, 100) sized 800 by 600 gives (600, 400).
            int x = formParent.Location.X + (formParent.Width / 2);
            int y = formParent.Location.Y + ( formParent.Height / 2);

            Int64 iUpBitsPerSec;
            Int64 iDownBitsPerSec;

            // Get net info current bandwidth up/down 
            bool connected = networkInfo.Connected;
            // If the current limits cannot be read, no test runs, no event is logged and the
            // method returns false.
            bRet = IprivoTia.NetworkManager.GetCurrentUploadDownloadLimits(networkInfo, out iUpBitsPerSec, out iDownBitsPerSec);
            if (bRet)
            {
                // Note: In iUpBitsPerSec and iDownBitsPerSec are input as well as output
                bRet = SpeedTest.Run(formParent, x, y,
                    formParent.BackColor.A,
                    formParent.BackColor.R,
                    formParent.BackColor.G,
                    formParent.BackColor.B,
                    formParent.ForeColor.A,
                    formParent.ForeColor.R,
                    formParent.ForeColor.G,
                    formParent.ForeColor.B, strURL, false, connected, ref iUpBitsPerSec, ref iDownBitsPerSec);

                if (bRet)
                {
                    networkInfo.BandwidthUp = iUpBitsPerSec;
                    networkInfo.BandwidthDown = iDownBitsPerSec;
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.GeneralMenu, (Int32)UXAction.GeneralMenuSpeedTest, (Int32)UXResult.Successful, iDownBitsPerSec, networkInfo.BandwidthDown, (Int32)UXAction.GeneralMenuSpeedTestDownload);
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.GeneralMenu, (Int32)UXAction.GeneralMenuSpeedTest, (Int32)UXResult.Successful, iUpBitsPerSec, networkInfo.BandwidthUp, (Int32)UXAction.GeneralMenuSpeedTestUpload);

                    if (networkInfo.Dirty)
                    {
                        bUpdated = IprivoTia.NetworkManager.SetNetworkInfoLimits(networkInfo);
                        if (bUpdated)
                        {
                            // Clearing the flag after a successful save stops a later call from
                            // writing the same limits again.
                            networkInfo.Dirty = false;
                        }
                    }
                }
                else
                {
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.GeneralMenu, (Int32)UXAction.GeneralMenuSpeedTest, (Int32)UXResult.Failed);
                }
            }

            return bUpdated;
        }

        internal static void NetworkInterfaceList(IPrivoTia IprivoTia, Form formParent)
        {            
            NetworkInterfaceListDialog dialog = new NetworkInterfaceListDialog(IprivoTia, formParent);
            dialog.ShowDialog();
        }

        /// <summary>
        /// The analysis form is disposed when the using block ends, after the modal dialog has
        /// closed.
        /// </summary>
        internal static void WifiChannelAnalysisDialog(IPrivoTia IprivoTia, Form formParent, WifiChannelAnalysisData wifiChannelAnalysisData, MibeNo.APBand band)
        {
            using (WifiChannelAnalysis wifiChannelAnalysis = new WifiChannelAnalysis(wifiChannelAnalysisData))
            {
                wifiChannelAnalysis.Band = band;
                ShowDialog(wifiChannelAnalysis, formParent);
            }
        }

        internal static void ConfigureWin32ServicesControlByPriority(IPrivoTia IprivoTia, Form formParent)        
        {
            Win32ServicesControlByPrioritytDialog win32ServicesControlByPriorityDialog = new Win32ServicesControlByPrioritytDialog(IprivoTia, formParent);
            win32ServicesControlByPriorityDialog.ShowDialog();
        }
    }

    /// <summary>
    /// Edits rules that stop chosen Windows services while connections of a given priority are
    /// active and restart them afterwards. Each priority is stored in the service as two rules, one
    /// for the connection count going from 0 to 1 and one for it going from 1 to 0. In memory they
    /// are held as a single map from priority to the list of service names.
    /// </summary>
    class Win32ServicesControlByPrioritytDialog
    {
        IPrivoTia _IPrivoTia;

        List<IWin32ServiceInfo> _listWin32ServiceInfo;

        /// <summary>
        /// Priority to the names of services stopped when that priority's first connection starts;
        /// filled by Initialize and handed to the form, which may replace it.
        /// </summary>
        Dictionary<int, List<string>> _dictionaryPriorityToServiceToStopList = new Dictionary<int, List<string>>();

        Form _formParent;

        internal Win32ServicesControlByPrioritytDialog(IPrivoTia IprivoTia, Form formParent)
        {
            _IPrivoTia = IprivoTia;
            _formParent = formParent;
        }

        /// <summary>
        /// Rebuilds the priority map from the stored rules. Only rules with CurrentPortCount 1 and
        /// PreviousPortCount 0 (the stop-on-first-connection half) are read, because the restart
        /// half names the same services. The map is cleared first so repeated calls do not
        /// accumulate entries. The service list is refreshed only when the service is present and
        /// the list call succeeds.
        /// </summary>
        private void Initialize()
        {
            _dictionaryPriorityToServiceToStopList.Clear();
            if (_IPrivoTia != null && _IPrivoTia.ServiceManager.GetWin32ServiceList(false, out _listWin32ServiceInfo))
            {                
                // Decompose Key: Priority Value1: CurrentPortCount, Value2: PreviousPortCount rules
                _IPrivoTia.ActivityManager.GetPriorityConnectionCountTriggeredRules(out List<Tuple<IPriorityConnectionCountTriggeredInfo, List<IServiceActionInfo>>> listPriorityConnectionCountTriggeredRules);
                foreach (var item in listPriorityConnectionCountTriggeredRules)
                {
                    if(item.Item1.CurrentPortCount == 1 && item.Item1.PreviousPortCount == 0)
                    {
                        foreach (var serviceActionInfo in item.Item2)
                        {
                            if(!_dictionaryPriorityToServiceToStopList.ContainsKey(item.Item1.Priority))
                            {
                                _dictionaryPriorityToServiceToStopList[item.Item1.Priority] = new List<string>();
                            }
                            _dictionaryPriorityToServiceToStopList[item.Item1.Priority].Add(serviceActionInfo.Name);
                        }                        
                    }
                }
            }            
        }

        /// <summary>
        /// Replaces all stored rules with those described by the map. For each priority it creates
        /// a (priority, 1, 0) rule that stops the listed services and a (priority, 0, 1) rule that
        /// starts them again. A priority with an empty list still gets both rules, with no actions.
        /// </summary>
        private void UpdateWin32ServicesControlByPrioiryStatusRules(Dictionary<int, List<string>> dictionaryPriorityToServiceToStopList)
        {
            // delete all
            _IPrivoTia.ActivityManager.ClearPriorityConnectionCountTriggeredRules();

            IPriorityConnectionCountTriggeredInfo priorityConnectionCountTriggeredInfoOnStartConnection = null;
            IPriorityConnectionCountTriggeredInfo priorityConnectionCountTriggeredInfoOnEndOfLastConnection = null;

            List<IServiceActionInfo> listServiceActionInfoStopServices = new List<IServiceActionInfo>();
            List<IServiceActionInfo> listServiceActionInfoStartServices = new List<IServiceActionInfo>();

            // Create the rules based on variables previously set
            foreach (var priority in dictionaryPriorityToServiceToStopList.Keys)
            {                
                priorityConnectionCountTriggeredInfoOnStartConnection = PriorityConnectionCountTriggeredInfoFactory.CreatePriorityConnectionCountTriggeredInfo(priority, 1, 0);
                priorityConnectionCountTriggeredInfoOnEndOfLastConnection = PriorityConnectionCountTriggeredInfoFactory.CreatePriorityConnectionCountTriggeredInfo(priority, 0, 1);

                // The two action lists are shared across priorities and emptied at the start of
                // each iteration so one priority's services do not carry over to the next.
                listServiceActionInfoStopServices.Clear();
                listServiceActionInfoStartServices.Clear();
                List<string> listStrService = dictionaryPriorityToServiceToStopList[priority];
                foreach (var strService in listStrService)
                {
                    listServiceActionInfoStopServices.Add(ServiceActionFactory.CreateServiceAction(strService, MibeNo.ServiceState.SERVICESTATE_STOPPED, true));
                    listServiceActionInfoStartServices.Add(ServiceActionFactory.CreateServiceAction(strService, MibeNo.ServiceState.SERVICESTATE_RUNNING, true));
                }

                _IPrivoTia.ActivityManager.SetPriorityConnectionCountTriggeredRule(priorityConnectionCountTriggeredInfoOnStartConnection, listServiceActionInfoStopServices);
                _IPrivoTia.ActivityManager.SetPriorityConnectionCountTriggeredRule(priorityConnectionCountTriggeredInfoOnEndOfLastConnection, listServiceActionInfoStartServices);
            }
        }

        internal DialogResult ShowDialog()
        {
            // The form offers priorities 1 to 6; the map may hold only some of them.
            int[] priorities = new int[] { 1, 2, 3, 4, 5, 6 };

            Initialize();
            Win32ServicesControlByPrioiryStatus win32ServicesControlByPrioiryStatus = new Win32ServicesControlByPrioiryStatus(priorities, _dictionaryPriorityToServiceToStopList, _listWin32ServiceInfo);
            win32ServicesControlByPrioiryStatus.ResetToDefaults += Dialog_ResetToDefaults;

            DialogResult result = DialogUtils.ShowDialog(win32ServicesControlByPrioiryStatus, _formParent);
            // Stored rules are rewritten only on OK, from the map the form exposes after editing;
            // any other result leaves the service untouched.
            if (result == DialogResult.OK)
            {
                UpdateWin32ServicesControlByPrioiryStatusRules(win32ServicesControlByPrioiryStatus.DictionaryPriorityToServiceToStopList);
            }

            return result;
        }

        /// <summary>
        /// Handles the form's reset request by clearing every stored rule in the service and
        /// reloading the map. The map is then pushed back into the form and redrawn. Cancel is
        /// disabled because the stored rules are already gone at this point, so closing the form
        /// cannot bring them back.
        /// </summary>
        private void Dialog_ResetToDefaults(object sender, MivaVio.DataEventArgs<bool> e)
        {
            if (_IPrivoTia != null)
            {
                _IPrivoTia.ActivityManager.ClearPriorityConnectionCountTriggeredRules();
            }
            Initialize();

            IWin32ServicesControlByPrioiryStatus win32ServicesControlByPrioiryStatus = sender as IWin32ServicesControlByPrioiryStatus;
            if (win32ServicesControlByPrioiryStatus != null)
            {
                win32ServicesControlByPrioiryStatus.DictionaryPriorityToServiceToStopList = _dictionaryPriorityToServiceToStopList;
                win32ServicesControlByPrioiryStatus.Initialize();
                win32ServicesControlByPrioiryStatus.EnableCancelButton(false);
            }
        }
    }

    /// <summary>
    /// Lists every known network with its upload and download limits and lets the user run a speed
    /// test per network from the list.
    /// </summary>
    class NetworkInterfaceListDialog
    {
        List<INetworkInfo> _listNetworkInfo;
        IPrivoTia _IPrivoTia;

        List<NetworkInterfaceSpeedDetail> _listNetworkInterfaceSpeedDetail = new List<NetworkInterfaceSpeedDetail>();
        
        Form _formParent;

        internal NetworkInterfaceListDialog(IPrivoTia IprivoTia, Form formParent)
        {
            _IPrivoTia = IprivoTia;
            _formParent = formParent;
            if (IprivoTia != null)
            {
                _listNetworkInfo = IprivoTia.NetworkManager.GetNetworkInfoList();
                if(_listNetworkInfo != null)
                {
                    foreach(var item in _listNetworkInfo)
                    {
                        if(item != null)
                        {
                            // A limit of -1 is shown as the not-set text rather than being
                            // formatted; any other value goes through
                            // DisplayStringFromBitsPerSecond.
                            string strUploadBandwidth = item.BandwidthUp != -1 ? Utils.DisplayStringFromBitsPerSecond(item.BandwidthUp) : ObriVik.Properties.Resources.strNotSet;
                            string strDownloadBandwidth = item.BandwidthDown != -1 ? Utils.DisplayStringFromBitsPerSecond(item.BandwidthDown) : ObriVik.Properties.Resources.strNotSet;
                            _listNetworkInterfaceSpeedDetail.Add(new NetworkInterfaceSpeedDetail(item.DisplayName, 
                                                                 strUploadBandwidth, strDownloadBandwidth));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The list form is disposed when the using block ends; only the OK result is logged as an
        /// event.
        /// </summary>
        internal DialogResult ShowDialog()
        {
            DialogResult dialogResult = DialogResult.Cancel;
            using (NetworkInterfaceList nilDialog = new NetworkInterfaceList(_listNetworkInterfaceSpeedDetail))
            {
                nilDialog.ButtonClicked += nilDialog_ButtonClicked;
                
                dialogResult = DialogUtils.ShowDialog(nilDialog, _formParent);

                if (dialogResult == DialogResult.OK)
                {
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.UpDownBandwidthDialog, (Int32)UXAction.UpDownBandwidthDialogOK, (Int32)UXResult.Successful);
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// The event value carries the display name of the row whose button was clicked. The
        /// matching network goes through SetNetworkSettings, and the row's texts are refreshed only
        /// when new limits were saved. The click is logged whether or not a network matched or the
        /// test ran.
        /// </summary>
        private void nilDialog_ButtonClicked(object sender, MivaVio.DataEventArgs<string> strKey)
        {
            if(_listNetworkInfo != null)
            {
                INetworkInfo networkInfo = _listNetworkInfo.Find(x => x.DisplayName == strKey.Value);
                if (networkInfo != null)
                {
                    bool bSet = DialogUtils.SetNetworkSettings(_IPrivoTia, _formParent, networkInfo);
                    if (bSet && _listNetworkInterfaceSpeedDetail != null)
                    {
                        NetworkInterfaceSpeedDetail networkInterfaceSpeedDetail = _listNetworkInterfaceSpeedDetail.Find(x => x.NetworkName == networkInfo.DisplayName);
                        networkInterfaceSpeedDetail.UploadSpeed = Utils.DisplayStringFromBitsPerSecond(networkInfo.BandwidthUp);
                        networkInterfaceSpeedDetail.DownloadSpeed = Utils.DisplayStringFromBitsPerSecond(networkInfo.BandwidthDown);
                    }
                }
            }

            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.UpDownBandwidthDialog, (Int32)UXAction.UpDownBandwidthDialogOpenFromButton, (Int32)UXResult.Clicked);            
        }        
    }

    /// <summary>
    /// Lets the user reorder categories and sends changed priorities back to the service. The
    /// constructor snapshots the category list together with each category's original priority.
    /// </summary>
    class EditCategoryOrder
    {
        ZaldeLio.IPrivoTia _IPrivoTia;
        readonly object _oLockListCategoryInfo = new object();
        List<ICategoryInfo> _listCategoryInfo = new List<ICategoryInfo>();
        Dictionary<string, int> _dictCategoryNameToPriority = new Dictionary<string, int>(); // knowing modifeied values are NOT saved to service

        Form _formParent;

        internal EditCategoryOrder(ZaldeLio.IPrivoTia IprivoTia, Form formParent)
        {
            _IPrivoTia = IprivoTia;
            _formParent = formParent;
            if(IprivoTia != null)
            {
                List<ICategoryInfo> listCategoryInfo;
                bool bRet = _IPrivoTia.CategoriesManager.GetCategoryList(out listCategoryInfo);
                if(bRet)
                {
                    lock(_oLockListCategoryInfo)
                    {
                        // Copies the list returned by the service so the form works on its own
                        // list; the copy is made under the lock that ShowDialog also takes.
                        _listCategoryInfo = new List<ICategoryInfo>(listCategoryInfo);
                    }
                    // Records each category's priority as loaded; ShowDialog compares against
                    // these values to find which categories changed.
                    listCategoryInfo.ForEach(item => _dictCategoryNameToPriority[item.Name] = item.Priority);
                }
            }
        }        

        /// <summary>
        /// Shows the ordering form and, on OK, updates only categories whose priority differs from
        /// the loaded value. For example, a category loaded at priority 3 and moved to 1 is sent,
        /// while one still at 3, or one not in the loaded map, is skipped.
        /// </summary>
        internal DialogResult ShowDialog()
        {
            DialogResult dialogResult = DialogResult.Cancel;

            CategoryOrder categoryOrder = null;
            lock (_oLockListCategoryInfo)
            {
                categoryOrder = new CategoryOrder(_IPrivoTia, _listCategoryInfo, false);
            }
            if (categoryOrder != null)
            {
                dialogResult = DialogUtils.ShowDialog(categoryOrder, _formParent);
                if (dialogResult == DialogResult.OK)
                {
                    var lst = categoryOrder.ListCategories;
                    if (_IPrivoTia != null && lst != null)
                    {
                        // Updates are sent on a separate thread started here; the method does not
                        // wait for it, so the dialog result and the success event come back before
                        // the updates finish.
                        System.Threading.Thread thread = new System.Threading.Thread(() =>
                        {
                            lst.ForEach(item =>
                            {
                                int k;
                                if (_dictCategoryNameToPriority.TryGetValue(item.Name, out k) && item.Priority != k)
                                {
                                    _IPrivoTia.CategoriesManager.UpdateCategory(item);
                                }
                            });
                        });
                        thread.Start();

                        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.CategoryDialog, (Int32)UXAction.CategoryDialogDone, (Int32)UXResult.Successful);
                    }
                }
                else
                {
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.CategoryDialog, (Int32)UXAction.CategoryDialogDone, (Int32)UXResult.Failed);
                }
            }
            return dialogResult;
        }
    }

    /// <summary>
    /// Lets the user assign a recently seen domain, or one typed in, to a category, and stores the
    /// pair as a shared process-domain rule.
    /// </summary>
    class AddDomainToCategory
    {
        ZaldeLio.IPrivoTia _IPrivoTia;

        List<string> _listCategories = new List<string>();
        List<string> _listDomains = new List<string>();
        /// <summary>
        /// Maps the display names shown in the form back to internal category names.
        /// </summary>
        Dictionary<string, string> _mapCategoryDisplayNameToName = new Dictionary<string, string>();

        Form _formParent;

        internal AddDomainToCategory(ZaldeLio.IPrivoTia IprivoTia, Form formParent)
        {
            _IPrivoTia = IprivoTia;
            _formParent = formParent;

            if (IprivoTia != null)
            {
                // Recent domains are sorted alphabetically for display; categories load only when
                // this call succeeds.
                bool bRet = _IPrivoTia.RulesManager.GetRecentDomainList(out _listDomains);
                _listDomains.Sort();

                if (bRet)
                {
                    List<ICategoryInfo> listCategoryInfo = new List<ICategoryInfo>();
                    bRet = _IPrivoTia.CategoriesManager.GetCategoryList(out listCategoryInfo);
                    if (bRet)
                    {
                        listCategoryInfo.ForEach(item =>
                        {
                            string strDisplayName = CategoriesPageLogic.GetCategoryDisplayNameByName(item.Name);
                            // Skips categories with no display name, internal names beginning with
                            // "__", and "UserDefined". Dictionary.Add throws if two kept
                            // categories share a display name.
                            if (strDisplayName != "" && !item.Name.StartsWith("__") && item.Name != "UserDefined")
                            {
                                _listCategories.Add(strDisplayName);
                                _mapCategoryDisplayNameToName.Add(strDisplayName, item.Name);
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// The form calls ValidateDomain to check the typed text. After OK the text is normalised
        /// again and the chosen display name is turned back into a category name. Text with no
        /// usable host saves nothing and logs nothing.
        /// </summary>
        internal DialogResult ShowDialog()
        {
            AddDomain addDomain = new AddDomain(_listDomains, _listCategories, ValidateDomain);
            
            DialogResult dialogResult = DialogUtils.ShowDialog(addDomain, _formParent);
            if (dialogResult == DialogResult.OK)
            {
                string strDomain = GetValidDomain(addDomain.Domain);
                string strCategoryName = CategoriesPageLogic.GetCategoryNameByDisplayName(addDomain.Category);
                if (strDomain != "")
                {
                    IProcessDomainInfo processDomain = ProcessDomainInfoFactory.CreateProcessDomainInfo(strDomain, strCategoryName, ProcessDomainType.SHARED);
                    _IPrivoTia.RulesManager.UpdateRule(processDomain);

                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.AddDomainDialog, (Int32)UXAction.AddDomainDialogDone, (Int32)UXResult.Successful);
                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.AddDomainDialog, (Int32)UXAction.AddDomainDialogDone, (Int32)UXResult.Successful);
                }
            }
            else
            {
                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData((Int32)UXDataPage.AddDomainDialog, (Int32)UXAction.AddDomainDialogDone, (Int32)UXResult.Failed);
            }

            return dialogResult;
        }

        private string GetValidDomain(string strURL)
        {
            string strDomain = "";
            if (!strURL.StartsWith("http://") && !strURL.StartsWith("https://"))
            {
                strURL = "http://" + strURL;
            }
            bool bMaybeFQDN = false;
            if (Uri.TryCreate(strURL, UriKind.Absolute, out Uri uri))
            {
                // site should have at least one dot
                bMaybeFQDN = uri.Host.Contains(".");
                if (bMaybeFQDN)
                {
                    strDomain = uri.Host;
                }
            }

            return strDomain;
        }

        /// <summary>
        /// Validation callback for the form: text is accepted when GetValidDomain finds a host
        /// containing a dot.
        /// </summary>
        public bool ValidateDomain(string strDomain)
        {
            string strValidDomain = GetValidDomain(strDomain);
            return strValidDomain != "";
        }
    }
}
