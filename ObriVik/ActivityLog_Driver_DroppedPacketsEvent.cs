/*
 * Turns a driver event about dropped bandwidth-control traffic into an activity-log entry. The
 * base constructor first reads the event id, type, category and timestamp from the property bag.
 * This constructor then reads the inbound and outbound dropped byte counts and the traffic class
 * from the same bag. ToString formats the two byte counts into a resource string for display.
 */
using KillerUtils.ETW;
using System;

namespace ObriVik
{
    /// <summary>
    /// Driver event activity log event class for dropped bandwidth control traffic
    /// </summary>
    class ActivityLog_Driver_DroppedPacketsEvent : ActivityLogEvents
    {
        private UInt64 _ulInboundDroppedBytes;
        private UInt64 _ulOutboundDroppedBytes;
        private Int32 _iTrafficClass;
        private const string _strInboundDroppedBytes = "InboundDroppedBytes";
        private const string _strOutboundDroppedBytes = "OutboundDroppedBytes";
        private const string _strTrafficClass = "TrafficClass";

        public ActivityLog_Driver_DroppedPacketsEvent(Int32 iEventID, UInt64 ulTimeStamp, PropertyBag properties)
            : base(iEventID, ulTimeStamp, properties)
        {
            properties.TryGetValue<UInt64>(_strInboundDroppedBytes, out _ulInboundDroppedBytes);
            properties.TryGetValue(_strOutboundDroppedBytes, out _ulOutboundDroppedBytes);
            properties.TryGetValue(_strTrafficClass, out _iTrafficClass);
        }//constructor

        public override string ToString()
        {
            // base.ToString() returns an empty string, which becomes the first format argument;
            // the inbound and outbound counts follow as the second and third.
            return (String.Format(ObriVik.Properties.Resources.strActivity_Bandwidth_Control_DroppingPackets, base.ToString(), _ulInboundDroppedBytes, _ulOutboundDroppedBytes));
        }//ToString

        public override string Source()
        {//not applicable in this type
            return "";
        }

    }//class ActivityLog_Driver_DroppedPacketsEvent
}//namespace ObriVik
