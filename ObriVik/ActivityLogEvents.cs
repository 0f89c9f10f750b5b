using KillerUtils.ETW;
using System;

namespace ObriVik
{
    /// <summary>
    /// Base activity log event that has datetime and can generate
    /// strings to show the user when this activity happened
    /// </summary>
    public abstract class ActivityLogEvents : IActivityLogEvents
    {
        protected ActivityLogEvenCategory _eventCategory;
        protected DateTime _dateTime;
        public abstract string Source();
        //where clause from the manifest
        protected Int32 _iEventID = -1;
        //actual event type from the manifest
        protected Int32 _iEventType = -1;
        //Event Category specific
        //Event to clear, only valid if event category is ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED
        protected Int32 _iEventToClear = -1;

        /// <summary>
        /// if any change is done to this constructor it needs to be changed with the subclasses as well
        /// </summary>
        public ActivityLogEvents(Int32 iEventID, UInt64 ulTimeStamp, PropertyBag properties)
        {
            _iEventID = iEventID;//original manifest item (where clause)
            _iEventType = (Int32)ActivityLog.GetEventType(properties);//actual type will be in the properties

            // The enum cast does no checking; an unknown category number is kept as is.
            _eventCategory = (ActivityLogEvenCategory)(ActivityLog.GetEventCategory(properties));
            // For any other category _iEventToClear stays -1, so -1 means there is no event to
            // clear.
            if(_eventCategory == ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED)
            {
                _iEventToClear = (Int32)ActivityLog.GetEventToClear(properties);
            }
            // ulTimeStamp is read as DateTime ticks (100 ns units). Values above
            // DateTime.MaxValue.Ticks, or above Int64.MaxValue (which go negative in the cast),
            // make the DateTime constructor throw ArgumentOutOfRangeException.
            _dateTime = new DateTime((System.Int64)ulTimeStamp);
        }//constructor

        public DateTime TimeStamp
        {
            get { return _dateTime; }
        }//TimeStamp

        public override string ToString()
        {
            // Subclasses pass this as format argument {0}, so an empty string adds nothing to
            // their messages.
            return ("");
        }//ToString

        public Int32 EventID
        {
            get { return _iEventID; }
        }//EventID

        public Int32 EventType
        {
            get { return _iEventType; }
        }//EventType

        public ActivityLogEvenCategory EventCategory
        {
            get { return _eventCategory; }
        }//EventCategory

        public Int32 EventToClear
        {
            get { return _iEventToClear; }
        }//EventToClear

    }//class ActivityLogEvents
}//namespace ObriVik
