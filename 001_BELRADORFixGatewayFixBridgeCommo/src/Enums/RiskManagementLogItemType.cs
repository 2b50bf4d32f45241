/*
 * Says which control produced a risk-management log entry, orders control or B-books control,
 * numbered 0 and 1 with localized display names.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum RiskManagementLogItemType
    {
        [Display(Name = "RiskManagementLogItemType_OrdersControl", ResourceType = typeof(EnumResources))]
        OrdersControl,
        [Display(Name = "RiskManagementLogItemType_BBooksControl", ResourceType = typeof(EnumResources))]
        BBooksControl
    }
}
