/*
 * Declares a single-direction bandwidth display: usage as a long against an int limit, read-only
 * limit bounds, colors, and text formatting options. BandwidthLimitChanged carries an int payload.
 */
using System;
using System.Drawing;
using ValtavexTypes;

namespace PriraRio
{
    /// <summary>
    /// Declared without an access modifier, so it is internal to its assembly.
    /// </summary>
    interface IBandwidth
    {
        long Max_Bandwidth { get; set; }

        long CurrentBandwidthUsage { get; set; }
        int BandwidthLimit { get; set; }

        int Min_BandwidthLimit { get; }
        int Max_BandwidthLimit { get; }

        event EventHandler<DataEventArgs<int>> BandwidthLimitChanged;

        Color ColorBandwidthLimit { get; set; }
        Color ColorCurrentBandwidthUsage { get; set; }

        int PercentHeightDisplayBandwidthUsage { get; set; }
        int ScaleFactorForTextDisplay { get; set; }
        bool CapDisplayAtLimit { get; set; }
        string FloatPrecision { get; set; }
    }
}
