/*
 * Maps a raw score to an integer capped at 100, using either a ratio against the highest score or
 * a banded curve, as chosen by the caller's flag.
 */
using System;

namespace ValreBex
{
    public class APScoreNormalization
    {
        public static int NormalizeScore(double RawScore, double HighestScore, bool IsUsingDriverScore)
        {
            int normalized_score = 0;

            // if !IsUsingDriverScore => Legacy
            // 100.0 * ( impact_score / max(66.0, vis_scan_heightest_score))
            // Example:
            //      48.0 / 66.0 * 100.0 → 72.72727272727273
            if (IsUsingDriverScore)
            {
                normalized_score = (int)DriverScore(RawScore, HighestScore);
            }
            else
            {
                normalized_score = (int)LegacyScore(RawScore, HighestScore);
            }

            // The cast drops the fraction, so 79.375 becomes 79 before the cap; values above 100,
            // such as a legacy raw of 150 against a highest of 120 giving 125, come back as 100.
            return Math.Min(normalized_score, 100);
        }


        private static double LegacyScore(double RawScore, double HighestScore)
        {
            // The denominator never drops below 66, so a small highest score cannot inflate the
            // ratio.
            return (RawScore / Math.Max(66.0, HighestScore)) * 100.0;
        }


        private static double DriverScore(double RawScore, double HighestScore)
        {
            // The bands meet at 40, 70 and 95, and each band starts at its base (20000 gives
            // 40), so the curve does not jump at each boundary.
            if (RawScore < 20000.0)
            {
                return (RawScore / 20000.0) * 40.0;
            }
            else if (RawScore < 200000.0)
            {
                // For example, 110000 gives (90000 / 180000) * 30 + 40 = 55.
                return ((RawScore - 20000.0) / 180000.0) * 30.0 + 40.0;
            }
            else if (RawScore < 1000000.0)
            {
                return ((RawScore - 200000.0) / 800000.0) * 25.0 + 70.0;
            }
            else if (RawScore < 2000000.0)
            {
                return ((RawScore - 1000000.0) / 1000000.0) * 5.0 + 95.0;
            }

            // From 2000000 up, HighestScore is the only other input, and a raw score equal to it
            // gives exactly 100.
            return (RawScore / HighestScore) * 5.0 + 95.0;
        }
    }
}
