using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Open size of one symbol and side, on one connection
    /// </summary>
    [DataContract]
    public class ExposureItem
    {
        [DataMember]
        public string Symbol { get; set; }

        [DataMember]
        public Side Side { get; set; }

        [DataMember]
        public double Size { get; set; }

        [DataMember]
        public string Connection { get; set; }
    }
}
