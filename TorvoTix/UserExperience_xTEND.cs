/*
 * Defines the integer codes that classify user experience telemetry and a shared ETW tracker that
 * records them. Callers cast the enum members to int before passing them to the tracker's base
 * helper, so the numbers themselves are what gets logged.
 */
using KillerBusinessRules;
using ZaldeLio;
using KillerUtils;
using System;
using System.Diagnostics.Eventing;
using System.Diagnostics.Tracing;
using System.Runtime.InteropServices;

namespace TorvoTix
{
    public class UserExperienceData_xTend
    {
        /// <summary>
        /// Explicit values are the logged codes, so renumbering a member changes what existing
        /// records mean.
        /// </summary>
        public enum Event : int
        {
            Execute = 4,
            Toggle = 6,
            Change = 7,

        }
        public enum EventSpecific : int
        {
            UNKNOWN = -1,
            /// <summary>
            /// When the feature is turned on, the toggle handler passes UnToggled and then Toggled
            /// as the old and new states.
            /// </summary>
            UnToggled = 0,
            Toggled = 1,
            CurrentSession = 2,
            AlwaysOnThisNetwork = 3,
            OneMinute = 4,
            FiveMinutes = 5,
            SixtyMinutes = 6,

        }

        public enum EventQualifier : int
        {
            xTendEnable = 200,
            HotSpotEnable = 201,
            MeshMode = 202,
            AdapterToggle = 203,
            DurationDropdown = 204,
            Apply = 205,
            WifiChartPeriod = 206,
            Uplink = 207,
            HotSpotSSID = 208,
            HotSpotPW = 209,
            Cancel = 210,
            SmartAPEnable = 211,
            SmartAPConnect = 212,
            SmartAPForget = 213,
        }
        public enum SourceLocation : int
        {
            xTendWired = 51,
            xTendWireless = 52,
            SmartAP = 53,
  
        }
    }


    // 
    // ETW Event filtered data source.
    //
    public class ETWProviderUserExperienceDataSource_xTend : KillerUtils.ETW_EventSourceUserExperienceDataHelper
    {

        /// <summary>
        /// The EventSource Name and Guid set the provider identity that ETW listeners enable.
        /// </summary>
        [EventSource(Name = "xTend_ETW_EventSourceUserExperienceData", Guid = "{7AEA9432-6CD2-4B95-A16F-1EB8BC3206EB}")]
        class xTend_ETW_EventSourceUserExperienceData : EventSource
        {
            public xTend_ETW_EventSourceUserExperienceData() : base() { }
        }

        /// <summary>
        /// Created once with the type and shared by every tracker instance.
        /// </summary>
        static xTend_ETW_EventSourceUserExperienceData _aPP_ETW_EventSourceUserExperienceData = new xTend_ETW_EventSourceUserExperienceData();

        /// <summary>
        /// Private, so Default is the only way to obtain a tracker.
        /// </summary>
        private ETWProviderUserExperienceDataSource_xTend() : base(_aPP_ETW_EventSourceUserExperienceData, typeof(ETWProviderUserExperienceDataSource_xTend).Assembly.GetName().Version.ToString())
        {
        }

        private static ETWProviderUserExperienceDataSource_xTend _this = null;
        public static ETWProviderUserExperienceDataSource_xTend Default
        {
            get
            {
                // The first access builds the tracker, and later accesses return that same one.
                return _this ?? (_this = new ETWProviderUserExperienceDataSource_xTend());
            }
        }
    }
}
