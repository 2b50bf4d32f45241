/*
 * Defines five reset schedule kinds with explicit values None = 0, Daily = 1, Weekly = 2, Date = 3
 * and Day = 4, each labelled from an EnumResources key. None is also what an unset field holds.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum MsgSeqNumResetingType
    {
        [Display(Name = "MsgSeqNumResetingType_None", ResourceType = typeof(EnumResources))]
        None = 0,

        [Display(Name = "MsgSeqNumResetingType_Daily", ResourceType = typeof(EnumResources))]
        Daily = 1,

        [Display(Name = "MsgSeqNumResetingType_Weekly", ResourceType = typeof(EnumResources))]
        Weekly = 2,

        [Display(Name = "MsgSeqNumResetingType_Date", ResourceType = typeof(EnumResources))]
        Date = 3,

        [Display(Name = "MsgSeqNumResetingType_Day", ResourceType = typeof(EnumResources))]
        Day = 4
    }
}
