/*
 * Serializable data-contract log entry holding a timestamp, a connection name and message text.
 */
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects {
    [DataContract]
    public class FixLogItem {
        [DataMember]
        public System.DateTime DateTime { get; set; }
        [DataMember]
        public string Connection { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
