/*
 * Schedule for resetting message sequence numbers: None, Daily or Weekly, stored as 0, 1 and 2,
 * with localized display names.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum MsgSeqNumResetingType
    {
        [Display(Name = "MsgSeqNumResetingType_None", ResourceType = typeof(EnumResources))]
        None = 0,
        [Display(Name = "MsgSeqNumResetingType_Daily", ResourceType = typeof(EnumResources))]
        Daily = 1,
        [Display(Name = "MsgSeqNumResetingType_Weekly", ResourceType = typeof(EnumResources))]
        Weekly = 2
    }
}
