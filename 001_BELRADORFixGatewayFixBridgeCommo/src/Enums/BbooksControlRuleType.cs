/*
 * Lists the two kinds of B-book control rule, exposure and order size, with localized display
 * names taken from EnumResources.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum BbooksControlRuleType
    {
        [Display(Name = "BbooksControlRuleType_Exposure", ResourceType = typeof(EnumResources))]
        Exposure,

        [Display(Name = "BbooksControlRuleType_OrderSize", ResourceType = typeof(EnumResources))]
        OrderSize
    }
}
