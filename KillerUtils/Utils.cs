using System.Drawing;
using System.Windows.Forms;

namespace EvroTia
{
    public static class Utils
    {
        /// <summary>
        /// Whole megabits per second: 1500000 bps gives 1.
        /// </summary>
        public static long BitsPerSecondToMegaBitsPerSecond(long lBitsPerSecond)
        {
            return lBitsPerSecond / 1000000;
        }
    }
}

namespace KillerNotificationConstants
{
    /// <summary>
    /// Action IDs of the recommendation buttons: the numbers at the end of a recommendation
    /// text (after the third separator) name one of these.
    /// </summary>
    public static class ActivityLogConstants
    {
        public const int eClickReactionType_USERDEACTIONNEEDED_USER_ACTION_REQUIRED = 2;
        public const int eClickReactionType_USERDEACTIONNEEDED_ALLOW_BANDWIDTH_CONTROL = 1;
        public const int eClickReactionType_USERDEACTIONNEEDED_AP_SWITCH_NEEDED_FOR_MATCHED_SSID = 3;
        public const int eClickReactionType_USERDEACTIONNEEDED_NDS_SET_WIRELESS_PRIORITY_BINDINGS_SSID1_SSID2_CHECKTO_ENABLE = 4;
    }
}

namespace KillerUtilities
{
    public static class Utils
    {
        /// <summary>
        /// The list item at iIndex holds four comma-separated numbers, passed in that order to
        /// Color.FromArgb and clamped to 0..255. A missing item or a malformed entry gives 0 for
        /// the channels it lacks.
        /// </summary>
        public static Color GetColorForIndexFromListBox(ListBox listBoxColors, int iIndex)
        {
            int[] arrayValues = new int[4];
            if (iIndex >= 0 && iIndex < listBoxColors.Items.Count)
            {
                string[] arrayParts = listBoxColors.Items[iIndex].ToString().Split(',');
                for (int i = 0; arrayParts.Length == 4 && i < 4; ++i)
                {
                    int.TryParse(arrayParts[i], out arrayValues[i]);
                    arrayValues[i] = System.Math.Min(System.Math.Max(arrayValues[i], 0), 255);
                }
            }
            return Color.FromArgb(arrayValues[0], arrayValues[1], arrayValues[2], arrayValues[3]);
        }
    }
}
