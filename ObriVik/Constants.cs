/*
 * Holds shared registry names and hardware-flag masks, plus static helpers for the UI: turning bit
 * rates into megabit figures and text, turning comma-separated strings into clamped colors,
 * mapping physical-layer and interface-type enums to display text, clearing service-side data on a
 * separate thread, and coloring DevExpress tile bar items from the active skin. The only mutable
 * static state is the flag that keeps a second reset from starting while one is still running. For
 * tile bars, InitializeTileBarItemColors reads the skin colors once, then passes them to
 * SetTileBarItemColors for each item, which uses GetTileBarItemContrastColor to choose each text
 * color. WifiChannelAnalysisData only carries values and has no behavior.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObriVik
{
    public class Constants
    {
        // Keys
        public const string REGKEY_KEY_MAIN_PATH = @"SYSTEM\CurrentControlSet\Services\PrivoTia\AppCFG";
        public const string REGKEY_KEY_MAIN_USER_PATH = @"Software\Killer Networking\Killer";
        public const string REGKEY_KEY_MAIN_PERSISTENT_COMPANY_PATH = @"SOFTWARE\CalviVel";

        // Values
        public const string REGKEY_VALUE_RIVETONLY = @"App_RivetOnly";
        public const string REGKEY_VALUE_KILLERHWCONFIG = @"Killer_HWConfig";
        public const string REGKEY_VALUE_TRACELEVEL = @"App_TraceLevel";

        // Hardware key bit field masks
        public const int HW_BITMASK_NOTIFICATIONSSENABLED                = 0x3E000E0;
        public const int HW_BITMASK_GROUPBOOSTSENABLED                   = 0x3E000E0;
        public const int HW_BITMASK_APSUGGESTIONSERVICETOGGLEENABLED     = 0x3E00000;
        public const int HW_BITMASK_DUALSTATIONENABLED                   = 0x2000000;
        /// <summary>
        /// Computed on each read and always returns 1000.
        /// </summary>
        public static int                            DefatulPollInterval { get { return 1000; } }
    }

    public class Utils
    {
        /// <summary>
        /// Decimal division keeps the fraction and uses decimal megabits, so 1,500,000 becomes 1.5.
        /// </summary>
        public static decimal BitsPerSecondToMegaBitsPerSecond(long lBitsPerSecond)
        {
            return (decimal)lBitsPerSecond / 1000000;
        }

        /// <summary>
        /// The cast truncates toward zero, so 1.2345678 becomes 1234567, and it throws
        /// OverflowException if the product falls outside the range of long.
        /// </summary>
        public static long MegaBitsPerSecondToBitsPerSecond(decimal dMegaBitsPerSecond)
        {
            return (long)(dMegaBitsPerSecond * 1000000);
        }

        /// <summary>
        /// Shows two decimals using the current culture's separator, so 1,234,567 becomes "1.23".
        /// </summary>
        public static string DisplayStringFromBitsPerSecond(long lBitsPerSecond)
        {
            return string.Format("{0:F2}", BitsPerSecondToMegaBitsPerSecond(lBitsPerSecond));
        }

        /// <summary>
        /// An index outside the list becomes an empty string, which GetColorForARGBString turns
        /// into a color with all four components zero.
        /// </summary>
        public static System.Drawing.Color GetColorForIndexFromListBox(System.Windows.Forms.ListBox listBoxColors, int iIndex)
        {
            string strCurrentARGB = "";

            if (iIndex >= 0 && iIndex < listBoxColors.Items.Count)
            {
                strCurrentARGB = listBoxColors.Items[iIndex].ToString();
            }

            return GetColorForARGBString(strCurrentARGB);
        }

        /// <summary>
        /// Expects exactly four comma-separated integers, which go to Color.FromArgb positionally
        /// in the order they appear in the string. Any other field count leaves all four at zero,
        /// so "10,20,30" gives an all-zero color. A null string passes the empty check and fails at
        /// Split.
        /// </summary>
        public static System.Drawing.Color GetColorForARGBString(string strARGB)
        {
            int iRed = 0;
            int iGreen = 0;
            int iBlue = 0;
            int iAlpha = 0;

            if (strARGB != "")
            {
                string[] strARGBValues = strARGB.Split(',');

                if (strARGBValues.Count() == 4)
                {
                    // A field that doesn't parse sets its component to 0 and leaves the other
                    // fields unaffected. Leading and trailing spaces are accepted, so "1, 2, 3, 4"
                    // parses fully.
                    int.TryParse(strARGBValues[0], out iRed);
                    int.TryParse(strARGBValues[1], out iGreen);
                    int.TryParse(strARGBValues[2], out iBlue);
                    int.TryParse(strARGBValues[3], out iAlpha);
                }

            }

            // Clamping is needed because Color.FromArgb throws ArgumentException for any component
            // outside 0 to 255.
            iRed = ValidColorValue(iRed);
            iGreen = ValidColorValue(iGreen);
            iBlue = ValidColorValue(iBlue);
            iAlpha = ValidColorValue(iAlpha);

            return System.Drawing.Color.FromArgb(iRed, iGreen, iBlue, iAlpha);
        }

        /// <summary>
        /// Clamps into 0 to 255, so 300 becomes 255 and -5 becomes 0.
        /// </summary>
        private static int ValidColorValue(int iARGBValue)
        {
            int iValidColor = iARGBValue;
            iValidColor = Math.Max(iValidColor, 0);
            iValidColor = Math.Min(iValidColor, 255);

            return iValidColor;
        }

    };

    public class NetworkUtils
    {
        /// <summary>
        /// Returns a localized resource string; any enum value without a case here returns "".
        /// </summary>
        public static string PhysicalTypeToString(MibeNo.Dot11PhysicalType ePhysicalType)
        {
            string strPhysicalType = "";

            switch (ePhysicalType)
            {
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_UNKNOWN:
                    strPhysicalType = Properties.Resources.strPHY_Unknown;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_FHSS:
                    strPhysicalType = Properties.Resources.strPHY_FHSS;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_DSSS:
                    strPhysicalType = Properties.Resources.strPHY_DSSS;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_IRBASEBAND:
                    strPhysicalType = Properties.Resources.strPHY_IRBaseBand;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_OFDM:
                    strPhysicalType = Properties.Resources.strPHY_OFDM;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_HRDSSS:
                    strPhysicalType = Properties.Resources.strPHY_HRDSSS;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_ERP:
                    strPhysicalType = Properties.Resources.strPHY_ERP;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_HT:
                    strPhysicalType = Properties.Resources.strPHY_HT;
                    break;
                case MibeNo.Dot11PhysicalType.PHYSICAL_TYPE_VHT:
                    strPhysicalType = Properties.Resources.strPHY_VHT;
                    break;
            }

            return strPhysicalType;
        }

    };

    public static class ServiceUtils
    {
        /// <summary>
        /// The interface kind a type flag set names, for the routing dialogs; a secondary adapter
        /// reads as its base kind.
        /// </summary>
        internal static string GetNetworkInterfaceStringFromType(MibeNo.NetworkInterfaceType_Type type)
        {
            // Clearing the SECONDARY bit first means a value with only that bit set reads as
            // "Unknown". The checks then run in a fixed order, so a value with both the wired and
            // LTE bits reads as "Ethernet", and any other nonzero remainder reads as "Wi-Fi".
            int iType = (int)type & ~(int)MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_SECONDARY;
            if ((iType & (int)MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRED) != 0)
                return "Ethernet";
            if ((iType & (int)MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_LTE) != 0)
                return "LTE";
            if ((iType & (int)MibeNo.NetworkInterfaceType_Type.NETWORKINTERFACETYPE_TYPE_WIRELESS_11AD) != 0)
                return "WiGig";
            return iType == 0 ? "Unknown" : "Wi-Fi";
        }

        /// <summary>
        /// Volatile so the worker thread's reset to false is seen by later callers on other
        /// threads.
        /// </summary>
        private static volatile bool _bResetThreadRunning = false;

        // We spawn threads that wait on the serive. Do this off the UI thread.
        internal static void ResetAllData(ZaldeLio.IPrivoTia IprivoTia)
        {
            // A null service or a reset already in progress makes the call return without doing
            // anything. Otherwise the call returns at once and does not wait for the clears to
            // finish.
            if (IprivoTia != null && !_bResetThreadRunning)
            {
                _bResetThreadRunning = true;
                // The thread is not marked IsBackground, so it keeps the process alive until the
                // clears finish.
                System.Threading.Thread backgroundThread = new System.Threading.Thread(
                     new System.Threading.ThreadStart(() =>
                     {
                         // Groups
                         IprivoTia.GroupBoostManager.ClearBoostedGroups();
                         // Rules
                         IprivoTia.RulesManager.ClearProcessDomainRules();
                         // Categories
                         IprivoTia.CategoriesManager.ClearCategories();
                         // Configurations
                         IprivoTia.ConfigurationManager.ClearConfigurationData();
                         // Settings
                         IprivoTia.SettingsManager.ClearCachedSettings();
                         // Automatic Database / Music Streams / Video Streams - Rules must be cleared first
                         AutomaticConfigurationItem.ClearAutomaticConnectConfigItems(IprivoTia);

                         _bResetThreadRunning = false;
                     }));
                backgroundThread.Start();
            }
        }
    }

    public static class DevExpresssUtils
    {
        public static System.Drawing.Color GetTileBarItemContrastColor(DevExpress.XtraBars.Navigation.TileBarGroup tilebarGroup, System.Drawing.Color BGColor)
        {
            // This result is returned unless the background is the named Transparent color. Color
            // equality compares names as well as values, so an unnamed color with alpha 0 does not
            // take the parent branch.
            System.Drawing.Color contrastColor = KillerUtils.ControlUtils.ContrastColor(BGColor);

            if (BGColor == System.Drawing.Color.Transparent)
            {
                // A transparent background shows its parent through it, so the contrast is taken
                // from the group's parent control. If any link in that chain is null, the color
                // computed above is kept.
                if (tilebarGroup != null && 
                    tilebarGroup.Control != null &&
                    tilebarGroup.Control.Control != null &&
                    tilebarGroup.Control.Control.Parent != null)
                {
                    contrastColor = PriraRio.DevExpressControlUtils.GetContrastControlForeColor(tilebarGroup.Control.Control.Parent);
                }
            }

            return contrastColor;
        }

        public static void SetTileBarItemColors(DevExpress.XtraBars.Navigation.TileBarGroup tilebarGroup, 
                                                DevExpress.XtraBars.Navigation.TileBarItem tilebarItem, 
                                                System.Drawing.Color BGColorNormal, 
                                                System.Drawing.Color BGColorPressed, 
                                                System.Drawing.Color BGColorSelected,
                                                System.Drawing.Color BGColorHovered)
        {
            // Each BackColor is assigned before its ForeColor because the contrast call reads the
            // BackColor back from the appearance.
            tilebarItem.AppearanceItem.Hovered.BackColor = BGColorHovered;
            tilebarItem.AppearanceItem.Hovered.ForeColor = DevExpresssUtils.GetTileBarItemContrastColor(tilebarGroup, tilebarItem.AppearanceItem.Hovered.BackColor);
            tilebarItem.AppearanceItem.Pressed.BackColor = BGColorPressed;
            tilebarItem.AppearanceItem.Pressed.ForeColor = DevExpresssUtils.GetTileBarItemContrastColor(tilebarGroup, tilebarItem.AppearanceItem.Pressed.BackColor);
            tilebarItem.AppearanceItem.Normal.BackColor = BGColorNormal;
            tilebarItem.AppearanceItem.Normal.ForeColor = DevExpresssUtils.GetTileBarItemContrastColor(tilebarGroup, tilebarItem.AppearanceItem.Normal.BackColor);
            // The Selected state gets only a background; its ForeColor keeps whatever value it
            // already had.
            tilebarItem.AppearanceItem.Selected.BackColor = BGColorSelected;
        }

        public static void InitializeTileBarItemColors( DevExpress.LookAndFeel.Helpers.IFormLookAndFeel                     LookAndFeel,
                                                        params DevExpress.XtraBars.Navigation.TileBarGroup[]               tilebarGroups)
        {
            // Black is the fallback for any color the skin doesn't supply.
            System.Drawing.Color BGColorNormal = System.Drawing.Color.Black;
            System.Drawing.Color BGColorPressed = System.Drawing.Color.Black;
            System.Drawing.Color BGColorSelected = System.Drawing.Color.Black;
            System.Drawing.Color BGColorHovered = System.Drawing.Color.Black;

            DevExpress.Skins.SkinElement skin = DevExpress.Skins.CommonSkins.GetSkin((DevExpress.Skins.ISkinProvider)LookAndFeel)["TileBarItem"];
            if (skin != null)
            {
                // If reading or casting a property throws, the colors read before it are kept and
                // the rest stay black.
                try
                {
                    BGColorNormal = (System.Drawing.Color)skin.Properties["BGNormal"];
                    BGColorPressed = (System.Drawing.Color)skin.Properties["BGPressed"];
                    BGColorSelected = (System.Drawing.Color)skin.Properties["BGSelected"];
                    BGColorHovered = (System.Drawing.Color)skin.Properties["BGHovered"];
                }
                catch (Exception)
                {
                    // Keep going on error
                }
            }

            // With no groups passed, nothing changes. Each item is cast to TileBarItem, so an item
            // of any other type throws InvalidCastException.
            foreach (var tilebarGroup in tilebarGroups)
            {
                foreach (var item in tilebarGroup.Items)
                {
                    DevExpresssUtils.SetTileBarItemColors(tilebarGroup, (DevExpress.XtraBars.Navigation.TileBarItem)item, BGColorNormal, BGColorPressed, BGColorSelected, BGColorHovered);
                }
            }
        }
    }

    /// <summary>
    /// Holds a min/max range and a float list for each of three bands. The lists start out null
    /// until a caller assigns them.
    /// </summary>
    public class WifiChannelAnalysisData
    {
        public int BAND_2_4GHZ_RangeMin { get; set; }
        public int BAND_2_4GHZ_RangeMax { get; set; }
        public List<float> BAND_2_4GHZ_Values { get; set; }

        public int BAND_5GHZ_RangeMin { get; set; }
        public int BAND_5GHZ_RangeMax { get; set; }
        public List<float> BAND_5GHZ_Values { get; set; }

        public int BAND_6GHZ_RangeMin { get; set; }
        public int BAND_6GHZ_RangeMax { get; set; }
        public List<float> BAND_6GHZ_Values { get; set; }
    };
}
