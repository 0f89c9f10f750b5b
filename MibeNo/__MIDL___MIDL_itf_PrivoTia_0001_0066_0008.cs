/*
 * Gives fixed integer codes 0 to 7 to named Wi-Fi interface states.
 */
namespace MibeNo {
    
    
    /// <summary>
    /// Explicit values mean reordering members keeps each number, so integers convert by value, not
    /// position.
    /// </summary>
    public enum __MIDL___MIDL_itf_PrivoTia_0001_0066_0008 {
        
        WIFIINTERFACESTATE_NOTREADY = 0,
        
        WIFIINTERFACESTATE_CONNECTED = 1,
        
        WIFIINTERFACESTATE_ADHOCNETWORKFORMED = 2,
        
        WIFIINTERFACESTATE_DISCONNECTING = 3,
        
        WIFIINTERFACESTATE_DISCONNECTED = 4,
        
        WIFIINTERFACESTATE_ASSOCIATING = 5,
        
        WIFIINTERFACESTATE_DISCOVERING = 6,
        
        WIFIINTERFACESTATE_AUTHENTICATING = 7,
    }
}
