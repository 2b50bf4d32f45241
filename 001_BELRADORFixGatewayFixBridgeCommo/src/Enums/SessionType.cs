/*
 * Distinguishes the main session from the trading session; Main is 0 and the default, with display
 * names from EnumResources.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum SessionType
    {
        [Display(Name = "SessionType_Main", ResourceType = typeof(EnumResources))]
        Main,

        [Display(Name = "SessionType_Trading", ResourceType = typeof(EnumResources))]
        Trading,

    }

}
