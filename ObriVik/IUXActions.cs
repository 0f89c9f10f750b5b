/*
 * UI helpers that update a blocked button from bandwidth settings and limits, and look up SVG
 * images and colors by network, interface or index.
 */
using DevExpress.Utils.Svg;
using PriraRio;
using System.Drawing;

namespace ObriVik
{
    public interface IUXActions
    {
        void UpdateBlockedButton(IAppBandwidthSettings applicationBWC, int iCurrentBandwidthLimitUp, int iCurrentBandwidthLimitDown);

        SvgImage GetImageForNetworkInterfaceInfoID(int iID);

        Color GetColorForNetworkID(int iID);

        Color GetColorForNetworkIDByNetworkInterfaceInfoID(int iNetworkInterfaceInfoID);

        Color GetColorForUploadDownload(int iIndex);

        Color GetColorForGraphItems(int iIndex);

        /// <summary>
        /// Both limits come back through out parameters alongside the bool result.
        /// </summary>
        bool GetCurrentUploadDownloadLimitsForNetworkInterfaceInfoID(int iID, out long lUploadLimit, out long lDownloadLimit);
    }
}
