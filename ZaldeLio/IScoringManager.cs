/*
 * Declares score lookups that map network interfaces or available access points to integer scores.
 */
using System;
using System.Collections.Generic;

namespace ZaldeLio
{
    public interface IScoringManager
    {
        bool GetInterfaceScores(out Dictionary<INetworkInterfaceInfo, Int32> dictionaryNetworkInterfaceInfoToScore);
        bool GetAvailableAccessPointScores(out Dictionary<IAccessPointInfo, Int32> dictionaryAccessPointInfoToScore);
    }
}
