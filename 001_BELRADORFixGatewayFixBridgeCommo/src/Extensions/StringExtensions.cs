/*
 * Adds a Contains that takes a StringComparison, built on IndexOf; an empty part is found at 0, so
 * it returns true.
 */
using System;

namespace BELRADOR.FixGateway.FixBridge.Common.Extensions
{
    public static class StringExtensions
    {
        public static bool Contains(this string value, string part, StringComparison comparison)
        {
            return value.IndexOf(part, comparison) >= 0;
        }
    }
}
