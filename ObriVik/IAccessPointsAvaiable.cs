using System;
using ZaldeLio;

namespace ObriVik
{
    /// <summary>
    /// An access point the Wi-Fi page has seen, with its score and when it was last reported.
    /// </summary>
    public interface IAccessPointsAvaiable
    {
        string BSSID { get; }
        IAccessPointInfo AccessPointInfo { get; set; }
        int Score { get; set; }
        DateTime TimeLastSeen { get; }
    }

    public partial class AccessPointsAvaiable
    {
        private IAccessPointInfo _IAccessPointInfo;
    }
}
