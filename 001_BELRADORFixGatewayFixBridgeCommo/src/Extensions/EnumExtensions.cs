/*
 * Thin extensions for this library's enums. DisplayName passes any enum to the common library's
 * lookup, and IsBuy tests a Side for Buy.
 */
using System;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using CommonEnumExtensions = BELRADOR.FreedomBridge.Common.Extensions.EnumExtensions;

namespace BELRADOR.FixGateway.FixBridge.Common.Extensions
{
    public static class EnumExtensions
    {
        public static string DisplayName(this Enum value)
        {
            return CommonEnumExtensions.DisplayName(value);
        }

        public static bool IsBuy(this Side side)
        {
            return side == Side.Buy;
        }
    }
}
