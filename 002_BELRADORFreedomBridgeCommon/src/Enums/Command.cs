/*
 * Defines eight commands with implicit values in declaration order, from Buy = 0 through Credit =
 * 7, each labelled by an EnumResources key.
 */
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum Command
    {
        [Display(Name = "Command_Buy", ResourceType = typeof(EnumResources))]
        Buy,

        [Display(Name = "Command_BuyLimit", ResourceType = typeof(EnumResources))]
        BuyLimit,

        [Display(Name = "Command_BuyStop", ResourceType = typeof(EnumResources))]
        BuyStop,

        /// <summary>
        /// No value is written out, so Sell is 3 only by its position; inserting a member above it
        /// would renumber it and every member after it.
        /// </summary>
        [Display(Name = "Command_Sell", ResourceType = typeof(EnumResources))]
        Sell,

        [Display(Name = "Command_SellLimit", ResourceType = typeof(EnumResources))]
        SellLimit,

        [Display(Name = "Command_SellStop", ResourceType = typeof(EnumResources))]
        SellStop,

        [Display(Name = "Command_Balance", ResourceType = typeof(EnumResources))]
        Balance,

        [Display(Name = "Command_Credit", ResourceType = typeof(EnumResources))]
        Credit,
    }
}
