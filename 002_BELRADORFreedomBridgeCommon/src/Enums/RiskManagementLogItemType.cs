/*
 * Defines three log item kinds with explicit values 0, 1 and 2 and EnumResources labels.
 * BBooksControl, being 0, is the default of an unset field.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum RiskManagementLogItemType
    {
        [Display(Name = "RiskManagementLogItemType_BBooksControl", ResourceType = typeof(EnumResources))]
        BBooksControl = 0,

        [Display(Name = "RiskManagementLogItemType_OrdersControl", ResourceType = typeof(EnumResources))]
        OrdersControl = 1,

        [Display(Name = "RiskManagementLogItemType_Order", ResourceType = typeof(EnumResources))]
        Order = 2
    }
}
