using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using KillerAddIn;
using Microsoft.Win32;
using ObriVik;
using Xunit;
using ZaldeLio;
using ZenviRio.Tests.ZaldeLio;

namespace ZenviRio.Tests.ZenviRio
{
    /// <summary>
    /// The program's start path on the service stand-in: the main window, its pages, and the add-ins that
    /// NavBarPages finds in the output folder. NavBarPages is static, so one main window serves every test here.
    /// </summary>
    public class MainFormTests : IClassFixture<MainFormTests.MainWindow>
    {
        public sealed class MainWindow : IDisposable
        {
            internal readonly global::ZenviRio.MainForm Form;
            internal readonly object StartPage;

            public MainWindow()
            {
                ServiceStandIn.Create();
                // Started from another folder, as from a shortcut: the add-ins are found beside the program.
                Directory.SetCurrentDirectory(Path.GetTempPath());
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalviVel\Killer"))
                {
                    key.SetValue("App_CategoriesInOverview", 1);
                    try
                    {
                        Form = new global::ZenviRio.MainForm(false);
                    }
                    finally
                    {
                        key.DeleteValue("App_CategoriesInOverview", false);
                    }
                }
                Form.Show();
                StartPage = Form.GetCurrentlyVisiblePage();
            }

            /// <summary>
            /// The pages stay subscribed to the shared service connection and network events; later tests must not
            /// reach them.
            /// </summary>
            public void Dispose()
            {
                Form.Close();
                IPrivoTia privoTia = PrivoTia;
                privoTia.GetType().GetField("ServiceConnectionChangedState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(privoTia, null);
                ServiceStandIn.DropNetworkEventSubscriptions();
            }
        }

        readonly MainWindow _window;

        public MainFormTests(MainWindow window)
        {
            _window = window;
        }

        static object Call(string strType, string strMethod, params object[] args) =>
            typeof(global::ZenviRio.MainForm).Assembly.GetType("ZenviRio." + strType).GetMethod(strMethod, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

        static IPrivoTia PrivoTia => (IPrivoTia)Call("NavBarPages", "GetIPrivoTia");

        /// <summary>
        /// Shows a page of the main window. Its poll worker outlives the test, so it reports to the window's own
        /// context rather than to the test's, which would wait for it to end.
        /// </summary>
        Control ShowPage(PageNumbers pageNumber)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _window.Form.ShowPage(pageNumber);
            return _window.Form.GetCurrentlyVisiblePage().Controls[0];
        }

        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void StartBuildsTheMainWindowWithItsPagesAndAddIns()
        {
            global::ZenviRio.MainForm form = _window.Form;
            Assert.Equal(global::ZenviRio.Properties.Resources.MainFormTitle, form.Text);
            Assert.IsType<ObriVik.Page_Categories>(form.GetPage(PageNumbers.PAGENUMBER_OVERVIEW).Controls[0]);
            Assert.IsType<ObriVik.Page_Applications>(form.GetPage(PageNumbers.PAGENUMBER_APPS).Controls[0]);
            Assert.IsType<ObriVik.Page_Wifi>(form.GetPage(PageNumbers.PAGENUMBER_WIFI).Controls[0]);
            Assert.IsType<ObriVik.Page_Settings>(form.GetPage(PageNumbers.PAGENUMBER_SETTINGS).Controls[0]);
            Assert.IsType<TorvoTix.SmartAPAddInUX>(form.GetPage((PageNumbers)4).Controls[0]);
            Assert.IsType<ZenviRio_Statistics.KillerStatisticsAddIn_UX>(form.GetPage(PageNumbers.PAGENUMBER_ADDIN_START).Controls[0]);

            Assert.Same(form.GetPage(PageNumbers.PAGENUMBER_OVERVIEW), _window.StartPage);
            Assert.Same(form.GetPage(PageNumbers.PAGENUMBER_APPS).Controls[0], ShowPage(PageNumbers.AddInFlyOut));
        }

        /// <summary>
        /// A page shown, left and shown again at once gets its poll worker back once the cancelled run has ended.
        /// </summary>
        [Fact]
        public void APageShownAgainAtOnceGetsItsWorkerBack()
        {
            Page_Settings settings = (Page_Settings)ShowPage(PageNumbers.PAGENUMBER_SETTINGS);
            ShowPage(PageNumbers.PAGENUMBER_WIFI);
            ShowPage(PageNumbers.PAGENUMBER_SETTINGS);
            global::KillerUtils.KillerBackgroundWorker worker = Field<global::KillerUtils.KillerBackgroundWorker>(settings, "_backgroundWorker");
            for (DateTime end = DateTime.Now.AddSeconds(20); worker.CancellationPending && DateTime.Now < end; Thread.Sleep(50))
            {
                Application.DoEvents();
            }
            Assert.True(worker.IsBusy && !worker.CancellationPending);
        }

        /// <summary>
        /// A click on a mode tile switches the service profile on the busy form's worker, which resets the categories
        /// and hands the mode to the main window.
        /// </summary>
        [Fact]
        public void CreatorTileSwitchesTheServiceProfile()
        {
            Page_Settings settings = (Page_Settings)ShowPage(PageNumbers.PAGENUMBER_SETTINGS);
            Action<string> click = strTile => typeof(DevExpress.XtraBars.Navigation.TileBarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<DevExpress.XtraBars.Navigation.TileBarItem>(settings, strTile), null);
            PrivoTia.CategoriesManager.GetCategoryList(out var categories);
            ICategoryInfo gaming = categories.Single(c => c.Name == "Gaming");
            gaming.Priority = 5;
            PrivoTia.CategoriesManager.UpdateCategory(gaming);
            try
            {
                click("tileBarItem_AppModeCreator");
                PrivoTia.ConfigurationFileManager.GetCurrentProfile(out string strProfile);
                Assert.Equal("Creator", strProfile);
                PrivoTia.CategoriesManager.GetCategoryList(out categories);
                Assert.Equal(1, categories.Single(c => c.Name == "Gaming").Priority);
            }
            finally
            {
                click("tileBarItem_AppModeGaming");
            }
            PrivoTia.ConfigurationFileManager.GetCurrentProfile(out string strProfileBack);
            Assert.Equal("Gaming", strProfileBack);
        }

        /// <summary>
        /// Help opens the help file that KillerHelp builds for the current page (here the service's help base path or
        /// the local folder). The add-in menu acts only with Ctrl+Shift held; its items are the windowed add-in pages.
        /// </summary>
        [Fact]
        public void HelpOfTheCurrentPageAndTheAddInMenuItems()
        {
            INavPage page = (INavPage)_window.Form.GetCurrentlyVisiblePage().Controls[0];
            string strHelp = page.PreprocessHelpFilePath((string)Call("KillerHelp", "GetHelpFilePath", PrivoTia, page.HelpPage));
            Assert.Matches(@"^(http://127\.0\.0\.1/help/|file:///.*/help/)KillerHelp_\w\w\.html#", strHelp);
            Assert.EndsWith("#" + page.HelpPage, strHelp);

            BarManager barManager = new BarManager();
            Call("NavBarPages", "CreateBarItems", barManager);
            INavPage addIn = (INavPage)Call("NavBarPages", "GetNavPageFromAddInIndex", 0);
            Assert.IsType<ZenviRio_Statistics.KillerStatisticsAddIn>(addIn);
            Assert.Equal(new[] { addIn.Title }, barManager.Items.Select(i => i.Caption));
        }
    }
}
