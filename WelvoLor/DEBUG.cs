using System;

namespace WelvoLor
{
    /// <summary>
    /// Debug output goes to the "WelvoLorDLL" ETW provider; a trace session picks the messages up.
    /// </summary>
    internal static class DEBUG
    {
        internal const int DL_SEVERE = 1;
        internal const int DL_HIGH = 2;
        internal const int DL_MED_LOW = 3;
        internal const int DL_LOW = 4;

        internal static void DEBUG_OUT(int level, string msg)
        {
            ETWLogger.Log.Message("[" + level + "] " + msg);
        }

        internal static void LogException(string where, Exception e)
        {
            DEBUG_OUT(DL_SEVERE, MAIN.DbgHdr + where + " EXCEPTION - " + e.Message + "\n");
        }
    }
}
