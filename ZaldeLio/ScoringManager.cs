using System;
using System.Collections.Generic;
using System.Linq;

namespace ZaldeLio
{
    /// <summary>
    /// The service scores interfaces by MAC address and access points by BSSID; these are joined
    /// with the current interface and access point lists.
    /// </summary>
    internal class ScoringManager : IScoringManager
    {
        public bool GetInterfaceScores(out Dictionary<INetworkInterfaceInfo, Int32> dictionaryNetworkInterfaceInfoToScore)
        {
            Dictionary<string, int> dictionaryScores = null;
            bool bResult = BWCServiceController.Call<MibeNo.IScoringManager>(m => dictionaryScores = GetScores(m.GetInterfaceScores), true);
            List<INetworkInterfaceInfo> listNetworkInterfaceInfo = new NetworkManager().GetNetworkInterfaceInfoList();
            dictionaryNetworkInterfaceInfoToScore = bResult ? listNetworkInterfaceInfo.Where(x => dictionaryScores.ContainsKey(x.MACAddress)).ToDictionary(x => x, x => dictionaryScores[x.MACAddress]) : new Dictionary<INetworkInterfaceInfo, int>();
            return bResult;
        }

        public bool GetAvailableAccessPointScores(out Dictionary<IAccessPointInfo, Int32> dictionaryAccessPointInfoToScore)
        {
            Dictionary<string, int> dictionaryScores = null;
            List<IAccessPointInfo> listAccessPointInfo = null;
            bool bResult = BWCServiceController.Call<MibeNo.IScoringManager>(m => dictionaryScores = GetScores(m.GetAccessPointScores), true)
                           && new NetworkManager().GetAvailableAccessPointList(out listAccessPointInfo);
            dictionaryAccessPointInfoToScore = new Dictionary<IAccessPointInfo, int>();
            if (bResult)
            {
                foreach (IAccessPointInfo accessPointInfo in listAccessPointInfo.Where(x => dictionaryScores.ContainsKey(x.BSSID)))
                {
                    dictionaryAccessPointInfoToScore[accessPointInfo] = dictionaryScores[accessPointInfo.BSSID];
                }
            }
            return bResult;
        }

        private delegate void GetScoresCall(out string[] strKey, out int[] iScore);

        private static Dictionary<string, int> GetScores(GetScoresCall getScores)
        {
            getScores(out string[] strKey, out int[] iScore);
            Dictionary<string, int> dictionaryScores = new Dictionary<string, int>();
            for (int i = 0; i < strKey.Length; i++)
            {
                dictionaryScores[strKey[i]] = iScore[i];
            }
            return dictionaryScores;
        }
    }
}
