using System;

namespace ObriVik
{
    /// <summary>
    /// interface common for all access point related events i.e. that has name and BSSID
    /// </summary>
    interface IAccessPointEventActivityLogEvents : IActivityLogEvents
    {
        /// <summary>
        /// Name of the AP
        /// </summary>
        String Name
        { get; }

        /// <summary>
        /// BSSID of the AP
        /// </summary>
        String BSSID
        { get; }
    }//interface IAccessPointEventActivityLogEvents : IActivityLogEvents

    /// <summary>
    /// Interface for Killer AP Selector (KIWI) related 
    /// </summary>
    interface IKillerAPSelectorAccessPointEventActivityLogEvents : IAccessPointEventActivityLogEvents
    {
        /// <summary>
        /// interface GUID for wifi interface
        /// </summary>
        String InterfaceGUID
        { get; }


    }//interface IKillerAPSelectorAccessPointEventActivityLogEvents : IAccessPointEventActivityLogEvents

}//namespace ObriVik
