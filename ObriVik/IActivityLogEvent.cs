using System;

namespace ObriVik
{
    /// <summary>
    /// Entries in the activity log; EventToClear links an event to an earlier alert that it clears.
    /// </summary>
    public interface IActivityLogEvent
    {
        /// <summary>
        /// Time at which the activity was recorded.
        /// </summary>
        DateTime TimeStamp
        {
            get;
        }

        /// <summary>
        /// Converts the IActivityLogEvent to a string based on the specified ActivityLogCultureCode
        /// </summary>
        /// <returns>The string-value for this activity</returns>
        string ToString();

        /// <summary>
        /// Determines the source of the activity
        /// </summary>
        /// <returns>Nice string representation of the source of why this activity ocurred</returns>
        string Source();

        /// <summary>
        /// The unique ID of this event
        /// </summary>
        long EventID
        {
            get;
        }

        /// <summary>
        /// The unique ID of this type of event (implying a one-off event type)
        /// </summary>
        long EventType
        {
            get;
        }

        /// <summary>
        /// The category of this event, e.g. preemptive or corrective
        /// </summary>
        ActivityLogEvenCategory EventCategory
        {
            get;
        }

        /// <summary>
        /// The eventID to clear. -1 if does not clear an alert
        /// </summary>
        long EventToClear
        {
            get;
        }

        /// <summary>
        /// Returns parameters specific to the event, e.g. some string specifying an applicationPath or IP-related input
        /// </summary>
        string EventParameters
        {
            get;
        }
    }
}
