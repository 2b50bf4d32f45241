/*
 * Defines four import actions with explicit values 0 through 3, each labelled by an EnumResources
 * key. None = 0 is also the default of an unset field, and a new action would take 4.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum ImportOrdersAction
    {
        [Display(Name = "ImportOrdersAction_None", ResourceType = typeof(EnumResources))]
        None = 0,

        [Display(Name = "ImportOrdersAction_Bind", ResourceType = typeof(EnumResources))]
        Bind = 1,

        [Display(Name = "ImportOrdersAction_OpenAndBind", ResourceType = typeof(EnumResources))]
        OpenAndBind = 2,

        [Display(Name = "ImportOrdersAction_BindVirtualDealer", ResourceType = typeof(EnumResources))]
        BindVirtualDealer = 3
    }
}
