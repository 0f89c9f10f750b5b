using System;
using System.Threading;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.UserSkins;
using KillerUtils;

namespace ZenviRio
{
    /// <summary>
    /// Single-instance entry point; the named mutex marks the first running instance.
    /// </summary>
    static class Program
    {
        ///<summary>
        /// The main entry point for the application. Support single instance logic by examining
        /// a mutex on the system, then assume that it is the primary app instance or a secondary.
        /// If it's an instance, it posts a message to restore the primary. If it's the primary instance
        /// the app is started up, runs and then cleans up and releases the mutex.
        ///</summary>
        [STAThread]
        static void Main()
        {
            Mutex tMutex;

            // Check the mutex so we know whether we are a second try at running this program
            if (!Mutex.TryOpenExisting("ZenviRio_Mutex", out tMutex))
            {
                Boolean bAquired = false;
                tMutex = new System.Threading.Mutex(true, "ZenviRio_Mutex", out bAquired);
                // Keeps the mutex object reachable so it is not collected while the app runs,
                // which would release the single-instance lock.
                GC.KeepAlive(tMutex);

                // Make sure this is the sole instance of the app
                if (bAquired && tMutex.WaitOne(TimeSpan.Zero, true))
                {
                    // Register all custom skins
                    typeof(SkinManager).GetMethod("RegisterBySkinInfo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(SkinManager.Default, new object[] { typeof(PrivaNix).Assembly, "SkinInfo1", false });

                    System.Windows.Forms.Application.EnableVisualStyles();
                    BonusSkins.Register();
                    SkinManager.EnableFormSkins();
                    UserLookAndFeel.Default.SetSkinStyle("PrivaNix");

                    Boolean bSysTrayStart = false;
                    String [] args = Environment.GetCommandLineArgs();
                    if (args.Length > 1)
                    {
                        // Only the first argument is checked, with an exact case-sensitive match.
                        if (args[1] == "-minimized")
                        {
                            bSysTrayStart = true;
                        }
                    }

                    // Start the UI
                    System.Windows.Forms.Application.Run(new MainForm(bSysTrayStart));

                    // Cleanup the mutex so we can start again
                    tMutex.ReleaseMutex();
                    return;
                }
            }
            else
            {
                // The mutex exists, so this is a second run of the app. Look for the window
                // of the first instance.
                IntPtr hWnd = Win32API.FindWindow(null, Properties.Resources.MainFormTitle);
                if (hWnd != IntPtr.Zero)
                {
                    // Post a registered message to the first instance so it makes its window visible.
                    MainForm._iMSG_ZenviRio_EnsureWindowVisible = Win32API.RegisterWindowMessage("ZenviRio_EnsureWindowVisible");
                    Win32API.PostMessage(hWnd, MainForm._iMSG_ZenviRio_EnsureWindowVisible, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }
    }
}
