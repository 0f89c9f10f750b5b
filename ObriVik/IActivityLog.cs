using System;
using System.Collections.Generic;

namespace ObriVik
{
    public interface IActivityLog
    {
        /// <summary>
        /// The int argument is passed when new activity is raised.
        /// </summary>
        event EventHandler<int> NewActivity;

        /// <summary>
        /// Obtain the number of activities in the ActivityLog
        /// </summary>
        /// <returns>the number of activities in the ActivityLog</returns>
        int GetNumberActivities();

        /// <summary>
        /// Obtain all activities in the ActivityLog
        /// </summary>
        /// <returns>all activities in the ActivityLog</returns>
        List<IActivityLogEvent> GetActivities();

        /// <summary>
        /// Sets how often the log is polled, in seconds.
        /// </summary>
        void SetPollingIntervalSeconds(int iNumSecondsToPollForActivity);

        /// <summary>
        /// Controls whether new-activity notifications are queued rather than raised at once.
        /// </summary>
        bool QueueNewActivityEvents
        {
            get;
            set;
        }

        /// <summary>
        /// Delay in milliseconds that applies while new-activity events are queued.
        /// </summary>
        int NewActivityEventsQueueDelayMS
        {
            get;
            set;
        }

        void Start();

        void Stop();
    }
}
