/*
 * Main or trading session kind with localized names; numbering starts at 1, so a default value of
 * 0 matches neither member.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum SessionType
    {
        [Display(Name = "SessionType_Main", ResourceType = typeof(EnumResources))]
        Main = 1,

        [Display(Name = "SessionType_Trading", ResourceType = typeof(EnumResources))]
        Trading = 2
    }
}
