/*
 * Defines three connection kinds with positional values Trade = 0, Market = 1 and TradeMarket = 2,
 * and the last is its own value rather than a combination of the other two.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum ConnectionType
    {
        [Display(Name = "ConnectionType_Trade", ResourceType = typeof(EnumResources))]
        Trade,

        [Display(Name = "ConnectionType_Market", ResourceType = typeof(EnumResources))]
        Market,

        [Display(Name = "ConnectionType_TradeMarket", ResourceType = typeof(EnumResources))]
        TradeMarket
    }
}
