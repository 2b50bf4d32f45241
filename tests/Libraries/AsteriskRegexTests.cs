/*
 * Checks that AsteriskRegex.Match accepts comma- or semicolon-separated asterisk patterns, where a
 * leading exclamation mark excludes a name.
 */
using BELRADOR.FreedomBridge.Common;
using Xunit;

namespace BELRADOR.Tests.Libraries
{
    public class AsteriskRegexTests
    {
        [Fact]
        public void MatchesPatternsAndExcludesWithExclamationMark()
        {
            Assert.True(AsteriskRegex.Match("EURGBP", "EUR*,!EURUSD"));
            Assert.False(AsteriskRegex.Match("EURUSD", "EUR*;!EURUSD"));
            // The lower-case name still matches, and the space after the comma does no harm.
            Assert.True(AsteriskRegex.Match("gbpusd", "EUR*, GBP*"));
            // A pattern must match from the first character of the name, so a prefix before EUR
            // fails.
            Assert.False(AsteriskRegex.Match("XEURUSD", "EUR*"));
        }
    }
}
