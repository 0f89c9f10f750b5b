/*
 * Defines the event, qualifier and location codes for the statistics user-experience telemetry. It
 * also provides a lazily created singleton that hands an ETW EventSource and this assembly's
 * version string to its helper base class.
 */
using System.Diagnostics.Tracing;
using KillerUtils;

namespace ZenviRio_Statistics
{
  public class UserExperienceData_Statistics
  {
    public enum Event
    {
      Start = 1,
      Exit = 2,
      Select = 3,
      Click = 4,
      Execute = 5,
    }

    public enum EventQualifier
    {
      TopAppCategory = 1,
      NetworkCategory = 2,
    }

    public enum SourceLocation
    {
      None = -1,
      Statistics = 400,
    }
  }

  public class ETW_EventSourceUserExperienceData_Statistics : ETW_EventSourceUserExperienceDataHelper
  {
    /// <summary>
    /// Created during type initialization, so one EventSource instance exists per process and is
    /// shared by the singleton.
    /// </summary>
    private static STATISTICS_ETW_EventSourceUserExperienceData _aPP_ETW_EventSourceUserExperienceData = new STATISTICS_ETW_EventSourceUserExperienceData();
    private static ETW_EventSourceUserExperienceData_Statistics _this = (ETW_EventSourceUserExperienceData_Statistics) null;

    private ETW_EventSourceUserExperienceData_Statistics() : base((EventSource) _aPP_ETW_EventSourceUserExperienceData, typeof (ETW_EventSourceUserExperienceData_Statistics).Assembly.GetName().Version.ToString())
    {
    }

    public static ETW_EventSourceUserExperienceData_Statistics Default
    {
      get
      {
        // The first read of Default builds the instance; later reads return the same object.
        if (_this == null)
          _this = new ETW_EventSourceUserExperienceData_Statistics();
        return _this;
      }
    }

    [EventSource(Name = "STATISTICS_ETW_EventSourceUserExperienceData", Guid = "{098C7A44-E92B-4398-9F96-67FA82F00FAA}")]
    private class STATISTICS_ETW_EventSourceUserExperienceData : EventSource
    {
    }
  }
}
