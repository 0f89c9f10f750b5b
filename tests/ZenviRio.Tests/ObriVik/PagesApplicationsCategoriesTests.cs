using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using KillerAddIn;
using ObriVik;
using PriraRio;
using Xunit;
using ZaldeLio;
using ZenviRio.Tests.ZaldeLio;

/// <summary>
/// Page_Applications and Page_Categories as NavBarPages joins them (ctor, Initialize, ShowPage), on the
/// service stand-in's traffic (bytes per second in the data file, shown in Mbps).
/// </summary>
public class PagesApplicationsCategoriesTests
{
    readonly IPrivoTia _privoTia = ServiceStandIn.Create();

    static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    static bool PumpUntil(Func<bool> done)
    {
        DateTime dtEnd = DateTime.Now.AddSeconds(15);
        while (!done() && DateTime.Now < dtEnd)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    static void Near(double[] expected, IEnumerable<double> actual)
    {
        Assert.Equal(expected.Length, actual.Count());
        Assert.All(expected.Zip(actual, Tuple.Create), t => Assert.InRange(t.Item2, t.Item1 * 0.95, t.Item1 * 1.05));
    }

    void WithPage(Control page, Action<Control> check, Action<Control> beforeShow = null)
    {
        // The data file's rules, categories and configuration (a rule's category is a configuration attribute),
        // whatever earlier tests changed.
        _privoTia.RulesManager.ClearProcessDomainRules();
        _privoTia.CategoriesManager.ClearCategories();
        _privoTia.ConfigurationManager.ClearConfigurationData();
        TrafficStatistics.Default.CleanUp();
        TrafficStatistics.Default.Initialize(_privoTia, 3600);
        for (int i = 0; i < 40; i++)
        {
            // The newest sample is the speed a page shows now. Like the program's it spans a whole poll interval:
            // over 50 ms a few milliseconds' delay within one poll would move it by more than the 5% checked.
            Thread.Sleep(i == 39 ? TrafficStatistics.Default.PollInterval : 50);
            TrafficStatistics.Default.Poll();
        }
        beforeShow?.Invoke(page);
        using (Form form = new Form { Width = 1100, Height = 760 })
        {
            INavPage navPage = (INavPage)page;
            navPage.Initialize(null, _privoTia);
            navPage.Parent = form;
            navPage.Dock = DockStyle.Fill;
            form.Show();
            navPage.ShowPage(true);
            try
            {
                check(page);
            }
            finally
            {
                navPage.ShowPage(false);
                TrafficStatistics.Default.CleanUp();
                // The logic keeps its service subscriptions for the life of the program; this page's ends here.
                object logic = page.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Single(f => f.Name.EndsWith("PageLogic")).GetValue(page);
                _privoTia.ServiceConnectionChangedState -= (EventHandler<ServiceConnectionStateEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<ServiceConnectionStateEventArgs>), logic, "Service_ConnectionChangedState");
                _privoTia.NetworkManager.NetworkInfoChanged -= (EventHandler<NetworkInfoChangedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<NetworkInfoChangedEventArgs>), logic, "NetworkManager_NetworkInfoChanged");
            }
        }
    }

    [Fact]
    public void ApplicationsPageGraphsTheTopThreeApplicationsOverTheChosenPeriod()
    {
        WithPage(new Page_Applications(_privoTia), page =>
        {
            DevExpress.XtraCharts.ChartControl chart = Field<DevExpress.XtraCharts.ChartControl>(Field<CustomChart>(page, "customChart1"), "chartControl1");
            Assert.True(PumpUntil(() => chart.DataSource is IEnumerable<INumericItem> items && items.Any()));
            List<IGrouping<string, INumericItem>> series = ((IEnumerable<INumericItem>)chart.DataSource).GroupBy(x => x.SeriesName).ToList();
            Assert.Equal(new[] { "steam.exe", "youtube.com", "chrome.exe" }, series.Select(g => g.Key));
            // 30 seconds at the 1000 ms poll interval: the newest 30 of the 40 samples.
            Assert.All(series, g => Assert.Equal(30, g.Count()));
            Near(new[] { 7.2, 4.8, 2.8 }, series.Select(g => g.Average(x => x.Value)));
        });
    }

    [Fact]
    public void ApplicationsPageShowsAllApplicationsAtAPollIntervalAboveTheInactiveListInterval()
    {
        WithPage(new Page_Applications(_privoTia), page =>
        {
            XtraScrollableControl rows = Field<XtraScrollableControl>(page, "xtraScrollableControl1");
            Assert.True(PumpUntil(() => rows.Controls.Cast<Control>().Any(c => c.Text == "example.org")));
        }, page =>
        {
            _privoTia.ConfigurationManager.SetConfigurationAttribute("PollInterval", 6000);
            Field<ToggleSwitch>(page, "toggleSwitch_ShowAllApplications").IsOn = true;
        });
        _privoTia.ConfigurationManager.ClearConfigurationData();
    }

    [Fact]
    public void CategoriesPageShowsTheTotalsOfEachCategory()
    {
        WithPage(new Page_Categories(_privoTia), page =>
        {
            XtraScrollableControl rows = Field<XtraScrollableControl>(page, "xtraScrollableControl1");
            Func<string, CategoryItemControl> row = name => rows.Controls.OfType<CategoryItemControl>().SingleOrDefault(c => c.CategoryName == name);
            Assert.True(PumpUntil(() => row("Gaming")?.Download > 0 && row("Voice").Upload > 0));
            Near(new[] { 7.2, 0.64, 4.8, 2.8, 0, 0.48 }, new[] { "Gaming", "Voice", "Streaming", "Browsing", "Downloads" }.Select(name => row(name).Download).Concat(new[] { row("Voice").Upload }));
        });
    }
}
