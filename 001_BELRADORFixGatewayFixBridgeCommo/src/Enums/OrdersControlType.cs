/*
 * Kinds of order an orders control can apply to: regular, take-profit, stop-loss, pending and
 * stop-out, each with a localized display name.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum OrdersControlType
    {
        [Display(Name = "OrdersControlType_Regular", ResourceType = typeof(EnumResources))]
        Regular,

        [Display(Name = "OrdersControlType_TakeProfit", ResourceType = typeof(EnumResources))]
        TakeProfit,

        [Display(Name = "OrdersControlType_StopLoss", ResourceType = typeof(EnumResources))]
        StopLoss,

        [Display(Name = "OrdersControlType_Pending", ResourceType = typeof(EnumResources))]
        Pending,

        [Display(Name = "OrdersControlType_Stopout", ResourceType = typeof(EnumResources))]
        Stopout
    }
}
