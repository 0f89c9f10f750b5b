using System;
using System.Collections.Generic;
using System.Globalization;

namespace KillerUtils.ETW
{
    /// <summary>
    /// The named values of one logged event.
    /// </summary>
    public class PropertyBag : Dictionary<string, object>
    {
        /// <summary>
        /// False when the key is missing or its value does not convert to T (JSON numbers arrive
        /// as int or decimal, database numbers as long).
        /// </summary>
        public bool TryGetValue<T>(string strKey, out T value)
        {
            value = default(T);
            object oValue;
            if (!base.TryGetValue(strKey, out oValue) || oValue == null)
                return false;
            try
            {
                value = (oValue is T) ? (T)oValue : (T)Convert.ChangeType(oValue, typeof(T), CultureInfo.InvariantCulture);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public class EventArrivedEventArgs : EventArgs
    {
        public EventArrivedEventArgs(ushort usEventId, PropertyBag properties, ulong ulTimeStamp, Guid providerId)
        {
            EventId = usEventId;
            Properties = properties;
            TimeStamp = ulTimeStamp;
        }

        public ushort EventId { get; private set; }
        public PropertyBag Properties { get; private set; }
        public ulong TimeStamp { get; private set; }
        public Exception Error { get; }
    }

    /// <summary>
    /// Event types of the service's events (EventType property), the same codes as ObriVik's
    /// ActivityLog constants.
    /// </summary>
    public enum EActivityLogEventTypes
    {
        BC_ENABLED = 30,
        BC_KLIENT_MULTIPLEINTERFACE = 59,
        BC_DISABLED = 412
    }
}
