/*
 * Declares read-only per-device usage data: an ID, the MibeNo interface type and its string,
 * current up and down usage, and a key color.
 */
using System.Drawing;
using MibeNo;

namespace PriraRio
{
    public interface IDeviceUsageInfo
    {
        int DeviceID { get; }
        NetworkInterfaceType DeviceType { get; }
        string DeviceTypeString { get; }

        int CurrentUsageUp { get; }
        int CurrentUsageDown { get; }
        Color ColorKey { get; }

        /// <summary>
        /// Exposed as a handler property rather than an event.
        /// </summary>
        System.EventHandler SetBandwidthLimits { get; }
    }
}
