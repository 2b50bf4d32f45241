/*
 * Which area a risk management log entry belongs to, BBooksControl or OrdersControl, with
 * localized display names; BBooksControl, being zero, is the default.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum RiskManagementLogItemType
    {
        [Display(Name = "RiskManagementLogItemType_BBooksControl", ResourceType = typeof(EnumResources))]
        BBooksControl = 0,

        [Display(Name = "RiskManagementLogItemType_OrdersControl", ResourceType = typeof(EnumResources))]
        OrdersControl = 1
    }
}
