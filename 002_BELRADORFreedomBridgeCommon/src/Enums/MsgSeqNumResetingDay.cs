/*
 * Defines days for a sequence number reset, with None = 0 and Sunday = 1 through Saturday = 7,
 * each labelled from an EnumResources key.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum MsgSeqNumResetingDay
    {
        [Display(Name = "MsgSeqNumResetingDay_None", ResourceType = typeof(EnumResources))]
        None = 0,

        /// <summary>
        /// These values sit one above System.DayOfWeek, where Sunday is 0. For example,
        /// DayOfWeek.Monday (1) corresponds to Monday (2), so converting between them needs an
        /// offset of one rather than a plain cast.
        /// </summary>
        [Display(Name = "MsgSeqNumResetingDay_Sunday", ResourceType = typeof(EnumResources))]
        Sunday = 1,

        [Display(Name = "MsgSeqNumResetingDay_Monday", ResourceType = typeof(EnumResources))]
        Monday = 2,

        [Display(Name = "MsgSeqNumResetingDay_Tuesday", ResourceType = typeof(EnumResources))]
        Tuesday = 3,

        [Display(Name = "MsgSeqNumResetingDay_Wednesday", ResourceType = typeof(EnumResources))]
        Wednesday = 4,

        [Display(Name = "MsgSeqNumResetingDay_Thursday", ResourceType = typeof(EnumResources))]
        Thursday = 5,

        [Display(Name = "MsgSeqNumResetingDay_Friday", ResourceType = typeof(EnumResources))]
        Friday = 6,

        [Display(Name = "MsgSeqNumResetingDay_Saturday", ResourceType = typeof(EnumResources))]
        Saturday = 7
    }
}
