/*
 * Collects activity rows from a SQLite-backed event trace watcher, turns the recognized ones into
 * typed event objects held in memory, and tells NewActivity subscribers how many are held.
 * ActivityLog is a lazily created singleton. Start creates the watcher if needed and runs a
 * background thread that retries StartListening until it succeeds. Stop halts listening, joins
 * that thread, then drops the watcher, subscribers, events and notifier thread. Each row is routed
 * by source ID, then by its EventType property, to an ActivityLogEvent subclass that reads its own
 * properties and formats text from string resources.
 */
namespace ObriVik
{
    using ObriVik.Properties;
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Windows.Forms;
    using KillerUtils;
    using System.IO;
    using KillerUtils.ETW;
    using RNTypes;
    using System.Net.Sockets;

    /// <summary>
    /// Public members are meant to be used through the Default instance, since the constructor is
    /// private.
    /// </summary>
    public class ActivityLog : IActivityLog
    {
        /// <summary>
        /// Holds every recognized event since the last Stop; only CleanUp removes entries. It is
        /// written by HandleEventArrived and read by GetActivities, GetNumberActivities and
        /// FireUpdateNow, so every access goes through _oLockListIActivityLogEvents.
        /// </summary>
        private List<IActivityLogEvent> _listIActivityLogEvents = new List<IActivityLogEvent>();


        /// <summary>
        /// Source IDs compared with EventArrivedEventArgs.EventId. The EventType constants below
        /// only mean something together with one of these, because the same number recurs across
        /// sources: 10 is used by four of the five groups.
        /// </summary>
        public const Int32 _eventID_ZaldeLio = 201;

        public const Int32 _eventID_KillerApplication = 202;

        public const Int32 _eventID_KillerDriver = 203;

        public const Int32 _eventID_KillerDynamicBandwidth = 204;

        public const Int32 _eventID_KillerAPSelector = 205;

        //KillerApplication events--------------------------------------
        public const int _etw_KillerApplication_Activity_Network_RouterDetected = 10;

        //ZaldeLio events--------------------------------------
        public const int _etw_ZaldeLio_Activity_NetworkConnect_AutoRunSpeedTest = 10;
        /// <summary>
        /// EventType values for the 201 source. The switch in _eventTraceWatcher_EventArrived
        /// decides which event class each value becomes, and any value that is not listed there is
        /// dropped.
        /// </summary>
        public const int _etw_ZaldeLio_Activity_NetworkConnect_Existing = 11;
        public const int _etw_ZaldeLio_Activity_P1_Starting = 12;
        public const int _etw_ZaldeLio_Activity_P5_Starting = 13;
        public const int _etw_ZaldeLio_Activity_P6_Starting = 13;
        public const int _etw_ZaldeLio_Activity_P3_Starting = 14;

        /// <summary>
        /// Both the 20s/30s values and the 400s values below are routed by the same switch. Each
        /// Low/High or True/False pair maps to the same event class.
        /// </summary>
        public const int _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_MultiInterface_Low = 20;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_Reconnect = 21;
        public const int _etw_ZaldeLio_Activity_Process_High_Connection_Rate = 22;
        public const int _etw_ZaldeLio_Activity_Network_Bandwidth_Set = 23;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_MultiInterface_Normal = 24;

        public const int _etw_ZaldeLio_Activity_Bandwidth_Control_Enabled = 30;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_Connected_TO_Gigabit_AP = 31;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_Retry_Rate_Low = 32;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_BSSChannel_Utilization_Low = 33;
        public const int _etw_ZaldeLio_Activity_Network_SignalStrength_And_ErrorRate_Low = 34;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_80211ac_OR_Fast_True = 35;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_2_4GHZ_False = 36;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_SubOptimal_False = 37;
        public const int _etw_ZaldeLio_Activity_NetworkInterface_Ethernet_Link_Rate_Low_False = 38;

        public const int _etw_ZaldeLio_Activity_MultiInterface_Enabled = 59;

        public const int _etw_ZaldeLio_Activity_NetworkInterface_Ethernet_Link_Rate_Low_True = 401;

        public const int _etw_ZaldeLio_Activity_Network_New_Bandwidth_Not_Set = 411;

        public const int _etw_ZaldeLio_Activity_Bandwidth_Control_Disabled = 412;

        public const int _etw_ZaldeLio_Activity_Network_Wireless_Retry_Rate_High = 420;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_BSSChannel_Utilization_High = 430;
        public const int _etw_ZaldeLio_Activity_Network_SignalStrength_And_ErrorRate_High = 440;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_80211ac_OR_Fast_False = 450;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_2_4GHZ_True = 460;
        public const int _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_SubOptimal_True = 470;

        //KillerDynamicBandwidth events--------------------------------------
        public const int _etw_DynamicBandwidth_Activity_LatencyIncreaseDetected = 10;
        /// <summary>
        /// Of these, only HeavyTrafficDroppingBandwidth (11) is built as a MultiCastMessageEvent.
        /// The other seven values share ActivityLog_DynamicBandwidth_CommonEvent.
        /// </summary>
        public const int _etw_DynamicBandwidth_Activity_HeavyTrafficDroppingBandwidth = 11;
        public const int _etw_DynamicBandwidth_Activity_LatencyDecreaseDetected = 12;
        public const int _etw_DynamicBandwidth_Activity_CBWMMulticastMessageReceived = 13;
        public const int _etw_DynamicBandwidth_Activity_CBWMReservationCleared = 14;
        public const int _etw_DynamicBandwidth_Activity_CBWMReservationSet = 15;
        public const int _etw_DynamicBandwidth_Activity_AutoBandwidthActive = 16;
        public const int _etw_DynamicBandwidth_Activity_AutoBandwidthInactive = 17;

        //KillerDriver events--------------------------------------
        public const int _etw_DriverStaticLib_Activity_DroppingPackets = 10;
        /// <summary>
        /// Both capability values go to ActivityLog_DriverStaticLib_LinkCapabilities, which picks
        /// its text by EventType in ToString.
        /// </summary>
        public const int _etw_DriverStaticLib_LinkHasInternetCapabilities_True = 20;
        public const int _etw_DriverStaticLib_LinkHasInternetCapabilities_False = 100;

        //KillerAPSelector_Activity events--------------------------------------
        public const int _etw_ZaldeLioAPSelector_Activity_CurrentAPBest = 20;
        /// <summary>
        /// The switch sorts these into three classes: quality, adapter/AP mismatch, and
        /// connect/disconnect.
        /// </summary>
        public const int _etw_ZaldeLioAPSelector_Activity_CurrentAPBest2 = 40;
        public const int _etw_ZaldeLioAPSelector_Activity_WifiQuality_Good1 = 50;
        public const int _etw_ZaldeLioAPSelector_Activity_WifiQuality_Good2 = 60;
        public const int _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter1_False = 80;
        public const int _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP1_False = 90;
        public const int _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter2_False = 100;
        public const int _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP2_False = 110;
        public const int _etw_ZaldeLioAPSelector_Activity_APConnected1 = 120;
        public const int _etw_ZaldeLioAPSelector_Activity_APConnected2 = 130;
        public const int _etw_ZaldeLioAPSelector_Activity_APDisconnected1 = 140;
        public const int _etw_ZaldeLioAPSelector_Activity_APDisconnected2 = 150;

        public const int _etw_ZaldeLioAPSelector_Activity_BetterAP = 11;
        public const int _etw_ZaldeLioAPSelector_Activity_BetterAP2 = 31;
        public const int _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter1_True = 41;
        public const int _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP1_True = 51;
        public const int _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter2_True = 61;
        public const int _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP2_True = 71;
        public const int _etw_ZaldeLioAPSelector_Activity_WifiQuality_Bad1 = 81;
        public const int _etw_ZaldeLioAPSelector_Activity_WifiQuality_Bad2 = 91;

        /// <summary>
        /// Applied after every attempt in BGStartMonitoringThread_Method, the successful one
        /// included. A successful start therefore keeps the thread alive about one more second, and
        /// StopMonitoring's Join can wait that long.
        /// </summary>
        private const int SLEEP_MILLISECONDS_RESTARTMONITORING = 1000;     // milliseconds

        /// <summary>
        /// Default pause between a wake-up and the notification it triggers. Several FireUpdate
        /// calls during that pause collapse into at most one more wake-up, because an
        /// AutoResetEvent holds only one signal.
        /// </summary>
        private const int MILLISECONDS_NEWACTIVITYEVENTSQUEUEDELAY = 100;
        /// <summary>
        /// Queued (thread-based) notification is the default; set QueueNewActivityEvents to false
        /// to raise NewActivity directly from FireUpdate.
        /// </summary>
        private const bool QUEUENEWACTIVITYEVENTS_DEFVALUE = true;

        /// <summary>
        /// Created on the first read of Default and never replaced, so Stop followed by Start
        /// reuses the same object.
        /// </summary>
        private static ActivityLog _ActivityLogDefault = null;

        /// <summary>
        /// Set by StopMonitoring to end the retry loop. Initialize clears it again, but only when
        /// it creates a new watcher.
        /// </summary>
        private static bool _bStopBGStartMonitoringThread = false;
        private static object _oBGStartMonitoringThreadLockObject = new object();
        private static Thread _BGStartMonitoringThread = null;
        /// <summary>
        /// True while the retry thread is running. Together with a null _BGStartMonitoringThread,
        /// it keeps StartMonitoring from starting a second one.
        /// </summary>
        private static bool _bBGStartMonitoringRunning = false;

        /// <summary>
        /// Passed to StartListening on each attempt. SetPollingIntervalSeconds changes it without
        /// any range check.
        /// </summary>
        private int _iNumSecondsToPollForActivity = 1;

        /// <summary>
        /// Read by FireUpdate on every event to choose between the queued thread and immediate
        /// asynchronous delivery.
        /// </summary>
        public bool QueueNewActivityEvents { get; set; }

        /// <summary>
        /// Read before every notification the queued thread raises, so a change takes effect on the
        /// next wake-up.
        /// </summary>
        public int NewActivityEventsQueueDelayMS { get; set; }

        private static AutoResetEvent _whStopNewActivityEventsThread = new AutoResetEvent(false);
        private static AutoResetEvent _whWakeNewActivityEventsThread = new AutoResetEvent(false);
        /// <summary>
        /// The order of this array matters. WaitAny returns the index of the signalled handle;
        /// FireUpdateThread treats 1 as a wake and 0 (stop) as a cue to re-check _bClosing.
        /// </summary>
        private static WaitHandle[] _whArrayFireUpdateThread = { _whStopNewActivityEventsThread, _whWakeNewActivityEventsThread };
        /// <summary>
        /// Created lazily by FireUpdate in queued mode. CleanUp joins it and drops the reference,
        /// and the next queued event creates a new one.
        /// </summary>
        private Thread _processFireUpdateThread;


        private const string _strKillerActivitySession = "KillerActivitySession";
        /// <summary>
        /// Property names looked up in each row's PropertyBag by GetEventToClear, GetEventType and
        /// GetEventCategory.
        /// </summary>
        public const string _strETWEventToClear = "EventToClear";
        public const string _strETWLoggedNameEventtype = "EventType";
        public const string _strETWEventCategory = "EventCategory";

        /// <summary>
        /// Guards only _listIActivityLogEvents. It is never held while a NewActivity handler runs.
        /// </summary>
        private readonly object _oLockListIActivityLogEvents = new object();
        private SQLiteDBEventTraceWatcher _eventTraceWatcher;

        // Path to the DB
        private const string _strKillerActivityLogDB = @"%programdata%\CalviVel\Killer\ActivityLog\ActivityLog.db";

        /// <summary>
        /// Passed to the watcher in Initialize together with the database path after %programdata%
        /// is expanded.
        /// </summary>
        private const string _strSQLQuery = "Select * from L_IntelligenceEvents";

        /// <summary>
        /// Loop condition of FireUpdateThread. CleanUp sets it true before signalling the stop
        /// event, and FireUpdate resets it to false when it creates a new thread.
        /// </summary>
        private bool _bClosing;

        /// <summary>
        /// Serializes creating the notifier thread in FireUpdate against signalling and joining it
        /// in CleanUp.
        /// </summary>
        private object _oStartStopLockObject = new object();



        /// <summary>
        /// The int argument is the total number of events held when the notification is raised, not
        /// the number of new ones. CleanUp clears all subscribers, so handlers must subscribe again
        /// after Stop.
        /// </summary>
        public event EventHandler<int> NewActivity;

        /// <summary>
        /// Always true, so the constructor always initializes and StartMonitoring always proceeds.
        /// </summary>
        private static bool Enabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// The constructor creates the watcher but does not start listening; Start must be called
        /// before any events arrive.
        /// </summary>
        public static IActivityLog Default
        {
            get
            {
                if (_ActivityLogDefault == null)
                {
                    _ActivityLogDefault = new ActivityLog();
                }
                return _ActivityLogDefault;
            }
        }

        private ActivityLog()
        {
            QueueNewActivityEvents = QUEUENEWACTIVITYEVENTS_DEFVALUE;
            NewActivityEventsQueueDelayMS = MILLISECONDS_NEWACTIVITYEVENTSQUEUEDELAY; //milliseconds

            if (Enabled == true)
            {
                Initialize();
            }
        }

        /// <summary>
        /// Creates and subscribes a watcher only when none exists. Calling Start after construction
        /// therefore reuses the watcher made here, while Start after Stop builds a fresh one.
        /// </summary>
        private void Initialize()
        {
            if (_eventTraceWatcher == null)
            {
                // Reset here so a retry loop started after an earlier Stop is not ended at once.
                _bStopBGStartMonitoringThread = false;
                _eventTraceWatcher = new SQLiteDBEventTraceWatcher(Environment.ExpandEnvironmentVariables( _strKillerActivityLogDB), _strSQLQuery);
                _eventTraceWatcher.EventArrived += _eventTraceWatcher_EventArrived;
            }
        }

        /// <summary>
        /// Releases resources in order. The watcher is unsubscribed and disposed first so no new
        /// event can arrive, then subscribers and stored events are dropped, and finally the
        /// notifier thread is stopped.
        /// </summary>
        private void CleanUp()
        {
            if (_eventTraceWatcher != null)
            {
                _eventTraceWatcher.EventArrived -= _eventTraceWatcher_EventArrived;
                _eventTraceWatcher.Dispose();
                _eventTraceWatcher = null;
            }

            // Clearing subscribers before the notifier thread is joined means any notification
            // still pending from its delay finds no handler and raises nothing.
            NewActivity = null;

            lock (_oLockListIActivityLogEvents)
            {
                _listIActivityLogEvents.Clear();
            }

            lock (_oStartStopLockObject)
            {
                // Must be set before the stop event. When WaitAny returns index 0, the loop
                // condition then reads true and the thread exits.
                _bClosing = true;
                if (_processFireUpdateThread != null)
                {
                    // Only a thread whose state equals Running or WaitSleepJoin is signalled and
                    // joined; in every case the reference is dropped afterwards.
                    if (_processFireUpdateThread.ThreadState == ThreadState.Running || _processFireUpdateThread.ThreadState == ThreadState.WaitSleepJoin)
                    {
                        _whStopNewActivityEventsThread.Set();
                        // If the thread is in its queue delay, Join waits out the rest of that
                        // delay first. A stop signal left unconsumed is harmless: a later thread's
                        // WaitAny returns 0, finds _bClosing false and waits again.
                        _processFireUpdateThread.Join();
                    }
                }
                _processFireUpdateThread = null;
            }
        }

        /// <summary>
        /// Appends under the list lock and then notifies. The count a handler receives therefore
        /// already includes this event.
        /// </summary>
        private void HandleEventArrived(IActivityLogEvent activityLogEvent)
        {
            lock (_oLockListIActivityLogEvents)
            {
                _listIActivityLogEvents.Add(activityLogEvent);
            }

            FireUpdate();
        }

        /// <summary>
        /// Routes one watcher row by source ID and then by EventType. Rows with an error, an
        /// unknown source, or a type not listed are silently dropped, so a new event kind needs
        /// both a constant and a case here.
        /// </summary>
        private void _eventTraceWatcher_EventArrived(object sender, KillerUtils.ETW.EventArrivedEventArgs e)
        {
            if (e.Error == null)
            {
                // Becomes -1 when the row has no usable EventType, and -1 matches no case below.
                long eventType = GetEventType(e.Properties);
                switch (e.EventId)
                {
                    case _eventID_KillerApplication:
                        switch (eventType)
                        {
                            case _etw_KillerApplication_Activity_Network_RouterDetected:
                                HandleEventArrived(new ActivityLog_ApplicationEvent(e.EventId, e.TimeStamp, e.Properties));
                                break;
                            default:
                                break;
                        }
                        break;

                    case _eventID_ZaldeLio:
                        switch (eventType)
                        {
                            // Connect, multi-interface signal and bandwidth-not-set events share
                            // one network event class, which receives eventType to tell them
                            // apart.
                            case _etw_ZaldeLio_Activity_NetworkConnect_AutoRunSpeedTest:
                            case _etw_ZaldeLio_Activity_NetworkConnect_Existing:
                            case _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_MultiInterface_Low:
                            case _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_MultiInterface_Normal:
                            case _etw_ZaldeLio_Activity_Network_New_Bandwidth_Not_Set:
                                HandleEventArrived(new ActivityLog_ZaldeLio_NetworkEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            // For example, Retry_Rate_Low (32) and Retry_Rate_High (420) both
                            // become an ActivityLog_AccessPointEvent.
                            case _etw_ZaldeLio_Activity_Network_Wireless_Reconnect:
                            case _etw_ZaldeLio_Activity_Network_Wireless_Connected_TO_Gigabit_AP:
                            case _etw_ZaldeLio_Activity_Network_Wireless_Retry_Rate_Low:
                            case _etw_ZaldeLio_Activity_Network_Wireless_BSSChannel_Utilization_Low:
                            case _etw_ZaldeLio_Activity_Network_SignalStrength_And_ErrorRate_Low:
                            case _etw_ZaldeLio_Activity_Network_Wireless_80211ac_OR_Fast_True:
                            case _etw_ZaldeLio_Activity_Network_Wireless_2_4GHZ_False:
                            case _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_SubOptimal_False:

                            case _etw_ZaldeLio_Activity_Network_Wireless_Retry_Rate_High:
                            case _etw_ZaldeLio_Activity_Network_Wireless_BSSChannel_Utilization_High:
                            case _etw_ZaldeLio_Activity_Network_SignalStrength_And_ErrorRate_High:
                            case _etw_ZaldeLio_Activity_Network_Wireless_80211ac_OR_Fast_False:
                            case _etw_ZaldeLio_Activity_Network_Wireless_2_4GHZ_True:
                            case _etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_SubOptimal_True:
                                HandleEventArrived(new ActivityLog_AccessPointEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            // The False value (38) and the True value (401) share one
                            // network-interface class.
                            case _etw_ZaldeLio_Activity_NetworkInterface_Ethernet_Link_Rate_Low_False:
                            case _etw_ZaldeLio_Activity_NetworkInterface_Ethernet_Link_Rate_Low_True:

                                HandleEventArrived(new ActivityLog_ZaldeLio_NetworkInterfaceEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            // _etw_ZaldeLio_Activity_P6_Starting has the same value as P5 (13), so
                            // rows with that value arrive through the P5 case.
                            case _etw_ZaldeLio_Activity_P1_Starting:
                            case _etw_ZaldeLio_Activity_P5_Starting:
                            case _etw_ZaldeLio_Activity_P3_Starting:

                            case _etw_ZaldeLio_Activity_Process_High_Connection_Rate:
                                HandleEventArrived(new ActivityLog_ZaldeLio_ProcessDomainEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            case _etw_ZaldeLio_Activity_Network_Bandwidth_Set:
                                HandleEventArrived(new ActivityLog_ZaldeLio_NetworkWithLimitsEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            // These configuration changes are built without eventType; the base
                            // constructor reads it again from the properties.
                            case _etw_ZaldeLio_Activity_MultiInterface_Enabled:
                            case _etw_ZaldeLio_Activity_Bandwidth_Control_Enabled:
                            case _etw_ZaldeLio_Activity_Bandwidth_Control_Disabled:
                                HandleEventArrived(new ActivityLog_ZaldeLio_ConfigItemChangedEvent(e.EventId, e.TimeStamp, e.Properties));
                                break;

                            default:
                                break;
                        }
                        break;

                    case _eventID_KillerDriver:
                        switch (eventType)
                        {
                            // Reads inbound and outbound dropped byte counts from the row.
                            case _etw_DriverStaticLib_Activity_DroppingPackets:
                                HandleEventArrived(new ActivityLog_DriverStaticLib_DroppedPacketsEvent(e.EventId, e.TimeStamp, e.Properties));
                                break;

                            case _etw_DriverStaticLib_LinkHasInternetCapabilities_True:
                            case _etw_DriverStaticLib_LinkHasInternetCapabilities_False:
                                HandleEventArrived(new ActivityLog_DriverStaticLib_LinkCapabilities(e.EventId, e.TimeStamp, e.Properties));
                                break;

                            default:
                                break;
                        }
                        break;

                    case _eventID_KillerDynamicBandwidth:
                        switch (eventType)
                        {
                            case _etw_DynamicBandwidth_Activity_LatencyIncreaseDetected:
                            case _etw_DynamicBandwidth_Activity_LatencyDecreaseDetected:
                            case _etw_DynamicBandwidth_Activity_CBWMMulticastMessageReceived:
                            case _etw_DynamicBandwidth_Activity_CBWMReservationCleared:
                            case _etw_DynamicBandwidth_Activity_CBWMReservationSet:
                            case _etw_DynamicBandwidth_Activity_AutoBandwidthActive:
                            case _etw_DynamicBandwidth_Activity_AutoBandwidthInactive:
                                HandleEventArrived(new ActivityLog_DynamicBandwidth_CommonEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            // The multicast class reads the IsIpv6 and Remote properties from the
                            // row.
                            case _etw_DynamicBandwidth_Activity_HeavyTrafficDroppingBandwidth:
                                HandleEventArrived(new ActivityLog_DynamicBandwidth_MultiCastMessageEvent(e.EventId, e.TimeStamp, e.Properties));
                                break;

                            default:
                                break;
                        }
                        break;
                    // Every value in all three groups below is handed eventType so the class can
                    // format it by kind.
                    case _eventID_KillerAPSelector:
                        switch (eventType)
                        {
                            // Good and bad WiFi quality, current-best and better-AP results all
                            // map to one quality event class.
                            case _etw_ZaldeLioAPSelector_Activity_WifiQuality_Good1:
                            case _etw_ZaldeLioAPSelector_Activity_WifiQuality_Good2:
                            case _etw_ZaldeLioAPSelector_Activity_CurrentAPBest:
                            case _etw_ZaldeLioAPSelector_Activity_CurrentAPBest2:
                            case _etw_ZaldeLioAPSelector_Activity_BetterAP:
                            case _etw_ZaldeLioAPSelector_Activity_BetterAP2:
                            case _etw_ZaldeLioAPSelector_Activity_WifiQuality_Bad1:
                            case _etw_ZaldeLioAPSelector_Activity_WifiQuality_Bad2:
                                HandleEventArrived(new ActivityLog_KillerAPSelector_AccessPointQualityEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            // Both True and False outcomes of each adapter-versus-AP comparison
                            // map to one mismatch class.
                            case _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP1_True:
                            case _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP2_True:
                            case _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter1_True:
                            case _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter2_True:
                            case _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter1_False:
                            case _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP1_False:
                            case _etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter2_False:
                            case _etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP2_False:
                                HandleEventArrived(new ActivityLog_KillerAPSelector_AccessPointMismatchEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            // Connect and disconnect notices map to one connection class.
                            case _etw_ZaldeLioAPSelector_Activity_APConnected1:
                            case _etw_ZaldeLioAPSelector_Activity_APConnected2:
                            case _etw_ZaldeLioAPSelector_Activity_APDisconnected1:
                            case _etw_ZaldeLioAPSelector_Activity_APDisconnected2:
                                HandleEventArrived(new ActivityLog_KillerAPSelector_AccessPointConnectionEvent(e.EventId, e.TimeStamp, eventType, e.Properties));
                                break;

                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Counts the held events and raises NewActivity with that count, either on the calling
        /// thread or, when bAsync is true, once per subscriber through BeginInvoke.
        /// </summary>
        private void FireUpdateNow(bool bAsync)
        {
            // Copied to a local so that a concurrent unsubscribe, or CleanUp setting NewActivity
            // to null, cannot change the delegate between the null check and the call.
            EventHandler<int> handler = NewActivity;
            if (handler != null)
            {
                int iNumEvents = 0;
                // The lock is released before any handler runs, so a handler can call
                // GetActivities or GetNumberActivities.
                lock (_oLockListIActivityLogEvents)
                {
                    iNumEvents = _listIActivityLogEvents.Count;
                }
                if (bAsync == true)
                {
                    // Async mode runs each handler through its own BeginInvoke, off the calling
                    // thread.
                    foreach (EventHandler<int> h in handler.GetInvocationList())
                    {
                        // The results are not collected, so the loop does not wait for handlers,
                        // and their exceptions do not reach this method.
                        h.BeginInvoke(this, iNumEvents, null, null);
                    }
                }
                else
                {
                    // In queued mode this runs on the notifier thread, so handlers that touch UI
                    // controls must marshal to the UI thread themselves.
                    handler.Invoke(this, iNumEvents);
                }
            }
        }

        /// <summary>
        /// Body of the notifier thread. It blocks until woken or stopped, waits
        /// NewActivityEventsQueueDelayMS after a wake, then raises NewActivity synchronously; it
        /// exits once _bClosing is true.
        /// </summary>
        private void FireUpdateThread(object pData)
        {
            do
            {
                if (_bClosing == false)
                {
                    // Blocks with no timeout; only FireUpdate or CleanUp setting one of the two
                    // events releases it.
                    int i = WaitHandle.WaitAny(_whArrayFireUpdateThread);
                    if (i == 1)
                    {
                        // _whWakeNewActivityEventsThread
                        Thread.Sleep(NewActivityEventsQueueDelayMS);
                        // Runs after the delay, so events added during the pause are already in
                        // the count it reports.
                        FireUpdateNow(false);
                    }
                }
            }
            while (_bClosing == false);
        }

        /// <summary>
        /// Called for every accepted event. In queued mode it starts the notifier thread on first
        /// use, or after CleanUp, and then wakes it; otherwise it notifies immediately.
        /// </summary>
        private void FireUpdate()
        {
            if (QueueNewActivityEvents == true)
            {
                lock (_oStartStopLockObject)
                {
                    if (_processFireUpdateThread == null)
                    {
                        _processFireUpdateThread = new Thread(FireUpdateThread);
                        // Reset before Start because CleanUp leaves it true; without this reset
                        // the new thread would leave its loop after its first pass.
                        _bClosing = false;
                        _processFireUpdateThread.Start();
                    }
                }
                // Signalled outside the lock. If the thread is still busy with an earlier wake,
                // the signal waits in the AutoResetEvent for its next WaitAny.
                _whWakeNewActivityEventsThread.Set();
            }
            else
            {
                // Immediate mode skips the delay, so every event produces its own notification.
                FireUpdateNow(true);
            }
        }

        /// <summary>
        /// Starts the retry thread unless one is already running. Listening itself begins inside
        /// that thread.
        /// </summary>
        private void StartMonitoring()
        {
            if (Enabled == true)
            {
                lock (_oBGStartMonitoringThreadLockObject)
                {
                    // Both checks are needed because the thread clears _bBGStartMonitoringRunning
                    // and _BGStartMonitoringThread itself, one after the other, when it ends.
                    if (_bBGStartMonitoringRunning == false && _BGStartMonitoringThread == null)
                    {
                        _BGStartMonitoringThread = new Thread(BGStartMonitoringThread_Method);
                        _BGStartMonitoringThread.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Stops the watcher, ends the retry loop and waits for it. Any exception is swallowed so
        /// that Stop always goes on to CleanUp.
        /// </summary>
        private void StopMonitoring()
        {
            try
            {
                if (_eventTraceWatcher != null)
                {
                    // Called before the stop flag is set, so a retry thread that already succeeded
                    // is not left listening.
                    _eventTraceWatcher.StopListening();
                }

                lock (_oBGStartMonitoringThreadLockObject)
                {
                    // The flag stays true until Initialize next creates a watcher.
                    _bStopBGStartMonitoringThread = true;
                    if (_BGStartMonitoringThread != null)
                    {
                        // May block for up to SLEEP_MILLISECONDS_RESTARTMONITORING, because the
                        // thread sleeps after every attempt before it checks the flag.
                        _BGStartMonitoringThread.Join();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Read under the list lock.
        /// </summary>
        public int GetNumberActivities()
        {
            lock (_oLockListIActivityLogEvents)
            {
                return _listIActivityLogEvents.Count;
            }
        }

        /// <summary>
        /// Returns a new list object, so later additions and CleanUp's Clear do not change what the
        /// caller holds; the event objects themselves are shared.
        /// </summary>
        public List<IActivityLogEvent> GetActivities()
        {
            lock (_oLockListIActivityLogEvents)
            {
                return new List<IActivityLogEvent>(_listIActivityLogEvents);
            }
        }

        /// <summary>
        /// Initialize must come first so the retry thread finds a watcher. Otherwise the thread
        /// keeps sleeping in one-second steps until Stop.
        /// </summary>
        public void Start()
        {
            Initialize();

            StartMonitoring();
        }
        /// <summary>
        /// Order matters: listening is stopped before CleanUp disposes the watcher and clears
        /// subscribers.
        /// </summary>
        public void Stop()
        {
            StopMonitoring();

            CleanUp();
        }

        /// <summary>
        /// Reads the EventType property as Int64. It returns -1 when TryGetValue reports failure,
        /// and -1 matches no routing case.
        /// </summary>
        internal static Int64 GetEventType(PropertyBag properties)
        {
            Int64 iVal = -1;
            // The explicit reset guarantees -1 on failure, whatever TryGetValue left in the out
            // value.
            if (properties.TryGetValue<Int64>(_strETWLoggedNameEventtype, out iVal) == false)
            {
                iVal = -1;
            }
            System.Diagnostics.Debug.WriteLine("THIS IS ERROR-L_EventTypeID {0}", iVal);
            return iVal;
        }

        /// <summary>
        /// Returns -1 on failure; the base constructor casts the result straight to
        /// ActivityLogEvenCategory.
        /// </summary>
        internal static Int64 GetEventCategory(PropertyBag properties)
        {
            Int64 iVal = -1;
            if (properties.TryGetValue<Int64>(_strETWEventCategory, out iVal) == false)
            {
                iVal = -1;
            }
            System.Diagnostics.Debug.WriteLine("THIS IS ERROR-L_EventCategoryID {0}", iVal);
            return iVal;
        }

        /// <summary>
        /// Used only for user-action-needed events; for all other events EventToClear keeps its
        /// initial -1.
        /// </summary>
        internal static Int64 GetEventToClear(PropertyBag properties)
        {
            Int64 iVal = -1;
            if (properties.TryGetValue<Int64>(_strETWEventToClear, out iVal) == false)
            {
                iVal = -1;
            }
            System.Diagnostics.Debug.WriteLine("THIS IS ERROR-L_EventToClear {0}", iVal);
            return iVal;
        }

        /// <summary>
        /// Retry loop for starting the watcher. It repeats until StartListening returns without
        /// throwing or StopMonitoring sets the stop flag, logging each exception to debug output,
        /// and clears the static thread state when it ends.
        /// </summary>
        private void BGStartMonitoringThread_Method()
        {
            _bBGStartMonitoringRunning = true;
            bool bExit = false;
            while (_bStopBGStartMonitoringThread == false && bExit == false)
            {
                try
                {
                    if (_eventTraceWatcher != null)
                    {
                        // Uses the interval value at the moment of each attempt, so
                        // SetPollingIntervalSeconds before success affects the first listen.
                        _eventTraceWatcher.StartListening(_iNumSecondsToPollForActivity, true);
                        bExit = true;
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("BGStartMonitoringThread_Method." + e.ToString());
                }
                // Also runs after the successful attempt, before the loop condition is checked
                // again.
                Thread.Sleep(SLEEP_MILLISECONDS_RESTARTMONITORING);
            }
            _bBGStartMonitoringRunning = false;
            // Cleared here by the thread itself, outside the lock StartMonitoring uses.
            _BGStartMonitoringThread = null;
        }


        /// <summary>
        /// Stores the interval for later StartListening calls and applies it at once to the current
        /// watcher. The value is passed through unchecked, including zero or negative values.
        /// </summary>
        public void SetPollingIntervalSeconds(int iNumSecondsToPollForActivity)
        {
            _iNumSecondsToPollForActivity = iNumSecondsToPollForActivity;
            if (_eventTraceWatcher != null)
            {
                _eventTraceWatcher.SetNumSecondsBetweenIntervals(_iNumSecondsToPollForActivity);
            }
        }

    }

    /// <summary>
    /// Common base for event objects. It records the source ID and timestamp and reads EventType
    /// and EventCategory from the properties; it reads EventToClear only for user-action-needed
    /// events and otherwise leaves it at -1.
    /// </summary>
    public abstract class ActivityLogEvent : IActivityLogEvent
    {
        protected Int64 _lEventID = -1;
        protected Int64 _lEventType = -1;
        protected ActivityLogEvenCategory _eventCategory;
        protected Int64 _lEventToClear = -1;
        protected DateTime _dateTime;

        public ActivityLogEvent(Int64 lEventID, UInt64 ulTimeStamp, PropertyBag properties)
        {
            this._lEventID = lEventID;

            this._lEventType = ActivityLog.GetEventType(properties);
            // A missing category gives -1, which is cast to the enum type as is.
            this._eventCategory = (ActivityLogEvenCategory)ActivityLog.GetEventCategory(properties);
            if (_eventCategory == ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED)
            {
                _lEventToClear = ActivityLog.GetEventToClear(properties);
            }

            // The timestamp is used as DateTime ticks, so 0 gives DateTime.MinValue. A value above
            // DateTime.MaxValue.Ticks, including one that wraps negative in the unchecked cast,
            // makes the constructor throw.
            this._dateTime = new DateTime((Int64)ulTimeStamp);
        }
        public abstract String Source();

        public DateTime TimeStamp
        {
            get
            {
                return this._dateTime;
            }
        }
        /// <summary>
        /// Returns an empty string that subclasses pass as argument {0} to their resource formats.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        public Int64 EventID
        {
            get { return this._lEventID; }
        }

        public Int64 EventType
        {
            get { return this._lEventType; }
        }

        public ActivityLogEvenCategory EventCategory
        {
            get { return this._eventCategory; }
        }

        public Int64 EventToClear
        {
            get { return this._lEventToClear; }
        }

        /// <summary>
        /// Empty by default; subclasses can override it.
        /// </summary>
        public virtual string EventParameters
        {
            get
            {
                return "";
            }
        }
    }

    /// <summary>
    /// ToString returns text only for RouterDetected and an empty string for any other EventType.
    /// </summary>
    class ActivityLog_ApplicationEvent : ActivityLogEvent
    {
        public ActivityLog_ApplicationEvent(Int64 lEventID, UInt64 ulTimeStamp, PropertyBag properties)
            : base(lEventID, ulTimeStamp, properties)
        {
        }
        /// <summary>
        /// Resource format with one argument, the empty base string.
        /// </summary>
        public override string ToString()
        {
            string strActivityLogEvent = "";
            switch (_lEventType)
            {
                case ActivityLog._etw_KillerApplication_Activity_Network_RouterDetected:
                    strActivityLogEvent = String.Format(ObriVik.Properties.Resources.strActivity_Application_Router_Detected, base.ToString());
                    break;
                default:
                    break;
            }

            return strActivityLogEvent;
        }

        public override string Source()
        {
            return "";
        }
    }

    /// <summary>
    /// Reads dropped-byte counters and a traffic class from the row. Only the two byte counts
    /// appear in ToString.
    /// </summary>
    class ActivityLog_DriverStaticLib_DroppedPacketsEvent : ActivityLogEvent
    {
        const string _strInboundDroppedBytes = "InboundDroppedBytes";
        const string _strOutboundDroppedBytes = "OutboundDroppedBytes";
        const string _strTrafficClass = "TrafficClass";

        private UInt64 _ulInboundDroppedBytes;
        private UInt64 _ulOutboundDroppedBytes;
        private int _iTrafficClass;

        public ActivityLog_DriverStaticLib_DroppedPacketsEvent(int iEventID, UInt64 ulTimeStamp, PropertyBag properties)
            : base(iEventID, ulTimeStamp, properties)
        {
            // The fields keep whatever TryGetValue leaves in the out values when a property is
            // missing.
            properties.TryGetValue<UInt64>(_strInboundDroppedBytes, out this._ulInboundDroppedBytes);
            properties.TryGetValue<UInt64>(_strOutboundDroppedBytes, out this._ulOutboundDroppedBytes);
            properties.TryGetValue<int>(_strTrafficClass, out this._iTrafficClass);        }
        public override string ToString()
        {
            // Format arguments: {0} is the empty base string, {1} the inbound dropped bytes, {2}
            // the outbound dropped bytes.
            string strActivityLogEvent = String.Format(ObriVik.Properties.Resources.strActivity_Bandwidth_Control_DroppingPackets,
            base.ToString(), _ulInboundDroppedBytes, _ulOutboundDroppedBytes);
            return strActivityLogEvent;
        }

        public override string Source()
        {
            return "";
        }
    }

    /// <summary>
    /// Carries no extra properties; only EventType tells the two capability states apart.
    /// </summary>
    class ActivityLog_DriverStaticLib_LinkCapabilities : ActivityLogEvent
    {
        public ActivityLog_DriverStaticLib_LinkCapabilities(int iEventID, UInt64 ulTimeStamp, PropertyBag properties)
            : base(iEventID, ulTimeStamp, properties)
        {
        }
        /// <summary>
        /// Returns the True or False resource text by EventType and the empty base string for any
        /// other type.
        /// </summary>
        public override string ToString()
        {
            string strActivityLogEvent = base.ToString();
            switch (_lEventType)
            {
                case ActivityLog._etw_DriverStaticLib_LinkHasInternetCapabilities_True:
                    strActivityLogEvent = String.Format(ObriVik.Properties.Resources.strActivity_LinkHasInternetCapabilities_True, base.ToString());
                    break;
                case ActivityLog._etw_DriverStaticLib_LinkHasInternetCapabilities_False:
                    strActivityLogEvent = String.Format(ObriVik.Properties.Resources.strActivity_LinkHasInternetCapabilities_False, base.ToString());
                    break;
                default:
                    break;
            }

            return strActivityLogEvent;
        }

        public override string Source()
        {
            return "";
        }
    }

    /// <summary>
    /// Reads whether the multicast message arrived on an IPv6 socket and the remote host text.
    /// </summary>
    class ActivityLog_DynamicBandwidth_MultiCastMessageEvent : ActivityLogEvent
    {
        private const string _strISLPV6 = "IsIpv6";
        private const string _strRemote = "Remote";

        private bool _bReceivedOnIPV6Socket;
        private string _strIPAddressRemoteHost;

        /// <summary>
        /// If either property is missing, the field keeps whatever TryGetValue leaves in its out
        /// value.
        /// </summary>
        public ActivityLog_DynamicBandwidth_MultiCastMessageEvent(int iEventID, UInt64 ulTimeStamp, PropertyBag properties)
            : base(iEventID, ulTimeStamp, properties)
        {
            properties.TryGetValue<bool>(_strISLPV6, out this._bReceivedOnIPV6Socket);
            properties.TryGetValue<string>(_strRemote, out this._strIPAddressRemoteHost);
        }
        public override string ToString()
        {
            // Format arguments: {0} is the empty base string, {1} the IPv6 flag as True/False
            // text, {2} the remote host string.
            string strActivityLogEvent = String.Format(ObriVik.Properties.Resources.strActivity_DB_HeavyTraffic, base.ToString(), this._bReceivedOnIPV6Socket, this._strIPAddressRemoteHost);
            return strActivityLogEvent;
        }

        public override string Source()
        {
            // Remote host h with a false flag gives "Remote=h   IsIpv6=False", with three spaces
            // between the two pairs.
            return String.Format("{0}={1}   {2}={3}",_strRemote ,this._strIPAddressRemoteHost, _strISLPV6, this._bReceivedOnIPV6Socket);
        }
    }
}
