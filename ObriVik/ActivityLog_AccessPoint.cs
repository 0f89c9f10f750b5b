/*
 * Builds readable activity-log text for wireless access-point events from ETW property bags,
 * through a chain of event classes that each add a few properties. Each constructor passes the bag
 * up to its base class first, then pulls out its own keys, so every level's fields are filled
 * before the object is used. Each ToString override chooses a resource format string by event ID
 * and event type, and passes the base class text as argument {0}. Because the chain is layered, a
 * subclass's base.ToString() runs the override just above it, not ActivityLogEvent's version.
 */
using System;

namespace ObriVik
{
	/// <summary>
	/// The root of the chain: it stores the event type and reads the access point's name and BSSID,
	/// each of which has two possible key spellings in the bag.
	/// </summary>
	internal class ActivityLog_AccessPointEvent : ActivityLogEvent, IAccessPointEventActivityLogEvent
	{
		/// <summary>
		/// Both stay null until the constructor's lookups assign them. Name and BSSID return them
		/// unchanged.
		/// </summary>
		private string			_strAPname = null;
		private string			_strAPbssid = null;

		/// <summary>
		/// Each value is tried under a primary key first and a fallback key second, because some
		/// events spell the keys differently, for example "Name" or "ssid".
		/// </summary>
		private const string _strName1 = "Name";
		private const string _strName2 = "ssid";
		private const string _strBSSID1 = "BSSID";
		private const string _strBSSID2 = "bssid";

		#region Constructors

		/// <summary>
		/// _lEventType is set here and not in base(), because the ActivityLogEvent constructor
		/// takes no type argument.
		/// </summary>
		public ActivityLog_AccessPointEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties) 
			: base(lEventID, ulTimeStamp, properties)
		{
			_lEventType			= lEventType;
			// The fallback key is looked up only when the primary lookup fails, so the primary key
			// wins when the bag has both.
			if( !properties.TryGetValue( _strName1, out _strAPname ) )
			{
				properties.TryGetValue( _strName2, out _strAPname );
			}
			if( !properties.TryGetValue(_strBSSID1, out _strAPbssid ) )
			{
				properties.TryGetValue(_strBSSID2, out _strAPbssid );
			}
		}
		#endregion Constructors

		#region Interface
		public string Name => _strAPname;
		public string BSSID => _strAPbssid;

		#endregion Interface

		/// <summary>
		/// Formats only event ID 202. For any other ID or type, the plain base event text is
		/// returned without change.
		/// </summary>
		public override string ToString()
		{
			// Holds the default result, which is kept when neither switch matches.
			string strEvent = base.ToString();
			
			// _lEventID is a long, so it is cast to int to be compared with the int literal in the
			// case label.
			switch ( (int) _lEventID )
			{
				case 202 :
					switch ( (int) _lEventType )
					{
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_Reconnect :
							// Every branch passes the same three arguments: {0} is the base event
							// text, {1} the AP name and {2} the BSSID. Only the resource string
							// differs between branches.
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_Reconnect, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_Connected_TO_Gigabit_AP :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_Gigabit, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_Retry_Rate_Low :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_Retry_Rate_Low, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_Retry_Rate_High :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_Retry_Rate_High, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_BSSChannel_Utilization_Low :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_BSSChannel_Utilization_Low, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_BSSChannel_Utilization_High :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_BSSChannel_Utilization_High, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_SignalStrength_And_ErrorRate_Low :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_SignalStrength_And_ErrorRate_Low, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_SignalStrength_And_ErrorRate_High :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_SignalStrength_And_ErrorRate_High, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_80211ac_OR_Fast_True :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_AP_80211ac_OR_Fast_True, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_80211ac_OR_Fast_False :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_AP_80211ac_OR_Fast_False, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_2_4GHZ_True :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_AP_2_4GHZ_True, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_2_4GHZ_False :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_AP_2_4GHZ_False, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_SubOptimal_True :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_SignalStrength_SubOptimal_True, base.ToString(), _strAPname, _strAPbssid ); 
							break;
						case ActivityLog._etw_ZaldeLio_Activity_Network_Wireless_SignalStrength_SubOptimal_False :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_SignalStrength_SubOptimal_False, base.ToString(), _strAPname, _strAPbssid ); 
							break;
					}                        
					break;                 
			}      

			return strEvent;
		}
		
		/// <summary>
		/// Gives a "key=value" summary of the AP identity, with three spaces between the two pairs.
		/// </summary>
		public override string Source()
		{
			// The labels are always the primary key names, even when the value was read through
			// the fallback key "ssid" or "bssid".
			string strEvent = String.Format( "{0}={1}   {2}={3}", _strName1, _strAPname, _strBSSID1, _strAPbssid );
			return strEvent;
		}
	}

	/// <summary>
	/// Adds the interface GUID that the AP-selector events carry. The AP-selector classes below all
	/// derive from this one.
	/// </summary>
	internal class ActivityLog_KillerAPSelector_AccessPointEvent : ActivityLog_AccessPointEvent, IKillerAPSelectorAccessPointEventActivityLogEvent
	{
		private string			_strAPInterfaceGUID = null;

		private const string _strInterfaceGUIDProperty = "InterfaceGUID";

		#region Constructors

		public ActivityLog_KillerAPSelector_AccessPointEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties) 
			: base(lEventID, ulTimeStamp, lEventType, properties)
		{
			// A single key with no fallback. InterfaceGUID exposes the value, and EventParameters
			// in the quality event uses it.
			properties.TryGetValue( _strInterfaceGUIDProperty, out _strAPInterfaceGUID );
		}

		#endregion Constructors

		#region Interface
		public string InterfaceGUID => _strAPInterfaceGUID;

		#endregion Interface

		/// <summary>
		/// Returns an empty string. The mismatch and quality subclasses call this through
		/// base.ToString(), so their {0} argument is empty.
		/// </summary>
		public override string ToString() 
		{
			string			strEvent = "";

			return strEvent;
		}
	}

	/// <summary>
	/// Adds the adapter class and AP class strings, which are used to describe whether the AP or
	/// the adapter is the better one.
	/// </summary>
	internal class ActivityLog_KillerAPSelector_AccessPointMismatchEvent : ActivityLog_KillerAPSelector_AccessPointEvent, IKillerAPSelectorAccessPointMismatchEventActivityLogEvent
	{
		private string			_strAdapterClass = null;
		private string			_strAPClass = null;

		private const string _strAdapterClassProperty = "adapterClass";
		private const string _strAPClassProperty = "apClass";

		#region Constructors
		public ActivityLog_KillerAPSelector_AccessPointMismatchEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties) 
			: base(lEventID, ulTimeStamp, lEventType, properties)
		{
			properties.TryGetValue( _strAdapterClassProperty, out _strAdapterClass );
			properties.TryGetValue( _strAPClassProperty, out _strAPClass);
		}

		#endregion Constructors

		#region Interface
		public string AdapterClass => _strAdapterClass;
        public string APClass => _strAPClass;

		#endregion Interface

		public override string ToString() 
		{
			string			strEvent = "";
			
			// Text is produced only for _eventID_KillerAPSelector and the listed types. Every
			// other combination gives "".
			switch (_lEventID)
			{
				case ActivityLog._eventID_KillerAPSelector:
					switch(_lEventType)
					{
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter1_True:
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter2_True:
						// In the "AP better" branches the AP class comes before the adapter class.
						// The "adapter better" branch below swaps the order. Both are upper-cased
						// before formatting.
						strEvent = string.Format(Properties.Resources.strActivity_Wireless_APBetterThanAdapter_True, base.ToString(), APClass.ToUpper(), AdapterClass.ToUpper()); 
						break;
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP1_True:
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP2_True:
						strEvent = string.Format(Properties.Resources.strActivity_Wireless_AdapterBetterThanAP_True, base.ToString(), AdapterClass.ToUpper(), APClass.ToUpper()); 
						break;
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter1_False:
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_APBetterThanAdapter2_False:
						// The _False branches do not use the class strings. They report the AP
						// name and BSSID instead.
						strEvent = string.Format(Properties.Resources.strActivity_Wireless_APBetterThanAdapter_False, base.ToString(), Name, BSSID); 
						break;
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP1_False:
					case ActivityLog._etw_ZaldeLioAPSelector_Activity_AdapterBetterThanAP2_False:
						strEvent = string.Format(Properties.Resources.strActivity_Wireless_AdapterBetterThanAP_False, base.ToString(), Name, BSSID); 
						break;
					}
					break;                        
			}      

			return strEvent;
		}
	}

	/// <summary>
	/// Adds link speeds and an AP score, read as longs. Of the properties read here, only Name and
	/// BSSID appear in this class's text; the speeds and score are reached only through the
	/// interface properties.
	/// </summary>
	internal class ActivityLog_KillerAPSelector_AccessPointConnectionEvent : ActivityLog_KillerAPSelector_AccessPointMismatchEvent, IKillerAPSelectorAccessPointConnectionEventActivityLogEvent
	{
		private long			_lLinkSpeedTX = 0;
		private long			_lLinkSpeedRX = 0;
		private long			_lAPScore = 0;

		private const string _strLinkSpeedTXProperty = "LinkSpeedTxKbps";
		private const string _strLinkSpeedRXProperty = "LinkSpeedRxKbps";
		private const string _strAPScoreProperty = "ApScore";

		#region Constructors

		public ActivityLog_KillerAPSelector_AccessPointConnectionEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties) 
			: base(lEventID, ulTimeStamp, lEventType, properties)
		{
			// The keys are "LinkSpeedTxKbps", "LinkSpeedRxKbps" and "ApScore". When a key is
			// missing, the field takes whatever the failed lookup assigns to its out parameter.
			properties.TryGetValue( _strLinkSpeedTXProperty, out _lLinkSpeedTX ) ;
			properties.TryGetValue( _strLinkSpeedRXProperty, out _lLinkSpeedRX ) ;
			properties.TryGetValue( _strAPScoreProperty, out _lAPScore ) ;
		}

		#endregion Constructors

		#region Interface
		public long LinkSpeedTX => _lLinkSpeedTX;
		public long LinkSpeedRX => _lLinkSpeedRX;
		public long APScore => _lAPScore;

		#endregion Interface

		/// <summary>
		/// Here base.ToString() runs the mismatch formatter. That gives text only if _lEventType
		/// also matches one of its cases, and otherwise gives "" as {0}.
		/// </summary>
		public override string ToString() 
		{
			string			strEvent = "";
			switch (_lEventID)
			{
				case ActivityLog._eventID_KillerAPSelector:
					switch (_lEventType)
					{
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_APConnected1:
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_APConnected2:
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_AP_Connected, base.ToString(), Name, BSSID ); 
							break;
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_APDisconnected1:
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_APDisconnected2:
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_AP_Disconnected, base.ToString(), Name, BSSID ); 
							break;
					}
					break;                        
			}      

			return strEvent;
		}
	}

	/// <summary>
	/// Inherits directly from the AP-selector event, not from the mismatch event, so it has no
	/// class strings. It adds how much better another AP is.
	/// </summary>
	internal class ActivityLog_KillerAPSelector_AccessPointQualityEvent : ActivityLog_KillerAPSelector_AccessPointEvent, IKillerAPSelectorAccessPointQualityEventActivityLogEvent
	{
		private long			_lPercentageBetter = 0;

		private const string _strPercentageBetterProperty = "Percentage";

		#region Constructors

		public ActivityLog_KillerAPSelector_AccessPointQualityEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties) 
			: base(lEventID, ulTimeStamp, lEventType, properties)
		{
			// Read as a long. The constant's name suggests the value is a percentage, but the code
			// does not check its range.
			properties.TryGetValue( _strPercentageBetterProperty, out _lPercentageBetter ) ;
		}

		#endregion Constructors

		#region Interface
		public long PercentageBetter => _lPercentageBetter;
        #endregion Interface

		public override string ToString() 
		{
			string			strEvent = "";
			
			switch (_lEventID)
			{
				case ActivityLog._eventID_KillerAPSelector:
					switch (_lEventType)
					{
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_BetterAP : 
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_BetterAP2 :
							// For the "better AP" types, argument {2} is the percentage instead of
							// the BSSID. The other branches keep name and BSSID.
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_BetterAP, base.ToString(), Name, PercentageBetter); 
							break;
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_CurrentAPBest :
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_CurrentAPBest2 :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_BestAP, base.ToString(), Name, BSSID ); 
							break;
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_WifiQuality_Good1 :
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_WifiQuality_Good2 :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_Quality_Good, base.ToString(), Name, BSSID ); 
							break;
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_WifiQuality_Bad1 :
						case ActivityLog._etw_ZaldeLioAPSelector_Activity_WifiQuality_Bad2 :
							strEvent = string.Format(Properties.Resources.strActivity_Wireless_Quality_Bad, base.ToString(), Name, BSSID ); 
							break;
					}
					break;                        
			}      

			return strEvent;
		}
        
		/// <summary>
		/// Gives a comma-separated parameter string only for the two "better AP" types, and "" for
		/// every other event.
		/// </summary>
		public override string EventParameters 
		{
			get
			{
				string			strEvents = "";

				switch (_lEventID)
				{
					case ActivityLog._eventID_KillerAPSelector:
						switch (_lEventType)
						{
							case ActivityLog._etw_ZaldeLioAPSelector_Activity_BetterAP :
							case ActivityLog._etw_ZaldeLioAPSelector_Activity_BetterAP2 : 
							{
								// String concatenation treats null as empty, so there are always
								// three fields. For example, Name "Lab" with a null BSSID and a
								// null GUID gives "Lab,,".
								strEvents = Name + "," + BSSID + "," + InterfaceGUID; 
								break;
							}
						}
						break;                        
				}      

				return strEvents;
			}
		}
	}
}
