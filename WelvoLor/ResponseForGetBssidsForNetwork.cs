/*
 * Data contract for a reply that holds a status and a code alongside an array of bssids strings.
 */
using System.Runtime.Serialization;

namespace WelvoLor
{
    [DataContract]
    class ResponseForGetBssidsForNetwork
    {
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public int code { get; set; }
        /// <summary>
        /// Read from and written to the "response" key.
        /// </summary>
        [DataMember(Name = "response")]
        public string[] bssids { get; set; }
    }
}
