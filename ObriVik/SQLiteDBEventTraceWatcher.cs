/*
 * Polls a SQLite database on a background thread and raises EventArrived once per returned row.
 * StartListening records the interval and the start-from-last-event mode and starts the thread if
 * none is running. QueryDBBackground runs the query, turns each row into EventArrivedEventArgs
 * through IntelligenceEvents_UX_Data, and keeps the last row's ID as a watermark. It then waits on
 * a reset event for the interval. StopListening sets the closing flag, signals that event and
 * joins the thread, and both Dispose and the finalizer reach it through Cleanup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using KillerUtils;
using KillerUtils.ETW;

namespace ObriVik
{
    public sealed class SQLiteDBEventTraceWatcher : IDisposable 
    {
        bool _bDisposed;
        
        /// <summary>
        /// Volatile because StopListening writes it on the caller's thread while the polling loop
        /// reads it.
        /// </summary>
        volatile bool closing;
        string _strDBFileName;
        string _strSQLQuery;
        int _iNumSecondsBetweenIntervals;
        Thread processEventsThread;
        KillerUtils.SQLiteDBUtils _sqliteDBUtils;
        string _strIDColumn = "ID";
        /// <summary>
        /// Kept as text because it is concatenated into the SQL; "0" makes the first round return
        /// rows whose ID is above 0.
        /// </summary>
        string _strIDLastEvent = "0";

        /// <summary>
        /// Signalled to cut short the wait between polls, either to stop or to apply a new
        /// interval.
        /// </summary>
        ManualResetEvent _whStopProcessingEvents = new ManualResetEvent(false);
        bool _bStartFromLastEvent = true;

        readonly object _oLockStartStop = new object();


        public SQLiteDBEventTraceWatcher(string strDBFileName, string strSQLQuery)
        {
            _strDBFileName = strDBFileName;
            _strSQLQuery = strSQLQuery;
            _sqliteDBUtils = new KillerUtils.SQLiteDBUtils(strDBFileName, true);
        }

        /// <summary>
        /// Still stops the polling thread, but the database helper is released only through an
        /// explicit Dispose.
        /// </summary>
        ~SQLiteDBEventTraceWatcher()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.

            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool bDisposing)
        {
            if (!_bDisposed)
            {
                Cleanup();
                if (bDisposing)
                {
                    _sqliteDBUtils.Dispose();
                }
                _bDisposed = true;
            }
        }


        public event EventHandler<EventArrivedEventArgs> EventArrived;
        private void Cleanup()
        {
            // Request for the trace watching to stop.
            StopListening();
        }

        private EventArrivedEventArgs CreateEventArgsFromDBRow(SortedList<string, object> row)
        {
            IntelligenceEvents_UX_Data dataRow = IntelligenceEvents_UX_Data.CreateFromDBRow(row);

            PropertyBag propertyBag = dataRow.GetPropertyBag();
            // In an unchecked context a ProviderID above ushort.MaxValue wraps, for example 65537
            // becomes 1.
            ushort ushortID = (ushort)dataRow.ProviderID;
            ulong ulongTime = (ulong)(dataRow.Time.Ticks);
            EventArrivedEventArgs eventArgs = new EventArrivedEventArgs(ushortID, propertyBag, ulongTime, Guid.Empty);

            return eventArgs;
        }


        public void SetNumSecondsBetweenIntervals(int iNumSecondsBetweenIntervals)
        {
            _iNumSecondsBetweenIntervals = iNumSecondsBetweenIntervals;
            // Set releases a thread currently waiting between polls, so its next wait uses the new
            // interval, and Reset re-arms the event for the following waits.
            _whStopProcessingEvents.Set();
            _whStopProcessingEvents.Reset();
        }


        public void StartListening(int iNumSecondsBetweenIntervals, bool bStartFromLastEvent = true)
        {
            _bStartFromLastEvent = bStartFromLastEvent;
            SetNumSecondsBetweenIntervals(iNumSecondsBetweenIntervals);

            // The lock keeps concurrent start and stop calls from creating two threads; a second
            // StartListening while running only changes the interval and mode.
            lock (_oLockStartStop)
            {
                if (processEventsThread == null)
                {
                    processEventsThread = new Thread(QueryDBBackground);
                    closing = false;
                    processEventsThread.Start();
                }
            }
        }

        /// <summary>
        /// Stop processing events. Clients can call this method to end processing
        /// if they need to before all events have been processed.
        /// </summary>
        public void StopListening()
        {
            lock (_oLockStartStop)
            {
                closing = true;
                if (processEventsThread != null)
                {
                    // A thread in any other state is not signalled or joined; the field is cleared
                    // either way.
                    if (processEventsThread.ThreadState == ThreadState.Running || processEventsThread.ThreadState == ThreadState.WaitSleepJoin)
                    {
                        // Waking the wait lets the loop see closing and exit, and Join blocks
                        // until it does, including any EventArrived handler in progress.
                        _whStopProcessingEvents.Set();
                        processEventsThread.Join();
                    }
                }
                // Cleared so a later StartListening creates a fresh thread.
                processEventsThread = null;
            }
        }

        /// <summary>
        /// Override for our process, not important to go into details of what the data is doing
        /// </summary>
        /// <param name="pData"></param>
        private void QueryDBBackground(object pData)
        {
            string strQuery = _strSQLQuery;
            string strQueryFinal = strQuery;
            do
            {
                try
                {
                    if (_bStartFromLastEvent)
                    {
                        // The base query must accept an appended WHERE clause: "select * from T"
                        // with a last ID of 42 becomes "select * from T where ID > 42".
                        strQueryFinal = strQuery + " where " + _strIDColumn + " > " + _strIDLastEvent;
                    }


                    var dataRows = _sqliteDBUtils.ExecuteQuery(strQueryFinal);
                    foreach (var row in dataRows)                    
                    {
                        // Rows read while no handler is attached are not raised, yet the watermark
                        // below still moves past them.
                        if (EventArrived != null)
                        {
                            EventArrivedEventArgs eventArgs = CreateEventArgsFromDBRow(row);
                            EventArrived(this, eventArgs);
                        }
                    }
                    if (dataRows.Count > 0)
                    {
                        // The last row in result order sets the watermark, so the query's ordering
                        // decides which ID is kept; a row without the ID column throws into the
                        // catch.
                        SortedList<string, object> lastItem = dataRows[dataRows.Count - 1];
                        if (lastItem != null)
                        {
                            long lIDLastEvent;
                            // A non-numeric ID leaves the previous watermark in place.
                            if (long.TryParse(lastItem[_strIDColumn].ToString(), out lIDLastEvent))
                            {
                                _strIDLastEvent = lIDLastEvent.ToString(CultureInfo.InvariantCulture);
                            }
                        }
                    }

                    // The wait is skipped once closing is set so the loop exits without delay.
                    if (!closing)
                    {
                        // Wait "some seconds" before checking events again
                        _whStopProcessingEvents.WaitOne(TimeSpan.FromSeconds(_iNumSecondsBetweenIntervals));
                    }
                }
                catch (Exception)
                {
                    // Exceptions from the query, the row conversion or any handler end up here; a
                    // handler failure happens before the watermark update, so those rows are read
                    // again next round.
                    if (!closing)
                    {
                        // Wait before retrying so a failing round does not repeat at once.
                        _whStopProcessingEvents.WaitOne(TimeSpan.FromSeconds(_iNumSecondsBetweenIntervals));
                    }
                }

            } while (!closing);

        }
    }
}
