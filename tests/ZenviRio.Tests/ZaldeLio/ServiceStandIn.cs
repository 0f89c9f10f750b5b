using System;
using System.IO;
using System.Reflection;
using ZaldeLio;

namespace ZenviRio.Tests.ZaldeLio
{
    /// <summary>
    /// Points the service layer at the in-memory service stand-in and its sample data file.
    /// </summary>
    internal static class ServiceStandIn
    {
        internal static IPrivoTia Create()
        {
            Environment.SetEnvironmentVariable("MIBENO_SERVICE_TYPE", "MibeNoService.FactoryManager, MibeNoService");
            Environment.SetEnvironmentVariable("MIBENO_SERVICE_DATA", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MibeNoService.xml"));
            return PrivoTiaFactory.CreateService();
        }

        /// <summary>
        /// Pages never leave the service's network events; a test that showed one drops those subscriptions, so
        /// that a later test's change doesn't reach a page that is gone.
        /// </summary>
        internal static void DropNetworkEventSubscriptions()
        {
            Type controller = typeof(PrivoTiaFactory).Assembly.GetType("ZaldeLio.BWCServiceController");
            foreach (string strEvent in new[] { "NetworkInterfaceConnected", "NetworkInfoChanged" })
            {
                controller.GetField(strEvent, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }
    }
}
