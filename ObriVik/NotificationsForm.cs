/*
 * Shows a borderless dialog that summarizes the activity log: a colored wheel counts informational
 * events by type, and a scrollable panel lists the notifications that still need the user to act,
 * each with buttons and an optional checkbox. A background worker, started on Load and cancelled
 * on FormClosing, reports progress once per poll interval, and each progress report calls FillData
 * to rebuild both views from ActivityLog.Default. FillData reuses panel controls keyed by
 * recommendation text plus button captions, adding new ones and removing any no longer listed.
 * Button clicks and checkbox changes go through public static handlers that parse action IDs out
 * of the event text, then change settings, connect to an access point or open a settings page,
 * taking the services and parent form as parameters instead of reading instance fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KillerBase;
using ZaldeLio;

using KillerUtils;
using KillerTypes;
using PriraRio;
using KillerAddIn;

namespace ObriVik
{
    public partial class NotificationsForm : DevExpress.XtraEditors.XtraForm
    {
        private IKillerAddInHost _IKillerAddInHost = null;
        /// <summary>
        /// Service object used for the poll interval, automatic-connect configuration, bandwidth
        /// control and access point lists; the constructor rejects null for it.
        /// </summary>
        private ZaldeLio.IPrivoTia _IPrivoTia = null;
        /// <summary>
        /// Maps each action-needed event shown in the panel to the control displaying it; cleared
        /// and refilled on every FillData pass.
        /// </summary>
        private Dictionary<IActivityLogEvent, ActionItemControl> _dictActivityLogEventToActionItemControl = new Dictionary<IActivityLogEvent, ActionItemControl>();
        /// <summary>
        /// Panel controls that are currently shown, keyed by (recommendation text, button
        /// captions). The custom comparer is required because string[] compares by reference, so a
        /// freshly built key on each refresh would otherwise never find the existing control.
        /// </summary>
        private Dictionary<Tuple<string, string[]>, ActionItemControl> _dictActionItemControlsVisible = new Dictionary<Tuple<string, string[]>, ActionItemControl>(new RecommendationKeyComparer());
        /// <summary>
        /// Drives the periodic refresh; it never touches controls itself and only raises progress
        /// reports, which run FillData in the ProgressChanged handler.
        /// </summary>
        private KillerBackgroundWorker _backgroundWorker = new KillerBackgroundWorker();

        /// <summary>
        /// Delay passed to Thread.Sleep between refreshes, so it is read as milliseconds; the
        /// constructor sets it to five times the configured or default interval.
        /// </summary>
        private int _iPollInterval = 0;
        /// <summary>
        /// Starts false on every new form, so the constructor always asks the configuration manager
        /// for the interval.
        /// </summary>
        private bool _bPollIntervalRetrieved = false;

        /// <summary>
        /// Parent passed to ShowDialog; button handlers forward it as the owner for any dialog or
        /// settings page they open, and it stays null if the form is shown some other way.
        /// </summary>
        private Form _formParent = null;

        /// <summary>
        /// Single placeholder row shown when nothing needs action; created on first use and reused
        /// afterwards, with no click or check handlers attached.
        /// </summary>
        private ActionItemControl _actionItemControlNoIssues = null;
        /// <summary>
        /// How long a handled notification row is frozen after its action runs: 60000 ms, i.e. 60
        /// seconds.
        /// </summary>
        private const int _iFreezeMilliseconds = 60000;

        public NotificationsForm(ZaldeLio.IPrivoTia IprivoTia, KillerAddIn.IKillerAddInHost IkillerAddInHost)
        {
            // Only the service object is checked; the add-in host may be null.
            if (IprivoTia == null)
            {
                throw new System.ArgumentNullException();
            }
            _IPrivoTia  = IprivoTia;
            _IKillerAddInHost = IkillerAddInHost;
            InitializeComponent();
            // Removes the sample row the designer placed in the panel, so the panel holds only
            // rows that FillData adds.
            xtraScrollableControl1.Controls.Clear();

            DevExpressControlUtils.EnrolControlsInAutoForegroundColorUpdate(this);

            // Gives the six wheel slots (0 to 5) the colors listed in the hidden optimization
            // color list box, with transparent as the second color; the list box holds six
            // entries, one per slot.
            coloredWheelWithItems.SetItemColor(0, Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 0), Color.Transparent);
            coloredWheelWithItems.SetItemColor(1, Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 1), Color.Transparent);
            coloredWheelWithItems.SetItemColor(2, Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 2), Color.Transparent);
            coloredWheelWithItems.SetItemColor(3, Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 3), Color.Transparent);
            coloredWheelWithItems.SetItemColor(4, Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 4), Color.Transparent);
            coloredWheelWithItems.SetItemColor(5, Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 5), Color.Transparent);

            if (!_bPollIntervalRetrieved)
            {
                // GetPollInterval writes the interval into the field and returns whether it
                // succeeded; on failure the default constant replaces whatever was written.
                _bPollIntervalRetrieved = _IPrivoTia.ConfigurationManager.GetPollInterval(out _iPollInterval);
                if (!_bPollIntervalRetrieved)
                {
                    _iPollInterval = Constants.DefatulPollInterval; // failed to get actual value.  use default
                }
            }
            // Stretches the refresh period: for example, an interval of 1000 becomes a 5000 ms
            // sleep between refreshes.
            _iPollInterval = _iPollInterval * 5; // need to poll less for notification

            // Cancellation must be enabled for CancelAsync in FormClosing to be accepted, and
            // progress reporting must be enabled for ReportProgress in DoWork to be allowed.
            _backgroundWorker.WorkerSupportsCancellation = true;
            _backgroundWorker.WorkerReportsProgress = true;
            _backgroundWorker.DoWork += BackgroundWorker_DoWork;
            _backgroundWorker.ProgressChanged += BackgroundWorker_ProgressChanged;

        }

        /// <summary>
        /// Equality for panel keys: strings must match and button caption arrays must hold the same
        /// items in the same order. Two null arrays count as equal, while a null and a non-null
        /// array do not.
        /// </summary>
        private class RecommendationKeyComparer : IEqualityComparer<Tuple<string, string[]>>
        {
            public bool Equals(Tuple<string, string[]> x, Tuple<string, string[]> y)
            {
                if ((x == null) || (y == null))
                {
                    // When either tuple is null, they are equal only if both are null.
                    return x == y;
                }
                if ((x.Item2 == null) || (y.Item2 == null))
                {
                    // Reached when at least one array is null; reference equality then holds only
                    // if both arrays are null.
                    return (x.Item1 == y.Item1) && (x.Item2 == y.Item2);
                }
                return (x.Item1 == y.Item1) && x.Item2.SequenceEqual(y.Item2);
            }

            public int GetHashCode(Tuple<string, string[]> obj)
            {
                // Hashes only the text part, so keys that differ only in captions share a bucket
                // and are told apart by Equals; a null tuple or null text hashes to 0.
                return ((obj == null) || (obj.Item1 == null)) ? 0 : obj.Item1.GetHashCode();
            }
        }

        private void StartBackgroundThread()
        {
            {
                // Called from Load; calling RunWorkerAsync again while the worker is still busy
                // would throw.
                _backgroundWorker.RunWorkerAsync();
            }
        }

        private void StopBackgroundThread()
        {
            {
                // Only requests cancellation; DoWork sees it the next time it checks its loop
                // condition, which can be up to one full sleep later.
                _backgroundWorker.CancelAsync();
            }
        }

        private void BackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on each progress report, which DoWork raises once before every sleep, so the
            // first refresh happens as soon as the worker starts.
            FillData();
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            KillerBackgroundWorker bw = sender as KillerBackgroundWorker;

            if (bw != null)
            {
                // Loops until CancelAsync is called; cancellation is checked only here, between a
                // report and the next sleep.
                while (!bw.CancellationPending)
                {
                    try
                    {
                        // Any exception from reporting or sleeping is swallowed and the loop
                        // continues, so one failure never stops the polling.
                        bw.ReportProgress(0);
                        System.Threading.Thread.Sleep(_iPollInterval);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        public DialogResult ShowDialog(Form formParent)
        {
            _formParent = formParent;
            return DialogUtils.ShowDialog(this, _formParent);
        }

        //
        // flatten the list of activities by grouping activities by type, and counting the number of instances of each type of activity
        //
        private Dictionary<long, Tuple<IActivityLogEvent, int>> GetGroupActivities(List<IActivityLogEvent> listActivities, bool bIncludeBlanks)
        {
            // Keyed by EventType; each value holds the last matching event seen for that type and
            // how many matched. For example, three events of type 7 produce the entry 7 → (third
            // event, 3).
            Dictionary<long, Tuple<IActivityLogEvent, int>> dictResult = new Dictionary<long, Tuple<IActivityLogEvent, int>>();

            foreach (IActivityLogEvent activity in listActivities)
            {
                // only group activities that are information
                if ((activity.EventCategory != ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED) && ((activity.ToString() != "") || bIncludeBlanks))
                {
                    Tuple<IActivityLogEvent, int> itemTuple;
                    if (dictResult.TryGetValue(activity.EventType, out itemTuple))
                    {
                        // Replaces the stored event with the current one, so the representative is
                        // the last of its type in list order, and adds one to the count.
                        dictResult[activity.EventType] = new Tuple<IActivityLogEvent, int>(activity, itemTuple.Item2 + 1); ;
                    }
                    else
                    {
                        dictResult.Add(activity.EventType, new Tuple<IActivityLogEvent, int>(activity, 1));                        
                    }
                }
            }
            return dictResult;
        }

        /// <summary>
        /// Returns the trimmed text before the first recommendation separator, or the whole trimmed
        /// string when there is none. Event text is laid out as text, separator, button captions,
        /// separator, check option text, separator, action IDs; for example "Switch network
        /// &lt;sep&gt; Yes&lt;btn&gt;No &lt;sep&gt; Always &lt;sep&gt; 5&lt;btn&gt;x" gives "Switch
        /// network".
        /// </summary>
        public static string GetRecommendationText(string strRecommendation)
        {
            string strResult = strRecommendation;
            int iSeperatorLocation = strRecommendation.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);

            if (iSeperatorLocation >= 0)
            {
                strResult = strRecommendation.Substring(0, iSeperatorLocation);
            }

            return strResult.Trim();
        }

        /// <summary>
        /// Returns the second segment split on the button separator, so the example in
        /// GetRecommendationText gives ["Yes", "No"]. Only the segment as a whole is trimmed, not
        /// each caption, and an empty segment gives an empty array rather than one empty caption.
        /// </summary>
        public static string[] GetRecommendationActionText(string strRecommendation)
        {
            string strResult = "";
            int iSeperatorLocation = strRecommendation.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);

            if (iSeperatorLocation >= 0)
            {
                // Skips past the first separator, using its length because the separator can be
                // longer than one character.
                strResult = strRecommendation.Substring(iSeperatorLocation + Properties.Resources.strRecommendationTextActionSeparator.Length);
                iSeperatorLocation = strResult.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);
                if (iSeperatorLocation >= 0)
                {
                    strResult = strResult.Substring(0, iSeperatorLocation);
                }
            }

            strResult = strResult.Trim();

            string[] strResultArray = new string[0];
            if (strResult != "")
            {
                strResultArray = strResult.Split(new string[] { Properties.Resources.strRecommendationTextActionButtonSeparator }, StringSplitOptions.None);
            }
            return strResultArray;
        }
        /// <summary>
        /// Returns the trimmed third segment, the caption of the row's checkbox; with the example
        /// in GetRecommendationText this is "Always".
        /// </summary>
        public static string GetRecommendationActionCheckOptionText(string strRecommendation)
        {
            string strResult = "";
            int iSeperatorLocation = strRecommendation.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);

            if (iSeperatorLocation >= 0)
            {
                strResult = strRecommendation.Substring(iSeperatorLocation + Properties.Resources.strRecommendationTextActionSeparator.Length);
                iSeperatorLocation = strResult.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);
                if (iSeperatorLocation >= 0)
                {
                    strResult = strResult.Substring(iSeperatorLocation + Properties.Resources.strRecommendationTextActionSeparator.Length);
                    iSeperatorLocation = strResult.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);
                    if (iSeperatorLocation >= 0)
                    {
                        strResult = strResult.Substring(0, iSeperatorLocation);
                    }
                }
            }

            return strResult.Trim();
        }

        /// <summary>
        /// Returns the action IDs from whatever follows the third separator, one per button caption
        /// position. With the example in GetRecommendationText, "5&lt;btn&gt;x" gives [5, -1].
        /// </summary>
        public static int[] GetRecommendationActionActionID(string strRecommendation)
        {
            string strResult = "";
            int iSeperatorLocation = strRecommendation.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);

            if (iSeperatorLocation >= 0)
            {
                strResult = strRecommendation.Substring(iSeperatorLocation + Properties.Resources.strRecommendationTextActionSeparator.Length);
                iSeperatorLocation = strResult.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);
                if (iSeperatorLocation >= 0)
                {
                    strResult = strResult.Substring(iSeperatorLocation + Properties.Resources.strRecommendationTextActionSeparator.Length);
                    iSeperatorLocation = strResult.IndexOf(Properties.Resources.strRecommendationTextActionSeparator);
                    if (iSeperatorLocation >= 0)
                    {
                        // No further separator is searched for, so everything after the third
                        // separator is treated as the ID list.
                        strResult = strResult.Substring(iSeperatorLocation + Properties.Resources.strRecommendationTextActionSeparator.Length);
                    }
                }
            }
            strResult = strResult.Trim();

            int[] iResultArray = new int[0];
            string[] strResultStringArray = new string[0];
            if (strResult != "")
            {
                strResultStringArray = strResult.Split(new string[] { Properties.Resources.strRecommendationTextActionButtonSeparator }, StringSplitOptions.None);
                iResultArray = new int[strResultStringArray.Length];

                int iResult = -1;
                for (int iLoop = 0; iLoop < strResultStringArray.Length; ++iLoop)
                {
                    iResult = -1;
                    // An empty or unparsable entry leaves -1, which matches no action case in the
                    // click and check handlers; entries are trimmed before parsing, so " 5 "
                    // parses as 5.
                    if ((strResultStringArray[iLoop] != "") && !Int32.TryParse(strResultStringArray[iLoop].Trim(), out iResult))
                    {
                        iResult = -1;
                    }
                    iResultArray[iLoop] = iResult;
                }
            }
            return iResultArray;
        }

        private void FillData()
        {
            // Both halves below work from this one snapshot, so the wheel and the panel describe
            // the same set of events.
            List<IActivityLogEvent> listActivities = ActivityLog.Default.GetActivities();
            {
                // Blank-text events are left out of the wheel, and action-needed events are never
                // counted here.
                Dictionary<long, Tuple<IActivityLogEvent, int>> dictEventGroups = GetGroupActivities(listActivities, false);
                List<Tuple<IActivityLogEvent, int>> listActivityEvents = dictEventGroups.Values.ToList();

                if (listActivityEvents != null)
                {
                    listActivityEvents.Sort((Tuple<IActivityLogEvent, int> first, Tuple<IActivityLogEvent, int> second) =>
                    {
                        // Arguments are swapped to sort by count from highest to lowest; List.Sort
                        // is not stable, so the order of equal counts can vary between refreshes.
                        return second.Item2.CompareTo(first.Item2); // sort in descending order
                    });
                    int iOtherBucket = 0;
                    // The array starts as all zeros, so slots without a group show 0.
                    int iItemCount = coloredWheelWithItems.ItemCount;
                    int[] iNumbersArray = new int[iItemCount];
                    // Fills slots in order of count until the slots or the groups run out.
                    for (int iLoop = 0; iLoop < (Math.Min(iItemCount, listActivityEvents.Count())); ++iLoop)
                    {
                        coloredWheelWithItems.SetItemTitle(iLoop, listActivityEvents[iLoop].Item1.ToString());
                        iNumbersArray[iLoop] = listActivityEvents[iLoop].Item2;
                    }
                    if (listActivityEvents.Count() > iItemCount)
                    {
                        // Starts at the last slot, so the group that would have gone there is
                        // folded into the total too. For example, with 6 slots and counts 9, 7, 5,
                        // 4, 3, 2, 2, 1, slots 0 to 4 show 9, 7, 5, 4, 3 and the last slot shows 2
                        // + 2 + 1 = 5 under the Other title.
                        for (int iLoop = iItemCount - 1; iLoop < listActivityEvents.Count(); ++iLoop)
                        {
                            iOtherBucket += listActivityEvents[iLoop].Item2;
                        }
                        coloredWheelWithItems.SetItemTitle(iItemCount - 1, Properties.Resources.strActivityGroupOther);
                        iNumbersArray[iItemCount - 1] = iOtherBucket;
                    }

                    // Sets the whole array on every pass, which clears counts left over from an
                    // earlier refresh with more groups.
                    coloredWheelWithItems.SetItemNumbers(iNumbersArray); // always do this, so that we erase values that are no longer on screen
                }
            }
            _dictActivityLogEventToActionItemControl.Clear();

            {
                // Passing true drops action-needed events whose text is empty, so every row has a
                // recommendation to show.
                List<IActivityLogEvent> listNotificationsNeedingUserAction = GetActiveNotificationEventsNeedsUserAction(listActivities, true);
                // Layout is suspended while rows are moved, added and removed, and resumed once at
                // the end of this block.
                xtraScrollableControl1.SuspendLayout();
                // AutoScrollPosition.Y is zero or negative when scrolled, so starting from it
                // places the rows relative to the scrolled content rather than the visible top.
                int iYPosition = xtraScrollableControl1.AutoScrollPosition.Y;
                // Copy of the visible rows; each row still in use is taken out, and whatever
                // remains at the end is removed from the panel.
                Dictionary<Tuple<string, string[]>, ActionItemControl> dictSave = new Dictionary<Tuple<string, string[]>, ActionItemControl>(_dictActionItemControlsVisible, new RecommendationKeyComparer());
                if (listNotificationsNeedingUserAction.Count > 0)
                {
                    foreach (IActivityLogEvent activityEvent in listNotificationsNeedingUserAction)
                    {
                        ActionItemControl controlForActivityEvent = null;
                        // Looks up an existing row for this recommendation text and button
                        // captions, so a recommendation that stays active keeps its control across
                        // refreshes.
                        _dictActionItemControlsVisible.TryGetValue(new Tuple<string, string[]>(GetRecommendationText(activityEvent.ToString()), GetRecommendationActionText(activityEvent.ToString())), out controlForActivityEvent);
                        if (controlForActivityEvent == null)
                        {
                            controlForActivityEvent = new ActionItemControl();
                            _dictActionItemControlsVisible[new Tuple<string, string[]>(GetRecommendationText(activityEvent.ToString()), GetRecommendationActionText(activityEvent.ToString()))] = controlForActivityEvent;
                            // Handlers are attached only when a row is created; reused rows keep
                            // the handlers attached the first time.
                            controlForActivityEvent.eventButtonClicked += ActionItemControl_ButtonClicked;
                            controlForActivityEvent.eventCheckChanged += ActionItemControl_CheckChanged;
                            xtraScrollableControl1.Controls.Add(controlForActivityEvent);
                        }
                        else
                        {
                            // This row is still needed, so it must not be removed with the
                            // leftovers.
                            dictSave.Remove(new Tuple<string, string[]>(GetRecommendationText(activityEvent.ToString()), GetRecommendationActionText(activityEvent.ToString())));
                        }

                        // All display values are rewritten on every refresh, for new rows and
                        // reused ones alike, so they follow the latest event with the same key.
                        controlForActivityEvent.Data = activityEvent;
                        controlForActivityEvent.Text = GetRecommendationText(activityEvent.ToString());
                        controlForActivityEvent.ButtonTextArray = GetRecommendationActionText(activityEvent.ToString());
                        controlForActivityEvent.ActionIDArray = GetRecommendationActionActionID(activityEvent.ToString());
                        controlForActivityEvent.CheckBoxText = GetRecommendationActionCheckOptionText(activityEvent.ToString());
                        // For access point selector events, the checkbox shows whether an
                        // automatic-connect configuration entry already exists for this event ID,
                        // event type, network name and interface.
                        if (controlForActivityEvent.CheckboxVisible)
                        {
                            IKillerAPSelectorAccessPointEventActivityLogEvent apIKillerAPSelectorAccessPointEventActivityLogEvent = activityEvent as IKillerAPSelectorAccessPointEventActivityLogEvent;
                            if (apIKillerAPSelectorAccessPointEventActivityLogEvent != null)
                            {
                                controlForActivityEvent.Checked = AutomaticConfigurationItem.ExistsAutomaticConnectConfigItem(_IPrivoTia, (int)activityEvent.EventID, (int)activityEvent.EventType, apIKillerAPSelectorAccessPointEventActivityLogEvent.Name, apIKillerAPSelectorAccessPointEventActivityLogEvent.InterfaceGUID);
                            }
                        }
                        // Picks the severity color from the last decimal digit of the event type;
                        // for example, type 12 uses entry 2 of the severity color list.
                        Color colorIndicator = Utils.GetColorForIndexFromListBox(listBoxSeverityColors, (int)activityEvent.EventType % 10);
                        controlForActivityEvent.ColorIndicator = colorIndicator;
                        // A checked row is disabled, so its buttons cannot be pressed while the
                        // automatic option is on.
                        controlForActivityEvent.Enabled = !controlForActivityEvent.Checked;
                        // Rows take 95% of the panel width, for example 380 pixels in a 400-pixel
                        // panel, and are stacked top to bottom by their heights.
                        controlForActivityEvent.Width = (int)(xtraScrollableControl1.Width * 0.95);
                        controlForActivityEvent.Location = new Point(xtraScrollableControl1.AutoScrollPosition.X, iYPosition);
                        iYPosition = iYPosition + controlForActivityEvent.Height;
                        _dictActivityLogEventToActionItemControl[activityEvent] = controlForActivityEvent;
                    }
                }
                else
                {
                    // Created only once; later passes reuse the same control and just reposition
                    // it.
                    if (_actionItemControlNoIssues == null)
                    {
                        _actionItemControlNoIssues = new ActionItemControl();
                        _actionItemControlNoIssues.Data = null;
                        _actionItemControlNoIssues.Text = Properties.Resources.strNotificationEmptyList;
                        _actionItemControlNoIssues.ButtonVisible = new bool[] { };
                        Color colorIndicator = Utils.GetColorForIndexFromListBox(listBoxSeverityColors, 0);
                        _actionItemControlNoIssues.ColorIndicator = colorIndicator;
                    }
                    else
                    {
                        // The placeholder is still shown, so it is kept out of the removal pass
                        // below.
                        dictSave.Remove(new Tuple<string, string[]>(Properties.Resources.strNotificationEmptyList, new string[] { }));
                    }
                    _actionItemControlNoIssues.Width = (int)(xtraScrollableControl1.Width * 0.95);
                    _actionItemControlNoIssues.Location = new Point(xtraScrollableControl1.AutoScrollPosition.X, iYPosition);
                    iYPosition = iYPosition + _actionItemControlNoIssues.Height;
                    // Registered under the same key used above, so when real rows appear later it
                    // is left in dictSave and removed from the panel.
                    _dictActionItemControlsVisible[new Tuple<string, string[]>(Properties.Resources.strNotificationEmptyList, new string[] { })] = _actionItemControlNoIssues;
                    xtraScrollableControl1.Controls.Add(_actionItemControlNoIssues);
                }

                // Removes rows whose recommendation no longer appears, both from the panel and
                // from the visible-row map.
                foreach (KeyValuePair<Tuple<string, string[]>, ActionItemControl> kvp in dictSave)
                {
                    xtraScrollableControl1.Controls.Remove(kvp.Value);
                    _dictActionItemControlsVisible.Remove(kvp.Key);
                }
                xtraScrollableControl1.ResumeLayout();
            }
        }

        void ActionItemControl_CheckChanged(object sender, DataEventArgs<Object> e)
        {
            PriraRio.INotificationActionInfo controlForActivityEvent = sender as PriraRio.INotificationActionInfo;
            // Uses this form as the parent and passes the fixed value 12 as the source location,
            // which is not -1, so the shared handler records analytics.
            NotificationsForm.INotificationActionInfo_CheckChanged(_IPrivoTia, controlForActivityEvent, 12, this);
        }

        void ActionItemControl_ButtonClicked(object sender, DataEventArgs<Object> e)
        {
            PriraRio.INotificationActionInfo controlForActivityEvent = sender as PriraRio.INotificationActionInfo;
            // Uses the parent saved by ShowDialog, not this form, as the owner for any dialog the
            // action opens.
            NotificationsForm.INotificationActionInfo_ButtonClicked(_IPrivoTia, controlForActivityEvent, NotificationAction_Severity.Info, 12, _formParent);
        }

        /// <summary>
        /// Check if the value in the checkedSetting matches the toast setting: if it does not match then toggle the toast setting and perform the behavior for the toggle 
        /// </summary>
        /// <param name="IprivoTia"></param>
        /// <param name="notificationActionInfo"></param>
        private static void ToastTestAndPerformActionIfChecked(ZaldeLio.IPrivoTia IprivoTia, PriraRio.INotificationActionInfo notificationActionInfo, int iSourceEventLocation, Form formParent)
        {
            // Only access point selector events have an automatic-connect entry to compare
            // against; other events do nothing here.
            IKillerAPSelectorAccessPointEventActivityLogEvent activityEvent = notificationActionInfo.Data as IKillerAPSelectorAccessPointEventActivityLogEvent;
            if (activityEvent != null)
            {
                bool bExist = AutomaticConfigurationItem.ExistsAutomaticConnectConfigItem(IprivoTia, (int)activityEvent.EventID, (int)activityEvent.EventType, activityEvent.Name, activityEvent.InterfaceGUID);
                // Runs before INotificationActionInfo_CheckChanged changes the configuration; if
                // it ran afterwards, the entry would already match the checkbox and no change
                // would be detected.
                if (bExist != notificationActionInfo.Checked)
                {
                    if (notificationActionInfo.Checked)
                    {
                        // Turning the option on also performs the row's button action once right
                        // away; -1 keeps that call from recording its own analytics.
                        NotificationsForm.INotificationActionInfo_ButtonClicked(IprivoTia, notificationActionInfo, NotificationAction_Severity.Info, -1, formParent);
                    }

                    if (iSourceEventLocation != -1)
                    {
                        // Records the old state (whether the entry existed) and the new state (the
                        // checkbox value).
                        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, (int)Analytics_Category.eSettingsChanged, (int)Analytics_Action.eNotificationCheckboxAutomaticConnect, bExist, notificationActionInfo.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// Sync with the stored configuration comes first, then the automatic-connect entry is
        /// added or removed to match the checkbox.
        /// </summary>
        public static void INotificationActionInfo_CheckChanged(ZaldeLio.IPrivoTia IprivoTia, PriraRio.INotificationActionInfo InotificationActionInfo, int iSourceEventLocation, Form formParent)
        {
            ToastTestAndPerformActionIfChecked(IprivoTia, InotificationActionInfo, iSourceEventLocation, formParent);

            IActivityLogEvent eventActivity = InotificationActionInfo.Data as IActivityLogEvent;
            if (eventActivity != null)
            {
                int[] iActionButtonIDArray = InotificationActionInfo.ActionIDArray;
                int iActionButtonIDClicked = -1;
                // Takes the first action ID only when there is more than one; with a single ID,
                // the value stays -1 and no case below runs.
                if (iActionButtonIDArray.Length > 1)
                {
                    iActionButtonIDClicked = iActionButtonIDArray[0]; // always first button clicked
                }

                switch (iActionButtonIDClicked)
                {
                    case KillerNotificationConstants.ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_AP_SWITCH_NEEDED_FOR_MATCHED_SSID:
                        {
                            IKillerAPSelectorAccessPointEventActivityLogEvent apSelectorEventActivity = eventActivity as IKillerAPSelectorAccessPointEventActivityLogEvent;
                            if (apSelectorEventActivity != null)
                            {
                                if (InotificationActionInfo.Checked)
                                {
                                    // Adds or removes the entry keyed by event ID, event type,
                                    // network name and interface GUID, the same key used by the
                                    // existence checks.
                                    AutomaticConfigurationItem.AddAutomaticConnectConfigItem(IprivoTia, (int)eventActivity.EventID, (int)eventActivity.EventType, apSelectorEventActivity.Name, apSelectorEventActivity.InterfaceGUID);
                                }
                                else
                                {
                                    AutomaticConfigurationItem.RemoveAutomaticConnectConfigItem(IprivoTia, (int)eventActivity.EventID, (int)eventActivity.EventType, apSelectorEventActivity.Name, apSelectorEventActivity.InterfaceGUID);
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Acts on the first pressed button that has a matching action ID. For example, clicked
        /// flags [false, true] with IDs [3, 8] select 8. Does nothing when the services object, the
        /// row or its event data is missing.
        /// </summary>
        public static void INotificationActionInfo_ButtonClicked(ZaldeLio.IPrivoTia IprivoTia, PriraRio.INotificationActionInfo InotificationActionInfo, PriraRio.NotificationAction_Severity severity, int iSourceEventLocation, Form formParent)
        {
            if ((IprivoTia != null) && (InotificationActionInfo != null))
            {
                IActivityLogEvent eventActivity = InotificationActionInfo.Data as IActivityLogEvent;
                if (eventActivity != null)
                {
                    int[] iActionButtonIDArray = InotificationActionInfo.ActionIDArray;
                    bool[] bActionButtonIDArrayClicked = InotificationActionInfo.ButtonClicked;
                    int iActionButtonIDClicked = -1;
                    if (bActionButtonIDArrayClicked.Length > 0)
                    {
                        for (int iLoop = 0; iLoop < bActionButtonIDArrayClicked.Length; ++iLoop)
                        {
                            if (bActionButtonIDArrayClicked[iLoop])
                            {
                                // A pressed button with no ID at its index ends the search with
                                // -1, so no action runs.
                                if (iActionButtonIDArray.Length <= iLoop)
                                {
                                    break;
                                }
                                else
                                {
                                    iActionButtonIDClicked = iActionButtonIDArray[iLoop];
                                    break;
                                }
                            }
                        }

                    }

                    switch (iActionButtonIDClicked)
                    {
                        case KillerNotificationConstants.ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_ALLOW_BANDWIDTH_CONTROL:
                            {
                                // Turns bandwidth control on, then changes the row to a plain
                                // notice with no buttons for the freeze period, so it cannot be
                                // pressed again.
                                IprivoTia.ConfigurationManager.SetBandwidthControlEnabled(true);
                                InotificationActionInfo.ImageIndicator = NotificationsControlLogic.GetImageIndicatorForSeverity(severity);
                                InotificationActionInfo.ButtonTextArray = new string[] { };
                                // freeze notification
                                InotificationActionInfo.Freeze(_iFreezeMilliseconds);

                                if (iSourceEventLocation != -1)
                                {
                                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, (int)Analytics_Category.eRecsAccepted, (int)Analytics_Action.eNotificationEnableBandwidthControl, false, true);
                                }
                            }
                            break;
                        case KillerNotificationConstants.ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_USER_ACTION_REQUIRED:
                            // Shows the settings page, as the notifications page does.
                            NotificationsControlLogic.INotificationActionInfo_InvokeAction(IprivoTia, iActionButtonIDClicked, iSourceEventLocation, eventActivity, formParent);
                            break;
                        case KillerNotificationConstants.ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_AP_SWITCH_NEEDED_FOR_MATCHED_SSID:
                            {
                                IKillerAPSelectorAccessPointEventActivityLogEvent apSelectorEventActivity = eventActivity as IKillerAPSelectorAccessPointEventActivityLogEvent;
                                if (apSelectorEventActivity != null)
                                {
                                    List<string> listPreferredBSSID = new List<string> { apSelectorEventActivity.BSSID };
                                    // Connects by network name and prefers the access point the
                                    // event reported. The row is then updated whether or not the
                                    // connection succeeded.
                                    bool bConnectResult = ConnectToAccessPoint(IprivoTia, apSelectorEventActivity.Name, listPreferredBSSID, apSelectorEventActivity.InterfaceGUID);

                                    InotificationActionInfo.ImageIndicator = NotificationsControlLogic.GetImageIndicatorForSeverity(severity);
                                    InotificationActionInfo.ButtonTextArray = new string[] { };
                                    // freeze notification
                                    InotificationActionInfo.Freeze(_iFreezeMilliseconds);

                                    if (iSourceEventLocation != -1)
                                    {
                                        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, (int)Analytics_Category.eRecsAccepted, (int)Analytics_Action.eNotificationConnectionToAvailableAPSelection);
                                    }
                                }
                            }
                            break;
                        case KillerNotificationConstants.ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_NDS_SET_WIRELESS_PRIORITY_BINDINGS_SSID1_SSID2_CHECKTO_ENABLE:
                            {
                                // EventParameters is a comma-separated list whose first value is
                                // taken as the interface GUID for the network settings page.
                                string[] strParameters = eventActivity.EventParameters.Split(new char[] { ',' });
                                if (strParameters.Length >= 1)
                                {
                                    string strInterfaceGUID = strParameters[0];
                                    DialogUtils.SetNetworkSettings(IprivoTia, formParent, strInterfaceGUID);

                                    if (iSourceEventLocation != -1)
                                    {
                                        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, (int)Analytics_Category.eRecsAccepted, (int)Analytics_Action.eNotificationOpenNSCACardSection);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Returns false when the services object is null or the access point list cannot be read.
        /// Otherwise it connects to the first listed access point whose SSID equals the given name
        /// and returns the result of that connect call.
        /// </summary>
        public static bool ConnectToAccessPoint(ZaldeLio.IPrivoTia IprivoTia, string strAccessPointName, List<string> listPreferredBSSID, string strInterfaceGUID)
        {
            bool bResult = false;
            List<ZaldeLio.IAccessPointInfo> aps = null;
            if (IprivoTia != null)
            {
                bResult = IprivoTia.NetworkManager.GetAvailableAccessPointList(out aps);
                ZaldeLio.IAccessPointInfo ap = (bResult && (aps != null)) ? aps.Find((ZaldeLio.IAccessPointInfo x) => { return x.SSID == strAccessPointName; }) : null;
                if (ap != null)
                {
                    bResult = IprivoTia.NetworkManager.ConnectToAccessPoint(ap, listPreferredBSSID, strInterfaceGUID);
                }
            }
            return bResult;
        }

        /// <summary>
        /// Returns at most one event per (event type, category) group in the action-needed
        /// category: the newest one. It is skipped if a later event of its EventToClear type, with
        /// the same event ID, has cleared it, or if its text is empty when bRequireActionText is
        /// set.
        /// </summary>
        public static List<IActivityLogEvent> GetActiveNotificationEventsNeedsUserAction(List<IActivityLogEvent> listActivities, bool bRequireActionText)
        {
            List<IActivityLogEvent> listResult = new List<IActivityLogEvent>();

            Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>> dictNotificationCategoryToList = ConvertActivityListToDictionary(listActivities);
            if (dictNotificationCategoryToList != null)
            {
                foreach (Tuple<long, ActivityLogEvenCategory> eventTypeCategoryPair in dictNotificationCategoryToList.Keys)
                {
                    if (eventTypeCategoryPair.Item2 == ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED)
                    {
                        List<IActivityLogEvent> listNotificationEvents = dictNotificationCategoryToList[eventTypeCategoryPair];
                        if (listNotificationEvents.Count > 0)
                        {
                            // Groups are sorted newest first by ConvertActivityListToDictionary,
                            // so index 0 is the latest event of this type.
                            IActivityLogEvent eventActive = listNotificationEvents[0];
                            bool bClearedByClearingEvent = false;
                            foreach (Tuple<long, ActivityLogEvenCategory> eventTypeCategoryPairToClear in dictNotificationCategoryToList.Keys)
                            {
                                // Only the first group found whose type equals EventToClear is
                                // examined, whatever its category.
                                if (eventTypeCategoryPairToClear.Item1 == eventActive.EventToClear)
                                {
                                    List<IActivityLogEvent> listClearingEvents;
                                    if (!dictNotificationCategoryToList.TryGetValue(eventTypeCategoryPairToClear, out listClearingEvents))
                                    {
                                        break;
                                    }
                                    foreach (IActivityLogEvent eventClear in listClearingEvents)
                                    {
                                        // Clears only when the clearing event has the same event
                                        // ID and a later timestamp. For example, a notification at
                                        // time 10 is cleared by a matching event at 12 but not by
                                        // one at 8.
                                        if ((eventClear.EventID == eventActive.EventID) && eventClear.TimeStamp > eventActive.TimeStamp)
                                        {
                                            bClearedByClearingEvent = true;
                                        }
                                    }
                                    break;
                                }
                            }
                            if (!bClearedByClearingEvent)
                            {
                                if (!bRequireActionText || (eventActive.ToString() != ""))
                                {
                                    listResult.Add(eventActive);
                                }
                            }
                        }
                    }
                }
            }
            return listResult;
        }
        /// <summary>
        /// Groups events by (event type, category); the Tuple key compares both values, so each
        /// pair gets its own list.
        /// </summary>
        private static Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>> ConvertActivityListToDictionary(List<IActivityLogEvent> listActivities)
        {
            List<IActivityLogEvent> listResult = new List<IActivityLogEvent>();
            Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>> dictResult = new Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>>();
            foreach (IActivityLogEvent eventActivity in listActivities)
            {
                long EventType = eventActivity.EventType;
                ActivityLogEvenCategory EventCategory = eventActivity.EventCategory;
                List<IActivityLogEvent> listEvents;
                if (!dictResult.TryGetValue(new Tuple<long, ActivityLogEvenCategory>(EventType, EventCategory), out listEvents))
                {
                    listEvents = new List<IActivityLogEvent>();
                    dictResult[new Tuple<long, ActivityLogEvenCategory>(EventType, EventCategory)] = listEvents;
                }
                listEvents.Add(eventActivity);
            }

            // now sort each item so that most recent comes first
            foreach (List<IActivityLogEvent> listEvents in dictResult.Values)
            {
                listEvents.Sort((IActivityLogEvent a1, IActivityLogEvent a2) =>
                {
                    // Compares a2 with a1 to sort newest first.
                    return a2.TimeStamp.CompareTo(a1.TimeStamp);
                });
            }
            return dictResult;
        }

        private void NotificationsForm_SizeChanged(object sender, EventArgs e)
        {
            // Undoes maximizing, so the form only keeps its normal size.
            if (WindowState == FormWindowState.Maximized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void NotificationsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Requests that the polling loop stop when the form closes; the worker may still be
            // sleeping when the form is gone.
            StopBackgroundThread();
        }

        private void NotificationsForm_Load(object sender, EventArgs e)
        {
            // Polling starts only once the form loads, so FillData first runs with the controls
            // already created.
            StartBackgroundThread();
        }
    }
}
