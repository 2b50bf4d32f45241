/*
 * A data contract carrying an array of trade history items alongside a HasMoreItems flag.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    using System.Runtime.Serialization;

    [DataContract]
    public class TradeHistory
    {
        [DataMember]
        public TradeHistoryItem[] Items { get; set; }

        [DataMember]
        public bool HasMoreItems { get; set; }
    }
}
