/*
 * Defines five actions with explicit values 0 through 4, each labelled through an EnumResources
 * key.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum BbooksControlActionType
    {
        [Display(Name = "BbooksControlActionType_Process", ResourceType = typeof(EnumResources))]
        Process = 0,

        [Display(Name = "BbooksControlActionType_Block", ResourceType = typeof(EnumResources))]
        Block = 1,

        [Display(Name = "BbooksControlActionType_SendToLP", ResourceType = typeof(EnumResources))]
        SendToLP = 2,

        /// <summary>
        /// None is 3 rather than 0, so an unset field of this type holds the default 0 and reads as
        /// Process, not None.
        /// </summary>
        [Display(Name = "BbooksControlActionType_None", ResourceType = typeof(EnumResources))]
        None = 3,

        [Display(Name = "BbooksControlActionType_RouteTo", ResourceType = typeof(EnumResources))]
        RouteTo = 4
    }
}
