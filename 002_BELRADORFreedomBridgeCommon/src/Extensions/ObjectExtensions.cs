/*
 * Helpers for argument checks and output: member names read from expressions,
 * ArgumentNullException guards and a null-safe ToString.
 */
using System;
using System.Linq.Expressions;

namespace BELRADOR.FreedomBridge.Common.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Returns the name of the variable, field or property that the expression reads.
        /// </summary>
        public static string GetVariableName<T>(Expression<Func<T>> expression)
        {
            // The cast throws InvalidCastException when the body is not a plain member access, for
            // example a method call.
            return ((MemberExpression)expression.Body).Member.Name;
        }

        public static void CheckArgumentNull<T>(this T value, string name) where T : class
        {
            if (value == null)
            {
                throw new ArgumentNullException(name);
            }
        }

        public static void CheckArgumentNull<T>(this T value, Expression<Func<T>> expression) where T : class
        {
            // Lets a caller write value.CheckArgumentNull(() => value), so the reported name comes
            // from the expression rather than from a literal.
            value.CheckArgumentNull(GetVariableName(expression));
        }

        public static string ToStringOrNullString(this object value)
        {
            // Lets a null be logged or shown without a NullReferenceException.
            return value == null ? "<null>" : value.ToString();
        }
    }
}
