/*
 * Data contracts for a reply with a status and a code, whose response object wraps a list of
 * NetworkContext entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WelvoLor
{
    [DataContract]
    class ResponseForGetConnectionHistory
    {
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public int code { get; set; }
        /// <summary>
        /// Bound to the "response" key.
        /// </summary>
        [DataMember(Name = "response")]
        public ConnectionHistoryObj historyObj { get; set; }
    }

    [DataContract]
    class ConnectionHistoryObj
    {
        /// <summary>
        /// Bound to the "AllHistoryCtx" key.
        /// </summary>
        [DataMember(Name = "AllHistoryCtx")]
        public List<NetworkContext> listctxs { get; set; }
    }
}
