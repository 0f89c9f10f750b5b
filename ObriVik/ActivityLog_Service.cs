/*
 * Defines activity-log event classes that each take an ETW property bag and read the named values
 * they need in the constructor. Each one then turns itself into text on request. ToString switches
 * on the stored event type and fills a localized resource string, passing the inherited ToString
 * result as argument zero. A type the switch does not list renders as an empty string. Source
 * gives a short key=value summary of the same fields. The network-with-limits class extends the
 * network event and reuses its protected name and MAC fields, so the parent constructor fills them
 * before the subclass reads bandwidth.
 */
using System;
using System.IO;

namespace ObriVik
{
    /// <summary>
    /// Configuration-change events. The constructor takes no type, so _lEventType is whatever the
    /// base class sets.
    /// </summary>
    internal class ActivityLog_ZaldeLio_ConfigItemChangedEvent : ActivityLogEvent
    {
	    #region Constructors
        /// <summary>
        /// Takes no event type and reads no extra properties; only the base constructor sees the
        /// bag.
        /// </summary>
        public ActivityLog_ZaldeLio_ConfigItemChangedEvent(long lEventID, UInt64 ulTimeStamp, KillerUtils.ETW.PropertyBag properties)
            : base(lEventID, ulTimeStamp, properties)
        {
        }
		#endregion Constructors

        public override string ToString()
        {
			// Stays empty when the type matches none of the three cases below.
			string			strEvent = "";
			
			// Unlisted types render as an empty string.
			switch ((int) _lEventType )
			{
				// None of these messages use event properties; the only argument is the base
				// header.
				case ActivityLog._etw_ZaldeLio_Activity_Bandwidth_Control_Enabled:
					strEvent = string.Format(Properties.Resources.strActivity_Bandwidth_Control_Enabled, base.ToString()); 
					break;

				case ActivityLog._etw_ZaldeLio_Activity_Bandwidth_Control_Disabled:
					strEvent = string.Format(Properties.Resources.strActivity_Bandwidth_Control_Disabled, base.ToString()); 
					break;

				case ActivityLog._etw_ZaldeLio_Activity_MultiInterface_Enabled:
					strEvent = string.Format(Properties.Resources.strActivity_MultiInterface_Enabled, base.ToString()); 
					break;
			}

			return strEvent;
        }
        /// <summary>
        /// Returns an empty string because this event stores no identifying fields.
        /// </summary>
        public override string Source()
        {
            return "";
        }
    }

	/// <summary>
	/// Renders bandwidth directly without a resource string; the MAC key here is "MACAddress", not
	/// the "GatewayMAC" key used by the dynamic-bandwidth event.
	/// </summary>
	internal class ActivityLog_ZaldeLio_BandwidthChangedEvent : ActivityLogEvent
    {
        private long _lBandwidthUp = 0;                                  
        private long _lBandwidthDown = 0;                                
        private string _strNetworkname = null;                            
        private string _strGatewayMACAddress = null;                        

        /// <summary>
        /// These constants serve both as property-bag keys and as the labels printed by ToString
        /// and Source, so renaming one changes the lookup and the output together.
        /// </summary>
        private const string _strUP = "Up";
        private const string _strDown = "Down";
        private const string _strName = "Name";
        private const string _strMACAddress = "MACAddress";
    

		#region Constructors
        /// <summary>
        /// The four lookups are independent of each other, so a missing key affects only its own
        /// field.
        /// </summary>
        public ActivityLog_ZaldeLio_BandwidthChangedEvent(long lEventID, UInt64 ulTimeStamp, KillerUtils.ETW.PropertyBag properties)
            : base(lEventID, ulTimeStamp, properties)
        {
            properties.TryGetValue(_strUP, out _lBandwidthUp);
            properties.TryGetValue(_strDown, out _lBandwidthDown);
            properties.TryGetValue(_strName, out _strNetworkname);
            properties.TryGetValue(_strMACAddress, out _strGatewayMACAddress);
        }
		#endregion Constructors
		
        /// <summary>
        /// Unlike the other classes, the layout is hard-coded here rather than taken from a
        /// resource string, so it is not localized.
        /// </summary>
        public override string ToString()
        {
            // Up and Down arrive in bits per second and are shown converted with two decimals,
            // e.g. "Up=12.50" if the conversion returns 12.5.
            return string.Format("{0} =>{1}={2}   {3}={4}    {5}={6:F2}    {7}={8:F2}", base.ToString(), _strName, _strNetworkname, _strMACAddress, _strGatewayMACAddress, _strUP, Utils.BitsPerSecondToMegaBitsPerSecond(_lBandwidthUp), _strDown, Utils.BitsPerSecondToMegaBitsPerSecond(_lBandwidthDown));
        }
        /// <summary>
        /// Omits the bandwidth values and keeps only the network name and gateway MAC.
        /// </summary>
        public override string Source()
        {
            return string.Format("{0}={1}   {2}={3}", _strName, _strNetworkname, _strMACAddress, _strGatewayMACAddress);
        }
    }

	/// <summary>
	/// Network identity events; subclasses reuse the protected name and MAC fields.
	/// </summary>
	internal class ActivityLog_ZaldeLio_NetworkEvent : ActivityLogEvent
    {
	    #region Members
        /// <summary>
        /// Protected so the limits subclass can format the same name and MAC without reading them
        /// again.
        /// </summary>
        protected string _strNetworkname = null;                            
        protected string _strGatewayMACAddress = null;                      
        protected const string _strName = "Name";
        protected const string _strMACAddress = "MACAddress";
	    #endregion Members

        #region Constructors
        /// <summary>
        /// Stores the caller's event type itself, which the config-changed constructor does not do.
        /// </summary>
        public ActivityLog_ZaldeLio_NetworkEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties)
            : base(lEventID, ulTimeStamp, properties)
        {
            	_lEventType = lEventType;
            	properties.TryGetValue(_strName, out _strNetworkname);
            	properties.TryGetValue(_strMACAddress, out _strGatewayMACAddress);
        }
		#endregion Constructors
        
		public override string ToString()
        {
            // An event type not listed below returns this empty string.
            string strMessage = "";
            // Type 20 and type 24 are signal low and normal; 10 and 11 are new and existing
            // networks.
            switch ((int) _lEventType)
            {        
                case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_MultiInterface_Low :
		    		strMessage = String.Format( Properties.Resources.strActivity_Wireless_SignalStrength_MultiInterface_Low, base.ToString(), _strNetworkname, _strGatewayMACAddress );
                    break;

                case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_MultiInterface_Normal :
		    		strMessage = String.Format( Properties.Resources.strActivity_Wireless_SignalStrength_MultiInterface_Normal, base.ToString(), _strNetworkname, _strGatewayMACAddress );
                    break;

				case ActivityLog._etw_ZaldeLio_Activity_NetworkConnect_AutoRunSpeedTest:
		    		strMessage = String.Format( Properties.Resources.strActivity_NewNetwork, base.ToString(), _strNetworkname, _strGatewayMACAddress );
					break;

				case ActivityLog._etw_ZaldeLio_Activity_NetworkConnect_Existing:
		    		strMessage = String.Format( Properties.Resources.strActivity_ExistingNetwork, base.ToString(), _strNetworkname, _strGatewayMACAddress );
					break;
				
				case ActivityLog._etw_ZaldeLio_Activity_Network_New_Bandwidth_Not_Set:
		    		strMessage = String.Format( Properties.Resources.strActivity_Network_New_Bandwidth_Not_Set, base.ToString(), _strNetworkname, _strGatewayMACAddress );
					break;
            }

            return strMessage;
        }
        /// <summary>
        /// Identifies the source by gateway MAC alone; the network name is left out.
        /// </summary>
        public override string Source()
        {
            return string.Format("{0}={1}", _strMACAddress, _strGatewayMACAddress);
        }
	    
        /// <summary>
        /// Only type 411 (new network without bandwidth set) exposes the network name and MAC as
        /// comma-joined parameters.
        /// </summary>
        public override string EventParameters => 
            (_lEventType == ActivityLog._etw_ZaldeLio_Activity_Network_New_Bandwidth_Not_Set)
                ? _strNetworkname + "," + _strGatewayMACAddress
                : "";
    }

	/// <summary>
	/// Adds bandwidth limits to a network event and formats only type 23.
	/// </summary>
	internal class ActivityLog_ZaldeLio_NetworkWithLimitsEvent : ActivityLog_ZaldeLio_NetworkEvent
    {
		#region Members
        /// <summary>
        /// These are separate from the same-named fields in the bandwidth-changed class and are
        /// filled from the same "Up" and "Down" keys.
        /// </summary>
        private long _lBandwidthUp = 0;                                  
        private long _lBandwidthDown = 0;                                

        private const string _strUP = "Up";
        private const string _strDown = "Down";
	    #endregion Members

        #region Constructors
        /// <summary>
        /// The base constructor runs first and sets the event type, name and MAC, so only the
        /// bandwidth keys are read here.
        /// </summary>
        public ActivityLog_ZaldeLio_NetworkWithLimitsEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties)
            : base(lEventID, ulTimeStamp, lEventType, properties)
        {
            properties.TryGetValue(_strUP, out _lBandwidthUp);
            properties.TryGetValue(_strDown, out _lBandwidthDown);
        }
		#endregion Constructors

        /// <summary>
        /// Replaces the parent message entirely, so the parent's types 10, 11, 20, 24 and 411
        /// render as empty here.
        /// </summary>
        public override string ToString()
        {
            string strMessage = "";
            switch ((int) _lEventType) 
            {
                case ActivityLog._etw_ZaldeLio_Activity_Network_Bandwidth_Set:
		    		// Here base.ToString is the network event's override, not the plain header, so
		    		// argument zero is whatever the parent's switch makes of this event type,
		    		// which is empty unless that type matches one of the parent's cases. Bandwidth
		    		// is passed as the converted number without the two-decimal format used by the
		    		// bandwidth-changed event.
		    		strMessage = String.Format( Properties.Resources.strActivity_Network_Bandwidth_Set, base.ToString(), _strNetworkname, _strGatewayMACAddress, Utils.BitsPerSecondToMegaBitsPerSecond(_lBandwidthUp), Utils.BitsPerSecondToMegaBitsPerSecond(_lBandwidthDown) );
                    break;
            }

            return strMessage;
            }
	}

	/// <summary>
	/// Adapter link-rate events carrying a current and an other value.
	/// </summary>
	internal class ActivityLog_ZaldeLio_NetworkInterfaceEvent : ActivityLogEvent
    {
		#region Members
        /// <summary>
        /// Protected so subclasses can reuse the adapter fields and the current and other values.
        /// </summary>
        protected string		_strAdapterName = null;                              
        protected string		_strAdapterMACAddress = null;                              
		protected long			_lCurrentValue = 0;
		protected long			_lOtherValue = 0;
	
        protected const string _strName = "Name";
        protected const string _strMACAddress = "MACAddress";
        protected const string _strCurrentValue = "CurrentValue";
        protected const string _strOtherValue = "OtherValue";
		#endregion Members

        #region Constructors
        /// <summary>
        /// The name, MAC and both values are each looked up separately, so a missing key affects
        /// only its own field.
        /// </summary>
        public ActivityLog_ZaldeLio_NetworkInterfaceEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties)
            : base(lEventID, ulTimeStamp, properties)
        {
            	_lEventType = lEventType;
            	properties.TryGetValue(_strName, out _strAdapterName);
            	properties.TryGetValue(_strMACAddress, out _strAdapterMACAddress);
				properties.TryGetValue(_strCurrentValue, out _lCurrentValue);
            	properties.TryGetValue(_strOtherValue, out _lOtherValue);
        }
		#endregion Constructors
        
		public override string ToString()
        {
            string strMessage = "";
            switch ((int) _lEventType)
            {        
                // The false case shows only the adapter name and MAC and does not pass the two
                // rate values.
                case ActivityLog._etw_ZaldeLio_Activity_NetworkInterface_Ethernet_Link_Rate_Low_False:
                    strMessage = String.Format( Properties.Resources.strActivity_NetworkInterface_LowLinkRate_False, base.ToString(),
														_strAdapterName, _strAdapterMACAddress );
                    break;
                case ActivityLog._etw_ZaldeLio_Activity_NetworkInterface_Ethernet_Link_Rate_Low_True:
                    // The resource receives the other value before the current value; the
                    // placeholder order in the resource must match.
                    strMessage = String.Format( Properties.Resources.strActivity_NetworkInterface_LowLinkRate_True, base.ToString(),
														_lOtherValue, _lCurrentValue, _strAdapterName, _strAdapterMACAddress );
                    break;
            }
            return strMessage;
        }
        /// <summary>
        /// Labels the value with the "MACAddress" key name, matching the network event's Source
        /// format.
        /// </summary>
        public override string Source()
        {
            return string.Format("{0}={1}", _strMACAddress, _strAdapterMACAddress);
        }
	}

	/// <summary>
	/// Prioritised-process events; the name is cut to its file name, so a full path shows only the
	/// executable.
	/// </summary>
	internal class ActivityLog_ZaldeLio_ProcessDomainEvent : ActivityLogEvent
    {
	    #region Members
        /// <summary>
        /// The priority has no initializer; the constructor's out argument assigns it.
        /// </summary>
        private string _strProcessDomainName = null;                
        private long _lPriority;                        
        private const string _strName = "Name";
        private const string _strPriority = "Priority";
		#endregion Members

        #region Constructors
        /// <summary>
        /// The type is stored before the lookups so that ToString can branch on it later.
        /// </summary>
        public ActivityLog_ZaldeLio_ProcessDomainEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties)
            : base(lEventID, ulTimeStamp, properties)
        {
            	_lEventType = lEventType;
            	// GetFileName runs only when the key exists, so a missing name stays null rather
            	// than being passed on.
            	if (properties.TryGetValue(_strName, out _strProcessDomainName))
                	_strProcessDomainName = Path.GetFileName(_strProcessDomainName);
            	// The priority appears only in Source and is never used in any ToString message.
            	properties.TryGetValue(_strPriority, out _lPriority);
        }
		#endregion Constructors

        public override string ToString()
        {
            string strMessage = "";
            switch ((int) _lEventType) 
            {
                // Types 12, 14 and 13 map to the P1, P3 and P5 messages respectively; the numeric
                // order differs from the message order.
                case ActivityLog._etw_ZaldeLio_Activity_P1_Starting:
		    		strMessage = String.Format( Properties.Resources.strActivity_P1_Starting, base.ToString(),  _strProcessDomainName );
                    break;

                case ActivityLog._etw_ZaldeLio_Activity_P3_Starting:
		    		strMessage = String.Format( Properties.Resources.strActivity_P3_Starting, base.ToString(),  _strProcessDomainName );
                    break;

                case ActivityLog._etw_ZaldeLio_Activity_P5_Starting:
		    		strMessage = String.Format( Properties.Resources.strActivity_P5_Starting, base.ToString(),  _strProcessDomainName );
                    break;

				// The high connection rate message reuses the same trimmed process name as the
				// starting messages.
				case ActivityLog._etw_ZaldeLio_Activity_Process_High_Connection_Rate:
					strMessage = String.Format( Properties.Resources.strActivity_Process_HighConnectionRate, base.ToString(),  _strProcessDomainName );
					break;
			}

            return strMessage;
        }
        public override string Source()
        {
        	// Prints the trimmed file name, not the full path that may have arrived in the bag.
        	return string.Format("{0}={1}   {2}={3}", _strName, _strProcessDomainName, _strPriority, _lPriority);
        }
    }
}
