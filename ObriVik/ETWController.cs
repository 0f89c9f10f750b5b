using System;
using System.Diagnostics.Tracing;
using System.Text;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.IO;
using KillerUtils;

namespace ObriVik
{
    /// <summary>
    /// Static logging front end. Messages go to the "KillerUI" ETW provider when a session is
    /// listening, and to a text file when the registry enables it.
    /// </summary>
    public static class ETWController
    {
        ////////////////////////////////////////////////////
        #region ETW logger initialization

        // As of Windows 10 the default value for the TEMP environment variable is C:\WINDOWS\SYSTEM32\config\systemprofile\AppData\Local\Temp
        // env var %userprofile% for NetworkService account is C:\Windows\ServiceProfiles\NetworkService
        // If any user can run process to write to directory, it won't work for logging. Only Admins or SYSTEM
        // account have write access to that path. Add additional directory under ProgramData which write access
        // for anyone.
        private const string LOG_FILE_PATH_STR = "%ProgramData%\\CalviVel\\log_ZenviRio.txt";

        /// <summary>
        /// Set by Initialize. Before that, the regex stays null and logged paths are not shortened.
        /// </summary>
        private static string SolutionDir = "";

        private static Regex regex = null;

        private static bool _bLogToFile = false;
        private static string REGKEY_VALUE_LOGTOFILE = "LogToFile";

        public static object _lockLogToFile = new object();

        /// <summary>
        /// The ETW Logger will (potentially) be used extensively across multiple threads; its methods are thread-safe.
        /// </summary>
        /// <param name="SourceFilePath"></param>
        public static void Initialize([CallerFilePath] string SourceFilePath = "")
        {
            // CallerFilePath gives this file's compile-time path. The folder two levels up names
            // the root, and later paths are cut to the part after that name.
            SolutionDir = System.IO.Directory.GetParent(SourceFilePath).Parent.Name;
            // The folder name is used as a regex pattern without escaping, so regex characters in
            // it would change the match.
            regex = new Regex(SolutionDir + "(.+$)");

            // Based on Tech Support's Registry key indicating whether or not to log to log_ZenviRio.txt file
            _bLogToFile = RegistryUtils.GetRegKeyValue(Registry.LocalMachine, "SYSTEM\\CurrentControlSet\\Services\\PrivoTia\\AppCFG", REGKEY_VALUE_LOGTOFILE, false);
            if (_bLogToFile)
            {
                // Initialize
                try
                {
                    var filePath = Environment.ExpandEnvironmentVariables(LOG_FILE_PATH_STR);
                    var folder = System.IO.Directory.GetParent(filePath).FullName;
                    // Directory creation errors are ignored. Later writes that fail are also
                    // silently dropped by the logging methods.
                    System.IO.Directory.CreateDirectory(folder);
                }
                catch
                {
                    // User doesn't have write access to file path (since we're not admin)
                }
            }
        }

        #endregion

        ////////////////////////////////////////////////////
        #region ETW logging Portions


        /// <summary>
        /// Define an EventSource class, which identifies this provider and all its associated event types.
        /// Event source class names must be unique. The event sources themselves may have the same name. 
        /// If the Name attribute is omitted, the event source name is taken from the type's name (not including any namespace).
        /// </summary>
        [EventSource(Name = "KillerUI", Guid = "{E6B363EB-C175-4E4A-834C-DD17766D4887}")]
        public sealed class ETWProvider : EventSource
        {
            /// <summary>
            /// The logger/writer for a given ETW session - should be one and only one used for an event source class.
            /// </summary>
            public static readonly ETWProvider Log = new ETWProvider();

            /// <summary>
            /// Self-describing format, so events can be decoded without a registered manifest.
            /// </summary>
            public ETWProvider() : base(EventSourceSettings.EtwSelfDescribingEventFormat)
            {
            }

            /// <summary>
            /// Event IDs must match the WriteEvent ids and stay stable for existing trace
            /// consumers.
            /// </summary>
            [Event(1, Level = EventLevel.Error, Opcode = EventOpcode.Info)]
            public void LOG_E(string Msg)
            {
                WriteEvent(1, Msg);
            }

            [Event(2, Level = EventLevel.Informational, Opcode = EventOpcode.Info)]
            public void LOG_I(string Msg)
            {
                WriteEvent(2, Msg);
            }

            [Event(3, Level = EventLevel.Verbose, Opcode = EventOpcode.Info)]
            public void LOG_V(string Msg)
            {
                WriteEvent(3, Msg);
            }
        }

        public static ETWProvider Logger
        {
            get { return ETWProvider.Log; }
        }

        public static void LOG_E(ETW_PROVIDER_NAME ProviderName, string Msg,
            [CallerFilePath] string FilePath = "", [CallerLineNumber] int LineNumber = -1)
        {
            try
            {
                // Formatting is skipped entirely when neither output is active.
                bool bLoggerIsEnabled = Logger.IsEnabled();
                if (bLoggerIsEnabled || _bLogToFile)
                {
                    var logStr = GetLogStr("ERROR", ProviderName, Msg, FilePath, LineNumber);

                    if (bLoggerIsEnabled)
                    { 
                        Logger.LOG_E(logStr);
                    }

                    if (_bLogToFile)
                    {
                        // Serialises writers within this process only. Other processes appending
                        // to the same file are not coordinated.
                        lock (_lockLogToFile)
                        {
                            // The file is opened and closed for every message, so each line is on
                            // disk before the call returns.
                            using (StreamWriter w = File.AppendText(Environment.ExpandEnvironmentVariables(LOG_FILE_PATH_STR)))
                            {
                                w.WriteLine(GetLogToFileStr(logStr));
                                w.Flush();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        public static void LOG_I(ETW_PROVIDER_NAME ProviderName, string Msg,
            [CallerFilePath] string FilePath = "", [CallerLineNumber] int LineNumber = -1)
        {
            try
            {
                bool bLoggerIsEnabled = Logger.IsEnabled();
                if (bLoggerIsEnabled || _bLogToFile)
                {
                    var logStr = GetLogStr("INFO", ProviderName, Msg, FilePath, LineNumber);

                    if (bLoggerIsEnabled)
                    {
                        Logger.LOG_I(logStr);
                    }

                    if (_bLogToFile)
                    {
                        lock (_lockLogToFile)
                        {
                            using (StreamWriter w = File.AppendText(Environment.ExpandEnvironmentVariables(LOG_FILE_PATH_STR)))
                            {
                                w.WriteLine(GetLogToFileStr(logStr));
                                w.Flush();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }


        public static void LOG(ETW_PROVIDER_NAME ProviderName, string Msg,
            [CallerFilePath] string FilePath = "", [CallerLineNumber] int LineNumber = -1)
        {
            try
            {
                bool bLoggerIsEnabled = Logger.IsEnabled();
                if (bLoggerIsEnabled || _bLogToFile)
                {
                    var logStr = GetLogStr("VERBOSE", ProviderName, Msg, FilePath, LineNumber);

                    if (bLoggerIsEnabled)
                    {
                        Logger.LOG_V(logStr);
                    }

                    if (_bLogToFile)
                    {
                        lock (_lockLogToFile)
                        {
                            using (StreamWriter w = File.AppendText(Environment.ExpandEnvironmentVariables(LOG_FILE_PATH_STR)))
                            {
                                w.WriteLine(GetLogToFileStr(logStr));
                                w.Flush();
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private static string GetLogStr(string LogEventHeader, ETW_PROVIDER_NAME EtwProviderName, string Msg, string FilePath, Int32 LineNumber)
        {
            string sEtwProviderName = GetProviderNameStr(EtwProviderName);

            string path;
            if (regex != null)
            {
                // Match keeps the text from the root folder name onwards. If there is no match,
                // the path is empty.
                path = regex.Match(FilePath).ToString();
            }
            else
            {
                path = FilePath;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(path);
            sb.Append(":");
            sb.Append(LineNumber.ToString());
            sb.Append(" [" + sEtwProviderName + "] ");
            sb.Append(LogEventHeader + ": ");
            sb.Append(Msg);

            return sb.ToString();
        }

        static string GetLogToFileStr(string Msg)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("[KillerUI] ");
            // The literal "UTC_" prefix is part of the format string, so lines read like
            // UTC_2020/01/31_13:05:09.123.
            sb.Append(DateTime.UtcNow.ToString("UTC_yyyy/MM/dd_HH:mm:ss.fff"));
            sb.Append(" --> ");
            sb.Append(Msg);

            return sb.ToString();
        }

        private static string GetProviderNameStr(ETW_PROVIDER_NAME EtwProviderName)
        {
            string sEtwProviderName = "";

            // Unlisted provider values give an empty name, shown as "[]".
            switch (EtwProviderName)
            {
                case ETW_PROVIDER_NAME.OBRIVIK:
                    sEtwProviderName = "ObriVik";
                    break;

                case ETW_PROVIDER_NAME.ZENVIRIO:
                    sEtwProviderName = "ZenviRio";
                    break;

                case ETW_PROVIDER_NAME.MAINFORM:
                    sEtwProviderName = "MainForm";
                    break;
            }

            return sEtwProviderName;
        }

        #endregion
    }
}
