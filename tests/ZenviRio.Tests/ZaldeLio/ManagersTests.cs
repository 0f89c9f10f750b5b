using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using ZaldeLio;
using Xunit;

namespace ZenviRio.Tests.ZaldeLio
{
    public class ManagersTests
    {
        private readonly IPrivoTia _privoTia = ServiceStandIn.Create();

        [Fact]
        public void ARuleSetOnAnApplicationReachesTheServiceAndIsReadBack()
        {
            Assert.True(_privoTia.RulesManager.GetProcessDomainlist(true, out List<IProcessDomainInfo> listProcessDomainInfo));
            IProcessDomainInfo chrome = listProcessDomainInfo.Single(x => x.Name == "chrome.exe");
            Assert.Equal("Browsing", chrome.Category);
            Assert.Equal(MibeNo.RuleState.RULESTATE_DOESNOTEXISTS, chrome.RuleState);
            Assert.Contains(listProcessDomainInfo, x => x.Name == "youtube.com" && x.Type == ProcessDomainType.eDomain);

            IProcessDomainInfo rule = ProcessDomainInfoFactory.CopyProcessDomainInfo(chrome);
            rule.Priority = 1;
            rule.BandwidthLimitUp = 100;
            rule.Pinned = true;
            rule.Category = "UserDefined";
            Assert.True(_privoTia.RulesManager.UpdateRule(rule));

            _privoTia.RulesManager.GetProcessDomainlist(false, out listProcessDomainInfo);
            chrome = listProcessDomainInfo.Single(x => x.Name == "chrome.exe");
            Assert.Equal(new object[] { 1, 100, -1, true, "UserDefined", MibeNo.RuleState.RULESTATE_EXISTS }, new object[] { chrome.Priority, chrome.BandwidthLimitUp, chrome.BandwidthLimitDown, chrome.Pinned, chrome.Category, chrome.RuleState });
            Assert.True(_privoTia.RulesManager.ClearProcessDomainRules());
            // The rule's category is a configuration attribute: back to the data file's.
            _privoTia.ConfigurationManager.ClearConfigurationData();
        }

        [Fact]
        public void ApplicationRatesComeFromTheTrafficBetweenTwoLists()
        {
            _privoTia.RulesManager.GetProcessDomainlist(true, out List<IProcessDomainInfo> listFirst);
            Thread.Sleep(500);
            _privoTia.RulesManager.GetProcessDomainlist(true, out List<IProcessDomainInfo> listSecond);
            // The data file gives steam.exe 900000 bytes per second down: 7.2 Mbit/s.
            long lRate = listSecond.Single(x => x.Name == "steam.exe").BandwidthDown.Rate;
            Assert.InRange(lRate, 6800000, 7600000);
        }

        [Fact]
        public void InterfacesAreTheMachinesAndNetworksTheDataFilesWithTheBandwidthSet()
        {
            INetworkManager networkManager = _privoTia.NetworkManager;
            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0).ToArray();
            List<INetworkInterfaceInfo> listNetworkInterfaceInfo = networkManager.GetNetworkInterfaceInfoList();
            Assert.Equal(nics.Length, listNetworkInterfaceInfo.Count);
            Assert.Equal(nics.Count(n => n.NetworkInterfaceType == NetworkInterfaceType.Ethernet), listNetworkInterfaceInfo.Count(x => x.IsWired()));
            int iUp = nics.Count(n => n.OperationalStatus == OperationalStatus.Up);

            List<INetworkInfo> listNetworkInfo = networkManager.GetNetworkInfoList();
            Assert.Equal(new[] { "Home", "Office" }, listNetworkInfo.Select(x => x.Name));
            Assert.Equal(Math.Min(iUp, 2), networkManager.GetCurrentlyConnectedNetworkInfoList().Count);
            foreach (INetworkInterfaceInfoDetailed detailed in networkManager.GetCurrentlyConnectedNetworkInterfaceInfoDetailedList())
            {
                Assert.Equal("127.0.0.1", detailed.DefaultGateway);
            }

            // Office has no bandwidth yet: its limits are the service's defaults until one is set.
            INetworkInfo office = listNetworkInfo[1];
            Assert.True(networkManager.GetCurrentUploadDownloadLimits(office, out long lUp, out long lDown));
            Assert.Equal(new[] { 10000000L, 50000000L }, new[] { lUp, lDown });
            office.BandwidthUp = 30000000;
            office.BandwidthDown = 150000000;
            Assert.True(office.Dirty);
            Assert.True(networkManager.SetNetworkInfoLimits(office));
            Assert.False(office.Dirty);
            Assert.Equal(150000000, networkManager.GetNetworkInfoList()[1].BandwidthDown);
        }

        [Fact]
        public void PriorityRoutingKeepsTypesAndActiveOnlyListsConnectedInterfaces()
        {
            INetworkInterfaceInfo connected = _privoTia.NetworkManager.GetCurrentlyConnectedNetworkInterfaceInfoList().FirstOrDefault();
            Assert.Equal(MultiInterfaceRoutingManagerType.Type2, _privoTia.MultiInterfaceManager.RoutingType);
            var routing = _privoTia.MultiInterfaceManager.MultiInterfaceRoutingObject<IMultiInterfaceRoutingManagerType2>();
            List<IMultiInterfacePriority> list = new List<IMultiInterfacePriority>
            {
                MultiInterfacePriorityFactory.CreateMultiInterfacePriority(1, MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRED, connected?.MACAddress ?? ""),
                MultiInterfacePriorityFactory.CreateMultiInterfacePriority(2, MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS, "02-00-5E-99-99-99"),
            };
            Assert.True(routing.SetMultiInterfacePriorityRouting(list));
            Assert.True(routing.GetMultiInterfacePriorityRouting(false, out List<IMultiInterfacePriority> listAll));
            Assert.Equal(list.Select(x => x.Dump()), listAll.Select(x => x.Dump()));
            routing.GetMultiInterfacePriorityRouting(true, out List<IMultiInterfacePriority> listActive);
            Assert.Equal(connected != null ? new[] { 1 } : new int[0], listActive.Select(x => x.PriorityNumber));
            Assert.Equal(-75, routing.SignalStrengthMinimum);
            Assert.True(routing.Clear());
        }

        [Fact]
        public void AccessPointScoresAreFoundWithAccessPointsOfAnotherScan()
        {
            Assert.True(_privoTia.NetworkManager.GetAvailableAccessPointList(out List<IAccessPointInfo> listAccessPointInfo));
            Assert.True(_privoTia.ScoringManager.GetAvailableAccessPointScores(out Dictionary<IAccessPointInfo, int> dictionaryScores));
            Assert.Equal(91, dictionaryScores[listAccessPointInfo.Single(x => x.SSID == "Home-5G")]);
            Assert.Equal(MibeNo.APBand.BAND_6GHZ, listAccessPointInfo.Single(x => x.SSID == "Cafe-6E").Band);
            Assert.True(_privoTia.NetworkManager.DoesAcessPointHaveAProfile(listAccessPointInfo[0], out bool bHasProfile));
            Assert.True(bHasProfile);
        }
    }
}
