using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using DorroVan;
using KillerAddIn;
using RouterStandIn;
using Xunit;
using ZaldeLio;
using Res = DorroVan.Properties.Resources;

/// <summary>
/// The router page (DorroVan) as NavBarPages loads it, against the router stand-in on a free 127.0.0.1 port; the service
/// side is a proxy that lists one connected network at that address.
/// </summary>
public class RouterPageTests : IDisposable
{
    const string Password = "pw-test";
    readonly Router _router = new Router(Router.FreePort(), "root", Password);
    readonly string _leases = Path.GetTempFileName();
    readonly List<bool> _shown = new List<bool>();
    readonly LanteTec_Router _page;
    EventHandler<NetworkInterfaceConnectedEventArgs> _connected;

    public RouterPageTests()
    {
        File.WriteAllText(_leases, "1 aa:bb:cc:dd:ee:01 192.168.1.10 pc *\n1 aa:bb:cc:dd:ee:02 192.168.1.11 phone *\n1 aa:bb:cc:dd:ee:03 192.168.1.12 tv *\n");
        _router.LeasesFile = _leases;
        _router.Start();
        INetworkInfo network = Fake<INetworkInfo>(c => c.MethodName == "get_Connected" ? true : c.MethodName == "get_IPV4Address" ? "127.0.0.1:" + _router.Port : (object)"Home");
        INetworkManager networks = Fake<INetworkManager>(c => c.MethodName == "GetNetworkInfoList" ? (object)new List<INetworkInfo> { network }
            : c.MethodName == "add_NetworkInterfaceConnected" ? _connected = (EventHandler<NetworkInterfaceConnectedEventArgs>)c.Args[0] : null);
        IConfigurationManager config = Fake<IConfigurationManager>(c => true);
        IPrivoTia privoTia = Fake<IPrivoTia>(c => c.MethodName == "get_NetworkManager" ? networks : (object)config);
        IKillerAddInHost host = Fake<IKillerAddInHost>(c => { if (c.MethodName == "ShowButton") _shown.Add((bool)c.Args[1]); return null; });
        IKillerAddInFactory factory = new DorroVan.KillerAddInFactory();
        _page = (LanteTec_Router)factory.CreateInstance(1);
        Assert.True(_page.Initialize(host, privoTia));
    }

    public void Dispose()
    {
        _page.Dispose();
        _router.Stop();
        File.Delete(_leases);
    }

    Control Get(string name) => _page.Controls[name];
    decimal Speed(string name) => ((NumericUpDown)Get(name)).Value;
    bool On => ((DevExpress.XtraEditors.ToggleSwitch)Get("toggleSwitch_KillerSupport")).IsOn;

    void Click(string name) => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get(name), new object[] { EventArgs.Empty });

    void LogIn(string password)
    {
        Get("textEdit_Password").Text = password;
        Click("simpleButton_Authenticate");
    }

    [Fact]
    public void WrongPasswordIsRefusedThenTheRightOneUnlocksTheSettings()
    {
        Assert.Equal(new[] { true }, _shown);
        Assert.Equal("root", Get("textEdit_Username").Text);
        Assert.Equal(20m, Speed("spinEditUploadSpeed"));

        LogIn("wrong");
        Assert.Equal(Res.strAuthenticateFailure, Get("labelControl_Status").Text);
        Assert.False(Get("simpleButton_Apply").Enabled);
        Assert.Equal("0", Get("labelControl_ConnectedDevices").Text);

        LogIn(Password);
        Assert.Equal(Res.strAuthenticateSuccess, Get("labelControl_Status").Text);
        Assert.True(Get("simpleButton_Apply").Enabled);
        Assert.Equal("3", Get("labelControl_ConnectedDevices").Text);
    }

    [Fact]
    public void AppliedSpeedsAreCommittedRestartedAndReadBack()
    {
        LogIn(Password);
        ((DevExpress.XtraEditors.ToggleSwitch)Get("toggleSwitch_KillerSupport")).IsOn = true;
        ((NumericUpDown)Get("spinEditUploadSpeed")).Value = 1.5m;
        ((NumericUpDown)Get("spinEditDownloadSpeed")).Value = 250m;
        Click("simpleButton_Apply");

        Dictionary<string, string> expected = new Dictionary<string, string> { ["enabled"] = "1", ["upload"] = "1500000bit", ["download"] = "250000000bit" };
        Assert.Equal(expected, _router.Settings);
        Assert.Equal(expected, _router.Applied);

        ((NumericUpDown)Get("spinEditUploadSpeed")).Value = 3m;
        ((DevExpress.XtraEditors.ToggleSwitch)Get("toggleSwitch_KillerSupport")).IsOn = false;
        Click("simpleButton_Refresh");
        Assert.Equal(1.5m, Speed("spinEditUploadSpeed"));
        Assert.Equal(250m, Speed("spinEditDownloadSpeed"));
        Assert.True(On);
    }

    [Fact]
    public void ApplyAfterTheSessionExpiredLogsInAgainAndApplies()
    {
        _router.SessionTimeout = TimeSpan.FromSeconds(1);
        LogIn(Password);
        ((NumericUpDown)Get("spinEditDownloadSpeed")).Value = 50m;
        Thread.Sleep(1500);
        Click("simpleButton_Apply");

        Assert.Equal("50000000bit", _router.Applied["download"]);
        Assert.Equal(Res.strAuthenticateSuccess, Get("labelControl_Status").Text);
    }

    [Fact]
    public void SavedCredentialsAreFilledInWhenTheRouterIsFoundAgain()
    {
        ((DevExpress.XtraEditors.ToggleSwitch)Get("toggleSwitchSaveUsernamePassword")).IsOn = true;
        LogIn(Password);
        Get("textEdit_Password").Text = "";

        _connected(null, null);
        Assert.Equal(Password, Get("textEdit_Password").Text);
        Assert.True(Get("simpleButtonClearSavedUserPasswords").Enabled);

        Click("simpleButtonClearSavedUserPasswords");
        _connected(null, null);
        Assert.Equal("", Get("textEdit_Password").Text);
    }

    static T Fake<T>(Func<IMethodCallMessage, object> answer) => (T)new Proxy(typeof(T), answer).GetTransparentProxy();

    sealed class Proxy : RealProxy
    {
        readonly Func<IMethodCallMessage, object> _answer;

        public Proxy(Type type, Func<IMethodCallMessage, object> answer) : base(type) { _answer = answer; }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            object[] args = call.Args;
            ParameterInfo[] parameters = call.MethodBase.GetParameters();
            for (int i = 0; i < args.Length; i++)
            {
                Type type = parameters[i].ParameterType.GetElementType();
                if (parameters[i].IsOut && type.IsValueType)
                {
                    args[i] = Activator.CreateInstance(type);
                }
            }
            object result = _answer(call);
            return new ReturnMessage(((MethodInfo)call.MethodBase).ReturnType == typeof(void) ? null : result, args, args.Length, call.LogicalCallContext, call);
        }
    }
}
