using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using AlmeZo;

namespace WelvoLor
{
    /// <summary>
    /// Process-wide client state, one per process and shared by every WelvoLor instance: the art
    /// sent with each command, the strobe callback, the selected adapter, the notification thread
    /// and the service values read from the registry.
    /// </summary>
    internal static class MAIN
    {
        internal static ulong NumWifiAdapters;
        internal static bool UnauthorizedPipeAccess;
        internal static bool NeedToSendCurrentDirectory = true;
        internal static bool m_NotificationThreadRun;
        internal static bool m_IsAdmin;
        internal static IWelvoLorNotifyClient m_NotificationClient;
        internal static Mutex ConfigWriteMutex = new Mutex();
        internal static string DbgHdr = "WelvoLor: ";
        internal static int SelectedIndex;
        internal static string SelectedGuid = "";
        internal static Guid SelectedGuidAsGuid;
        internal static global::NativeWifi.WlanClient _wlanClient;
        internal static bool _OSVersionMeetsMinMLDRequirement;

        static string _art = "";
        static string _baseArt = "";
        static string _systemGuid;
        static Func<string, string> _strobe;
        static Thread m_NotificationThread;

        /// <summary>
        /// t is the art overlay and t2 the base art used while no overlay is set. f is only
        /// stored: it is called later through CallStrobeClient.
        /// </summary>
        internal static void Initialize(string t, string t2, Func<string, string> f)
        {
            _art = t ?? "";
            _baseArt = t2 ?? "";
            _strobe = f;
            DbgHdr = "WelvoLor[" + System.Diagnostics.Process.GetCurrentProcess().Id + "]: ";
            LocationPrivacyHelper._Logger = new SharedLogger();
            _OSVersionMeetsMinMLDRequirement = LocationPrivacyHelper.isOS_24H2();
            PIPE_HELPER.IsAllPipesDisposed = false;
            PIPE_HELPER.SetUsePipeNameFromProductMode();
            string service = Environment.GetEnvironmentVariable("WELVOLOR_SERVICE_TYPE");
            PIPE_HELPER.Service = string.IsNullOrEmpty(service) ? null : Activator.CreateInstance(Type.GetType(service, true));
            WWAN_Channel_Group.CreateWWANChannelGroups();
            if (_wlanClient == null)
                _wlanClient = new global::NativeWifi.WlanClient();
            GetNumWifiAdapters();
        }

        internal static void Dispose()
        {
            KillNotificationThread(false);
            PIPE_HELPER.DisposeAllPipes();
        }

        internal static ulong GetNumWifiAdapters()
        {
            REGISTRY.GetRegistryNumWifiAdapters(ref NumWifiAdapters);
            return NumWifiAdapters;
        }

        // ART / STROBE ///////////////////////////////////////////////////////
        internal static string Art() { return _art.Length > 0 ? _art : _baseArt; }
        internal static void UpdateArt(string art) { _art = art ?? ""; }
        internal static string CallStrobeClient(string x) { return _strobe?.Invoke(x); }
        internal static void DisconnectStrobe() { _strobe = null; }

        // SERVICE ////////////////////////////////////////////////////////////
        /// <summary>
        /// Running means the service answers the ServiceVersion command.
        /// </summary>
        internal static bool IsServiceRunning()
        {
            string v = "";
            return PIPE_HELPER.ServiceVersion(ref v);
        }
        internal static string APSVersion()
        {
            string v = "";
            PIPE_HELPER.ServiceVersion(ref v);
            return v;
        }
        internal static string SystemGuid() { return _systemGuid ?? REGISTRY.GetString(null, "SystemGuid"); }
        internal static string IWSDKVersionString() { return REGISTRY.GetString(null, "IWSDKVersion"); }
        internal static string UFIVersion() { return REGISTRY.GetString(null, "UFIVersion"); }
        internal static string PIEAPIStatus() { return REGISTRY.GetString(null, "PIEAPIStatus"); }
        internal static string DBSPrimaryAdapterGuid() { return REGISTRY.GetString(null, "DBSPrimaryAdapterGuid"); }
        internal static string ProfiledNetworksJson() { return REGISTRY.GetString(null, "ProfiledNetworksJson", "[]"); }
        internal static ulong GetBootCounter() { return REGISTRY.GetDW(null, "BootCounter"); }
        internal static ulong GetPIEAPIVersion() { return REGISTRY.GetDW(null, "PIEAPIVersion"); }
        internal static ulong GetPIEAPIVersionMINIMUM() { return REGISTRY.GetDW(null, "PIEAPIVersionMINIMUM"); }
        internal static ulong GetUsingDriverScoring() { return REGISTRY.GetDW(null, "UsingDriverScoring"); }
        internal static ulong APScoreMaxDefault() { return REGISTRY.GetDW(null, "APScoreMaxDefault"); }
        internal static ulong APScoreMaxDefault_AC() { return REGISTRY.GetDW(null, "APScoreMaxDefault_AC"); }
        internal static ulong APScoreMaxDefault_Mid_AC() { return REGISTRY.GetDW(null, "APScoreMaxDefault_Mid_AC"); }
        internal static ulong APScoreMaxDefault_Low_AC() { return REGISTRY.GetDW(null, "APScoreMaxDefault_Low_AC"); }

        // TEXT ///////////////////////////////////////////////////////////////
        static string Escape(string s, string alsoEscape)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c < 0x20 || c > 0x7E || c == '"' || c == '\\' || alsoEscape.IndexOf(c) >= 0)
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Non-ASCII, control, quote and backslash characters become \uXXXX, so the text can be put
        /// in a JSON string and read back as ASCII.
        /// </summary>
        internal static string ToUnicodeString(string s) { return Escape(s, ""); }

        /// <summary>
        /// As ToUnicodeString, also escaping the XML characters; null gives the system guid, made
        /// here when the registry holds none.
        /// </summary>
        internal static string ToUnicodeStringEx(string s)
        {
            if (s != null)
                return Escape(s, "<>&'");
            if (SystemGuid().Length == 0)
                _systemGuid = Guid.NewGuid().ToString();
            return SystemGuid();
        }

        internal static string FromUnicodeString(string s)
        {
            if (s == null)
                return SystemGuid();
            return Regex.Replace(s, @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        internal static string CandidatesToJson(List<Candidate> list)
        {
            var props = typeof(Candidate).GetProperties();
            return "[" + string.Join(",", list.Select(c => "{" + string.Join(",", props.Select(p =>
            {
                string v = (string)p.GetValue(c);
                return "\"" + p.Name + "\":" + (v == null ? "null" : "\"" + ToUnicodeString(v) + "\"");
            })) + "}")) + "]";
        }

        // NOTIFICATIONS //////////////////////////////////////////////////////
        /// <summary>
        /// Subscribes on the notification pipe, again after each drop, until
        /// KillNotificationThread. A running thread is kept.
        /// </summary>
        internal static void StartNotificationThread(bool isBackground)
        {
            if (m_NotificationThread != null && m_NotificationThread.IsAlive)
                return;
            m_NotificationThreadRun = true;
            m_NotificationThread = new Thread(() =>
            {
                while (m_NotificationThreadRun)
                {
                    PIPE_HELPER.HangOnNotificationPipe(SelectedIndex, SelectedGuid);
                    Sleep(1000);
                }
            });
            m_NotificationThread.IsBackground = isBackground;
            m_NotificationThread.Start();
        }

        /// <summary>
        /// Asks the thread to stop; with force, waits for it and aborts it if it does not end.
        /// </summary>
        internal static void KillNotificationThread(bool force)
        {
            m_NotificationThreadRun = false;
            Thread t = m_NotificationThread;
            if (force && t != null)
            {
                if (!t.Join(3000))
                    t.Abort();
                m_NotificationThread = null;
            }
        }

        // MISC ///////////////////////////////////////////////////////////////
        internal static void Sleep(int ms) { Thread.Sleep(ms); }

        internal static bool IsUserAdministrator()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        internal static string GetForegroundWindowTitle()
        {
            StringBuilder sb = new StringBuilder(256);
            try
            {
                NativeMethods.GetWindowText(NativeMethods.GetForegroundWindow(), sb, sb.Capacity);
            }
            catch (TypeLoadException)
            {
                // Mono's user32 lacks these calls (ConnectToAP's focus thread asks after each connect): no title.
            }
            return sb.ToString();
        }
    }
}
