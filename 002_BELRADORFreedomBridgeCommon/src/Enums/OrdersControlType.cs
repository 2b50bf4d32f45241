/*
 * Defines a [Flags] set whose members are distinct powers of two, so order kinds combine bitwise.
 * For example, Regular | StopLoss is 1 + 4 = 5, and HasFlag tests a single bit.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    [Flags]
    public enum OrdersControlType
    {
        /// <summary>
        /// No member has the value 0, so an empty combination has no name and formats as "0".
        /// </summary>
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
