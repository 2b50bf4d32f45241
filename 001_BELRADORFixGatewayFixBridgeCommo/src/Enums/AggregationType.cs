/*
 * Names the ways quotes can be aggregated, by best spread, best bid, best ask or both, with
 * display labels looked up by key in EnumResources.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum AggregationType
    {
        [Display(Name = "AggregationType_BestSpread", ResourceType = typeof(EnumResources))]
        BestSpread = 0,
        [Display(Name = "AggregationType_BestBid", ResourceType = typeof(EnumResources))]
        BestBid = 1,
        [Display(Name = "AggregationType_BestAsk", ResourceType = typeof(EnumResources))]
        BestAsk = 2,
        [Display(Name = "AggregationType_BestBidAsk", ResourceType = typeof(EnumResources))]
        BestBidAsk = 3
    }
}
