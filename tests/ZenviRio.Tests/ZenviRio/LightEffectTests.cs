using System;
using System.Threading;
using System.Windows.Forms;
using LightServerStandIn;
using Microsoft.Win32;
using Xunit;
using ZenviRio.Tests.ZaldeLio;

namespace ZenviRio.Tests.ZenviRio
{
    /// <summary>
    /// The light effect runs when its registry switch skips the maker check. The main window runs in a domain of its
    /// own, as the program starts it, so that its static pages and light effect are new.
    /// </summary>
    public class LightEffectTests
    {
        [Fact]
        public void ClosingTheMainWindowTurnsTheLightOffAndEnds()
        {
            LightServer server = new LightServer(55995);
            server.Start();
            AppDomain domain = AppDomain.CreateDomain("ZenviRio", null, AppDomain.CurrentDomain.SetupInformation);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\PrivoTia\AppCFG"))
            {
                try
                {
                    key.SetValue("App_AlririoLightEffect_ValidateManufacturerEnabled", 0);
                    // Written to disk now: the program's domain reads the registry files, not this domain's cache.
                    key.Flush();
                    Thread program = new Thread(() => domain.DoCallBack(RunUntilAskedToClose)) { IsBackground = true };
                    program.SetApartmentState(ApartmentState.STA);
                    program.Start();
                    for (DateTime end = DateTime.Now.AddSeconds(60); !server.EffectOn && DateTime.Now < end; Thread.Sleep(50)) { }
                    Assert.True(server.EffectOn);

                    domain.SetData("close", true);
                    Assert.True(program.Join(TimeSpan.FromSeconds(20)), "closing the main window hangs");
                    Assert.False(server.EffectOn);
                }
                finally
                {
                    key.DeleteValue("App_AlririoLightEffect_ValidateManufacturerEnabled", false);
                    server.Stop();
                }
            }
        }

        static void RunUntilAskedToClose()
        {
            ServiceStandIn.Create();
            global::ZenviRio.MainForm form = new global::ZenviRio.MainForm(false);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) => { if (AppDomain.CurrentDomain.GetData("close") != null) form.Close(); };
            form.Load += (sender, e) => timer.Start();
            Application.Run(form);
        }
    }
}
