/*
 * Declares a network summary panel: an int Data value, title, name and speed strings, and the list
 * of per-interface detail views.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValtavexTypes;

namespace PriraRio
{
    public interface INetworkInfoSettingsDetail
    {
        int Data { get; set; }
        string Title { get; set; }
        string Name { get; set; }
        string UploadSpeed { get; set; }
        string DownloadSpeed { get; set; }

        List<INetworkInterfaceDeviceSettingsDetail> ListDeviceSettings { get; set; }

        /// <summary>
        /// Carries an int payload.
        /// </summary>
        event EventHandler<DataEventArgs<int>> ButtonClicked;
    }
}
