/*
 * Bit-flag enum of trade actions whose display names come from EnumResources keys; Open and Close
 * sit on separate bits, so Open | Close equals 3.
 */
using System;
using System.ComponentModel.DataAnnotations;
using BELRADOR.FreedomBridge.Common.Resources;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    [Flags]
    public enum ActionType
    {
        [Display(Name = "ActionType_Open", ResourceType = typeof(EnumResources))]
        Open = 1,
        [Display(Name = "ActionType_Close", ResourceType = typeof(EnumResources))]
        Close = 2,
    }
}
