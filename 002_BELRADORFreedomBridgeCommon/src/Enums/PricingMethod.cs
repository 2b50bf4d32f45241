/*
 * Defines three pricing methods with explicit values None = 0, MarketData = 1 and Quote = 2,
 * labelled through EnumResources keys. None is the default of an unset field.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum PricingMethod
    {
        [Display(Name = "PricingMethod_None", ResourceType = typeof(EnumResources))]
        None = 0,

        [Display(Name = "PricingMethod_MarketData", ResourceType = typeof(EnumResources))]
        MarketData = 1,

        [Display(Name = "PricingMethod_Quote", ResourceType = typeof(EnumResources))]
        Quote = 2
    }
}
