/*
 * Lists what a B-book control rule can do: process, block or send to LP, each labelled through an
 * EnumResources display key.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum BbooksControlActionType
    {
        [Display(Name = "BbooksControlActionType_Process", ResourceType = typeof(EnumResources))]
        Process,

        [Display(Name = "BbooksControlActionType_Block", ResourceType = typeof(EnumResources))]
        Block,

        [Display(Name = "BbooksControlActionType_SendToLP", ResourceType = typeof(EnumResources))]
        SendToLP
    }
}
