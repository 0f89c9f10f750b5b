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
/// The ObriVik pages and their logic on the service stand-in, shown on a form under Xvfb.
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
        _privoTia.SettingsManager.ClearCachedSettings();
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

    /// <summary>
    /// Acts on the first dialog of type T that shows; a modal dialog runs its own message loop, which runs the timer.
    /// </summary>
    static void OnDialog<T>(Action<T> act) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog != null)
            {
                timer.Dispose();
                act(dialog);
            }
        };
        timer.Start();
    }

    sealed class Host : IKillerAddInHost
    {
        public Form MainWindow { get; set; }
        public void ShowPage(PageNumbers pageNumber) { }
        public void ShowButton(IKillerAddIn addIn, bool bShow) { }
        public void SetVisible(IKillerAddIn addIn, bool bVisible, bool bActive) { }
        public void ShowHelp() { }
        public void EnsureApplicationVisible() { }
    }

    /// <summary>
    /// The settings page shown on a form that is its host's main window, the parent of its dialogs.
    /// </summary>
    void OnSettings(Action<Page_Settings> act)
    {
        Page_Settings page = new Page_Settings(_privoTia);
        using (Form form = Show(page))
        {
            page.Initialize(new Host { MainWindow = form }, _privoTia);
            page.ShowPage(true);
            try
            {
                act(page);
            }
            finally
            {
                HideSettings(page);
            }
        }
    }

    static void Click(object owner, string strButton) => Field<SimpleButton>(owner, strButton).PerformClick();

    /// <summary>
    /// A fresh activity database holding the given L_IntelligenceEvents rows (timed now), watched by the started log.
    /// </summary>
    static IActivityLog StartActivityLog(params object[][] rows)
    {
        if (Environment.GetEnvironmentVariable("programdata") == null)
        {
            Environment.SetEnvironmentVariable("programdata", Path.GetTempPath());
        }
        string strDB = Environment.ExpandEnvironmentVariables("%programdata%/CalviVel/Killer/ActivityLog/ActivityLog.db");
        Directory.CreateDirectory(Path.GetDirectoryName(strDB));
        File.Copy(ActivityLogDb.Create(), strDB, true);
        foreach (object[] row in rows)
        {
            ActivityLogDb.Insert(strDB, "L_IntelligenceEvents", new object[] { "Time", DateTime.Now }.Concat(row).ToArray());
        }
        ActivityLog.Default.Start();
        return ActivityLog.Default;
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
        _privoTia.ConfigurationManager.SetDynamicBandwidthServiceMode(MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_EXTREME);
        Page_Settings page = new Page_Settings(_privoTia);
        using (Show(page))
        {
            page.ShowPage(true);
            ToggleSwitch toasts = Field<ToggleSwitch>(page, "toggleSwitch_ShowToastNotifications");
            ToggleSwitch streamDetect = Field<ToggleSwitch>(page, "toggleSwitch_AdvancedStreamDetect");
            ToggleSwitch dynamicBandwidth = Field<ToggleSwitch>(page, "toggleSwitch_DynamicBandwidthMode");
            try
            {
                Assert.True(PumpUntil(() => toasts.IsOn && streamDetect.IsOn && dynamicBandwidth.IsOn));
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
        // Showing the extreme mode's switch on keeps the mode.
        _privoTia.ConfigurationManager.GetDynamicBandwidthServiceMode(out MibeNo.DynamicBandwidthServiceMode mode);
        Assert.Equal(MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_EXTREME, mode);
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
        IActivityLog activityLog = StartActivityLog(new object[] { "ProviderID", 201, "Type", 412, "Category", 3, "EventToClear", 30, "EAVData", "{}" },
            new object[] { "ProviderID", 201, "Type", 23, "Category", 2, "EventToClear", 0, "EAVData", "{\"Name\":\"Home\",\"MACAddress\":\"02-00-5E-10-00-01\",\"Up\":20000000,\"Down\":100000000}" });
        try
        {
            Assert.True(PumpUntil(() => activityLog.GetNumberActivities() == 2));
            IActivityLogEvent disabled = activityLog.GetActivities().Single(a => a.EventType == 412);
            Assert.Equal(ActivityLogEvenCategory.eNOTIFICATION_USERACTIONNEEDED, disabled.EventCategory);
            Assert.Equal("Bandwidth control is disabled", NotificationsControlLogic.GetRecommendationText(disabled.ToString()));
            Assert.StartsWith("Bandwidth of Home", activityLog.GetActivities().Single(a => a.EventType == 23).ToString());

            // Its "Turn on" button in the notifications dialog.
            _privoTia.ConfigurationManager.SetBandwidthControlEnabled(false);
            using (NotificationsForm form = new NotificationsForm(_privoTia, null))
            {
                form.Show();
                XtraScrollableControl list = Field<XtraScrollableControl>(form, "xtraScrollableControl1");
                Assert.True(PumpUntil(() => list.Controls.OfType<PriraRio.ActionItemControl>().Any(c => c.Data == disabled)));
                Click(list.Controls.OfType<PriraRio.ActionItemControl>().Single(c => c.Data == disabled), "simpleButton1");
                form.Close();
            }
            _privoTia.ConfigurationManager.GetBandwidthControlEnabled(out bool bEnabled);
            Assert.True(bEnabled);
        }
        finally
        {
            activityLog.Stop();
        }
    }

    [Fact]
    public void OverviewListSortsByTheClickedColumnAndShowsAllApplications()
    {
        Page_Overview page = new Page_Overview(_privoTia);
        using (Show(page))
        {
            page.ShowPage(true);
            XtraScrollableControl rows = Field<XtraScrollableControl>(page, "xtraScrollableControl1");
            string[] active = { "youtube.com", "Teams.exe", "steam.exe", "chrome.exe" };
            Func<IEnumerable<string>> shown = () => rows.Controls.Cast<Control>().OrderBy(c => c.Top).Select(c => c.Text).ToList();
            // The list starts sorted by name, ascending; a click on that column turns it round.
            Click(Field<PriraRio.ColumnHeaders>(page, "columnHeaders1"), "simpleButtonAppName");
            Assert.True(PumpUntil(() => shown().Where(active.Contains).SequenceEqual(active)));
            Assert.DoesNotContain("example.org", shown());
            Field<ToggleSwitch>(page, "toggleSwitch_ShowAllApplications").IsOn = true;
            Assert.True(PumpUntil(() => shown().Contains("example.org")));
            page.ShowPage(false);
        }
        _privoTia.ConfigurationManager.GetConfigurationAttribute("SortAscending", out bool bAscending);
        _privoTia.ConfigurationManager.GetConfigurationAttribute("ShowAllApplicationsDomains", out bool bShowAll);
        Assert.False(bAscending);
        Assert.True(bShowAll);
    }

    [Fact]
    public void AlwaysConnectOnABetterAccessPointNotificationIsKeptByTheService()
    {
        IActivityLog activityLog = StartActivityLog(new object[] { "ProviderID", 205, "Type", 31, "Category", 3, "EventToClear", 0,
            "EAVData", "{\"Name\":\"Home\",\"BSSID\":\"02:00:5E:20:00:01\",\"InterfaceGUID\":\"{0A}\",\"Percentage\":30}" });
        try
        {
            using (NotificationsForm form = new NotificationsForm(_privoTia, null))
            {
                form.Show();
                XtraScrollableControl list = Field<XtraScrollableControl>(form, "xtraScrollableControl1");
                Assert.True(PumpUntil(() => list.Controls.OfType<PriraRio.ActionItemControl>().Any(c => c.CheckboxVisible)));
                Field<CheckEdit>(list.Controls.OfType<PriraRio.ActionItemControl>().Single(), "checkEdit1").Checked = true;
                form.Close();
            }
            _privoTia.ConfigurationManager.GetConfigurationAttribute("NotificationAcionList_Item_0", out string strItem);
            Assert.Equal("205|31|Home|{0A}", strItem);
        }
        finally
        {
            activityLog.Stop();
            AutomaticConfigurationItem.ClearAutomaticConnectConfigItems(_privoTia);
        }
    }

    [Fact]
    public void NetworkListDialogShowsEachNetworksBandwidthFromTheService()
    {
        List<NetworkInterfaceSpeedDetail> rows = null;
        OnSettings(page =>
        {
            OnDialog<NetworkInterfaceList>(dialog =>
            {
                rows = (List<NetworkInterfaceSpeedDetail>)Field<DevExpress.XtraGrid.GridControl>(dialog, "gridControl1").DataSource;
                Click(dialog, "simpleButton_OK");
            });
            Click(page, "simpleButton_AccessPointList");
        });
        NetworkInterfaceSpeedDetail home = rows.Single(r => r.NetworkName == "Home");
        Assert.Equal(new[] { "20.00", "100.00" }, new[] { home.UploadSpeed, home.DownloadSpeed });
    }

    [Fact]
    public void WebsiteAddedToACategoryBecomesADomainRuleOfThatCategory()
    {
        OnSettings(page =>
        {
            OnDialog<AddDomain>(dialog =>
            {
                Field<ComboBoxEdit>(dialog, "comboBoxDomains").Text = "https://news.example.net/today";
                Field<ComboBoxEdit>(dialog, "comboBoxCategories").Text = CategoriesPageLogic.GetCategoryDisplayNameByName("Streaming");
                Click(dialog, "simpleButton_OK");
            });
            Click(page, "simpleButton_AddWebsite");
        });
        _privoTia.RulesManager.GetProcessDomainlist(false, out List<IProcessDomainInfo> list);
        Assert.Equal("Streaming", list.Single(x => x.Name == "news.example.net").Category);
    }

    [Fact]
    public void ResetClearsTheRulesAndDownloadReloadsTheServiceData()
    {
        Func<int> pollInterval = () => { _privoTia.ConfigurationManager.GetConfigurationAttribute("PollInterval", out int i); return i; };
        _privoTia.RulesManager.GetProcessDomainlist(false, out List<IProcessDomainInfo> list);
        IProcessDomainInfo teams = list.Single(x => x.Name == "Teams.exe");
        teams.Priority = 1;
        _privoTia.RulesManager.UpdateRule(teams);
        // While the reset reloads the list, Teams may be missing for a moment; that counts as not yet reset.
        Func<int> teamsPriority = () => { _privoTia.RulesManager.GetProcessDomainlist(false, out List<IProcessDomainInfo> l); return l.Where(x => x.Name == "Teams.exe").Select(x => x.Priority).DefaultIfEmpty(1).Single(); };
        OnSettings(page =>
        {
            Assert.Equal(1, teamsPriority());
            Click(page, "SimpleButton_Reset");
            Assert.True(PumpUntil(() => teamsPriority() != 1));
            _privoTia.ConfigurationManager.SetConfigurationAttribute("PollInterval", 2000);
            Click(page, "simpleButton_DownloadPriorities");
            Assert.True(PumpUntil(() => pollInterval() == 1000));
            Assert.True(PumpUntil(() => Field<LabelControl>(page, "labelControl_Information").Text == "Priority lists downloaded"));
        });
    }

    [Fact]
    public void VRModeRunsTheMobileHotspotWithTheNameAndPasswordShown()
    {
        using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\CalviVel"))
        {
            key.SetValue("Killer_HWConfig", 0x3E000E0);
        }
        // The VR runtime whose process the hotspot status waits for.
        string strRuntime = Path.Combine(Path.GetTempPath(), "OVRServer_x64");
        File.Copy("/bin/sleep", strRuntime, true);
        using (System.Diagnostics.Process runtime = System.Diagnostics.Process.Start(strRuntime, "60"))
        {
            string strName = null, strMessage = null;
            try
            {
                OnSettings(page =>
                {
                    ToggleSwitch vrMode = Field<ToggleSwitch>(page, "toggleSwitch_VRMode");
                    Field<TextEdit>(page, "textEdit_VRMode_NetworkPassword").Text = "headset-01";
                    Assert.True(PumpUntil(() => vrMode.Visible && vrMode.Enabled));
                    strName = Field<TextEdit>(page, "textEdit_VRMode_NetworkName").Text;
                    OnDialog<XtraMessageBoxForm>(box => { strMessage = box.Args.Text; box.Close(); });
                    vrMode.IsOn = true;
                    Assert.True(PumpUntil(() => strMessage != null));
                    vrMode.IsOn = false;
                });
            }
            finally
            {
                runtime.Kill();
                File.Delete(strRuntime);
            }
            Assert.Equal(string.Format(ObriVik.Properties.Resources.strVRMode_Explanation, strName, "headset-01"), strMessage);
            var hotspot = Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager.CreateFromConnectionProfile(Windows.Networking.Connectivity.NetworkInformation.GetInternetConnectionProfile());
            Assert.Equal(new[] { strName, "headset-01" }, new[] { hotspot.GetCurrentAccessPointConfiguration().Ssid, hotspot.GetCurrentAccessPointConfiguration().Passphrase });
            Assert.Equal(Windows.Networking.NetworkOperators.TetheringOperationalState.Off, hotspot.TetheringOperationalState);
        }
    }
}
