/*
 * Declares an internal contract: a write-only device usage list and a download, upload or both
 * display choice.
 */
using System.Collections.Generic;

namespace PriraRio
{
    interface IDeviceUsage
    {
        DeviceUsageType DeviceUsageDisplay { get; set; }
        List<IDeviceUsageInfo> ListDeviceUsage { set; }
    }
}
