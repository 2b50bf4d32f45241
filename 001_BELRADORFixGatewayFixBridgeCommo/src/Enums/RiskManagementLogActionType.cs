/*
 * Actions risk management records in its log: blocked, delay applied, slippage applied, or sent to
 * the LP, with localized display names.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum RiskManagementLogActionType
    {
        [Display(Name = "RiskManagementLogActionType_Blocked", ResourceType = typeof(EnumResources))]
        Blocked,

        [Display(Name = "RiskManagementLogActionType_DelayApplied", ResourceType = typeof(EnumResources))]
        DelayApplied,

        [Display(Name = "RiskManagementLogActionType_SlippageApplied", ResourceType = typeof(EnumResources))]
        SlippageApplied,

        [Display(Name = "RiskManagementLogActionType_SendedToLP", ResourceType = typeof(EnumResources))]
        SendedToLP
    }

}
