/*
 * Matches a name against a comma- or semicolon-separated list of wildcard patterns. Matching
 * ignores case and must cover the whole input. Each '*' becomes '.*', and a pattern that starts
 * with '!' excludes instead of including.
 */
using System;
using System.Text.RegularExpressions;

namespace BELRADOR.FreedomBridge.Common
{
    public static class AsteriskRegex
    {
        public static bool Match(string input, string pattern)
        {
            var patterns = pattern.Split(new char[] { ',', ';' });
            bool result = false;
            foreach (var p in patterns)
            {
                var actualp = p.Replace("*", ".*").Trim();
                if (!String.IsNullOrEmpty(actualp))
                {
                    var exclude = false;
                    if (actualp.StartsWith("!"))
                    {
                        exclude = true;
                        actualp = actualp.TrimStart(new char[] { '!' });
                    }
                    var match = Regex.IsMatch(input, "^" + actualp + "$", RegexOptions.IgnoreCase);
                    // Any matching exclusion wins at once, whatever its position. For
                    // "EUR*;!EURUSD", EURGBP gives true but EURUSD gives false, and a list made
                    // only of exclusions never gives true.
                    if (exclude && match)
                        return false;
                    result |= match;
                }
            }
            return result;
        }
    }
}
