/*
 * Buy and sell as single-bit flags with localized display names.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    /// <summary>
    /// With Buy = 1 and Sell = 2, Buy | Sell gives 3, a value with both bits set.
    /// </summary>
    [System.Flags]
    public enum Command
    {
        [Display(Name = "Command_Buy", ResourceType = typeof(EnumResources))]
        Buy = 1,
        [Display(Name = "Command_Sell", ResourceType = typeof(EnumResources))]
        Sell = 2
    }
}
