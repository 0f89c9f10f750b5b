using System;

namespace ObriVik
{
    /// <summary>
    /// Base activity log event interface specify common API for all incoming
    /// activity log events
    /// </summary>
    public interface IActivityLogEvents
    {
        //get this log events time stamp
        DateTime TimeStamp
        { get; }

        //Convert this record to a string to show user on activity log listview
        string ToString();
        //return a string, if any would like to share with the user why such an event occurred
        //like MAC, SSID etc.
        String Source();
        //return event id
        Int32 EventID
        {
            // In ActivityLogEvents this is the manifest where-clause id. It can differ from
            // EventType, which comes from the properties.
            get;
        }

        //return event type
        Int32 EventType
        {
            get;
        }

        //return event category
        ActivityLogEvenCategory EventCategory
        {
            get;
        }

        //return event to clear
        Int32 EventToClear
        {
            // In ActivityLogEvents this is -1 unless the category is
            // eNOTIFICATION_USERACTIONNEEDED.
            get;
        }

    }//IActivityLogEvents
}//namespace ObriVik
