using System;
using System.IO;
using MelveRio;
using Xunit;

namespace ZenviRio.Tests.MelveRio
{
    public class DiagnosticBoxTests
    {
        [Fact]
        public void GatherDiagsWritesEachSectionWithToolOutputOrItsAbsence()
        {
            // An "ipconfig" on PATH stands for the Windows tool; the other tools are absent here.
            string dir = Path.Combine(Path.GetTempPath(), "melverio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string tool = Path.Combine(dir, "ipconfig");
            File.WriteAllText(tool, "#!/bin/sh\necho \"ipconfig $1 ran\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + tool).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
            try
            {
                string file = Path.Combine(dir, "report.txt");
                using (var box = new DiagnosticBox())
                {
                    box.GatherDiags(file);
                    // The report is written when the DirectX step completes on this thread.
                    for (int i = 0; i < 200 && !File.Exists(file); i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        System.Threading.Thread.Sleep(50);
                    }
                }
                string report = File.ReadAllText(file);
                Assert.StartsWith("===== MelveRio =====", report);
                Assert.Contains("IP Config:\r\nipconfig /all ran\n", report);
                Assert.Contains("Killer Network Service status:\r\nsc is not available on this system.", report);
                Assert.Contains("Wireless Network Information:\r\nnetsh is not available on this system.", report);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(dir, true);
            }
        }
    }
}
