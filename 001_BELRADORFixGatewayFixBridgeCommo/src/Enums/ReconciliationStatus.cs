/*
 * Outcome of reconciliation: not connected, confirmed or rejected, with NotConnected as 0 and so
 * the default; display names come from EnumResources.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum ReconciliationStatus
    {
        [Display(Name = "ReconciliationStatus_NotConnected", ResourceType = typeof(EnumResources))]
        NotConnected,
        [Display(Name = "ReconciliationStatus_Confirmed", ResourceType = typeof(EnumResources))]
        Confirmed,
        [Display(Name = "ReconciliationStatus_Rejected", ResourceType = typeof(EnumResources))]
        Rejected
    }
}
