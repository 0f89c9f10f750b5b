using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PriraRio;
using Xunit;

/// <summary>
/// PriraRio's controls as ObriVik's pages use them, built from their designer code and resources.
/// </summary>
public class PriraRioControlsTests : IDisposable
{
    readonly Form _form = new Form();

    public void Dispose() => _form.Dispose();

    /// <summary>Places the control on a shown form, so Visible tells what is on screen.</summary>
    T Shown<T>(T control) where T : Control
    {
        _form.Controls.Add(control);
        _form.Show();
        return control;
    }

    static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();

    static void Raise(Control control, string method, EventArgs e) =>
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

    [Fact]
    public void BandwidthSliderCapsUsageAtItsLimitAndShowsItScaled()
    {
        var slider = new ValueAndCustomBandwidthSlider { Max_Bandwidth = 2000, ScaleFactorForTextDisplay = 1000, BandwidthLimit = 40 };
        slider.BandwidthLimit = 150;
        slider.CurrentBandwidthUsage = 1500;
        Assert.Equal(40, slider.BandwidthLimit);
        Assert.Equal(800, slider.CurrentBandwidthUsage);
        Assert.Equal(0.8f.ToString("F2"), Find<Label>(slider, "labelControl1").Text);
    }

    [Fact]
    public void ApplicationRowReportsUserChangesOnlyAndKeepsADraggedLimit()
    {
        var row = new ColoredApplicationBWC();
        int iValuesChanged = 0;
        var blocked = new List<Tuple<object, bool>>();
        row.ValuesChanged += (s, e) => iValuesChanged++;
        row.Block += (s, e) => blocked.Add(Tuple.Create(s, e.Value));

        row.Priority = 3;
        row.Blocked = true;
        row.Blocked = false;
        Assert.Equal(3, row.Priority);
        Assert.Equal(0, iValuesChanged);
        Assert.Empty(blocked);

        Raise(Find<CheckedButton>(row, "buttonBlock").Controls[0], "OnClick", EventArgs.Empty);
        Assert.Equal(new[] { Tuple.Create((object)row, true) }, blocked);

        Find<ComboBox>(row, "comboBoxPriority").SelectedIndex = 4;
        Assert.Equal(5, row.Priority);
        Assert.Equal(1, iValuesChanged);

        var trackBar = Find<TrackBar>(Find<ValueAndCustomBandwidthSlider>(row, "bandwidthSliderDown"), "trackBarControl1");
        trackBar.Value = 70;
        Assert.Equal(1, iValuesChanged);
        Raise(trackBar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        row.BandwidthLimitDown = 30; // a stale value pushed back right after the drag
        Assert.Equal(2, iValuesChanged);
        Assert.Equal(70, row.BandwidthLimitDown);
    }

    [Fact]
    public void SpeedBarHoldsReadingsToItsMaximumAndReportsItsId()
    {
        ISpeedControlInfo bar = new SpeedControl_Bar_Horizontal();
        bar.ID = 7;
        bar.MaximumValueDown = 100000000;
        bar.CurrentValueDown = 150000000;
        int iClicked = -1;
        bar.ButtonClicked += (s, e) => iClicked = e.Value;
        Raise(Find<Button>((Control)bar, "simpleButton1"), "OnClick", EventArgs.Empty);

        Assert.Equal(100000000, bar.CurrentValueDown);
        Assert.Equal(100f.ToString("F2"), Find<Label>(Find<ValueAndCustomBandwidthSlider>((Control)bar, "valueAndCustomBandwidthSliderDown"), "labelControl1").Text);
        Assert.Equal(7, iClicked);
    }

    [Fact]
    public void SpeedometersTakeDownloadSpeedsByNetworkId()
    {
        ISummarySpeeds speeds = new SummarySpeeds_Speedometer();
        speeds.EnableDisplay(5);
        for (int i = 0; i < 3; i++)
        {
            speeds[i].ID = 7 + i;
            speeds[i].MaximumValueDown = 1000;
        }
        speeds.UpdateSpeeds(new[] { 9, 5 }, new long[] { 1, 2 }, new long[] { 300, 400 });

        Assert.Equal(3, speeds.Count);
        Assert.Equal(3 * 160, speeds.PreferredWidth); // three of the designed width
        Assert.Equal(new long[] { 0, 0, 300 }, Enumerable.Range(0, 3).Select(i => speeds[i].CurrentValueDown));
    }

    [Fact]
    public void ColumnHeadersReportTheClickedColumnAndMarkOnlyTheSortedOne()
    {
        var headers = Shown(new ColumnHeaders());
        ColumnNumbers clicked = 0;
        headers.ColumnClicked += (s, e) => clicked = e.Value;
        Raise(Find<Button>(headers, "simpleButtonDownloadSpeed"), "OnClick", EventArgs.Empty);
        headers.SetColumnImageSate(ColumnNumbers.Priority, ColumnHeaderButton.ImageState.SortAscending);
        headers.SummaryView = true;

        Assert.Equal(ColumnNumbers.DownloadSpeed, clicked);
        Assert.Equal(new[] { "simpleButtonPriority" }, headers.Controls.Cast<DevExpress.XtraEditors.SimpleButton>().Where(b => b.ImageOptions.SvgImage != null).Select(b => b.Name));
        Assert.Equal(new[] { "simpleButtonAppName", "simpleButtonPin", "simpleButtonPriority" }, headers.Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Name).OrderBy(n => n));
    }

    [Fact]
    public void AdapterDetailsShowTheFirstAdapterAndItsWirelessRowsOnlyForWifi()
    {
        var detail = Shown(new NetworkInterfaceSettingsDetail());
        var table = (TableLayoutPanel)detail.Controls[0];
        detail.ListDeviceSettings = new List<INetworkInterfaceDeviceSettingsDetail>
        {
            new NetworkInterfaceDeviceSettingsDetail("Ethernet", "10.0.0.2", "", "10.0.0.1", "255.0.0.0", "00-11", "", "", "", "", "", false),
        };
        detail.ListDeviceSettings = null;

        Assert.Equal("10.0.0.2", detail.IPV4Address);
        Assert.False(detail.WifiMode);
        Assert.Equal(new[] { "Adapter", "IPv4 address", "IPv6 address", "Default gateway", "Subnet mask", "MAC address" },
            table.Controls.Cast<Control>().Where(c => table.GetColumn(c) == 0 && c.Visible).Select(c => c.Text));
    }
}
