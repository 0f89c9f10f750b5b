// Stand-in for the network service behind the MibeNo COM interfaces: the data file and the settings it keeps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace MibeNoService
{
    /// <summary>
    /// The data file named by MIBENO_SERVICE_DATA (networks, access points, per-application
    /// traffic, default attributes...) and the configuration attributes the program sets.
    /// </summary>
    internal static class Store
    {
        internal static readonly object Lock = new object();
        internal static readonly DateTime Started = DateTime.Now;
        internal static XElement Data = new XElement("service");
        internal static readonly Dictionary<string, object> Attributes = new Dictionary<string, object>();

        static Store()
        {
            Load();
        }

        /// <summary>
        /// Reads the data file again and resets the attributes to the ones it holds.
        /// </summary>
        internal static void Load()
        {
            string strPath = Environment.GetEnvironmentVariable("MIBENO_SERVICE_DATA");
            lock (Lock)
            {
                Data = String.IsNullOrEmpty(strPath) ? new XElement("service") : XElement.Load(strPath);
                ResetAttributes();
            }
        }

        internal static void ResetAttributes()
        {
            lock (Lock)
            {
                Attributes.Clear();
                foreach (XElement e in Items("attribute"))
                {
                    string strValue = Text(e, "value");
                    switch (Text(e, "type"))
                    {
                        case "int": Attributes[Text(e, "name")] = Int32.Parse(strValue); break;
                        case "bool": Attributes[Text(e, "name")] = Boolean.Parse(strValue); break;
                        default: Attributes[Text(e, "name")] = strValue; break;
                    }
                }
            }
        }

        internal static List<XElement> Items(string strName)
        {
            lock (Lock)
            {
                return Data.Elements(strName).ToList();
            }
        }

        internal static string Text(XElement e, string strAttribute)
        {
            return (string)e.Attribute(strAttribute) ?? "";
        }

        internal static int Int(XElement e, string strAttribute)
        {
            return (int?)e.Attribute(strAttribute) ?? 0;
        }

        internal static long Long(XElement e, string strAttribute)
        {
            return (long?)e.Attribute(strAttribute) ?? 0;
        }

        internal static bool Bool(XElement e, string strAttribute)
        {
            return (bool?)e.Attribute(strAttribute) ?? false;
        }

        /// <summary>
        /// Bytes moved at the element's rate (bytes per second) since the service started.
        /// </summary>
        internal static long Counter(XElement e, string strAttribute)
        {
            return (long)(Long(e, strAttribute) * (DateTime.Now - Started).TotalSeconds);
        }
    }
}
