/*
 * Two ways to price, from market data or from a quote, with localized display names; MarketData is
 * zero and so the default.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum PricingMethod
    {
        [Display(Name = "PricingMethod_MarketData", ResourceType = typeof(EnumResources))]
        MarketData = 0,

        [Display(Name = "PricingMethod_Quote", ResourceType = typeof(EnumResources))]
        Quote = 1
    }
}
