/*
 * Outcomes recorded in a risk management log entry, from Blocked and SendedToLP to an applied
 * delay or slippage, each with a localized display name.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum RiskManagementLogActionType
    {
        /// <summary>
        /// Blocked is zero, so an action field that is never set reads as Blocked.
        /// </summary>
        [Display(Name = "RiskManagementLogActionType_Blocked", ResourceType = typeof(EnumResources))]
        Blocked = 0,

        [Display(Name = "RiskManagementLogActionType_SendedToLP", ResourceType = typeof(EnumResources))]
        SendedToLP = 1,

        [Display(Name = "RiskManagementLogActionType_DelayApplied", ResourceType = typeof(EnumResources))]
        DelayApplied = 2,

        [Display(Name = "RiskManagementLogActionType_SlippageApplied", ResourceType = typeof(EnumResources))]
        SlippageApplied = 3
    }
}
