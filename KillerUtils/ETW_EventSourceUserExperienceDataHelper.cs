using System;
using System.Diagnostics.Tracing;
using System.Globalization;

namespace KillerUtils
{
    /// <summary>
    /// Base of the per-assembly telemetry singletons: each call writes one "UserExperienceData"
    /// event (source location, event, qualifier, old and new value, extra values, version) to the
    /// EventSource the derived class hands in.
    /// </summary>
    public class ETW_EventSourceUserExperienceDataHelper
    {
        public static class Win32API
        {
            public const int ButtonClick = 1;
        }

        public static class Section
        {
            public const int LS_Advance = 1;
        }

        public static class Page
        {
            public const int LS_Trusted_Categories = 1;
        }

        private EventSource _eventSource;
        private string _strVersion;

        protected ETW_EventSourceUserExperienceDataHelper(EventSource eventSource, string strVersion)
        {
            _eventSource = eventSource;
            _strVersion = strVersion;
        }

        public void TrackUserExperienceData(int iSourceLocation, int iEvent, int iEventQualifier)
        {
            Write(iSourceLocation, iEvent, iEventQualifier, null, null, new object[0]);
        }

        public void TrackUserExperienceData<T>(int iSourceLocation, int iEvent, int iEventQualifier, T oldValue, T newValue, params object[] arrayExtraValues)
        {
            Write(iSourceLocation, iEvent, iEventQualifier, oldValue, newValue, arrayExtraValues);
        }

        public void TrackUserExperienceData(int iSourceLocation, int iEvent, int iEventQualifier, object oldValue, object newValue, params object[] arrayExtraValues)
        {
            Write(iSourceLocation, iEvent, iEventQualifier, oldValue, newValue, arrayExtraValues);
        }

        private void Write(int iSourceLocation, int iEvent, int iEventQualifier, object oldValue, object newValue, object[] arrayExtraValues)
        {
            _eventSource.Write("UserExperienceData", new
            {
                SourceLocation = iSourceLocation,
                Event = iEvent,
                EventQualifier = iEventQualifier,
                OldValue = Convert.ToString(oldValue, CultureInfo.InvariantCulture),
                NewValue = Convert.ToString(newValue, CultureInfo.InvariantCulture),
                ExtraValues = string.Join(";", Array.ConvertAll(arrayExtraValues, x => Convert.ToString(x, CultureInfo.InvariantCulture))),
                Version = _strVersion
            });
        }
    }
}
