/*
 * A serializable record of one trade holding the client-side side, size and price next to the
 * liquidity provider's side, size and price, plus execution times and the connection used.
 * DataContract and DataMember mark which members are serialized; the computed PriceFormat and
 * execution-millisecond properties carry no DataMember and are rebuilt from serialized fields.
 * ToString reflects over every public property to produce a one-line dump for logging.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    [DataContract]
    public class TradeHistoryItem
    {
        [DataMember]
        public Int64 Id { get; set; }

        [DataMember]
        public DateTime DateTime { get; set; }

        [DataMember]
        public string Symbol { get; set; }

        [DataMember]
        public UInt64 OrderId { get; set; }

        [DataMember]
        public Enums.Side? Side { get; set; }

        [DataMember]
        public double? Size { get; set; }

        [DataMember]
        public double? Price { get; set; }

        [DataMember]
        public bool Reverse { get; set; }

        [DataMember]
        public double Multiplier { get; set; }

        [DataMember]
        public Enums.Side? LPSide { get; set; }

        [DataMember]
        public double? LPSize { get; set; }

        [DataMember]
        public double? LPPrice { get; set; }

        [DataMember]
        public string Connection { get; set; }

        [DataMember]
        public byte PriceDigits { get; set; }

        /// <summary>
        /// Builds a numeric format string, e.g. PriceDigits 5 gives "N5", which formats a price
        /// with five decimals and group separators.
        /// </summary>
        public String PriceFormat
        {
            get { return String.Format("N{0}", PriceDigits); }
        }

        [DataMember]
        public TimeSpan? ExecutionTime { get; set; }

        public Double ExecutionMilliseconds
        {
            // Returns 0 when no execution time was recorded, so a zero reading can also mean a
            // missing time.
            get { return ExecutionTime == null ? 0 : ExecutionTime.Value.TotalMilliseconds; }
        }

        [DataMember]
        public TimeSpan? LPExecutionTime { get; set; }

        public Double LPExecutionMilliseconds
        {
            get { return LPExecutionTime == null ? 0 : LPExecutionTime.Value.TotalMilliseconds; }
        }

        [DataMember]
        public string ClOrdID { get; set; }

        public override string ToString()
        {
            var builder = new StringBuilder();
            var type = GetType();
            // Id is written first and then skipped in the loop, together with IsEnabled and Order,
            // names this class does not declare, so in practice only Id is skipped.
            builder.AppendFormat("{0}: Id = {1}, ", type.Name, Id);
            PropertyInfo[] properties = type.GetProperties();
            for (int i = 0; i < properties.Length; i++)
            {
                var pi = properties[i];
                if (pi.Name != "Id" && pi.Name != "IsEnabled" && pi.Name != "Order")
                {
                    builder.AppendFormat("{0} = {1}", pi.Name, pi.GetValue(this).ToStringOrNullString());
                    // A separator follows each written pair unless it is the last property
                    // GetProperties returned.
                    if (i < properties.Length - 1)
                    {
                        builder.AppendFormat(", ");
                    }
                }
            }
            return builder.ToString();
        }

    }
}
