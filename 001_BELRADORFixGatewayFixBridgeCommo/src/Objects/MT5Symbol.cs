using System.Runtime.Serialization;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Symbol defined on the MT5 server
    /// </summary>
    [DataContract]
    public class MT5Symbol
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Currency { get; set; }
    }
}
