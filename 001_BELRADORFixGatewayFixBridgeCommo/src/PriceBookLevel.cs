/*
 * One book level pairing a bid price and size with an ask price and size; PriceBookBuilder fills a
 * side with no quote with zeros.
 */
using System.ServiceModel;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common
{
    public class PriceBookLevel
    {

        public double Bid { get; set; }

        public double BidSize { get; set; }

        public double Ask { get; set; }

        public double AskSize { get; set; }

    }
}
