/*
 * Immutable snapshot of one device handed to DeviceUsage: every value is set in the constructor
 * and private setters keep it fixed. DeviceUsage keys its columns by DeviceID, shows
 * DeviceTypeString as the caption, colours the gauge with ColorKey and plots CurrentUsageUp.
 */
using System;
using MibeNo;
using System.Drawing;
using System.Windows.Forms;

namespace PriraRio
{
    public class DeviceUsageInfo : IDeviceUsageInfo
    {
        public int DeviceID { get; private set; }
        public NetworkInterfaceType DeviceType {get;private set;}
        public int CurrentUsageUp { get; private set; }
        public int CurrentUsageDown { get; private set; }
        public Color ColorKey {get;private set;}
        public string DeviceTypeString { get; private set; }
        /// <summary>
        /// When null, DeviceUsage adds no button for this device.
        /// </summary>
        public EventHandler SetBandwidthLimits { get; private set; }

        public DeviceUsageInfo(int iDeviceID, NetworkInterfaceType networkInterfacetype, string strDeviceType, int iCurrentUsageUp, int iCurrentUsageDown, Color colorKey, EventHandler setBandwidthLimits)
        {
            DeviceID = iDeviceID;
            DeviceType = networkInterfacetype;
            DeviceTypeString = strDeviceType;
            CurrentUsageUp = iCurrentUsageUp;
            CurrentUsageDown = iCurrentUsageDown;
            ColorKey = colorKey;
            SetBandwidthLimits = setBandwidthLimits;
        }
    }

}
