using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KillerAddIn;
using ObriVik;
using Xunit;
using ZaldeLio;
using ZenviRio.Tests.AnalyticsDataAccess;
using ZenviRio.Tests.ZaldeLio;

/// <summary>
/// The 013 pages and their logic on the service stand-in, shown on a form under Xvfb.
/// </summary>
public class ObriVikPagesTests : IDisposable
{
    readonly IPrivoTia _privoTia = ServiceStandIn.Create();

    /// <summary>
    /// The pages never leave the service's connection event; the closed ones are dropped from it here. The rules,
    /// categories and configuration the tests change go back to the data file's.
    /// </summary>
    public void Dispose()
    {
        _privoTia.GetType().GetField("ServiceConnectionChangedState", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(_privoTia, null);
        _privoTia.RulesManager.ClearProcessDomainRules();
        _privoTia.CategoriesManager.ClearCategories();
        _privoTia.ConfigurationManager.ClearConfigurationData();
    }

    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    static bool PumpUntil(Func<bool> done, int iMilliseconds = 10000)
    {
        DateTime dtEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
        while (!done() && DateTime.Now < dtEnd)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return done();
    }

    /// <summary>
    /// Settings pages share one static hotspot logic; its worker ends one poll after a page hides.
    /// </summary>
    static void HideSettings(Page_Settings page)
    {
        page.ShowPage(false);
        object hotspot = typeof(Page_Settings).GetField("_vrModeMobileHotspotLogic", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        Assert.True(PumpUntil(() => !Field<System.ComponentModel.BackgroundWorker>(hotspot, "_backgroundWorker").IsBusy));
    }

    static Form Show(Control page)
    {
        Form form = new Form { Width = 1000, Height = 800 };
        page.Dock = DockStyle.Fill;
        form.Controls.Add(page);
        form.Show();
        PumpUntil(() => false, 200);
        return form;
    }

    [Fact]
    public void EachPageIsCreatedAndShownOnAForm()
    {
        foreach (Type type in new[] { typeof(Page_Overview), typeof(Page_Wifi), typeof(Page_Settings), typeof(Page_Notifications), typeof(Page_GroupBoost), typeof(Page_Bluetooth) })
        {
            Control page = (Control)Activator.CreateInstance(type, _privoTia);
            using (Form form = Show(page))
            {
                Assert.True(((IKillerAddIn)page).Initialize(null, _privoTia));
                Action<bool> showPage = page is INavPage navPage ? (Action<bool>)navPage.ShowPage : ((IKillerWindowedAddIn)page).ShowPage;
                showPage(true);
                PumpUntil(() => false, 500);
                Assert.True(page.Visible, type.Name);
                Assert.NotEmpty(page.Controls.Cast<Control>().Where(c => c.Visible));
                if (page is Page_Settings settings) HideSettings(settings); else showPage(false);
            }
        }
    }

    [Fact]
    public void PriorityChangeOnTheOverviewBecomesAUserDefinedRule()
    {
        _privoTia.MultiInterfaceManager.SetMultiInterfaceEnabled(false);
        Page_Overview page = new Page_Overview(_privoTia);
        using (Show(page))
        {
            page.ShowPage(true);
            XtraScrollableControl rows = Field<XtraScrollableControl>(page, "xtraScrollableControl1");
            Assert.True(PumpUntil(() => rows.Controls.OfType<PriraRio.ColoredApplicationBWC>().Any()));
            page.ShowPage(false);
            _privoTia.RulesManager.GetProcessDomainlist(true, out List<IProcessDomainInfo> list);
            IProcessDomainInfo teams = list.Single(x => x.Name == "Teams.exe");
            PriraRio.ColoredApplicationBWC row = new PriraRio.ColoredApplicationBWC { Priority = 1 };
            Field<OverviewApplicationsPageLogic>(page, "_overviewApplicationsPageLogic").coloredApplicationBWC_ValuesChanged(row, teams);
        }
        _privoTia.RulesManager.GetProcessDomainlist(false, out List<IProcessDomainInfo> listAfter);
        IProcessDomainInfo rule = listAfter.Single(x => x.Name == "Teams.exe");
        Assert.Equal(1, rule.Priority);
        Assert.Equal("UserDefined", rule.Category);
        _privoTia.CategoriesManager.GetCategoryList(out List<ICategoryInfo> categories);
        Assert.Contains(categories, c => c.Name == "UserDefined");
    }

    [Fact]
    public void SettingsSwitchesWriteAndReadTheConfiguration()
    {
        // The hardware flags that show the notification switch.
        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalviVel"))
        {
            key.SetValue("Killer_HWConfig", 0x3E000E0);
        }
        _privoTia.ConfigurationManager.SetConfigurationAttribute("ShowToastNotifications", true);
        _privoTia.ConfigurationManager.SetBandwidthControlEnabled(true);
        Page_Settings page = new Page_Settings(_privoTia);
        using (Show(page))
        {
            page.ShowPage(true);
            ToggleSwitch toasts = Field<ToggleSwitch>(page, "toggleSwitch_ShowToastNotifications");
            ToggleSwitch streamDetect = Field<ToggleSwitch>(page, "toggleSwitch_AdvancedStreamDetect");
            try
            {
                Assert.True(PumpUntil(() => toasts.IsOn && streamDetect.IsOn));
                toasts.IsOn = false;
                streamDetect.IsOn = false;
            }
            finally
            {
                HideSettings(page);
            }
        }
        _privoTia.ConfigurationManager.GetConfigurationAttribute("ShowToastNotifications", out bool bToasts);
        _privoTia.ConfigurationManager.GetBandwidthControlEnabled(out bool bEnabled);
        Assert.False(bToasts);
        Assert.False(bEnabled);
    }

    [Fact]
    public void WifiChartShowsTheAccessPointsOfTheChosenBand()
    {
        Page_Wifi page = new Page_Wifi(_privoTia);
        using (Show(page))
        {
            page.Initialize(null, _privoTia);
            page.ShowPage(true);
            IDictionary<string, WifiChartSeriesData> series = Field<Dictionary<string, WifiChartSeriesData>>(page, "_dictNameToSeries");
            Assert.True(PumpUntil(() => series.Count == 2));
            Assert.Equal(new[] { "02:00:5E:20:00:01", "02:00:5E:20:00:03" }, series.Keys.OrderBy(k => k));
            Assert.Equal(new double[] { 2, 2, 6, 10, 10 }, series["02:00:5E:20:00:01"].GetSeries().Points.Select(p => p.NumericalArgument));
            Field<RadioGroup>(page, "radioGroup1").SelectedIndex = 1;
            Assert.True(PumpUntil(() => series.Keys.SequenceEqual(new[] { "02:00:5E:20:00:02" })));
            page.ShowPage(false);
        }
    }

    [Fact]
    public void ActivityDatabaseRowsBecomeActivitiesWhoseActionsReachTheService()
    {
        if (Environment.GetEnvironmentVariable("programdata") == null)
        {
            Environment.SetEnvironmentVariable("programdata", Path.GetTempPath());
        }
        string strDB = Environment.ExpandEnvironmentVariables("%programdata%/CalviVel/Killer/ActivityLog/ActivityLog.db");
        Directory.CreateDirectory(Path.GetDirectoryName(strDB));
        File.Copy(ActivityLogDb.Create(), strDB, true);
        ActivityLogDb.Insert(strDB, "L_IntelligenceEvents", "Time", DateTime.Now, "ProviderID", 201, "Type", 412, "Category", 3, "EventToClear", 30, "EAVData", "{}");
        ActivityLogDb.Insert(strDB, "L_IntelligenceEvents", "Time", DateTime.Now, "ProviderID", 201, "Type", 23, "Category", 2, "EventToClear", 0,
            "EAVData", "{\"Name\":\"Home\",\"MACAddress\":\"02-00-5E-10-00-01\",\"Up\":20000000,\"Down\":100000000}");
        IActivityLog activityLog = ActivityLog.Default;
        activityLog.Start();
        try
        {
            Assert.True(PumpUntil(() => activityLog.GetNumberActivities() == 2));
            IActivityLogEvent disabled = activityLog.GetActivities().Single(a => a.EventType == 412);
            Assert.Equal(ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED, disabled.EventCategory);
            Assert.Equal("Bandwidth control is disabled", NotificationsControlLogic.GetRecommendationText(disabled.ToString()));
            Assert.Equal(new[] { 2 }, NotificationsControlLogic.GetRecommendationActionActionID(disabled.ToString()));
            Assert.StartsWith("Bandwidth of Home", activityLog.GetActivities().Single(a => a.EventType == 23).ToString());

            _privoTia.ConfigurationManager.SetBandwidthControlEnabled(false);
            NotificationsControlLogic.INotificationActionInfo_InvokeAction(_privoTia, NotificationsControlLogic.GetRecommendationActionActionID(disabled.ToString())[0], -1, disabled, null);
            _privoTia.ConfigurationManager.GetBandwidthControlEnabled(out bool bEnabled);
            Assert.True(bEnabled);
        }
        finally
        {
            activityLog.Stop();
        }
    }
}
