using System;
using System.IO;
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
    }
}
