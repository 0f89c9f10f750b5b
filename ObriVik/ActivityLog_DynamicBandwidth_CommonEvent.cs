/*
 * Turns dynamic-bandwidth activity events into log text. The constructor reads upload and download
 * bandwidth, a network name and a gateway MAC address from the ETW property bag. ToString then
 * selects a resource format string by event type alone, and Source gives a short "key=value"
 * identity of the network.
 */
using System;

namespace ObriVik
{
	public class ActivityLog_DynamicBandwidth_CommonEvent : ActivityLogEvent
	{
		private long _lBandwidthUp = 0;                                  
        private long _lBandwidthDown = 0;                                
        private string _strNetworkname = null;                            
        private string _strGatewayMACAddress = null;                        

		private const string _strUP = "Up";
        private const string _strDown = "Down";
        private const string _strName = "Name";
        private const string _strMACAddress = "GatewayMAC";

		#region Constructors

		/// <summary>
		/// Each lookup is independent, so a missing key affects only its own field. The numeric
		/// fields start at 0 and the strings at null.
		/// </summary>
		public ActivityLog_DynamicBandwidth_CommonEvent(long lEventID, UInt64 ulTimeStamp, long lEventType, KillerUtils.ETW.PropertyBag properties)
            : base(lEventID, ulTimeStamp, properties)
        {
            	_lEventType = lEventType;
	            properties.TryGetValue(_strUP, out _lBandwidthUp);
    	        properties.TryGetValue(_strDown, out _lBandwidthDown);
        	    properties.TryGetValue(_strName, out _strNetworkname);
	            properties.TryGetValue(_strMACAddress, out _strGatewayMACAddress);
        }
		#endregion Constructors

		#region Interface
		public override string ToString()
        {
            	string strEvent = ""; 
            	// Unlike the access-point events, this switch ignores _lEventID and decides by
            	// _lEventType only.
            	switch(_lEventType)
            	{
	            	case ActivityLog._etw_DynamicBandwidth_Activity_LatencyIncreaseDetected:
						// Arguments: {0} base text, {1} network name, {2} gateway MAC, {3} up
						// bandwidth, {4} down bandwidth. The next four cases use the same order.
						strEvent = string.Format(Properties.Resources.strActivity_DB_LatencyInc, base.ToString(), _strNetworkname, _strGatewayMACAddress, _lBandwidthUp, _lBandwidthDown); 
	                    break; 

	                case ActivityLog._etw_DynamicBandwidth_Activity_LatencyDecreaseDetected:
						strEvent = string.Format(Properties.Resources.strActivity_DB_LatencyDec, base.ToString(), _strNetworkname, _strGatewayMACAddress, _lBandwidthUp, _lBandwidthDown); 
	                    break; 
						
					case ActivityLog._etw_DynamicBandwidth_Activity_CBWMMulticastMessageReceived:
						strEvent = string.Format(Properties.Resources.strActivity_DB_CBWMulticastMsg, base.ToString(), _strNetworkname, _strGatewayMACAddress, _lBandwidthUp, _lBandwidthDown); 
	                    break; 

	                case ActivityLog._etw_DynamicBandwidth_Activity_CBWMReservationCleared:
						strEvent = string.Format(Properties.Resources.strActivity_DB_CBWMReservationClr, base.ToString(), _strNetworkname, _strGatewayMACAddress, _lBandwidthUp, _lBandwidthDown); 
	                    break; 

	                case ActivityLog._etw_DynamicBandwidth_Activity_CBWMReservationSet:
						strEvent = string.Format(Properties.Resources.strActivity_DB_CBWMReservationSet, base.ToString(), _strNetworkname, _strGatewayMACAddress, _lBandwidthUp, _lBandwidthDown); 
	                    break; 

	                case ActivityLog._etw_DynamicBandwidth_Activity_AutoBandwidthActive:
						// The two auto-bandwidth cases pass only the base event text, once as {0}
						// and again as {1}. The network and bandwidth fields are not formatted.
						strEvent = string.Format(Properties.Resources.strActivity_DB_AutoBandwidthActive, base.ToString(), base.ToString()); 
	                    break; 

                    case ActivityLog._etw_DynamicBandwidth_Activity_AutoBandwidthInactive:
						strEvent = string.Format(Properties.Resources.strActivity_DB_AutoBandwidthInactive, base.ToString(), base.ToString()); 
	                    break; 
            	}

            // Any event type not listed returns "", not the base event text.
            return strEvent;
        }
        public override string Source()
        {
	            // The labels are the property keys "Name" and "GatewayMAC", with three spaces
	            // between the two pairs.
	            string strEvent = String.Format("{0}={1}   {2}={3}", _strName, _strNetworkname, _strMACAddress, _strGatewayMACAddress);
	            return strEvent;
        }
		#endregion Interface
	}
}
