using System;
using System.ComponentModel.DataAnnotations;

namespace BELRADOR.FreedomBridge.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The name of the member's Display attribute, read from its resource; the member's own
        /// name when it has none.
        /// </summary>
        public static string DisplayName(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var display = field == null ? null : (DisplayAttribute)Attribute.GetCustomAttribute(field, typeof(DisplayAttribute));
            return display == null ? value.ToString() : display.GetName();
        }
    }
}
