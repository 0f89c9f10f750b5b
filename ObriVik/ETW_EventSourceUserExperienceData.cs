/*
 * Provides one lazily created shared instance. Its base helper receives an EventSource registered
 * under a fixed provider name and GUID, plus this assembly's version string.
 */
using System;
using System.Diagnostics.Tracing;

namespace ObriVik
{
  public class ETW_EventSourceUserExperienceData : KillerUtils.ETW_EventSourceUserExperienceDataHelper
  {
    private ETW_EventSourceUserExperienceData()
      : base( _aPP_ETW_EventSourceUserExpeirnceData, typeof( ETW_EventSourceUserExperienceData ).Assembly.GetName().Version.ToString() ) {
    }

    /// <summary>
    /// Builds the instance on the first read and returns that same object on every later read.
    /// </summary>
    public static ETW_EventSourceUserExperienceData Default {
      get {
        if( _this == null ) {
          _this = new ETW_EventSourceUserExperienceData();
        }

        return _this;
      }
    }

    /// <summary>
    /// Created by the static initializer, so it exists before Default constructs the instance that
    /// passes it to the base.
    /// </summary>
    private static APP_ETW_EventSourceUserExperienceData  _aPP_ETW_EventSourceUserExpeirnceData = new APP_ETW_EventSourceUserExperienceData();

    private static ETW_EventSourceUserExperienceData _this = null;

    [EventSource(Name = "ETW_EventSourceUserExperienceData", Guid = "{930D46CB-453D-43A4-9102-4E154C9BEABC}")]
    class APP_ETW_EventSourceUserExperienceData : EventSource
    {
      public APP_ETW_EventSourceUserExperienceData() { }
    }
  }
}
