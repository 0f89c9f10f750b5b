using System;
using KillerUtils;
using Microsoft.Win32;
using Xunit;

namespace ZenviRio.Tests.KillerUtils
{
    public class RegistryUtilsTests
    {
        [Fact]
        public void ReadsStoredValuesAsTheCallersTypeAndDefaultsOtherwise()
        {
            string subKey = @"SOFTWARE\ZenviRioTests-" + Guid.NewGuid().ToString("N");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(subKey))
            {
                key.SetValue("App_LogToFile", 1, RegistryValueKind.DWord);
                key.SetValue("App_MaxAccessPoints", "25", RegistryValueKind.String);
                key.SetValue("App_Redirections", "Gaming=Games", RegistryValueKind.String);
            }
            try
            {
                Assert.True(RegistryUtils.GetRegKeyValue(Registry.LocalMachine, subKey, "App_LogToFile", false));
                Assert.Equal(25, RegistryUtils.GetRegKeyValue(Registry.LocalMachine, subKey, "App_MaxAccessPoints", 10));
                Assert.Equal("Gaming=Games", RegistryUtils.GetRegKeyValue(Registry.LocalMachine, subKey, "App_Redirections", ""));
                // Missing value, missing key, and a value that is no number: the caller's default.
                Assert.Equal(7, RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, subKey, "App_Missing", 7));
                Assert.Equal(7, RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, subKey + @"\None", "App_LogToFile", 7));
                Assert.Equal(7, RegistryUtils.GetRegKeyValue<int>(Registry.LocalMachine, subKey, "App_Redirections", 7));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(subKey);
            }
        }
    }
}
