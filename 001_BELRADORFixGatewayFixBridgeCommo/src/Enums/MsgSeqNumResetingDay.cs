/*
 * Weekday on which message sequence numbers are reset, with None for no day; each member has a
 * localized display name.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum MsgSeqNumResetingDay
    {
        [Display(Name = "MsgSeqNumResetingDay_None", ResourceType = typeof(EnumResources))]
        None,
        [Display(Name = "MsgSeqNumResetingDay_Sunday", ResourceType = typeof(EnumResources))]
        Sunday,
        [Display(Name = "MsgSeqNumResetingDay_Monday", ResourceType = typeof(EnumResources))]
        Monday,
        [Display(Name = "MsgSeqNumResetingDay_Tuesday", ResourceType = typeof(EnumResources))]
        Tuesday,
        [Display(Name = "MsgSeqNumResetingDay_Wednesday", ResourceType = typeof(EnumResources))]
        Wednesday,
        [Display(Name = "MsgSeqNumResetingDay_Thursday", ResourceType = typeof(EnumResources))]
        Thursday,
        [Display(Name = "MsgSeqNumResetingDay_Friday", ResourceType = typeof(EnumResources))]
        Friday,
        [Display(Name = "MsgSeqNumResetingDay_Saturday", ResourceType = typeof(EnumResources))]
        Saturday
    }
}
