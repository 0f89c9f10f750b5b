using System.Drawing;
using System.Resources;

namespace WifiCredentialPrompter.Properties
{
    internal class Resources
    {
        private static readonly ResourceManager resourceMan = new ResourceManager("WifiCredentialPrompter.Properties.Resources", typeof(Resources).Assembly);

        internal static string Cancel => resourceMan.GetString("Cancel");
        internal static string ConnectComplete => resourceMan.GetString("ConnectComplete");
        internal static string ConnectStatus => resourceMan.GetString("ConnectStatus");
        internal static string ConnectTo => resourceMan.GetString("ConnectTo");
        internal static string EnterpriseSecurityUnsupported => resourceMan.GetString("EnterpriseSecurityUnsupported");
        internal static string Join => resourceMan.GetString("Join");
        internal static string Ok => resourceMan.GetString("Ok");
        internal static string Passcode => resourceMan.GetString("Passcode");
        internal static string PasskeyIsIncorrect => resourceMan.GetString("PasskeyIsIncorrect");
        internal static string PleaseWaitForConnection => resourceMan.GetString("PleaseWaitForConnection");
        internal static string Remember => resourceMan.GetString("Remember");
        internal static string SSID => resourceMan.GetString("SSID");
        internal static string ServiceCommError => resourceMan.GetString("ServiceCommError");
        internal static string UseAvailableNetworks => resourceMan.GetString("UseAvailableNetworks");
        internal static string WEPUnsupported => resourceMan.GetString("WEPUnsupported");

        internal static Color IntelBlueColor => (Color)resourceMan.GetObject("IntelBlueColor");

        internal static Bitmap x => (Bitmap)resourceMan.GetObject("x");
        internal static Bitmap x_hc => (Bitmap)resourceMan.GetObject("x_hc");
        internal static Bitmap x_hc_highlight => (Bitmap)resourceMan.GetObject("x_hc_highlight");
        internal static Bitmap red_x => (Bitmap)resourceMan.GetObject("red_x");
        internal static Bitmap green_check => (Bitmap)resourceMan.GetObject("green_check");
        internal static Bitmap Warning1_triangle => (Bitmap)resourceMan.GetObject("Warning1_triangle");
    }
}
