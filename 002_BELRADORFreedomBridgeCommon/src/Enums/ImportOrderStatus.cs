/*
 * Defines eight import outcomes with explicit values 0 through 7, each labelled through an
 * EnumResources key. None = 0 is also what an unset field holds.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum ImportOrderStatus
    {
        [Display(Name = "ImportOrderStatus_None", ResourceType = typeof(EnumResources))]
        None = 0,

        [Display(Name = "ImportOrderStatus_Ignored", ResourceType = typeof(EnumResources))]
        Ignored = 1,

        [Display(Name = "ImportOrderStatus_Imported", ResourceType = typeof(EnumResources))]
        Imported = 2,

        [Display(Name = "ImportOrderStatus_Error", ResourceType = typeof(EnumResources))]
        Error = 3,

        [Display(Name = "ImportOrderStatus_Rejected", ResourceType = typeof(EnumResources))]
        Rejected = 4,

        [Display(Name = "ImportOrderStatus_Processing", ResourceType = typeof(EnumResources))]
        Processing = 5,

        [Display(Name = "ImportOrderStatus_NotConnected", ResourceType = typeof(EnumResources))]
        NotConnected = 6,

        /// <summary>
        /// The values are written out, so a new status belongs at 8 or above; reusing a number
        /// would change how stored statuses read.
        /// </summary>
        [Display(Name = "ImportOrderStatus_InternalError", ResourceType = typeof(EnumResources))]
        InternalError = 7
    }
}
