using System;
using System.Runtime.Serialization;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Server's API version and current time, read on connect
    /// </summary>
    [DataContract]
    public class ServerInfo
    {
        [DataMember]
        public int ApiVersion { get; set; }

        [DataMember]
        public DateTime Time { get; set; }
    }
}
