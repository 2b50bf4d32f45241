/*
 * Bit-flag set of order kinds, each shown under a localized name looked up in EnumResources.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    /// <summary>
    /// Values are distinct powers of two so they combine, e.g. Pending | StopLoss = 6; no member is
    /// zero, so an empty set prints as 0.
    /// </summary>
    [Flags]
    public enum OrdersControlType
    {
        [Display(Name = "OrdersControlType_Regular", ResourceType = typeof(EnumResources))]
        Regular = 1,

        [Display(Name = "OrdersControlType_Pending", ResourceType = typeof(EnumResources))]
        Pending = 2,

        [Display(Name = "OrdersControlType_StopLoss", ResourceType = typeof(EnumResources))]
        StopLoss = 4,

        [Display(Name = "OrdersControlType_TakeProfit", ResourceType = typeof(EnumResources))]
        TakeProfit = 8,

        [Display(Name = "OrdersControlType_Stopout", ResourceType = typeof(EnumResources))]
        Stopout = 16
    }
}
