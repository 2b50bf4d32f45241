/*
 * Ordered logging levels from None to CallTrace, each with a localized display name.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FixGateway.FixBridge.Common.Resources;

namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum DebugLevel
    {
        [Display(Name = "DebugLevel_None", ResourceType = typeof(EnumResources))]
        None,

        [Display(Name = "DebugLevel_Error", ResourceType = typeof(EnumResources))]
        Error,

        [Display(Name = "DebugLevel_Warning", ResourceType = typeof(EnumResources))]
        Warning,

        [Display(Name = "DebugLevel_Information", ResourceType = typeof(EnumResources))]
        Information,

        [Display(Name = "DebugLevel_CallTrace", ResourceType = typeof(EnumResources))]
        CallTrace
    }
}
