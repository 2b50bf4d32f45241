/*
 * Forwards variable-name lookup, null-argument checks and null-safe ToString to the common
 * library's ObjectExtensions. Each result and exception comes from there unchanged.
 */
using System;
using System.Linq.Expressions;
using CommonObjectExtensions = BELRADOR.FreedomBridge.Common.Extensions.ObjectExtensions;

namespace BELRADOR.FixGateway.FixBridge.Common.Extensions
{
    /// <summary>
    /// The same calls as BELRADOR.FreedomBridge.Common.Extensions, for this library's callers
    /// </summary>
    public static class ObjectExtensions
    {
        public static string GetVariableName<T>(Expression<Func<T>> expression)
        {
            return CommonObjectExtensions.GetVariableName(expression);
        }

        /// <summary>
        /// Throws ArgumentNullException carrying name when value is null.
        /// </summary>
        public static void CheckArgumentNull<T>(this T value, string name) where T : class
        {
            CommonObjectExtensions.CheckArgumentNull(value, name);
        }

        /// <summary>
        /// A null value gives the text "&lt;null&gt;".
        /// </summary>
        public static string ToStringOrNullString(this object value)
        {
            return CommonObjectExtensions.ToStringOrNullString(value);
        }
    }
}
