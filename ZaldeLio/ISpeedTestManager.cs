namespace ZaldeLio
{
    /// <summary>
    /// Speed tests of a network; the results are in bits per second.
    /// </summary>
    public interface ISpeedTestManager
    {
        bool GetSpeedTestServerDetails(int iServerIndex, out string strTargetHostName, out string strHostedBy, out string strServerLocation, out string strDistance, out string strLatency);
        bool RunDownloadSpeedTest(INetworkInfo networkInfo, out long lBandwidthDown);
        bool RunUploadSpeedTest(INetworkInfo networkInfo, out long lBandwidthUp);
        bool CancelSpeedTest();
    }
}
