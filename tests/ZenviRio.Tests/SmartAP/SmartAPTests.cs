using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using KillerAddIn;
using Microsoft.Win32;
using TorvoTix;
using Xunit;
using ZaldeLio;

public class SmartAPTests : IDisposable
{
    const string Svc = @"SYSTEM\CurrentControlSet\Services\kapssvc";
    const string Guid0 = "{6f1c2a3b-0d4e-4f50-9a61-7b8c9d0e1f20}";

    // What a try sets: one adapter with two profiled networks (Home is connected) and two without a profile.
    public SmartAPTests()
    {
        using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Svc))
        {
            k.SetValue("NumWifiAdapters", 1, RegistryValueKind.DWord);
            k.SetValue("AdapterGuid0", Guid0);
            k.SetValue("ServiceEnable", 1, RegistryValueKind.DWord);
            k.SetValue("UsingDriverScoring", 0, RegistryValueKind.DWord);
        }
        using (RegistryKey a = Registry.LocalMachine.CreateSubKey(Svc + "\\" + Guid0))
        {
            a.SetValue("RadioEnabled", 1, RegistryValueKind.DWord);
            a.SetValue("AdapterEnabled", 1, RegistryValueKind.DWord);
            a.SetValue("CurrentSsid", "Home");
            a.SetValue("CurrentBssid", "aa-bb-cc-dd-ee-01");
            a.SetValue("CurrentConnectStatus", "connected");
            a.SetValue("ScanCount", 8, RegistryValueKind.DWord);
            a.SetValue("APCandidates", new[] {
                "Home\taa-bb-cc-dd-ee-01\t5Ghz\t60\t80\tP\t1\t1\t0.25\t36\tAX\t4",
                "Office\taa-bb-cc-dd-ee-02\t6Ghz\t30\t55\tP\t1\t1\t0.1\t37\tBE\t4" }, RegistryValueKind.MultiString);
            a.SetValue("APNONCandidates", new[] {
                "Cafe\taa-bb-cc-dd-ee-03\t2.4Ghz\t20\t40\t\t\t\t0\t6\tN\t1",
                "Mall\taa-bb-cc-dd-ee-04\t5Ghz,6Ghz\t45\t70\t\t\t\t0\t149\tBE\t4" }, RegistryValueKind.MultiString);
        }
    }

    public void Dispose() => Registry.LocalMachine.DeleteSubKeyTree(Svc, false);

    class FakeUX : ISmartAPUX
    {
        public event EventHandler<bool> IsOnChanged;
        public event EventHandler<INetworkDetailsAction> Forget, Connect;
        public DockStyle Dock { get; set; }
        public Control Parent { get; set; }
        public bool IsOn { get; set; }
        public bool Enabled { get; set; }
        public List<INetworkDetails> Networks { get; set; }
        public string Status { get; set; }
        public bool Initialize(IKillerAddInHost h, IKillerAddIn a, IPrivoTia p) => true;
        public bool SetVisible(bool v, bool a) => true;
        public void CleanUp() { }
        public void ShowPage(bool b) { }
    }

    // A click on the check box in the named column of the row showing the network.
    static void Click(Control ux, string list, string column, string name)
    {
        DataGridView g = ux.Controls.Find(list, true)[0].Controls.OfType<DataGridView>().Single();
        int c = g.Columns.Cast<DataGridViewColumn>().Single(x => ((TreeListColumn)x.Tag).Name == column).Index;
        int r = g.Rows.Cast<DataGridViewRow>().Single(x => x.Cells.Cast<DataGridViewCell>().Any(v => name.Equals(v.Value))).Index;
        typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new DataGridViewCellEventArgs(c, r) });
    }

    [Fact]
    public void NavBarSlotGetsThePageListingTheRegistryNetworks()
    {
        IKillerAddInFactory f = new ZenviRio_xTend.KillerAddInFactory();
        Assert.Equal(1, f.Count);
        IKillerAddIn addIn = f.CreateInstance(1);
        INavPage page = Assert.IsAssignableFrom<INavPage>(addIn);
        Assert.Equal(KillerAddInTypes.TYPE_NAVPAGE_WINDOWED, addIn.AddInType);
        Assert.True(addIn.Initialize(null, null));
        using (Panel slot = new Panel())
        {
            page.Parent = slot;
            page.ShowPage(true);
            Control ux = slot.Controls[0];
            string[] Rows(string name) => ((TreeList)ux.Controls.Find(name, true)[0]).Nodes.Select(n => n.GetValue("Name") + " " + n.GetValue("ScoreText") + " " + n.GetValue("Band")).ToArray();
            Assert.Equal(new[] { "Home 85 5 GHz", "Office 42 6 GHz" }, Rows("treeList_AuthorizedNetworks"));
            Assert.Equal(new[] { "Cafe 28 2.4 GHz", "Mall 64 MLD" }, Rows("treeList_AvailableNetworks"));
            // Without the service the page is disabled and says so.
            Assert.False(ux.Enabled);
            Assert.Equal("Smart AP is not available", ux.Controls.Find("labelControlStatusMessage", true)[0].Text);
            page.ShowPage(false);
        }
        f.Closing();
    }

    [Fact]
    public void CandidatesBecomeAuthorisedAndAvailableNetworksWithScoreAndBand()
    {
        FakeUX ux = new FakeUX();
        SmartAPAddInBusinessLogic logic = new SmartAPAddInBusinessLogic(ux);
        logic.Run(true);
        logic.Run(false);

        // Scores are scaled by the highest raw score (at least 70); only the profiled list is authorised.
        Assert.Equal(new[] {
            "Home aa-bb-cc-dd-ee-01 True True 85 BAND_5GHZ False 80",
            "Office aa-bb-cc-dd-ee-02 True False 42 BAND_6GHZ False 55",
            "Cafe aa-bb-cc-dd-ee-03 False False 28 BAND_2_4GHZ True 40",
            "Mall aa-bb-cc-dd-ee-04 False False 64 BAND_MLD False 70" },
            ux.Networks.Select(n => string.Join(" ", n.Name, n.UniqueID, n.Authorized, n.Connected, n.Score, n.Band, n.Open, n.SignalStrength)));
        Assert.True(ux.IsOn);
    }

    [Fact]
    public void JoinAndForgetOnTheNavBarPageChangeTheServicesNetworks()
    {
        string type = Environment.GetEnvironmentVariable("WELVOLOR_SERVICE_TYPE");
        Environment.SetEnvironmentVariable("WELVOLOR_SERVICE_TYPE", "WelvoLorService.Service, WelvoLorService");
        IKillerAddInFactory f = new ZenviRio_xTend.KillerAddInFactory();
        try
        {
            IKillerAddIn addIn = f.CreateInstance(1);
            INavPage page = (INavPage)addIn;
            Assert.True(addIn.Initialize(null, null));
            using (Panel slot = new Panel())
            {
                page.Parent = slot;
                page.ShowPage(true);
                Control ux = slot.Controls[0];
                Assert.True(ux.Enabled);
                // The list shows these rows (a connected network marked) once the page's refresh has run.
                void Shows(string name, params string[] rows)
                {
                    TreeList list = (TreeList)ux.Controls.Find(name, true)[0];
                    string[] Now() => list.Nodes.Select(n => n.GetValue("Name") + (true.Equals(n.GetValue("Connected")) ? " (connected)" : "")).ToArray();
                    for (int i = 0; i < 100 && !Now().SequenceEqual(rows); i++) { Application.DoEvents(); Thread.Sleep(100); }
                    Assert.Equal(rows, Now());
                }

                Click(ux, "treeList_AvailableNetworks", "Join_Available", "Cafe");
                Shows("treeList_AuthorizedNetworks", "Home", "Office");
                Shows("treeList_AvailableNetworks", "Cafe (connected)", "Mall");

                // A forgotten network has no profile any more, so it is only available.
                Click(ux, "treeList_AuthorizedNetworks", "Forget", "Office");
                Shows("treeList_AuthorizedNetworks", "Home");
                Shows("treeList_AvailableNetworks", "Cafe (connected)", "Mall", "Office");
                page.ShowPage(false);
            }
        }
        finally
        {
            f.Closing();
            Environment.SetEnvironmentVariable("WELVOLOR_SERVICE_TYPE", type);
        }
    }
}
