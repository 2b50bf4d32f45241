/*
 * Fixes four named values at 0 through 3. Each Display attribute names a resource key that is
 * looked up on EnumResources, so the UI text comes from resources while the stored number stays as
 * written.
 */
using System.ComponentModel.DataAnnotations;
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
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
        BestBidAsk = 3,
    }
}
