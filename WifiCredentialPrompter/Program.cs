using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Security.Principal;
using System.Windows.Forms;

namespace WifiCredentialPrompter
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Fewer than three arguments prints usage and exits before anything is shown.
            if (args.Length < 3)
            {
                Console.WriteLine("Usage: WifiCredentialPrompter <interface index 0-1> <ssid> <bssid> [<mask1> <mask2>]");
                return;
            }

            // These defaults apply to any argument that is omitted or not reached because parsing
            // threw.
            int defaultIndex = 0; 
            string ssidName = "";
            string bssid = "";
            // Both masks default to the low 32 bits set, which is 4294967295.
            ulong mask1 = unchecked((ulong)0xffffffff);
            ulong mask2 = unchecked((ulong)0xffffffff);
            bool isAdmin = false;

            //MITARIX-specific command line arguments processing to prepopulate the credential dialog
            try
            {
                //Get index of network interface to limit search to
                defaultIndex = Int32.Parse(args[0]);
                // Only interface index 0 or 1 is accepted.
                if (defaultIndex < 0 || (defaultIndex >= 2))
                {
                    Console.WriteLine("1st arg: Invalid interface index " + defaultIndex);
                    return;
                }
                Console.WriteLine("Got interface index " + defaultIndex);

                //Get SSID
                ssidName = args[1];
                // A blank SSID is only logged. It still goes on to the dialog.
                if (ssidName.Length <= 0)
                {
                    Console.WriteLine("2nd arg: ssid [" + ssidName + "] is blank!");
                }

                //Get BSSID
                bssid = args[2];
                // The literal "nobssid" is passed to the dialog as an empty string.
                if (bssid == "nobssid")
                {
                    bssid = "";
                }
                else
                {
                    // A 32-character value is accepted as is. Any other value needs at least 17
                    // characters and five dashes, as in "AA-BB-CC-DD-EE-FF" (17 characters, 5
                    // dashes).
                    if (bssid.Length != 32)
                    {
                        int count = bssid.Split('-').Length - 1;
                        if ((bssid.Length < 17) || (count < 5))
                        {
                            Console.WriteLine("3rd arg: Invalid bssid " + bssid);
                            return;
                        }
                    }
                }
                
                //Get manually selected auth mask 1
                if (args.Length > 3)
                {
                    string prefix = "";
                    // The prefix is only looked at when the argument is longer than two
                    // characters. "0x" alone falls through to the plain hex parse.
                    if (args[3].Length > 2)
                        prefix = args[3].Substring(0, 2);
                    // Both forms read as hex. "0x1F" and "1F" each give 31.
                    if (prefix == "0x" || prefix == "0X")
                        mask1 = (ulong)Convert.ToUInt32(args[3], 16);
                    else
                        mask1 = UInt64.Parse(args[3], System.Globalization.NumberStyles.HexNumber);
                    Console.WriteLine("Got mask " + mask1);
                }

                //Get manually selected auth mask 2
                if (args.Length > 4)
                {
                    string prefix = "";
                    if (args[4].Length > 2)
                        prefix = args[4].Substring(0, 2);
                    if (prefix == "0x" || prefix == "0X")
                        mask2 = (ulong)Convert.ToUInt32(args[4], 16);
                    else
                        mask2 = UInt64.Parse(args[4], System.Globalization.NumberStyles.HexNumber);
                    Console.WriteLine("Got mask2 " + mask2);
                }

                // Optional system account argument: "1" means the prompter runs in the
                // system account context, otherwise the logged in user context is assumed
                if (args.Length > 5)
                {
                    // Any value other than "1" leaves the user-context mode.
                    if (args[5] == "1")
                    {
                        isAdmin = true;
                    }
                    Console.WriteLine("[WCP] Got IsAdmin: args[5]=" + args[5] + ",  IsAdmin=" + isAdmin);
                }

            }
            catch (Exception e)
            {
                // A parse failure is only logged. Execution continues with the values set before
                // the throw.
                Console.WriteLine("EXCEPTION " + e.Message);
            }

            //Must be valid
            if (mask1 == 0)
            {
                // A zero mask1 aborts. mask2 is not checked.
                Console.WriteLine("Got invalid mask " + mask1  + " ... ABORT");
                return;
            }

            // The process list includes this instance, so a count above 1 means another copy
            // exists. The counter runs 0 to 120 with 1 second sleeps, so the wait lasts at most
            // about 121 seconds.
            int waitLimit = 120;
            int waitCounter = 0;
            Process[] processes = null;
            do
            {
                processes = Process.GetProcessesByName("WifiCredentialPrompter");
                if (processes.Length > 1)
                {
                    System.Threading.Thread.Sleep(1000);
                    ++waitCounter;
                }
            }
            while ((processes.Length > 1) && (waitCounter <= waitLimit));

            //Check if an instance already running...then abort
            processes = Process.GetProcessesByName("WifiCredentialPrompter");
            // This is checked again after the wait. If another copy is still present, this one
            // exits rather than show a second dialog.
            if (processes.Length > 1)
            {
                Console.WriteLine("Multiple WifiCredentialPrompter instances not allowed, count=" + processes.Length);
                return;
            }


            // This must run before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //
            //Find a KIC process whose window we can anchor the dialog to
            //
            string taskNameKIC = "KillerIntelligenceCenter";
            // The dialog is created in every branch below. Only its owner window differs.
            XtraForm1 xtraForm = null;
            Process[] processesKIC = Process.GetProcessesByName(taskNameKIC);
            if (processesKIC.Length > 0)
            {
                //Scan thru KIC processes to find a session we can anchor against
                IntPtr handle = IntPtr.Zero;
                // In system-account mode no owner match is tried, so the handle stays zero and the
                // dialog has no owner.
                if (!isAdmin )
                {  
                    string userName = WindowsIdentity.GetCurrent().Name;
                    SecurityIdentifier userSid = null;
                    try { userSid = WindowsIdentity.GetCurrent().User; } catch { } // Mono has no SID: no owner match
                    foreach (Process proc in processesKIC)
                    {
                        // Both helpers return null on failure. The name is compared first, and the
                        // SID is the fallback.
                        string procUser = GetProc_UserName(proc);
                        SecurityIdentifier procSid = GetProc_UserSID(proc);
                        //Compare process owner identity
                        if (procUser == userName)   
                        {
                            // Only the first matching process is used.
                            handle = proc.MainWindowHandle;
                            break;
                        } else if (procSid != null && procSid == userSid)
                        {
                            handle = proc.MainWindowHandle;
                            break;
                        }
                    }
                }

                //Create Xtra forms which we can set modal-ness on
                if (handle != System.IntPtr.Zero)
                {
                    xtraForm = new XtraForm1(defaultIndex, ssidName, bssid, mask1, mask2);
                    // The companion's main window is the owner, so the dialog stays modal to that
                    // user's window.
                    xtraForm?.ShowDialog(new Win32Window(handle));
                }
                else
                {
                    xtraForm = new XtraForm1(defaultIndex, ssidName, bssid, mask1, mask2);
                    xtraForm?.ShowDialog();
                }

            }
            else
            {
                //Create Xtra forms which we can set modal-ness on
                xtraForm = new XtraForm1(defaultIndex, ssidName, bssid, mask1, mask2);
                xtraForm?.ShowDialog();
            }

            try
            {
                // This runs a message loop with no main form after the dialog has closed. It
                // returns only when Application.Exit is called. Mono's Exit ends (and disposes) only the dialog.
                if (!xtraForm.IsDisposed)
                    Application.Run();
            }
            catch (Exception e)
            {
                // A failure here is logged, and the form is still disposed below.
                Console.WriteLine("[WCP] Application.Run - EXCEPTION" + e.Message);
            }

            xtraForm?.Dispose();
        }

        //
        // Return the username that owns the given process.
        // Returns null if errors
        //
        private static string GetProc_UserName(Process proc)
        {
            IntPtr processTokenHandle = IntPtr.Zero;
            try
            {
                
                // Access mask 8 is TOKEN_QUERY, which is enough to read the token's identity.
                bool tokRtn = NativeMethods.OpenProcessToken(proc.Handle, 8, out processTokenHandle);
                if (tokRtn )
                {
                    WindowsIdentity wI = new WindowsIdentity(processTokenHandle);
                    return wI.Name;
                }
                return null;
            }
            catch 
            {
                return null;
            }

            finally
            {
                // The token handle is closed on every path, including the null returns.
                if (IntPtr.Zero != processTokenHandle)
                {
                    NativeMethods.CloseHandle(processTokenHandle);
                    processTokenHandle = IntPtr.Zero;
                }
            }
        }


        //
        // Return the SID of the the user that owns the given process.
        // Returns null if errors
        //
        private static System.Security.Principal.SecurityIdentifier GetProc_UserSID(Process proc)
        {
            IntPtr processTokenHandle = IntPtr.Zero;
            try
            {
                // This uses the same TOKEN_QUERY access and cleanup as GetProc_UserName.
                bool tokRtn = NativeMethods.OpenProcessToken(proc.Handle, 8, out processTokenHandle);
                if (tokRtn)
                {
                    WindowsIdentity wI = new WindowsIdentity(processTokenHandle);
                    return wI.User;
                }
                return null;
            }
            catch
            {
                return null;
            }

            finally
            {
                if (IntPtr.Zero != processTokenHandle)
                {
                    NativeMethods.CloseHandle(processTokenHandle);
                    processTokenHandle = IntPtr.Zero;
                }
            }
        }

    }

    //
    //  Don't Modal to wrong user context on reinstall
    //  Class used to select the anchoring window for showing dialog modally 
    //
    //https://learn.microsoft.com/en-us/dotnet/api/system.windows.forms.form.showdialog?view=netframework-4.6
    //
    public class Win32Window : IWin32Window
    {
        /// <summary>
        /// This wraps a raw window handle so it can be passed to ShowDialog as the owner.
        /// </summary>
        private IntPtr _hwnd;
        public Win32Window(IntPtr handle)
        {
            _hwnd = handle;
        }
        public IntPtr Handle
        {
            get { return _hwnd; }
        }
    }

}
