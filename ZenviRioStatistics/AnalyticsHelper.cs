/*
 * Keeps one shared analytics data-access object: Init opens it on the activity log database after
 * expanding environment variables in the path, and Cleanup disposes it and resets the field to
 * null.
 */
using AnalyticsDataAccess;

namespace ZenviRio_Statistics
{
  public static class AnalyticsHelper
  {
    private static string _logDBFile = "%programdata%\\CalviVel\\Killer\\ActivityLog\\ActivityLog.db";
    public static IAnalyticsDataAccess analytics = null;

    public static void Init(string Log = null)
    {
      if (Log == null)
        Log = _logDBFile;
      analytics = (IAnalyticsDataAccess)new AnalyticsDataAccess.AnalyticsDataAccess(System.Environment.ExpandEnvironmentVariables(Log));
    }

    public static void Cleanup()
    {
      if (analytics == null)
        return;
      analytics.Dispose();
      analytics = (IAnalyticsDataAccess) null;
    }

    /// <summary>
    /// Returns the default path unexpanded, not the path passed to Init.
    /// </summary>
    public static string GetActivityLogDBStr() => _logDBFile;
  }
}
