/*
 * Defines Open = 1 and Close = 2, labelled from EnumResources keys; starting at 1 leaves the
 * default 0 without a name.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum TradeHistoryStatus
    {
        [Display(Name = "TradeHistoryStatus_Open", ResourceType = typeof(EnumResources))]
        Open = 1,

        [Display(Name = "TradeHistoryStatus_Close", ResourceType = typeof(EnumResources))]
        Close = 2
    }
}
