using System.Collections.Generic;
using ZaldeLio;
using Xunit;

namespace ZenviRio.Tests.ZaldeLio
{
    public class PrivoTiaTests
    {
        private readonly IPrivoTia _privoTia = ServiceStandIn.Create();

        [Fact]
        public void ConnectsLazilyAndReportsEachConnectionChange()
        {
            Assert.True(_privoTia.ServiceConnected());
            List<bool> listConnected = new List<bool>();
            _privoTia.ServiceConnectionChangedState += (s, e) => listConnected.Add(e.Connected);
            _privoTia.Shutdown();
            _privoTia.Shutdown();
            Assert.True(_privoTia.ConfigurationManager.GetPollInterval(out int iPollInterval));
            Assert.Equal(1000, iPollInterval);
            Assert.Equal(new[] { false, true }, listConnected);
            Assert.False(_privoTia.ServiceVersionMismatch());
        }

        [Fact]
        public void SettingsAreSavedToTheServiceAndReadBack()
        {
            IConfigurationManager configurationManager = _privoTia.ConfigurationManager;
            Assert.True(configurationManager.SetBandwidthControlEnabled(false));
            Assert.True(configurationManager.GetBandwidthControlEnabled(out bool bEnabled));
            Assert.False(bEnabled);
            Assert.True(configurationManager.SetRunDynamicBandwidthService(true));
            Assert.True(configurationManager.GetDynamicBandwidthServiceMode(out MibeNo.DynamicBandwidthServiceMode eMode));
            Assert.Equal(MibeNo.DynamicBandwidthServiceMode.DYNAMICBANDWIDTHSERVICEMODE_STANDARD, eMode);
            Assert.True(_privoTia.MultiInterfaceManager.SetMultiInterfaceEnabled(true));
            Assert.True(_privoTia.MultiInterfaceManager.GetMultiInterfaceEnabled(out bool bMultiInterface));
            Assert.True(bMultiInterface);
            // Resetting the configuration returns to the service's defaults.
            Assert.True(configurationManager.ClearConfigurationData());
            configurationManager.GetBandwidthControlEnabled(out bEnabled);
            Assert.True(bEnabled);
        }

        [Fact]
        public void KillerSettingsFallBackToTheirDefaultsWhenTheAttributeIsMissingOrOfAnotherType()
        {
            IConfigurationManager configurationManager = _privoTia.ConfigurationManager;
            configurationManager.RemoveConfigurationAttribute("SortColumnNumber");
            configurationManager.SetConfigurationAttribute("DisplayItemLifeTimeCleanupDelay", "soon");
            IKillerSettings killerSettings = _privoTia.SettingsManager.GetKillerSettings(false);
            Assert.Equal(1, killerSettings.SortColumnNumber);
            Assert.Equal(3, _privoTia.SettingsManager.GetKillerSettings(true).SortColumnNumber);
            Assert.Equal(60, killerSettings.DisplayItemLifeTimeCleanupDelay);

            killerSettings.SetNumberTimesDisplayedUserNeedsBandwidthValues("Home", 2);
            Assert.True(configurationManager.GetConfigurationAttribute("NumberTimesDisplayedUserNeedsBandwidthValues_Home", out int iTimes));
            Assert.Equal(2, iTimes);
            killerSettings.SortColumnNumber = 4;
            Assert.Equal(4, _privoTia.SettingsManager.GetKillerSettings(false).SortColumnNumber);
            configurationManager.RemoveConfigurationAttribute("DisplayItemLifeTimeCleanupDelay");
        }
    }
}
