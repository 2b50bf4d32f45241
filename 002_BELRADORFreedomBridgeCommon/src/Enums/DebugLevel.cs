/*
 * Defines five levels with explicit values rising from None = 0 to CallTrace = 4, so integer
 * comparison orders them as declared. Labels come from EnumResources keys, and None is also the
 * default of an unset field.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum DebugLevel
    {
        [Display(Name = "DebugLevel_None", ResourceType = typeof(EnumResources))]
        None = 0,

        [Display(Name = "DebugLevel_Error", ResourceType = typeof(EnumResources))]
        Error = 1,

        [Display(Name = "DebugLevel_Warning", ResourceType = typeof(EnumResources))]
        Warning = 2,

        [Display(Name = "DebugLevel_Information", ResourceType = typeof(EnumResources))]
        Information = 3,

        [Display(Name = "DebugLevel_CallTrace", ResourceType = typeof(EnumResources))]
        CallTrace = 4
    }
}
