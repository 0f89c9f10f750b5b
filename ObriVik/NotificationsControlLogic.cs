/*
 * Builds the notifications panel: a colored wheel that counts recent activity-log events by type,
 * and a scrollable list of action items for events that still need the user's attention. Each
 * recommendation string is split into body text, button captions, checkbox text and numeric action
 * IDs using separator strings from the resources. Button clicks and checkbox changes on the items
 * go to static handlers. These run the chosen action (bandwidth control, a page, an access-point
 * switch or network settings), store or delete automatic-connect settings, and then mark the item
 * done and freeze it. UpdateUI refreshes the wheel first and then the list, and the filter combo
 * box sets the time cutoff that the wheel uses.
 */
using KillerAddIn;
using KillerNotificationConstants;
using ZaldeLio;
using KillerTypes;
using PriraRio;
using ObriVik.Properties;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System;
using System.Drawing;
using DevExpress.Utils.Svg;

namespace ObriVik
{
    /// <summary>
    /// Holds references to UI controls given by the caller and redraws them from
    /// ActivityLog.Default on each UpdateUI call; the static members can be called without an
    /// instance, for example by toast notifications.
    /// </summary>
    public class NotificationsControlLogic : INotificationsControlLogic
    {
        /// <summary>
        /// Required by the constructor and passed into every static handler that reaches the
        /// network or configuration managers.
        /// </summary>
        private ZaldeLio.IPrivoTia _IPrivoTia = null;
        /// <summary>
        /// Static, so one host is shared by every instance and by the static handlers; the
        /// constructor and the KillerAddinHost setter both overwrite it, and while it is null the
        /// page-show and bring-to-front steps are skipped.
        /// </summary>
        private static KillerAddIn.IKillerAddInHost _IKillerAddInHost = null;
        private System.Windows.Forms.Form _formParent = null;
        private PriraRio.IColoredWheelWithItems _IColoredWheelWithItems = null;
        /// <summary>
        /// Cleared and refilled on every list refresh, mapping each displayed active event to the
        /// control that shows it.
        /// </summary>
        private Dictionary<IActivityLogEvent, ActionItemControl> _dictActivityLogEventToActionItemControl = new Dictionary<IActivityLogEvent, ActionItemControl>();
        private DevExpress.XtraEditors.XtraScrollableControl _XtraScrollableControl = null;
        /// <summary>
        /// Telemetry source passed with filter changes; the static handlers treat -1 as "no
        /// telemetry" for most actions.
        /// </summary>
        private int _iSourceLocation = -1;
        /// <summary>
        /// 60 * 1000 = 60,000 ms, so a clicked or accepted item stays frozen for one minute.
        /// </summary>
        private const int _iFreezeMilliseconds = 60 * 1000;
        private ListBox _listBoxSeverityColors = null;
        /// <summary>
        /// Controls currently in the scrollable panel, keyed by (recommendation text, number of
        /// button captions), so an event with the same text and button count reuses its control
        /// across refreshes instead of creating a new one.
        /// </summary>
        private Dictionary<Tuple<string, int>, ActionItemControl> _dictActionItemControlsVisible = new Dictionary<Tuple<string, int>, ActionItemControl>();
        /// <summary>
        /// Placeholder item shown when nothing needs action; created once on first need and reused
        /// afterwards.
        /// </summary>
        private ActionItemControl _actionItemControlNoIssues = null;
        private DevExpress.XtraEditors.ComboBoxEdit _comboBoxEdit_FilterBy = null;

        /// <summary>
        /// IprivoTia must not be null, and comboBoxEdit_FilterBy is dereferenced unconditionally,
        /// so it must be supplied too; the wheel, list box and scrollable control may be null, and
        /// the matching parts of the work are then skipped.
        /// </summary>
        public NotificationsControlLogic(ZaldeLio.IPrivoTia IprivoTia, KillerAddIn.IKillerAddInHost IkillerAddInHost, int iSourceLocation, PriraRio.IColoredWheelWithItems icoloredWheelWithItems, ListBox listBoxOptimizationColors, ListBox listBoxSeverityColors, DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl, DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_FilterBy)
        {
            if (IprivoTia == null)
            {
                throw new ArgumentNullException();
            }

            _IPrivoTia = IprivoTia;
            _IKillerAddInHost = IkillerAddInHost;
            _iSourceLocation = iSourceLocation;
            _IColoredWheelWithItems = icoloredWheelWithItems;
            _XtraScrollableControl = xtraScrollableControl;
            _listBoxSeverityColors = listBoxSeverityColors;
            _comboBoxEdit_FilterBy = comboBoxEdit_FilterBy;

            // Wheel slots 0 to 5 take the colors at the same indexes in the optimization list box,
            // with a transparent second color; colors are set only when both the wheel and the
            // list box are given.
            if (_IColoredWheelWithItems != null && listBoxOptimizationColors != null)
            {
                // Set all colors
                _IColoredWheelWithItems.SetItemColor(0, KillerUtilities.Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 0), Color.Transparent);
                _IColoredWheelWithItems.SetItemColor(1, KillerUtilities.Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 1), Color.Transparent);
                _IColoredWheelWithItems.SetItemColor(2, KillerUtilities.Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 2), Color.Transparent);
                _IColoredWheelWithItems.SetItemColor(3, KillerUtilities.Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 3), Color.Transparent);
                _IColoredWheelWithItems.SetItemColor(4, KillerUtilities.Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 4), Color.Transparent);
                _IColoredWheelWithItems.SetItemColor(5, KillerUtilities.Utils.GetColorForIndexFromListBox(listBoxOptimizationColors, 5), Color.Transparent);
            }

            _comboBoxEdit_FilterBy.SelectedValueChanged += new EventHandler(this.comboBoxEdit_FilterBy_SelectedValueChanged);
            // Runs the handler once so the cutoff matches the combo box's initial selection; the
            // handler never reads its EventArgs, so passing null is fine.
            this.comboBoxEdit_FilterBy_SelectedValueChanged(this, null); // call for startup
        }


        /// <summary>
        /// Write-only; replaces the host seen by every instance and by the static action handlers.
        /// </summary>
        public static IKillerAddInHost KillerAddinHost
        {
            set
            {
                _IKillerAddInHost = value;
            }
        }

        /// <summary>
        /// Owner form that the instance's item handlers pass on, for example to the network
        /// settings dialog; null until it is assigned.
        /// </summary>
        public System.Windows.Forms.Form FormParent
        {
            set
            {
                _formParent = value;
            }
        }

        private object _oUIDataSync = new object();
        /// <summary>
        /// Year 1, January 1 is the smallest DateTime, so the default cutoff lets every event with
        /// a later timestamp into the wheel.
        /// </summary>
        private DateTime _dtFilterBy = new DateTime(1, 1, 1);
        /// <summary>
        /// Write-only; the value is read only by UpdateOptimizationSummary, so a new cutoff is used
        /// at the next UpdateUI.
        /// </summary>
        public DateTime FilterBy
        {
            set
            {
                _dtFilterBy = value;
            }
        }


        /// <summary>
        /// Gets class of activity with maximum count of item
        /// </summary>
        /// <param name="listActivities"></param>
        /// <param name="bIncludeBlanks"></param>
        /// <returns>List of activity class with count </returns>
        private Dictionary<long, Tuple<IActivityLogEvent, int>> GetGroupActivities(IEnumerable<IActivityLogEvent> listActivities, bool bIncludeBlanks)
        {
            // Keyed by EventType; each value holds the last matching event in enumeration order
            // and the count so far. Example: three type-5 events and two type-7 events give {5:
            // (third type-5 event, 3), 7: (second type-7 event, 2)}.
            Dictionary<long, Tuple<IActivityLogEvent, int>> dictGroupedActivities = new Dictionary<long, Tuple<IActivityLogEvent, int>>();

            foreach (IActivityLogEvent activity in listActivities)
            {
                // User-action-needed events are always left out of the wheel, and events whose
                // text is empty are left out unless bIncludeBlanks is true.
                if ((activity.EventCategory != ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED) && ((activity.ToString() != "") || (bIncludeBlanks == true)))
                {
                    Tuple<IActivityLogEvent, int> temp;
                    if (dictGroupedActivities.TryGetValue(activity.EventType, out temp))
                    {
                        // Tuples are immutable, so a new tuple replaces the old one, raising the
                        // count and keeping the latest event as the group's representative.
                        dictGroupedActivities[activity.EventType] = new Tuple<IActivityLogEvent, int>(activity, temp.Item2 + 1);
                    }
                    else
                    {
                        dictGroupedActivities.Add(activity.EventType, new Tuple<IActivityLogEvent, int>(activity, 1));
                    }
                }
            }

            return dictGroupedActivities;
        }

        /// <summary>
        /// Groups events by (EventType, EventCategory) and orders each group newest first. Tuple
        /// keys compare by value, so a tuple built fresh for the lookup finds the existing entry.
        /// </summary>
        private static Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>> ConvertActivityListToDictionary(List<IActivityLogEvent> listActivities)
        {
            List<IActivityLogEvent> listAll = new List<IActivityLogEvent>();
            Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>> dictOfListOfActivities = new Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>>();

            foreach (IActivityLogEvent eventLog in listActivities)
            {
                long lEventType = eventLog.EventType;
                ActivityLogEvenCategory enumCategory = eventLog.EventCategory;
                List<IActivityLogEvent> listActivitiesForESIAndCategory;
                if (!dictOfListOfActivities.TryGetValue(new Tuple<long, ActivityLogEvenCategory>(lEventType, enumCategory), out listActivitiesForESIAndCategory))
                {
                    listActivitiesForESIAndCategory = new List<IActivityLogEvent>();
                    dictOfListOfActivities[new Tuple<long, ActivityLogEvenCategory>(lEventType, enumCategory)] = listActivitiesForESIAndCategory;
                }
                listActivitiesForESIAndCategory.Add(eventLog);
            }

            // sort the list by time stamp
            foreach (List<IActivityLogEvent> listActivitiesForESIAndCategory in dictOfListOfActivities.Values)
            {
                // Comparing a2 to a1 sorts the timestamps in descending order, so index 0 is
                // always the most recent event of its group.
                listActivitiesForESIAndCategory.Sort(delegate (IActivityLogEvent a1, IActivityLogEvent a2)
                {
                    return a2.TimeStamp.CompareTo(a1.TimeStamp);
                });
            }
            return dictOfListOfActivities;
        }

        /// <summary>
        /// For each user-action-needed group, takes its newest event and keeps it unless a later
        /// event has cleared it. bRequireActionText drops events whose text is empty. The result
        /// follows dictionary key order and holds at most one event per (type, category) pair;
        /// UpdateRecommendationsSummary sorts it afterwards.
        /// </summary>
        public static List<IActivityLogEvent> GetActiveNotificationEventsNeedsUserAction(List<IActivityLogEvent> listActivities, bool bRequireActionText)
        {
            List<IActivityLogEvent> listActiveActivities = new List<IActivityLogEvent>();

            Dictionary<Tuple<long, ActivityLogEvenCategory>, List<IActivityLogEvent>> dictOfListOfActivities = ConvertActivityListToDictionary(listActivities);

            if (dictOfListOfActivities != null)
            {
                foreach (Tuple<long, ActivityLogEvenCategory> keyPair in dictOfListOfActivities.Keys)
                {
                    if (keyPair.Item2 == ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED)
                    {
                        List<IActivityLogEvent> listActivitiesForUserAction;
                        listActivitiesForUserAction = dictOfListOfActivities[keyPair];
                        if (listActivitiesForUserAction.Count > 0)
                        {
                            // if the ESI has been cleared, then ignore
                            IActivityLogEvent IActivityTemp = listActivitiesForUserAction[0];
                            bool bIsClear = false;

                            // Looks for a group whose EventType equals the request's EventToClear;
                            // only the first such key is examined, because the loop breaks after
                            // it whatever its category.
                            foreach (Tuple<long, ActivityLogEvenCategory> keyPairNotification in dictOfListOfActivities.Keys)
                            {
                                if (keyPairNotification.Item1 == IActivityTemp.EventToClear)
                                {
                                    List<IActivityLogEvent> listNotificationsToClear;
                                    if (!dictOfListOfActivities.TryGetValue(keyPairNotification, out listNotificationsToClear))
                                    {
                                        break;
                                    }
                                    foreach (IActivityLogEvent eventForESI in listNotificationsToClear)
                                    {
                                        if (eventForESI.EventID == IActivityTemp.EventID)
                                        {
                                            // if ESI event has later time stamp, then it has been cleared
                                            if (eventForESI.TimeStamp > IActivityTemp.TimeStamp)
                                            {
                                                bIsClear = true;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }

                            if (!bIsClear)
                            {
                                if ((!bRequireActionText) || (IActivityTemp.ToString() != ""))
                                {
                                    listActiveActivities.Add(IActivityTemp);
                                }
                            }
                        }
                    }
                }
            }

            return listActiveActivities;
        }


        /// <summary>
        /// Fills the wheel: events after the cutoff are grouped by type (blanks excluded), sorted
        /// by count, and written into ItemCount slots. If there are more groups than slots, the
        /// last slot becomes "other" holding the remaining total. Example: 6 slots and group counts
        /// 9,8,7,6,5,4,3,2 give slots 0–4 the counts 9 to 5 and slot 5 "other" = 4+3+2 = 9.
        /// </summary>
        private void UpdateOptimizationSummary()
        {
            if (_IColoredWheelWithItems != null)
            {
                List<IActivityLogEvent> listActivities = ActivityLog.Default.GetActivities();

                IEnumerable<IActivityLogEvent> listFilteredActivities = listActivities.Where(activity => (activity.TimeStamp > _dtFilterBy));

                Dictionary<long, Tuple<IActivityLogEvent, int>> dictGroupedActivities = GetGroupActivities(listFilteredActivities, false);

                // Sort the list in order of number of activities entries in the list
                List<System.Tuple<IActivityLogEvent, int>> listTuples = dictGroupedActivities.Values.ToList();
                // Compares second to first to sort counts in descending order; List.Sort is not
                // stable, so the order of groups with equal counts is not fixed.
                listTuples.Sort(delegate (Tuple<IActivityLogEvent, int> first, Tuple<IActivityLogEvent, int> second)
                {
                    return second.Item2.CompareTo(first.Item2);
                });

                int iTotalOthers = 0;

                int iMax = _IColoredWheelWithItems.ItemCount;
                int[] arrayNumbers = new int[iMax];

                for (int iIndex = 0; iIndex < iMax; iIndex++)
                {
                    // When there are fewer groups than slots, the extra slots get an empty title
                    // and a zero count.
                    if (iIndex < listTuples.Count())
                    {
                        _IColoredWheelWithItems.SetItemTitle(iIndex, listTuples[iIndex].Item1.ToString());
                        arrayNumbers[iIndex] = listTuples[iIndex].Item2;
                    }
                    else
                    {
                        _IColoredWheelWithItems.SetItemTitle(iIndex, "");
                        arrayNumbers[iIndex] = 0;
                    }
                }

                if (listTuples.Count() > iMax)
                {
                    // Starts at iMax-1 so the group that would have filled the last slot is
                    // included in the "other" total.
                    for (int iIndex = (iMax - 1); iIndex < listTuples.Count(); iIndex++) // subtracting 1 from iMax since display would go from 0 to iMax-1
                    {
                        iTotalOthers += listTuples[iIndex].Item2;
                    }

                    _IColoredWheelWithItems.SetItemTitle(iMax - 1, ObriVik.Properties.Resources.strActivityGroupOther); // subtracting 1 from iMax since display would go from 0 to iMax-1

                    arrayNumbers[iMax - 1] = iTotalOthers; // subtracting 1 from iMax since display would go from 0 to iMax-1

                }
                _IColoredWheelWithItems.SetItemNumbers(arrayNumbers);
            }
        }


        /// <summary>
        /// Orders two events by the first action ID parsed from their text. The result is 0
        /// (treated as equal) when either event is null or either has no IDs. Example: first IDs
        /// [3,...] and second IDs [7] give a negative result, so the first sorts earlier; an
        /// unparsable ID is -1 and sorts before valid ones.
        /// </summary>
        private int CompareToIActivityLogEventRecommendationActionIDs(IActivityLogEvent first, IActivityLogEvent second)
        {
            int iResult = 0;

            if ((first != null) && (second != null))
            {
                int[] arrayActionIDFirst = GetRecommendationActionActionID(first.ToString());
                int[] arrayActionIDSecond = GetRecommendationActionActionID(second.ToString());
                if ((arrayActionIDFirst.Length > 0) && (arrayActionIDSecond.Length > 0))
                {
                    iResult = arrayActionIDFirst[0].CompareTo(arrayActionIDSecond[0]);
                }
            }

            return iResult;
        }
        /// <summary>
        /// A recommendation string is laid out as body text, separator, button captions, separator,
        /// checkbox text, separator, action IDs. This returns the trimmed body before the first
        /// separator, or the whole trimmed string when there is no separator.
        /// </summary>
        public static string GetRecommendationText(string strRecommendation)
        {
            string strResult = strRecommendation;
            int iIndex = strRecommendation.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
            if (iIndex >= 0)
            {
                strResult = strRecommendation.Substring(0, iIndex);
            }
            return strResult.Trim();
        }

        public static string[] GetRecommendationActionText(string strRecommendation)
        {
            // Returns the segment between the first and second separators, split on the button
            // separator; with one separator it returns everything after it.
            string strActionResults = "";
            int iIndex = strRecommendation.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
            if (iIndex >= 0)
            {
                strActionResults = strRecommendation.Substring(iIndex + ObriVik.Properties.Resources.strRecommendationTextActionSeparator.Length);
                iIndex = strActionResults.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
                if (iIndex >= 0)
                {
                    strActionResults = strActionResults.Substring(0, iIndex);
                }
            }

            strActionResults = strActionResults.Trim();

            // Stays empty when there is no button segment, so a Length of 0 becomes part of the
            // visible-control key.
            string[] strArrayResult = new string[] { };
            if (strActionResults != "")
            {
                // StringSplitOptions.None keeps empty entries, so a trailing button separator
                // yields an empty caption.
                strArrayResult = strActionResults.Split(new string[] { ObriVik.Properties.Resources.strRecommendationTextActionButtonSeparator }, StringSplitOptions.None);
            }

            return strArrayResult;
        }

        /// <summary>
        /// Used only for access-point events. It compares the stored automatic-connect setting with
        /// the checkbox. If they differ and the box is checked, it runs the first action and marks
        /// the item good. Any mismatch is logged when a source location is given. When they match
        /// it does nothing.
        /// </summary>
        private static void ToastTestAndPerformActionIfChecked(ZaldeLio.IPrivoTia IprivoTia, INotificationActionInfo notificationActionInfo, int iSourceEventLocation, System.Windows.Forms.Form formParent)
        {
            IKillerAPSelectorAccessPointEventActivityLogEvent apEventLog = notificationActionInfo.Data as IKillerAPSelectorAccessPointEventActivityLogEvent;

            if (apEventLog != null)
            {
                // Read before INotificationActionInfo_CheckChanged adds or removes the setting, so
                // it reflects the state from before this click.
                bool bConfigExists = AutomaticConfigurationItem.ExistsAutomaticConnectConfigItem(
                    IprivoTia,
                    (int)apEventLog.EventID,
                    (int)apEventLog.EventType,
                    apEventLog.Name,
                    apEventLog.InterfaceGUID);

                if (bConfigExists != notificationActionInfo.Checked)
                {
                    if (notificationActionInfo.Checked)
                    {
                        IActivityLogEvent activityEvent = notificationActionInfo.Data as IActivityLogEvent;
                        // -1 matches no case in INotificationActionInfo_InvokeAction, so an item
                        // with no action IDs runs nothing.
                        int iActionID = (notificationActionInfo.ActionIDArray.Length > 0) ? notificationActionInfo.ActionIDArray[0] : -1;
                        INotificationActionInfo_InvokeAction(IprivoTia, iActionID, iSourceEventLocation, activityEvent, formParent);

                        // only mark good if recommendation has been accepted
                        INotificationActionInfo_MarkGoodAndFreeze(notificationActionInfo, 0, NotificationAction_Severity.eNotificationAction_Good);
                    }

                    if (iSourceEventLocation != -1)
                    {
                        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, 6, 84, bConfigExists, notificationActionInfo.Checked);
                    }
                }
            }
        }

        /// <summary>
        /// The order matters: the action runs while the stored setting still differs from the
        /// checkbox, and only afterwards is the setting added or removed. Checking a box therefore
        /// connects once and then records the setting; unchecking it only logs the change and then
        /// deletes the setting.
        /// </summary>
        public static void INotificationActionInfo_CheckChanged(IPrivoTia IprivoTia, PriraRio.INotificationActionInfo notificationActionInfo, int iSourceEventLocation, System.Windows.Forms.Form formParent)
        {
            // Test the settings required and perform the action if any of the checked config data are missing/altered.
            ToastTestAndPerformActionIfChecked(IprivoTia, notificationActionInfo, iSourceEventLocation, formParent);

            IActivityLogEvent activityEvent = notificationActionInfo.Data as IActivityLogEvent;

            if (activityEvent != null)
            {
                int[] arrayActionIDs = notificationActionInfo.ActionIDArray;
                int iActionID = -1;

                if (arrayActionIDs.Length >= 1)
                {
                    iActionID = arrayActionIDs[0];
                }

                // The setting is stored or deleted only when the item's first action is the
                // access-point switch and the event carries access-point details.
                if (iActionID == ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_AP_SWITCH_NEEDED_FOR_MATCHED_SSID)
                {
                    IKillerAPSelectorAccessPointEventActivityLogEvent apEventLog = activityEvent as IKillerAPSelectorAccessPointEventActivityLogEvent;

                    if (apEventLog != null)
                    {
                        if (notificationActionInfo.Checked)
                        {
                            AutomaticConfigurationItem.AddAutomaticConnectConfigItem(
                                IprivoTia,
                                (int)activityEvent.EventID,
                                (int)activityEvent.EventType,
                                apEventLog.Name,
                                apEventLog.InterfaceGUID);
                        }
                        else
                        {
                            AutomaticConfigurationItem.RemoveAutomaticConnectConfigItem(
                                IprivoTia,
                                (int)activityEvent.EventID,
                                (int)activityEvent.EventType,
                                apEventLog.Name,
                                apEventLog.InterfaceGUID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Connects to the first available access point whose SSID equals the name. It returns the
        /// connect result, or the result of the list query when no access point matches; with a
        /// null IprivoTia it returns false.
        /// </summary>
        static private bool ConnectToAccessPoint(IPrivoTia IprivoTia, string strAccessPointName, List<string> listPreferredBSSID, string strInterfaceGUID)
        {
            bool bResult = false;
            List<IAccessPointInfo> listIAccessPointInfos;
            if (IprivoTia != null)
            {
                bResult = IprivoTia.NetworkManager.GetAvailableAccessPointList(out listIAccessPointInfos);
                IAccessPointInfo matchingAccessPointInfo = listIAccessPointInfos.Find(x => x.SSID == strAccessPointName);
                if (matchingAccessPointInfo != null)
                {
                    bResult = IprivoTia.NetworkManager.ConnectToAccessPoint(matchingAccessPointInfo, listPreferredBSSID, strInterfaceGUID);
                }
            }

            return bResult;
        }

        /// <summary>
        /// Runs one action chosen by ID; IDs without a case, including -1, do nothing, and nothing
        /// happens when IprivoTia is null.
        /// </summary>
        public static void INotificationActionInfo_InvokeAction(IPrivoTia IprivoTia, int iActionID, int iSourceEventLocation, IActivityLogEvent activityEvent, System.Windows.Forms.Form formParent)
        {
            if (IprivoTia != null)
            {
                switch (iActionID)
                {
                    case ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_ALLOW_BANDWIDTH_CONTROL:
                        {
                            // turn bandwidth control back on
                            IprivoTia.ConfigurationManager.SetBandwidthControlEnabled(true);
                            if (iSourceEventLocation != -1)
                            {
                                ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, 3, 58, false, true);
                            }
                        }
                        break;

                    case ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_USER_ACTION_REQUIRED:
                        {
                            // take user to advanced settings page
                            if (_IKillerAddInHost != null)
                            {
                                _IKillerAddInHost.ShowPage(KillerAddIn.PageNumbers.KillerPerformance);
                            }
                            // Unlike the other cases, this telemetry call is sent even when
                            // iSourceEventLocation is -1.
                            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, 3, 23, 2, (int)KillerAddIn.PageNumbers.KillerPerformance);
                        }
                        break;

                    case ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_AP_SWITCH_NEEDED_FOR_MATCHED_SSID:        // Connect to preferred AP
                        {
                            IKillerAPSelectorAccessPointEventActivityLogEvent apEventLog = activityEvent as IKillerAPSelectorAccessPointEventActivityLogEvent;
                            if (apEventLog != null)
                            {
                                // The event's BSSID is passed as the only preferred BSSID, so the
                                // connection targets the access point named in the event.
                                List<string> listPreferredBSSID = new List<string> { apEventLog.BSSID };
                                bool bResult = ConnectToAccessPoint(IprivoTia, apEventLog.Name, listPreferredBSSID, apEventLog.InterfaceGUID);
                                if (iSourceEventLocation != -1)
                                {
                                    ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, 3, 82);
                                }
                            }
                        }
                        break;

                    // EventParameters is read as comma-separated SSIDs and its first entry names
                    // the network; for example "Home,Office" selects "Home".
                    case ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_NDS_SET_WIRELESS_PRIORITY_BINDINGS_SSID1_SSID2_CHECKTO_ENABLE:
                        {
                            // take user to the network settings for the connected network with this SSID
                            string[] arraySSIDs = activityEvent.EventParameters.Split(new char[] { ',' });

                            if (arraySSIDs.Length >= 1)
                            {
                                string strNetworkName = arraySSIDs[0];

                                // Get active network for this SSID
                                ZaldeLio.INetworkInfo networkInfo = null;

                                List<ZaldeLio.INetworkInfo> listNetworkInfos = IprivoTia.NetworkManager.GetCurrentlyConnectedNetworkInfoList();
                                if (listNetworkInfos != null && listNetworkInfos.Count > 0)
                                {
                                    networkInfo = listNetworkInfos.Find(x => x.Name == strNetworkName);
                                    // If no connected network has that name, the first connected
                                    // network is used instead; with none connected, nothing is
                                    // shown.
                                    if (networkInfo == null)
                                    {
                                        networkInfo = listNetworkInfos.First<ZaldeLio.INetworkInfo>();
                                    }
                                }

                                if (networkInfo != null)
                                {
                                    // bring the application to front
                                    if (_IKillerAddInHost != null)
                                    {
                                        _IKillerAddInHost.EnsureApplicationVisible();
                                    }

                                    DialogUtils.SetNetworkSettings(IprivoTia, formParent, networkInfo);

                                    if (iSourceEventLocation != -1)
                                    {
                                        ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(iSourceEventLocation, 3, 57);
                                    }
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Finds the first button marked as clicked, runs the action ID at the same index, and then
        /// marks the item with the given severity. Example: clicked [false, true] with IDs [3, 8]
        /// gives index 1 and action 8. If the index has no matching ID the action is -1 and nothing
        /// runs, but the button is still marked; with no button clicked the index stays -1, so only
        /// the image changes and the freeze applies.
        /// </summary>
        public static void INotificationActionInfo_ButtonClicked(IPrivoTia IprivoTia, INotificationActionInfo InotificationActionInfo, PriraRio.NotificationAction_Severity severity, int iSourceEventLocation, System.Windows.Forms.Form formParent)
        {
            if ((IprivoTia != null) && (InotificationActionInfo != null))
            {
                IActivityLogEvent activityEvent = InotificationActionInfo.Data as IActivityLogEvent;

                if (activityEvent != null)
                {
                    int[] arrayActionIDs = InotificationActionInfo.ActionIDArray;
                    bool[] arrayButtonClicked = InotificationActionInfo.ButtonClicked;

                    int iActionID = -1;
                    int iIndex = -1;

                    if (arrayButtonClicked.Length > 0)
                    {
                        for (int ii = 0; ii < arrayButtonClicked.Length; ii++)
                        {
                            if (arrayButtonClicked[ii] == true)
                            {
                                iIndex = ii;
                                if (arrayActionIDs.Length <= ii)
                                {
                                    break;
                                }
                                iActionID = arrayActionIDs[ii];
                                break;
                            }
                        }
                    }

                    INotificationActionInfo_InvokeAction(IprivoTia, iActionID, iSourceEventLocation, activityEvent, formParent);
                    INotificationActionInfo_MarkGoodAndFreeze(InotificationActionInfo, iIndex, severity);
                }
            }
        }

        /// <summary>
        /// Maps severity to a bell image: Info gives orange, Warn gives red, and Good or any other
        /// value gives green.
        /// </summary>
        internal static DevExpress.Utils.Svg.SvgImage GetImageIndicatorForSeverity(NotificationAction_Severity severity)
        {
            DevExpress.Utils.Svg.SvgImage image = Resources.bell_green;
            {
                switch (severity)
                {
                    case NotificationAction_Severity.eNotificationAction_Good:
                    default:
                        {
                            image = Resources.bell_green;
                        }
                        break;
                    case NotificationAction_Severity.eNotificationAction_Info:
                        {
                            image = Resources.bell_orange;
                        }
                        break;
                    case NotificationAction_Severity.eNotificationAction_Warn:
                        {
                            image = Resources.bell_red;
                        }
                        break;
                }
            }
            return image;
        }
        /// <summary>
        /// Sets the severity image, replaces the clicked button's caption with the "completed" text
        /// when the index is in range, and freezes the item for _iFreezeMilliseconds.
        /// </summary>
        private static void INotificationActionInfo_MarkGoodAndFreeze(INotificationActionInfo InotificationActionInfo, int iIndex, NotificationAction_Severity severity)
        {
            // do immediately
            InotificationActionInfo.ImageIndicator = GetImageIndicatorForSeverity(severity);
            string[] buttonTextArray = InotificationActionInfo.ButtonTextArray;
            if (iIndex >= 0 && iIndex < buttonTextArray.Length)
            {
                buttonTextArray[iIndex] = Resources.strRecommendationTextActionCompleted;
                // Assigns the array back through the property so the item takes the changed
                // caption.
                InotificationActionInfo.ButtonTextArray = buttonTextArray;
            }
            InotificationActionInfo.Freeze(_iFreezeMilliseconds);
        }

        /// <summary>
        /// Sender is cast to INotificationActionInfo; the instance's IprivoTia and parent form are
        /// passed with fixed source location 12.
        /// </summary>
        private void ActionItemControl_CheckChanged(object sender, MivaVio.DataEventArgs<object> e)
        {
            PriraRio.INotificationActionInfo notificationActionInfo = sender as PriraRio.INotificationActionInfo;
            ObriVik.NotificationsControlLogic.INotificationActionInfo_CheckChanged(_IPrivoTia, notificationActionInfo, 12, _formParent);
        }

        private void ActionItemControl_ButtonClicked(object sender, MivaVio.DataEventArgs<object> e)
        {
            PriraRio.INotificationActionInfo notificationActionInfo = sender as PriraRio.INotificationActionInfo;
            // Item buttons are always marked with Good severity and source location 12.
            ObriVik.NotificationsControlLogic.INotificationActionInfo_ButtonClicked(_IPrivoTia, notificationActionInfo, NotificationAction_Severity.eNotificationAction_Good, 12, _formParent);
        }

        /// <summary>
        /// Parses the action IDs after the third separator. With fewer separators, the last segment
        /// reached is parsed instead: with exactly one separator the button captions are parsed, so
        /// they usually become -1 values.
        /// </summary>
        public static int[] GetRecommendationActionActionID(string strRecommendation)
        {
            string strActionResults = "";
            int iIndex = strRecommendation.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
            if (iIndex >= 0)
            {
                strActionResults = strRecommendation.Substring(iIndex + ObriVik.Properties.Resources.strRecommendationTextActionSeparator.Length);
                iIndex = strActionResults.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
                if (iIndex >= 0)
                {
                    strActionResults = strActionResults.Substring(iIndex + ObriVik.Properties.Resources.strRecommendationTextActionSeparator.Length);
                    iIndex = strActionResults.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
                    if (iIndex >= 0)
                    {
                        strActionResults = strActionResults.Substring(iIndex + ObriVik.Properties.Resources.strRecommendationTextActionSeparator.Length);
                    }
                }
            }

            strActionResults = strActionResults.Trim();

            // Empty when no ID segment exists; otherwise it has one entry per split part, so the
            // positions match the button captions.
            int[] iArrayResult = new int[] { };
            string[] strArrayActions = new string[] { };
            if (strActionResults != "")
            {
                strArrayActions = strActionResults.Split(new string[] { ObriVik.Properties.Resources.strRecommendationTextActionButtonSeparator }, StringSplitOptions.None);
                iArrayResult = new int[strArrayActions.Length];
                int iActionID = -1;
                for (int iIndex1 = 0; iIndex1 < strArrayActions.Length; iIndex1++)
                {
                    iActionID = -1;
                    if (strArrayActions[iIndex1] != "")
                    {
                        // Each entry is trimmed before parsing; a failed TryParse leaves 0 in the
                        // out value, so -1 is set again to mark the entry as invalid, and an empty
                        // entry is -1 as well.
                        if (!int.TryParse(strArrayActions[iIndex1].Trim(), out iActionID))
                        {
                            iActionID = -1;
                        }
                    }

                    iArrayResult[iIndex1] = iActionID;
                }
            }

            return iArrayResult;
        }

        /// <summary>
        /// Returns the trimmed segment between the second and third separators; with only two
        /// separators it runs to the end of the string, and with one separator it returns the
        /// button segment.
        /// </summary>
        public static string GetRecommendationActionCheckOptionText(string strRecommendation)
        {
            string strActionResults = "";
            int iIndex = strRecommendation.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
            if (iIndex >= 0)
            {
                strActionResults = strRecommendation.Substring(iIndex + ObriVik.Properties.Resources.strRecommendationTextActionSeparator.Length);
                iIndex = strActionResults.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
                if (iIndex >= 0)
                {
                    strActionResults = strActionResults.Substring(iIndex + ObriVik.Properties.Resources.strRecommendationTextActionSeparator.Length);
                    iIndex = strActionResults.IndexOf(ObriVik.Properties.Resources.strRecommendationTextActionSeparator);
                    if (iIndex >= 0)
                    {
                        strActionResults = strActionResults.Substring(0, iIndex);
                    }
                }
            }

            strActionResults = strActionResults.Trim();

            return strActionResults;
        }

        /// <summary>
        /// Redraws the list without recreating unchanged items. It starts from a copy of the
        /// visible controls as a removal list, reuses or creates a control for each active event,
        /// and takes reused ones off the removal list. It then stacks all items vertically and
        /// removes whatever remains on the list at the end. When nothing is active, the single
        /// placeholder item is shown instead.
        /// </summary>
        private void UpdateRecommendationsSummary()
        {
            if (_XtraScrollableControl != null)
            {
                // two lists maintained
                // removal code will go through the "remove list"
                // add code will switch/remove from the "remove list" items that are to be shown
                Dictionary<Tuple<string, int>, ActionItemControl> dictActionItemControlsToRemove = new Dictionary<Tuple<string, int>, ActionItemControl>(_dictActionItemControlsVisible);
                // Active events are read fresh from the log on each refresh and are not limited by
                // the wheel's time cutoff.
                List<IActivityLogEvent> listActivities = ActivityLog.Default.GetActivities();
                _dictActivityLogEventToActionItemControl.Clear();
                List<IActivityLogEvent> listActiveSourceRecommendations = GetActiveNotificationEventsNeedsUserAction(listActivities, true);
                // Layout stays suspended while controls are added, moved and removed, until
                // ResumeLayout at the end.
                _XtraScrollableControl.SuspendLayout();

                // AutoScrollPosition is zero or negative once the panel has scrolled, so starting
                // here places the first item at the top of the scrolled content.
                int iYPosition = _XtraScrollableControl.AutoScrollPosition.Y;

                // sort the actionIDs as a secondary sort hyerarchy
                listActiveSourceRecommendations.Sort(delegate (IActivityLogEvent first, IActivityLogEvent second)
                {
                    // Events are ordered by their first action ID, so items with the same kind of
                    // action appear together.
                    return CompareToIActivityLogEventRecommendationActionIDs(first, second);
                });

                if (listActiveSourceRecommendations.Count > 0)
                {
                    foreach (IActivityLogEvent activityLogEvent in listActiveSourceRecommendations)
                    {
                        if (activityLogEvent != null)
                        {
                            ActionItemControl actionItemControl = null;
                            // Two events with the same text and button count share one control;
                            // the later event overwrites its data and position.
                            _dictActionItemControlsVisible.TryGetValue(new Tuple<string, int>(GetRecommendationText(activityLogEvent.ToString()), GetRecommendationActionText(activityLogEvent.ToString()).Length), out actionItemControl);

                            // if actionItemControl doesn't exist in the list of controls being displayed, then add one
                            if (actionItemControl == null)
                            {
                                actionItemControl = new ActionItemControl();
                                _dictActionItemControlsVisible[new Tuple<string, int>(GetRecommendationText(activityLogEvent.ToString()), GetRecommendationActionText(activityLogEvent.ToString()).Length)] = actionItemControl;
                                actionItemControl.eventButtonClicked += this.ActionItemControl_ButtonClicked;
                                actionItemControl.eventCheckChanged += ActionItemControl_CheckChanged;
                                _XtraScrollableControl.Controls.Add(actionItemControl);
                            }
                            else
                            {
                                dictActionItemControlsToRemove.Remove(new Tuple<string, int>(GetRecommendationText(activityLogEvent.ToString()), GetRecommendationActionText(activityLogEvent.ToString()).Length));
                            }

                            actionItemControl.Data = activityLogEvent;
                            actionItemControl.Text = GetRecommendationText(activityLogEvent.ToString());
                            actionItemControl.ButtonTextArray = GetRecommendationActionText(activityLogEvent.ToString());
                            actionItemControl.ActionIDArray = GetRecommendationActionActionID(activityLogEvent.ToString());
                            actionItemControl.CheckBoxText = GetRecommendationActionCheckOptionText(activityLogEvent.ToString());
                            // The checkbox is set from the stored automatic-connect setting, so it
                            // shows the saved state rather than the last click.
                            if (actionItemControl.CheckboxVisible)
                            {
                                IKillerAPSelectorAccessPointEventActivityLogEvent apEventLog = activityLogEvent as IKillerAPSelectorAccessPointEventActivityLogEvent;

                                if (apEventLog != null)
                                {
                                    if (activityLogEvent != null)
                                    {
                                        // force render
                                        actionItemControl.Checked = AutomaticConfigurationItem.ExistsAutomaticConnectConfigItem(
                                            _IPrivoTia,
                                            (int)activityLogEvent.EventID,
                                            (int)activityLogEvent.EventType,
                                            apEventLog.Name,
                                            apEventLog.InterfaceGUID);
                                    }
                                }
                            }
                            // The last decimal digit of EventType is cast to a severity, for
                            // example EventType 1232 gives 2. It is also stored in the image's
                            // Tag, so the bell image is replaced only when that digit changes.
                            if (actionItemControl != null && activityLogEvent != null &&
                                (actionItemControl.ImageIndicator == null || actionItemControl.ImageIndicator.Tag == null ||
                                !(actionItemControl.ImageIndicator.Tag).Equals(activityLogEvent.EventType % 10)))
                            {
                                actionItemControl.ImageIndicator = GetImageIndicatorForSeverity((NotificationAction_Severity)(int)(activityLogEvent.EventType % 10));
                                actionItemControl.ImageIndicator.Tag = activityLogEvent.EventType % 10;
                            }
                            // An item whose checkbox is checked is disabled.
                            actionItemControl.Enabled = !actionItemControl.Checked;
                            // Items take 95% of the panel width, for example 380 pixels in a
                            // 400-pixel panel.
                            actionItemControl.Width = (int)(_XtraScrollableControl.Width * 0.95);
                            actionItemControl.Location = new Point(_XtraScrollableControl.AutoScrollPosition.X, iYPosition);
                            // Each item starts where the previous one ended, so items stack with
                            // no gap.
                            iYPosition += actionItemControl.Height;
                            _dictActivityLogEventToActionItemControl[activityLogEvent] = actionItemControl;
                        }
                    }
                }
                else
                {
                    if (_actionItemControlNoIssues == null)
                    {
                        // The placeholder has no data and no buttons, and no click or check
                        // handlers are attached to it.
                        _actionItemControlNoIssues = new ActionItemControl();
                        _actionItemControlNoIssues.Data = null;
                        _actionItemControlNoIssues.Text = Resources.strNotificationEmptyList;
                        _actionItemControlNoIssues.ButtonVisible = new bool[] { };
                        _actionItemControlNoIssues.ImageIndicator = GetImageIndicatorForSeverity(NotificationAction_Severity.eNotificationAction_Good);
                    }
                    else
                    {
                        // When the placeholder was already shown, it is kept by taking it off the
                        // removal list.
                        dictActionItemControlsToRemove.Remove(new Tuple<string, int>(Resources.strNotificationEmptyList, 0));
                    }

                    _actionItemControlNoIssues.Width = (int)(_XtraScrollableControl.Width * 0.95);
                    _actionItemControlNoIssues.Location = new Point(_XtraScrollableControl.AutoScrollPosition.X, iYPosition);
                    iYPosition += _actionItemControlNoIssues.Height;

                    // Registered under (empty-list text, 0) so that a later refresh with active
                    // events removes it through the leftover loop.
                    _dictActionItemControlsVisible[new Tuple<string, int>(Resources.strNotificationEmptyList, 0)] = _actionItemControlNoIssues;
                    _XtraScrollableControl.Controls.Add(_actionItemControlNoIssues);
                }

                // remove any set of ActionItemControls that are not to be displayed
                foreach (KeyValuePair<Tuple<string, int>, ActionItemControl> keyPairToRemove in dictActionItemControlsToRemove)
                {
                    _XtraScrollableControl.Controls.Remove(keyPairToRemove.Value);
                    _dictActionItemControlsVisible.Remove(keyPairToRemove.Key);
                }

                _XtraScrollableControl.ResumeLayout();
            }
        }

        public void UpdateData()
        {
        }

        /// <summary>
        /// The wheel is redrawn first and the list second; each reads the activity log separately.
        /// </summary>
        public void UpdateUI()
        {
            UpdateOptimizationSummary();
            UpdateRecommendationsSummary();
        }

        private void comboBoxEdit_FilterBy_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is cast directly to eFilterBy, so combo items must follow the enum
            // order; -1 (no selection) or an out-of-range index falls to the default and shows all
            // events.
            int iFilterByIndex = _comboBoxEdit_FilterBy.SelectedIndex;
            NotificationsControlLogic.eFilterBy filterBy = (NotificationsControlLogic.eFilterBy)_comboBoxEdit_FilterBy.SelectedIndex;
            DateTime dtFilterBy = new DateTime(1, 1, 1);

            switch (filterBy)
            {
                case NotificationsControlLogic.eFilterBy.eLastDay:
                    // The cutoff is built in UTC, for example now minus one day for the last-day
                    // choice.
                    dtFilterBy = DateTime.Now.ToUniversalTime() - new System.TimeSpan(1, 0, 0, 0);
                    break;
                case NotificationsControlLogic.eFilterBy.eLast7Days:
                    dtFilterBy = DateTime.Now.ToUniversalTime() - new System.TimeSpan(7, 0, 0, 0);
                    break;
                case NotificationsControlLogic.eFilterBy.eLast30Days:
                    dtFilterBy = DateTime.Now.ToUniversalTime() - new System.TimeSpan(30, 0, 0, 0);
                    break;
                case NotificationsControlLogic.eFilterBy.eAll:
                default:
                    dtFilterBy = new DateTime(1, 1, 1);
                    break;
            }

            // Only stores the cutoff; the wheel does not change until the next UpdateUI.
            this.FilterBy = dtFilterBy;

            // Logs the selected index with this instance's source location.
            ETW_EventSourceUserExperienceData.Default.TrackUserExperienceData(this._iSourceLocation, 5, 92, -1, iFilterByIndex);
        }

        /// <summary>
        /// Value order matches the combo box positions 0 to 3 read in
        /// comboBoxEdit_FilterBy_SelectedValueChanged.
        /// </summary>
        internal enum eFilterBy
        {
            eLastDay,
            eLast7Days,
            eLast30Days,
            eAll
        };

        /// <summary>
        /// Return recommendation text action settings
        /// </summary>
        /// <returns></returns>
        public static string GetRecommendationTextActionSettings()
        {
            // Caption for the settings action, taken from the resources.
            return ObriVik.Properties.Resources.strRecommendationTextActionSettings;
        }
        /// <summary>
        /// Return action ID for recommendation action settings
        /// </summary>
        /// <returns>Action ID</returns>
        public static int GetRecommendationActionActionIDSettings()
        {
            // Pairs with the settings caption; INotificationActionInfo_InvokeAction maps this ID
            // to showing the performance page.
            return ActivityLogConstants.eClickReactionType_USERDEACTIONNEEDED_USER_ACTION_REQUIRED;
        }

    }
}
