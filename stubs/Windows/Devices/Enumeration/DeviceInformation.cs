// Stand-in for the Windows Runtime type Windows.Devices.Enumeration.DeviceInformation (not on Mono): the paired
// Bluetooth devices BlueZ keeps under /var/lib/bluetooth/<adapter>/<device>/info; a selector names the technology.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Windows.Devices.Enumeration
{
    public class DeviceInformation
    {
        internal const string BlueZFolder = "/var/lib/bluetooth";

        public string Id { get; internal set; }
        public string Name { get; internal set; }

        public static Task<IReadOnlyList<DeviceInformation>> FindAllAsync(string aqsFilter)
        {
            List<DeviceInformation> list = new List<DeviceInformation>();
            try
            {
                foreach (string strInfo in Directory.GetDirectories(BlueZFolder).SelectMany(Directory.GetDirectories).Select(d => Path.Combine(d, "info")).Where(File.Exists))
                {
                    var info = ReadInfo(strInfo);
                    info.TryGetValue("SupportedTechnologies", out string strTechnologies);
                    if ((strTechnologies ?? "BR/EDR;").Contains(aqsFilter))
                    {
                        string strDevice = Path.GetFileName(Path.GetDirectoryName(strInfo));
                        list.Add(new DeviceInformation { Id = "Bluetooth#" + Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(strInfo))) + "-" + strDevice, Name = info.TryGetValue("Name", out string strName) ? strName : strDevice });
                    }
                }
            }
            catch (IOException) { }
            catch (System.UnauthorizedAccessException) { }
            return Task.FromResult<IReadOnlyList<DeviceInformation>>(list);
        }

        internal static Dictionary<string, string> ReadInfo(string strPath)
        {
            return File.ReadAllLines(strPath).Where(l => l.Contains('=')).GroupBy(l => l.Substring(0, l.IndexOf('=')))
                .ToDictionary(g => g.Key, g => g.First().Substring(g.Key.Length + 1));
        }
    }
}
