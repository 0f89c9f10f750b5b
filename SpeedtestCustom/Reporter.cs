/*
 * Sends a speed test result as an HTTP form POST, but only when a machine-wide registry switch is
 * on and the configured cutoff date has not been reached. Each sendReport overload checks
 * isReportingEnabled, then the cutoff, then resolves the default gateway's MAC through
 * getGatewayMac. getGatewayMac in turn calls getMacAddr to read the system ARP table. The overload
 * then posts the MAC, server choice, bandwidths and location. The two overloads differ only in the
 * type of object the results are read from.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using Microsoft.Win32;

namespace SpeedtestCustom
{
    class Reporter
    {
        /// <summary>
        /// Key under HKEY_LOCAL_MACHINE, so the switch applies to the whole machine rather than to
        /// one user.
        /// </summary>
        private String regKeyPath = @"SOFTWARE\CalviVel\SpeedtestCustomCFG";
        private string regKey = @"PostDataEnabled";
        private String reportingUrl = @"http://telemetry.example/report.php";

        public Reporter()
        {

        }

        /// <summary>
        /// Returns true only when the key exists and its value is nonzero. A missing key, or a
        /// missing value (read as the default 0), both mean reporting is off. The value is cast to
        /// Int32, so it must be stored as a 32-bit integer.
        /// </summary>
        private bool isReportingEnabled()
        {
            bool bRet = false;
            RegistryKey key;

            key = Registry.LocalMachine.OpenSubKey(regKeyPath);

            if (key != null)
            {
                bRet = (((Int32)key.GetValue(regKey, 0)) != 0);
                key.Close();
            }

            return (bRet);
        }

        public void sendReport(SpeedtestControl context)
        {
            String gatewaymac = "";

            if (isReportingEnabled())
            {
                // check cutoffDate from config
                if (DateTime.Now >= Properties.Settings.Default.cutoffDate)
                {
                    return;
                }

                // Resolved before the POST. An empty string is sent when no gateway MAC can be
                // found.
                gatewaymac = getGatewayMac();

                WebClient wc = new System.Net.WebClient();

                var postingDataCollection = new NameValueCollection();

                postingDataCollection["gatewaymac"] = gatewaymac;
                postingDataCollection["serverselected"] = context.ProviderStr;
                // Bandwidths are sent as raw counts, not divided by a million as the windows
                // display them.
                postingDataCollection["uplink"] = context.lBandwidthUp.ToString();
                postingDataCollection["downlink"] = context.lBandwidthDown.ToString();
                postingDataCollection["serverlocation"] = context.ProviderLocStr;

                // Any exception from the upload is written to the console and swallowed, so a
                // failed report never reaches the caller.
                try
                {
                    wc.UploadValues(reportingUrl, "POST", postingDataCollection);
                }
                catch (Exception e)
                {
                    Console.WriteLine("POST exception - " + e.Message);
                }

                wc.Dispose();
            }
        }

        /// <summary>
        /// Same steps as the overload above, but the fields are read from the web view, and the
        /// using block disposes the client.
        /// </summary>
        public void sendReport(STWebView context)
        {
            String gatewaymac = "";

            if (isReportingEnabled())
            {
                // check cutoffDate from config
                if (DateTime.Now >= Properties.Settings.Default.cutoffDate)
                {
                    return;
                }

                gatewaymac = getGatewayMac();

                using (WebClient wc = new System.Net.WebClient())
                {
                    var postingDataCollection = new NameValueCollection();

                    postingDataCollection["gatewaymac"] = gatewaymac;
                    postingDataCollection["serverselected"] = context.ProviderStr;
                    postingDataCollection["uplink"] = context.lBandwidthUp.ToString();
                    postingDataCollection["downlink"] = context.lBandwidthDown.ToString();
                    postingDataCollection["serverlocation"] = context.ProviderLocStr;

                    try
                    {
                        wc.UploadValues(reportingUrl, "POST", postingDataCollection);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("POST exception - " + e.Message);
                    }
                }
            }
        }

        // Read default gateway's mac address
        private String getGatewayMac()
        {
            // Stays empty when no active interface has an IPv4 gateway.
            string gatewayMac = "";

            List<NetworkInterface> interfaceList;
            IPInterfaceProperties ipProps;
            GatewayIPAddressInformation gipi;

            interfaceList = NetworkInterface.GetAllNetworkInterfaces().ToList();

            // Look up the gateway of each active interface
            foreach(NetworkInterface networkInterface in interfaceList.Where(x => x.OperationalStatus == OperationalStatus.Up)
                .Where(x => x.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                // Every active non-loopback interface is visited, and each gateway found
                // overwrites gatewayMac. With several gateways, the last interface in enumeration
                // order decides the result, even when its ARP lookup comes back empty.
                ipProps = networkInterface.GetIPProperties();
                if (ipProps != null)
                {
                    // Only IPv4 gateways are considered, because the lookup reads the ARP table.
                    // The first IPv4 gateway of each interface is used.
                    gipi = ipProps.GatewayAddresses.FirstOrDefault(x => x.Address.AddressFamily == AddressFamily.InterNetwork);
                    if (gipi != null)
                    {
                        gatewayMac = getMacAddr(gipi.Address);
                    }
                }
            }
            return (gatewayMac);
        }

        /// <summary>
        /// Runs "arp -a" without a window and reads its standard output line by line. It returns
        /// the second column of the first line whose first column equals the IP's text, exactly as
        /// printed, or an empty string when no line matches.
        /// </summary>
        private String getMacAddr(IPAddress ip)
        {
            string MacDest = "";
            using (var process = new Process())
            {
                process.StartInfo.FileName = "arp";
                process.StartInfo.Arguments = "-a";
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                process.StartInfo.RedirectStandardOutput = true;
                process.Start();

                while (!process.StandardOutput.EndOfStream)
                {
                    var line = process.StandardOutput.ReadLine();
                    var parsed = line.Split(new string[0],
                                               StringSplitOptions.RemoveEmptyEntries);
                    // Headers and blank lines yield fewer than two tokens and are skipped.
                    if (parsed.Count() < 2) continue;
                    if (parsed[0].CompareTo(ip.ToString()) == 0)
                    {
                        MacDest = parsed[1];
                        break;
                    }
                }
            }
            return (MacDest);
        }
    }
}
