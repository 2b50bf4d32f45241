/*
 * Says whether a custom tag goes at the beginning (0) or the end (1) of a message, with display
 * names from EnumResources.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum CustomTagPositionInMessage
    {
        [Display(Name = "CustomTagPositionInMessage_Begin", ResourceType = typeof(EnumResources))]
        Begin = 0,

        [Display(Name = "CustomTagPositionInMessage_End", ResourceType = typeof(EnumResources))]
        End = 1
    }
}
