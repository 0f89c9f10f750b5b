using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;

namespace MelveRio
{
    /// <summary>
    /// Gathers each section of the diagnostics report by running the system's tools. A tool that
    /// this system lacks gives a line saying so instead of its output.
    /// </summary>
    public class DataProcessor
    {
        // The network service's key is the one the program reads under SYSTEM\CurrentControlSet\Services.
        private const string NetworkService = "PrivoTia";
        private const string TrafficControlService = "RNTrafficControl";

        private string Run(string tool, string arguments)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo(tool, arguments) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true };
                using (Process process = Process.Start(info))
                {
                    var error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return output + error.Result;
                }
            }
            catch (Win32Exception)
            {
                return tool + " is not available on this system.\r\n";
            }
        }

        public string GetExe()
        {
            string text = Run("sc", "qc " + NetworkService);
            int i = text.IndexOf("BINARY_PATH_NAME");
            if (i < 0)
                return text;
            string path = text.Substring(text.IndexOf(':', i) + 1).TrimStart();
            path = path.StartsWith("\"") ? path.Substring(1, path.IndexOf('"', 1) - 1) : path.Split(' ', '\r', '\n')[0];
            return path + ": " + FileVersionInfo.GetVersionInfo(path).FileVersion + "\r\n";
        }

        public string GetSys()
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "drivers");
            if (!Directory.Exists(dir))
                return dir + " is not available on this system.\r\n";
            string text = "";
            foreach (string file in Directory.GetFiles(dir, "*.sys"))
            {
                FileVersionInfo version = FileVersionInfo.GetVersionInfo(file);
                if ((version.CompanyName + version.ProductName).Contains("Killer"))
                    text += Path.GetFileName(file) + ": " + version.FileVersion + "\r\n";
            }
            return text;
        }

        public string runScQuery() => Run("sc", "query " + TrafficControlService);

        public string runScQueryKNS() => Run("sc", "query " + NetworkService);

        public string runNetshWlanInterfaces() => Run("netsh", "wlan show interfaces");

        public string runIpconfig() => Run("ipconfig", "/all");

        public string runNetcfg() => Run("netcfg", "-s n");

        public string runNetsh() => Run("netsh", "wlan show networks mode=bssid");

        public string getLinkStatus() => Run("netsh", "interface show interface");

        public bool runDxdiag(ref string text)
        {
            string file = Path.Combine(Path.GetTempPath(), "dxdiag.txt");
            File.Delete(file);
            text = Run("dxdiag", "/t \"" + file + "\"");
            if (File.Exists(file))
                text += File.ReadAllText(file);
            return true;
        }

        public bool runSpeedTestDiag(ref string text)
        {
            text = Run("speedtest", "--accept-license --accept-gdpr");
            return true;
        }
    }
}
