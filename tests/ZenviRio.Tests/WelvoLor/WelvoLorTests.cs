using System;
using System.Collections.Generic;
using Microsoft.Win32;
using ValreBex;
using WelvoLor;
using Xunit;

public class WelvoLorTests : IDisposable
{
    const string Svc = @"SYSTEM\CurrentControlSet\Services\kapssvc";
    const string Guid0 = "{6f1c2a3b-0d4e-4f50-9a61-7b8c9d0e1f20}";

    static RegistryKey Adapter()
    {
        using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Svc))
        {
            k.SetValue("NumWifiAdapters", 1, RegistryValueKind.DWord);
            k.SetValue("AdapterGuid0", Guid0);
        }
        return Registry.LocalMachine.CreateSubKey(Svc + "\\" + Guid0);
    }

    public void Dispose() => Registry.LocalMachine.DeleteSubKeyTree(Svc, false);

    [Fact]
    public void CandidatesComeFromTheAdaptersRegistryValues()
    {
        using (RegistryKey a = Adapter())
        {
            a.SetValue("APCandidates", new[] {
                "Home\taa-bb-cc-dd-ee-01\t5Ghz\t60\t80\tP\t1\t1\t0.25\t36\tAX\t4\t1\t80\t0\t0\t0\t1\t0\t",
                "Cafe\taa-bb-cc-dd-ee-02\t2.4Ghz\t40\t50\t\t\t\t-3" }, RegistryValueKind.MultiString);
            a.SetValue("APNONCandidates", new[] { "Guest\taa-bb-cc-dd-ee-03\t6Ghz\t20" }, RegistryValueKind.MultiString);
        }
        IAPS aps = WelvoLorFactory.CreateWelvoLor().APS[0];

        List<Candidate> c = aps.CandidatesList;
        Assert.Equal(2, c.Count);
        Assert.Equal(new[] { "Home", "aa-bb-cc-dd-ee-01", "5Ghz", "60", "0.25", "AX", "4" }, new[] { c[0].ssid, c[0].bssid, c[0].band, c[0].score, c[0].load, c[0].classStr, c[0].security });
        // Empty fields keep their place as "null", a negative load reads "NA", missing fields are null.
        Assert.Equal("null", c[1].cat);
        Assert.Equal("NA", c[1].load);
        Assert.Null(c[1].channel);
        Assert.Equal("Guest", Assert.Single(aps.NoProfileCandidatesList).ssid);
    }

    [Fact]
    public void ConnectionStateFromRegistryAndConnectFailsWithoutTheService()
    {
        using (RegistryKey a = Adapter())
        {
            a.SetValue("CurrentSsid", "Home");
            a.SetValue("CurrentBssid", "aa-bb-cc-dd-ee-01");
            a.SetValue("CurrentConnectStatus", "connected");
            a.SetValue("RadioEnabled", 1, RegistryValueKind.DWord);
        }
        IWelvoLor w = WelvoLorFactory.CreateWelvoLor();
        IAPS aps = w.APS[0];

        Assert.Equal(1UL, w.NumberWifiAdapters);
        Assert.Null(w.APS[1]);
        Assert.False(w.IsRunning);
        Assert.Equal("Home", aps.CurrentNetworkSsid);
        Assert.Equal("connected", aps.CurrentConnectStatus);
        Assert.True(aps.RadioEnabled);
        Assert.False(aps.AdapterEnabled);
        string reason = "";
        Assert.Equal("E/S Service Failure", Assert.Throws<Exception>(() => aps.ConnectAP(ref reason, "Cafe", "aa-bb-cc-dd-ee-02", "", false)).Message);
        Assert.Equal("service error", reason);
        Assert.Equal("connected", aps.CurrentConnectStatus);
    }

    [Fact]
    public void DenylistJsonForTheWriteRegStringCommandEscapesTheSsid()
    {
        string json = PIPE_HELPER.ConvertDenylistToJson(new List<DenylistEntry> { new DenylistEntry("Caf\u00e9 \"1\"", "aa-bb-cc-dd-ee-01") });
        Assert.Equal(@"[[\""Caf\\u00e9 \\u00221\\u0022\"",\""aa-bb-cc-dd-ee-01\""]]", json);
    }

    [Theory]
    [InlineData(48, 66, false, 72)]
    [InlineData(80, 50, false, 100)]
    [InlineData(20000, 0, true, 40)]
    [InlineData(1000000, 0, true, 95)]
    [InlineData(3000000, 3000000, true, 100)]
    public void NormalizeScore(double raw, double highest, bool driver, int expected)
    {
        Assert.Equal(expected, APScoreNormalization.NormalizeScore(raw, highest, driver));
    }
}
