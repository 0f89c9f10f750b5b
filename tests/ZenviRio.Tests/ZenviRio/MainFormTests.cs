using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using KillerAddIn;
using Microsoft.Win32;
using Xunit;
using ZenviRio.Tests.ZaldeLio;

namespace ZenviRio.Tests.ZenviRio
{
    /// <summary>
    /// The program's start path on the service stand-in: the main window, its pages, and the add-ins that
    /// NavBarPages finds in the output folder.
    /// </summary>
    public class MainFormTests
    {
        [Fact]
        public void StartBuildsTheMainWindowWithItsPagesAndAddIns()
        {
            ServiceStandIn.Create();
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalviVel\Killer"))
            {
                key.SetValue("App_CategoriesInOverview", 1);
            }
            try
            {
                global::ZenviRio.MainForm form = new global::ZenviRio.MainForm(false);
                form.Show();
                Assert.Equal(global::ZenviRio.Properties.Resources.MainFormTitle, form.Text);
                Assert.IsType<ObriVik.Page_Categories>(form.GetPage(PageNumbers.PAGENUMBER_OVERVIEW).Controls[0]);
                Assert.IsType<ObriVik.Page_Applications>(form.GetPage(PageNumbers.PAGENUMBER_APPS).Controls[0]);
                Assert.IsType<ObriVik.Page_Wifi>(form.GetPage(PageNumbers.PAGENUMBER_WIFI).Controls[0]);
                Assert.IsType<ObriVik.Page_Settings>(form.GetPage(PageNumbers.PAGENUMBER_SETTINGS).Controls[0]);
                Assert.IsType<TorvoTix.SmartAPAddInUX>(form.GetPage((PageNumbers)4).Controls[0]);
                Assert.IsType<ZenviRio_Statistics.KillerStatisticsAddIn_UX>(form.GetPage(PageNumbers.PAGENUMBER_ADDIN_START).Controls[0]);

                Assert.Same(form.GetPage(PageNumbers.PAGENUMBER_OVERVIEW), form.GetCurrentlyVisiblePage());
                form.ShowPage(PageNumbers.AddInFlyOut);
                Assert.Same(form.GetPage(PageNumbers.PAGENUMBER_APPS), form.GetCurrentlyVisiblePage());
                form.Close();
                // The pages stay subscribed to the shared service connection; later tests must not reach them.
                object privoTia = typeof(global::ZenviRio.MainForm).GetField("_IPrivoTia", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                privoTia.GetType().GetField("ServiceConnectionChangedState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(privoTia, null);
            }
            finally
            {
                ServiceStandIn.DropNetworkEventSubscriptions();
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalviVel\Killer"))
                {
                    key.DeleteValue("App_CategoriesInOverview", false);
                }
            }
        }
    }
}
