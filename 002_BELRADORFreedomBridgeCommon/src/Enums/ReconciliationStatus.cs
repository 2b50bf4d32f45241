/*
 * Defines five statuses labelled through EnumResources keys. Only Confirmed has an explicit value,
 * 0, and the rest follow by position as 1 through 4.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum ReconciliationStatus
    {
        [Display(Name = "ReconciliationStatus_Confirmed", ResourceType = typeof(EnumResources))]
        Confirmed = 0,

        [Display(Name = "ReconciliationStatus_Rejected", ResourceType = typeof(EnumResources))]
        Rejected,

        [Display(Name = "ReconciliationStatus_NotConnected", ResourceType = typeof(EnumResources))]
        NotConnected,

        /// <summary>
        /// OK is 3 purely by position, so inserting a member above it renumbers both it and
        /// MatchingOrder.
        /// </summary>
        [Display(Name = "ReconciliationStatus_OK", ResourceType = typeof(EnumResources))]
        OK,

        [Display(Name = "ReconciliationStatus_MatchingOrder", ResourceType = typeof(EnumResources))]
        MatchingOrder
    }
}
