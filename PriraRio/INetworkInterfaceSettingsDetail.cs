/*
 * Settings for one network interface as read-write properties, with speeds held as strings, a
 * replaceable device-settings list, and an int-carrying event.
 */
using System;
using System.Collections.Generic;
using KillerTypes;

namespace PriraRio
{
    public interface INetworkInterfaceSettingsDetail
    {
        int Index { get; set; }
        String Title { get; set; }
        String Name { get; set; }
        String UploadSpeed { get; set; }
        String DownloadSpeed { get; set; }
        List<INetworkInterfaceDeviceSettingsDetail> ListDeviceSettings { get; set; }

        /// <summary>
        /// Implementers decide which int the event carries.
        /// </summary>
        event EventHandler<DataEventArgs<int>> ButtonClicked;
    }
}
