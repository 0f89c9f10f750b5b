/*
 * Holds a fixed table of cellular band rows and resolves a channel number to its row. Each row
 * gives downlink and uplink channel ranges in two numbering schemes, plus downlink and uplink
 * frequency edges in MHz. CreateWWANChannelGroups must run first: it builds the static array once,
 * then fills a shared static dictionary by expanding every valid downlink channel range into one
 * key per channel. GetChannelGroup looks a number up in that dictionary and returns null when the
 * tables are not built or the number is not covered. FreqCenterMhz and the validity checks work on
 * a single row and treat zero as an absent value.
 */
using System.Collections.Generic;

namespace WelvoLor
{
    #region WWAN Channel Group class

    /// <summary>
    /// Instances are immutable rows, while the static members own the one shared table and index,
    /// so every caller sees the same data after the first build.
    /// </summary>
    class WWAN_Channel_Group
    {
        /// <summary>
        /// Arguments come in start-then-stop pairs: LTE downlink, LTE uplink, NR downlink, NR
        /// uplink, MHz downlink, MHz uplink, then the label. A pair of zeros marks a range the row
        /// does not have, and both the validity checks and FreqCenterMhz rely on that.
        /// </summary>
        public WWAN_Channel_Group(int down_start_LTE, int down_stop_LTE,
                                int up_start_LTE, int up_stop_LTE,
                                int down_start_NR, int down_stop_NR,
                                int up_start_NR, int up_stop_NR,
                                int down_start_MHZ, int down_stop_MHZ,
                                int up_start_MHZ, int up_stop_MHZ, string bandDesc)
        {
            // Values are stored exactly as passed; the start-before-stop order and the zero
            // convention are kept only by the rows written in CreateWWANChannelGroups.
            Down_ChannelStart_LTE = down_start_LTE;
            Down_ChannelStop_LTE = down_stop_LTE;
            Up_ChannelStart_LTE = up_start_LTE;
            Up_ChannelStop_LTE = up_stop_LTE;
            Down_ChannelStart_NR = down_start_NR;
            Down_ChannelStop_NR = down_stop_NR;
            Up_ChannelStart_NR = up_start_NR;
            Up_ChannelStop_NR = up_stop_NR;
            Down_FreqStartMhz = down_start_MHZ;
            Down_FreqStopMhz = down_stop_MHZ;
            Up_FreqStartMhz = up_start_MHZ;
            Up_FreqStopMhz = up_stop_MHZ;
            BandDescription = bandDesc;
        }


        /// <summary>
        /// Stays null until CreateWWANChannelGroups runs, and its non-null state is what makes a
        /// second call to that method return without rebuilding.
        /// </summary>
        internal static WWAN_Channel_Group[] wwan_channel_groups;

        /// <summary>
        /// These get-only values are set by the constructor alone, so a row cannot change after it
        /// is placed in the table or the dictionary.
        /// </summary>
        public int Down_ChannelStart_LTE { get; }
        public int Down_ChannelStop_LTE { get; }
        public int Up_ChannelStart_LTE { get; }
        public int Up_ChannelStop_LTE { get; }
        public int Down_ChannelStart_NR { get; }
        public int Down_ChannelStop_NR { get; }
        public int Up_ChannelStart_NR { get; }
        public int Up_ChannelStop_NR { get; }
        public int Down_FreqStartMhz { get; }
        public int Down_FreqStopMhz { get; }
        public int Up_FreqStartMhz { get; }
        public int Up_FreqStopMhz { get; }

        /// <summary>
        /// Takes the lowest nonzero start and the highest nonzero stop across downlink and uplink,
        /// then returns their midpoint truncated toward zero. For B/n 1, min is 1920 and max is
        /// 2170, giving 2045.
        /// </summary>
        public int FreqCenterMhz()
        {
            int min = Down_FreqStartMhz;
            // A zero uplink start means the row has no uplink range, so it must not pull the
            // minimum down to zero.
            if (Up_FreqStartMhz != 0)
            {
                // The min == 0 test covers rows with no downlink range, letting the uplink start
                // stand alone; for n 80 the downlink start is 0, so min becomes 1710.
                if (min == 0 || Up_FreqStartMhz < min)
                    min = Up_FreqStartMhz;
            }
            // This mirrors the minimum step: a zero uplink stop is ignored, and a zero downlink
            // stop lets the uplink stop stand alone, so for n 80 max becomes 1785.
            int max = Down_FreqStopMhz;
            if (Up_FreqStopMhz != 0)
            {
                if (max == 0 || Up_FreqStopMhz > max)
                    max = Up_FreqStopMhz;
            }
            // If both starts or both stops are zero, the row has no usable span and 0 is returned.
            if (min > 0 && max > 0)
            {
                // The sum is formed as an int and divided as a double, so n 80's sum of 3495 gives
                // 1747.5, and the cast drops the fraction to return 1747.
                if (max != min)
                    return (int)((min + max) / 2.0);
                else
                    return min;
            }
            return 0;
        }

        /// <summary>
        /// Requires a positive stop strictly greater than the start, so rows holding 0, 0 are
        /// rejected, and so would be a one-channel range whose start equals its stop. Only rows
        /// that pass have their LTE downlink channels indexed.
        /// </summary>
        public bool IsDownLTEChannelsValid()
        {
            if (Down_ChannelStop_LTE > 0 && Down_ChannelStop_LTE > Down_ChannelStart_LTE)
                return true;

            return false;
        }

        /// <summary>
        /// Applies the same rule to the NR downlink pair. B 4, for example, holds 0, 0 here, so
        /// only its LTE range gets indexed.
        /// </summary>
        public bool IsDownNRChannelsValid()
        {
            if (Down_ChannelStop_NR > 0 && Down_ChannelStop_NR > Down_ChannelStart_NR)
                return true;

            return false;
        }


        /// <summary>
        /// A short label taken from the last constructor argument, such as "B/n 1"; it is not used
        /// as a lookup key.
        /// </summary>
        public string BandDescription { get; }

        /// <summary>
        /// Maps each downlink channel number, LTE and NR alike in one key space, to its row, and
        /// stays null until CreateWWANChannelGroups builds it. In this table LTE downlink numbers
        /// stay at or below 68585 and NR downlink numbers start at 123400, so the two schemes do
        /// not collide.
        /// </summary>
        internal static Dictionary<int, WWAN_Channel_Group> dict_channelnumber_to_group;

        /// <summary>
        /// Adds every channel from chanStart to chanStop inclusive, and adds nothing when chanStart
        /// exceeds chanStop. A number already present keeps its earlier row, so overlapping ranges
        /// resolve to whichever row was added first. The dictionary must already exist when this
        /// runs.
        /// </summary>
        internal static void AddToDictionary(int chanStart, int chanStop, WWAN_Channel_Group group)
        {
            for (int n = chanStart; n <= chanStop; n++)
            {
                // B/n 1 adds NR 422000 to 434000 first, so when B/n 65 later covers 422000 to
                // 440000, only 434001 to 440000 go to B/n 65. B/n 66, with the same range, gets
                // none of its NR numbers.
                if (!dict_channelnumber_to_group.ContainsKey(n))
                    dict_channelnumber_to_group.Add(n, group);
            }
        }

        /// <summary>
        /// Builds the array and the index once, and later calls return at the first check. Callers
        /// must run it before GetChannelGroup, which otherwise returns null.
        /// </summary>
        internal static void CreateWWANChannelGroups()
        {
            if (wwan_channel_groups != null)
                return;
            
            // Row order matters, because when downlink ranges overlap, the earlier row owns the
            // shared channel numbers. Rows whose downlink LTE and NR pairs are both zero, such as
            // n 80 and n 89, stay in the array but can never be returned by GetChannelGroup.
            wwan_channel_groups = new WWAN_Channel_Group[]{
                new WWAN_Channel_Group (0, 599, 18000, 18599,
					                    422000, 434000, 384000, 396000,
					                    2110, 2170, 1920, 1980, "B/n 1" ),
                new WWAN_Channel_Group (600, 1199, 18600, 19199,
					                    386000, 398000, 370000, 382000,
					                    1930, 1990, 1850, 1910, "B/n 2" ),
                new WWAN_Channel_Group (1200, 1949, 19200, 19949,
					                    361000, 376000, 342000, 357000,
                                        1805, 1880, 1710, 1785,  "B/n 3" ),
                new WWAN_Channel_Group (1950, 2399, 19950, 20399,
					                    0, 0, 0, 0,
					                    2110, 2155, 1710, 1755, "B 4" ),
                new WWAN_Channel_Group (2400, 2649, 20400, 20649,
					                    173800, 178800, 164800, 169800,
					                    869, 894, 824, 849, "B/n 5" ),
                new WWAN_Channel_Group (2650, 2749, 20650, 20749,
					                    0, 0, 0, 0,
					                    875, 885, 830, 840, "B 6" ),
                new WWAN_Channel_Group (2750, 3449, 20750, 21449,
					                    524000, 538000, 500000, 514000,
					                    2620, 2690, 2500, 2570, "B/n 7" ),
                new WWAN_Channel_Group (3450, 3799, 21450, 21799,
					                    185000, 192000, 176000, 183000,
					                    925, 960, 880, 915, "B/n 8" ),
                new WWAN_Channel_Group (3800, 4149, 21800, 22149,
					                    0, 0, 0, 0,
					                    1845, 1880, 1750, 1785, "B 9" ),
                new WWAN_Channel_Group (4150, 4749, 22150, 22749,
					                    0, 0, 0, 0,
					                    2110, 2170, 1710, 1770, "B 10" ),
                new WWAN_Channel_Group (4750, 4949, 22750, 22949,
					                    0, 0, 0, 0,
					                    1476, 1496, 1428, 1448, "B 11" ),
                new WWAN_Channel_Group (5010, 5179, 23010, 23179,
					                    145800, 149200, 139800, 143200,
					                    729, 746, 699, 716, "B/n 12" ),
                new WWAN_Channel_Group (5180, 5279, 23180, 23279,
					                    0, 0, 0, 0,
					                    746, 756, 777, 787, "B 13" ),
                new WWAN_Channel_Group (5280, 5379, 23280, 23379,
					                    151600, 153600, 157600, 159600,
					                    758, 768, 788, 798, "B/n 14" ),
                new WWAN_Channel_Group (5730, 5849, 23730, 23849,
					                    0, 0, 0, 0,
					                    734, 746, 704, 716, "B 17" ),
                new WWAN_Channel_Group (5850, 5999, 23850, 23999,
					                    172000, 175000, 163000, 166000,
					                    860, 875, 815, 830, "B/n 18" ),
                new WWAN_Channel_Group (6000, 6149, 24000, 24149,
					                    0, 0, 0, 0,
					                    875, 890, 830, 845, "B 19" ),
                new WWAN_Channel_Group (6150, 6449, 24150, 24449,
					                    158200, 164200, 166400, 172400,
					                    791, 821, 832, 862, "B/n 20" ),
                new WWAN_Channel_Group (6450, 6599, 24450, 24599,
					                    0, 0, 0, 0,
					                    1496, 1511, 1448, 1463, "B 21" ),
                new WWAN_Channel_Group (6600, 7399, 24600, 25399,
					                    0, 0, 0, 0,
					                    3510, 3590, 3410, 3490, "B 22" ),
                new WWAN_Channel_Group (7500, 7699, 25500, 25699,
					                    0, 0, 0, 0,
					                    2180, 2200, 2000, 2020, "B 23" ),
                new WWAN_Channel_Group (7700, 8039, 25700, 26039,
					                    0, 0, 0, 0,
					                    1525, 1559, 1627, 1661, "B 24" ),
                new WWAN_Channel_Group (8040, 8689, 26040, 26689,
					                    386000, 399000, 370000, 383000,
					                    1930, 1995, 1850, 1915, "B/n 25" ),
                new WWAN_Channel_Group (8690, 9039, 26690, 27039,
					                    171800, 178800, 162800, 169800,
					                    859, 894, 814, 849, "B/n 26" ),
                new WWAN_Channel_Group (9040, 9209, 27040, 27209,
					                    0, 0, 0, 0,
					                    852, 869, 807, 824, "B 27" ),
                new WWAN_Channel_Group (9210, 9659, 27210, 27659,
					                    151600, 160600, 140600, 149600,
					                    758, 803, 703, 748, "B/n 28" ),
                new WWAN_Channel_Group (9660, 9769, 0, 0,
					                    143400, 145600, 0, 0,
					                    717, 728, 0, 0, "B/n 29" ),
                new WWAN_Channel_Group (9770, 9869, 27660, 27759,
					                    470000, 472000, 461000, 463000,
					                    2350, 2360, 2305, 2315, "B/n 30" ),
                new WWAN_Channel_Group (9870, 9919, 27760, 27809,
					                    0, 0, 0, 0,
					                    463, 468, 453, 458, "B 31" ),
                new WWAN_Channel_Group (9920, 10359, 0, 0,
					                    0, 0, 0, 0,
					                    1452, 1496, 0, 0, "B 32" ),
                new WWAN_Channel_Group (36000, 36199, 36000, 36199,
					                    0, 0, 0, 0,
					                    1900, 1920, 1900, 1920, "B 33" ),
                new WWAN_Channel_Group (36200, 36349, 36200, 36349,
					                    402000, 405000, 402000, 405000,
					                    2010, 2025, 2010, 2025, "B/n 34" ),
                new WWAN_Channel_Group (36350, 36949, 36350, 36949,
					                    0, 0, 0, 0,
					                    1850, 1910, 1850, 1910, "B 35" ),
                new WWAN_Channel_Group (36950, 37549, 36950, 37549,
					                    0, 0, 0, 0,
					                    1930, 1990, 1930, 1990, "B 36" ),
                new WWAN_Channel_Group (37550, 37749, 37550, 37749,
					                    0, 0, 0, 0,
					                    1910, 1930, 1910, 1930, "B 37" ),
                new WWAN_Channel_Group (37750, 38249, 37750, 38249,
					                    514000, 524000, 514000, 524000,
					                    2570, 2620, 2570, 2620, "B/n 38" ),
                new WWAN_Channel_Group (38250, 38649, 38250, 38649,
					                    376000, 384000, 376000, 384000,
					                    1880, 1920, 1880, 1920, "B/n 39" ),
                new WWAN_Channel_Group (38650, 39649, 38650, 39649,
					                    460000, 480000, 460000, 480000,
					                    2300, 2400, 2300, 2400, "B/n 40" ),
                new WWAN_Channel_Group (39650, 41589, 39650, 41589,
					                    499200, 537999, 499200, 537999,
					                    2496, 2690, 2496, 2690, "B/n 41" ),
                new WWAN_Channel_Group (41590, 43589, 41590, 43589,
					                    0, 0, 0, 0,
					                    3400, 3600, 3400, 3600, "B 42" ),
                new WWAN_Channel_Group (43590, 45589, 43590, 45589,
					                    0, 0, 0, 0,
					                    3600, 3800, 3600, 3800, "B 43" ),
                new WWAN_Channel_Group (45590, 46589, 45590, 46589,
					                    0, 0, 0, 0,
					                    703, 803, 703, 803, "B 44" ),
                new WWAN_Channel_Group (46590, 46789, 46590, 46789,
					                    0, 0, 0, 0,
					                    1447, 1467, 1447, 1467, "B 45" ),
                new WWAN_Channel_Group (46790, 54539, 46790, 54539,
					                    0, 0, 0, 0,
					                    5150, 5925, 5150, 5925, "B 46" ),
                new WWAN_Channel_Group (54540, 55239, 54540, 55239,
					                    0, 0, 0, 0,
                                        5855, 5925, 5855, 5925, "B 47" ),
                new WWAN_Channel_Group (55240, 56739, 55240, 56739,
					                    636667, 646666, 636667, 646666,
					                    3550, 3700, 3550, 3700, "B/n 48" ),

                new WWAN_Channel_Group (0, 0, 0, 0,
						                286400, 303400, 286400, 303400,
						                1432, 1517, 1432, 1517, "n 50" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                285400, 286400, 285400, 286400,
						                1427, 1432, 1427, 1432, "n 51" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                496700, 499000, 496700, 499000,
						                2484, 2495, 2484, 2495, "n 53" ),

                new WWAN_Channel_Group (65536, 66435, 131072, 131971,
						                422000, 440000, 384000, 402000,
						                2110, 2200, 1920, 2010, "B/n 65" ),
                new WWAN_Channel_Group (66436, 67335, 131972, 132671,
						                422000, 440000, 342000, 356000,
						                2110, 2200, 1710, 1780, "B/n 66" ),
                new WWAN_Channel_Group (67336, 67535, 0, 0,
						                0, 0, 0, 0,
						                738, 758, 0, 0, "B 67" ),
                new WWAN_Channel_Group (67536, 67835, 132672, 132971,
						                0, 0, 0, 0,
						                753, 783, 698, 728, "B 68" ),
                new WWAN_Channel_Group (67836, 68335, 0, 0,
						                0, 0, 0, 0,
						                2570, 2620, 0, 0, "B 69" ),
                new WWAN_Channel_Group (68336, 68585, 132972, 133121,
						                399000, 404000, 339000, 342000,
						                1995, 2020, 1695, 1710, "B/n 70" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                123400, 130400, 132600, 139600,
						                617, 652, 663, 698, "B/n 71" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                295000, 303600, 285400, 294000,
						                1475, 1518, 1427, 1470, "B/n 74" ),

                new WWAN_Channel_Group (0, 0, 0, 0,
						                286400, 303400, 0, 0,
						                1432, 1517, 0, 0, "B/n 75" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                285400, 286400, 0, 0,
						                1427, 1432, 0, 0, "B/n 76" ),

                new WWAN_Channel_Group (0, 0, 0, 0,
						                620000, 680000, 620000, 680000,
						                3300, 4200, 3300, 4200, "n 77" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                620000, 653333, 620000, 653333,
						                3300, 3800, 3300, 3800, "n 78" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                693334, 733333, 693334, 733333,
						                4400, 5000, 4400, 5000, "n 79" ),

                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 342000, 357000,
						                0, 0, 1710, 1785, "n 80" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 176000, 183000,
						                0, 0, 880, 915, "n 81" ),
                new WWAN_Channel_Group (0, 0, 0, 0, 0, 0,
						                166400, 172400,
						                0, 0, 832, 862, "n 82" ),
                new WWAN_Channel_Group (0, 0, 0, 0, 0, 0,
						                140600, 149600, 0, 0,
						                703, 748, "n 83" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 384000, 396000,
						                0, 0, 1920, 1980, "n 84" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 342000, 356000,
						                0, 0, 1710, 1780, "n 86" ),

                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 164800, 169800,
						                0, 0, 824, 849, "n 89" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                499200, 538000, 499200, 538000,
						                2496, 2690, 2496, 2690, "n 90" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                285400, 286400, 166400, 172400,
						                1427, 1432, 832, 862, "n 91" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                286400, 303400, 166400, 172400,
						                1432, 1517, 832, 862, "n 92" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                285400, 286400, 176000, 183000,
						                1427, 1432, 880, 915, "n 93" ),
                new WWAN_Channel_Group (0, 0, 0, 0, 286400, 303400,
						                176000, 183000,
						                1432, 1517, 880, 915, "n 94" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 402000, 405000,
						                0, 0, 2010, 2025, "n 95" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                795000, 875000, 795000, 875000,
						                5925, 7125, 5925, 7125, "n 96" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 460000, 480000,
						                0, 0, 2300, 2400, "n 97" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 376000, 384000,
						                0, 0, 1880, 1920, "n 98" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                0, 0, 325300, 332100,
						                0, 0, 1627, 1661, "n 99" ),

                new WWAN_Channel_Group (0, 0, 0, 0,
						                2054166, 2104165, 2054166, 2104165,
						                26500, 29500, 26500, 29500, "n 257" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                2016667, 2070832, 2016667, 2070832,
						                24250, 27500, 24250, 27500, "n 258" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                2270833, 2337499, 2270833, 2337499,
						                39500, 43500, 39500, 43500, "n 259" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                2229166, 2279165, 2229166, 2279165,
						                37000, 40000, 37000, 40000, "n 260" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                2070833, 2084999, 2070833, 2084999,
						                27500, 28350, 27500, 28350, "n 261" ),
                new WWAN_Channel_Group (0, 0, 0, 0,
						                2399166, 2415832, 2399166, 2415832,
						                47200, 48200, 47200, 48200, "n 262" ),
            };
            // Each channel becomes its own key, so the dictionary grows with the widths of all
            // ranges; n 257 alone adds 50,000 entries, from 2054166 to 2104165.
            dict_channelnumber_to_group = new Dictionary<int, WWAN_Channel_Group>();
            if (dict_channelnumber_to_group != null)
            {
                // Rows are visited in array order, and within a row LTE comes before NR, which
                // fixes which row wins an overlapping number.
                for (int n = 0; n < wwan_channel_groups.Length; n++)
                {
                    // A row may index both of its ranges; B/n 1 maps both 0 to 599 and 422000 to
                    // 434000 to the same object.
                    if (wwan_channel_groups[n].IsDownLTEChannelsValid())
                        AddToDictionary(wwan_channel_groups[n].Down_ChannelStart_LTE, wwan_channel_groups[n].Down_ChannelStop_LTE, wwan_channel_groups[n]);
                    if (wwan_channel_groups[n].IsDownNRChannelsValid())
                        AddToDictionary(wwan_channel_groups[n].Down_ChannelStart_NR, wwan_channel_groups[n].Down_ChannelStop_NR, wwan_channel_groups[n]);
                }
            }
        }

        /// <summary>
        /// Only downlink numbers are keys, so an uplink-only number such as 18000, the B/n 1 LTE
        /// uplink start, returns null. So does 5000, which falls in the gap between B 11 and B/n
        /// 12. Rows whose uplink range equals their downlink range, such as B 33, resolve either
        /// way.
        /// </summary>
        internal static WWAN_Channel_Group GetChannelGroup(int channelNumber)
        {
            // Before CreateWWANChannelGroups has run, both fields are null and the lookup falls
            // through to null instead of throwing.
            if (wwan_channel_groups != null && dict_channelnumber_to_group != null)
            {
                if (dict_channelnumber_to_group.ContainsKey(channelNumber))
                    return dict_channelnumber_to_group[channelNumber];
            }

            // Null is the only signal of no match, so callers must check for it before reading any
            // property of the row.
            return null;
        }
    }

    #endregion

}
