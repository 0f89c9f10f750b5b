using System;
using System.IO;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WelvoLor;
using WifiCredentialPrompter;
using Xunit;

namespace ZenviRio.Tests.WifiCredentialPrompter
{
    public class WifiCredentialPrompterTests
    {
        static string Run(params string[] args)
        {
            TextWriter old = Console.Out;
            var sw = new StringWriter();
            Console.SetOut(sw);
            try { typeof(XtraForm1).Assembly.EntryPoint.Invoke(null, new object[] { args }); }
            finally { Console.SetOut(old); }
            return sw.ToString().Replace("\r", "");
        }

        [Theory]
        [InlineData(new string[0], "Usage: WifiCredentialPrompter <interface index 0-1> <ssid> <bssid> [<mask1> <mask2>]")]
        [InlineData(new[] { "2", "Home", "AA-BB-CC-DD-EE-FF" }, "1st arg: Invalid interface index 2")]
        [InlineData(new[] { "1", "Home", "AA:BB:CC:DD:EE:FF" }, "3rd arg: Invalid bssid AA:BB:CC:DD:EE:FF")]
        [InlineData(new[] { "0", "Home", "nobssid", "0" }, "Got invalid mask 0 ... ABORT")]
        public void BadArgumentsPrintTheirMessageAndStop(string[] args, string last)
        {
            Assert.EndsWith(last + "\n", Run(args));
        }

        [Fact]
        public void MasksReadAsHexWithOrWithoutPrefix()
        {
            // A zero mask1 stops before the dialog, after every argument has been read.
            Assert.Equal("Got interface index 0\n2nd arg: ssid [] is blank!\nGot mask 0\nGot mask2 4294967295\n" +
                "[WCP] Got IsAdmin: args[5]=1,  IsAdmin=True\nGot invalid mask 0 ... ABORT\n",
                Run("0", "", "0123456789abcdef0123456789abcdef", "0x0", "0xffffffff", "1"));
            Assert.Contains("Got mask2 31\n", Run("0", "x", "nobssid", "0", "1F"));
        }

        class Recorder : RealProxy
        {
            internal Recorder Aps;
            internal object[] Connect;
            internal Recorder(Type t) : base(t) { }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object ret = null;
                if (call.MethodName == "get_APS") ret = new[] { (IAPS)Aps.GetTransparentProxy() };
                else if (call.MethodName == "ConnectAP") { Connect = call.Args; ret = false; }
                return new ReturnMessage(ret, null, 0, call.LogicalCallContext, call);
            }
        }

        static object[] Join(string ssid, ulong choice, string key, string typedSsid = "")
        {
            var aps = new Recorder(typeof(IAPS));
            IWelvoLor lib = XtraForm1.SmartConnect;
            XtraForm1.SmartConnect = (IWelvoLor)new Recorder(typeof(IWelvoLor)) { Aps = aps }.GetTransparentProxy();
            try
            {
                using (var form = new XtraForm1(0, ssid, "AA-BB-CC-DD-EE-FF", 0xF, choice))
                {
                    form.Controls["textEdit_new_ssid"].Text = typedSsid;
                    form.Controls["textEdit_securitykey"].Text = key;
                    ((CheckBox)form.Controls["checkBox_remember"]).Checked = true;
                    form.Show();
                    ((Button)form.Controls["button1"]).PerformClick();
                    Assert.Equal("Service communication error", form.Controls["labelControl_status"].Text);
                }
            }
            finally { XtraForm1.SmartConnect = lib; }
            return aps.Connect;
        }

        [Fact]
        public void JoinWithAPasskeyConnectsThroughTheServiceAndCompletes()
        {
            const string Svc = @"SYSTEM\CurrentControlSet\Services\kapssvc", Guid0 = "{6f1c2a3b-0d4e-4f50-9a61-7b8c9d0e1f20}";
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(Svc))
            {
                k.SetValue("NumWifiAdapters", 1, RegistryValueKind.DWord);
                k.SetValue("AdapterGuid0", Guid0);
            }
            using (RegistryKey a = Registry.LocalMachine.CreateSubKey(Svc + "\\" + Guid0))
                a.SetValue("APNONCandidates", new[] { "Home Net\tAA-BB-CC-DD-EE-FF\t2.4Ghz\t45\t70\t\t\t\t0\t6\tN\t4" }, RegistryValueKind.MultiString);
            string type = Environment.GetEnvironmentVariable("WELVOLOR_SERVICE_TYPE");
            IWelvoLor lib = XtraForm1.SmartConnect;
            Environment.SetEnvironmentVariable("WELVOLOR_SERVICE_TYPE", "WelvoLorService.Service, WelvoLorService");
            try
            {
                XtraForm1.SmartConnect = WelvoLorFactory.CreateWelvoLor();
                using (var form = new XtraForm1(0, "Home Net", "AA-BB-CC-DD-EE-FF", 0xc, 0x8))
                {
                    form.Show();
                    form.Controls["textEdit_securitykey"].Text = "secret";
                    ((Button)form.Controls["button1"]).PerformClick();
                    // The dialog's state thread sees the network connected; disposing the form stops it before it exits.
                    Control status = form.Controls["labelControl_status"];
                    for (int i = 0; i < 100 && status.Text != "Connection complete"; i++) { Application.DoEvents(); Thread.Sleep(50); }
                    Assert.Equal("Connection complete", status.Text);
                }
            }
            finally
            {
                XtraForm1.SmartConnect = lib;
                Environment.SetEnvironmentVariable("WELVOLOR_SERVICE_TYPE", type);
                Registry.LocalMachine.DeleteSubKeyTree(Svc, false);
            }
        }

        const string Head = "<?xml version=\"1.0\"?><WLANProfile xmlns=\"http://www.microsoft.com/networking/WLAN/profile/v1\">";

        [Fact]
        public void JoinHandsTheChosenSchemesProfileWithTheEscapedPasskeyToTheLibrary()
        {
            object[] a = Join("Caf\u00e9 & Co", 0x8, "p<&>w");
            Assert.Equal(new object[] { "Caf\u00e9 & Co", "AA-BB-CC-DD-EE-FF", Head +
                "<name>Caf\u00e9 &amp; Co</name><SSIDConfig><SSID><hex>436166C3A9202620436F</hex><name>Caf\u00e9 &amp; Co</name></SSID></SSIDConfig>" +
                "<connectionType>ESS</connectionType><connectionMode>auto</connectionMode><MSM><security><authEncryption><authentication>WPA3SAE</authentication>" +
                "<encryption>AES</encryption><useOneX>false</useOneX></authEncryption><sharedKey><keyType>passPhrase</keyType><protected>false</protected>" +
                "<keyMaterial>p&lt;&amp;&gt;w</keyMaterial></sharedKey></security></MSM></WLANProfile>", true }, a);
        }

        [Fact]
        public void HiddenNetworkWithoutKeyGetsAnOpenNonBroadcastProfileForTheTypedSsid()
        {
            object[] a = Join("", 0x2, "", "ab");
            Assert.Equal("ab", a[0]);
            Assert.Equal(Head + "<name>ab</name><SSIDConfig><SSID><hex>6162</hex><name>ab</name></SSID><nonBroadcast>true</nonBroadcast></SSIDConfig>" +
                "<connectionType>ESS</connectionType><connectionMode>auto</connectionMode><MSM><security><authEncryption><authentication>open</authentication>" +
                "<encryption>none</encryption><useOneX>false</useOneX></authEncryption></security></MSM></WLANProfile>", a[2]);
        }
    }
}
