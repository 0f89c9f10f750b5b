/*
 * Declares the contract for one application's bandwidth row: priority, up and down limits with
 * read-only bounds, current and peak usage with display scale factors and colors, and block, pin,
 * summary-view and read-only flags. ValuesChanged reports value edits, and Block and Pin carry a
 * bool payload.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ValtavexTypes;

namespace PriraRio
{
    public interface IAppBandwidthSettings
    {
        /// <summary>
        /// Name, ToolTip and Image have setters only, so callers can push these values but cannot
        /// read them back.
        /// </summary>
        string Name { set; }
        string ToolTip { set; }

        string ImagePath { get; set; }
        Image Image { set; }

        int Priority { get; set; }

        int BandwidthLimitUp { get; set; }
        int BandwidthLimitDown { get; set; }

        long CurrentBandwidthUsageUp { get; set; }
        long CurrentBandwidthUsageDown { get; set; }

        long MaxBandwidthUsageUp { get; set; }
        long MaxBandwidthUsageDown { get; set; }

        int ScaleFactorForTextDisplayUp { get; set; }
        int ScaleFactorForTextDisplayDown { get; set; }

        /// <summary>
        /// The Min_ and Max_ limit bounds are read-only and come from the implementation.
        /// </summary>
        int Min_BandwidthLimitUp { get;  }
        int Max_BandwidthLimitUp { get;  }

        int Min_BandwidthLimitDown { get;  }
        int Max_BandwidthLimitDown { get;  }

        Color ColorCurrentBandwidthUsageUp { get; set; }
        Color ColorCurrentBandwidthUsageDown { get; set; }

        bool Blocked { get; set; }
        bool Pinned { get; set; }
        bool SummaryView { get; set; }

        bool ReadOnly { get; set; }
        bool BandwidthLimitsUserModifiable { get; set; }

        event EventHandler ValuesChanged;
        event System.EventHandler<DataEventArgs<bool>> Block;
        event System.EventHandler<DataEventArgs<bool>> Pin;
    }
}
