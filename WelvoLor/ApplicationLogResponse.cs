/*
 * Data contract for a reply that holds a status string, a numeric code and log text.
 */
using System.Runtime.Serialization;

namespace WelvoLor
{
    [DataContract]
    class ApplicationLogResponse
    {
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public int code { get; set; }
        [DataMember]
        public string log { get; set; }
    }
}
