namespace ZaldeLio
{
    internal class SpeedTestManager : ISpeedTestManager
    {
        public bool GetSpeedTestServerDetails(int iServerIndex, out string strTargetHostName, out string strHostedBy, out string strServerLocation, out string strDistance, out string strLatency)
        {
            string[] strDetails = new string[5];
            bool bResult = BWCServiceController.Call<MibeNo.ISpeedTestManager>(m => m.GetServerDetails(iServerIndex, out strDetails[0], out strDetails[1], out strDetails[2], out strDetails[3], out strDetails[4]), true);
            strTargetHostName = strDetails[0];
            strHostedBy = strDetails[1];
            strServerLocation = strDetails[2];
            strDistance = strDetails[3];
            strLatency = strDetails[4];
            return bResult;
        }

        public bool RunDownloadSpeedTest(INetworkInfo networkInfo, out long lBandwidthDown)
        {
            long lResult = 0;
            bool bResult = BWCServiceController.Call<MibeNo.ISpeedTestManager>(m => m.RunDownloadTest(networkInfo.ID, out lResult), true);
            lBandwidthDown = lResult;
            return bResult;
        }

        public bool RunUploadSpeedTest(INetworkInfo networkInfo, out long lBandwidthUp)
        {
            long lResult = 0;
            bool bResult = BWCServiceController.Call<MibeNo.ISpeedTestManager>(m => m.RunUploadTest(networkInfo.ID, out lResult), true);
            lBandwidthUp = lResult;
            return bResult;
        }

        public bool CancelSpeedTest()
        {
            return BWCServiceController.Call<MibeNo.ISpeedTestManager>(m => m.Cancel(), true);
        }
    }
}
