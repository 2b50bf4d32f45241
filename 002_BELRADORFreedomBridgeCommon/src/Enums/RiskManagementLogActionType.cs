/*
 * Defines four logged actions with explicit values from Blocked = 0 through SlippageApplied = 3,
 * each labelled through an EnumResources key. Blocked, as 0, is also the value an unset field
 * holds.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum RiskManagementLogActionType
    {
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
