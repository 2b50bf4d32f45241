/*
 * Chooses the price source, market data or a B-book quote, with localized names.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum PricingMethod
    {
        [Display(Name = "PricingMethod_MarketData", ResourceType = typeof(EnumResources))]
        MarketData,

        /// <summary>
        /// Display key PricingMethod_Quote labels the BBookQuote member.
        /// </summary>
        [Display(Name = "PricingMethod_Quote", ResourceType = typeof(EnumResources))]
        BBookQuote,
    }
}
