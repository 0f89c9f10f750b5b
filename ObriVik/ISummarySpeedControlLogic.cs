using ZaldeLio;
using System.Collections.Generic;

namespace ObriVik
{
    /// <summary>
    /// Interface to allow control-dependent classes to update their business logic based on polled data
    /// </summary>
    internal interface ISummarySpeedControlLogic
    {
        /// <summary>
        /// Name of the network whose speed is summarised.
        /// </summary>
        string NetworkToSummarize
        {
            get;
            set;
        }

        void UpdateData();

        /// <summary>
        /// Takes the connected networks from the caller in place of reading them again.
        /// </summary>
        void UpdateData(List<INetworkInfo> listNetworkInfoConnected);

        void UpdateUI();
    }
}
