// Stand-in for the trading-bridge server (see README): how both services filter the rows of the
// data file by the contract's parameters, newest first, and build the filter lists from them.
using System;
using System.Collections.Generic;
using System.Linq;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.BridgeServer
{
    internal static class Filters
    {
        /// <summary>
        /// An empty or null filter lets every value through; names compare without case.
        /// </summary>
        internal static bool Matches(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || string.Equals(value, filter, StringComparison.OrdinalIgnoreCase);
        }

        internal static bool InPeriod(DateTime value, DateTime? start, DateTime? end)
        {
            return (!start.HasValue || value >= start.Value) && (!end.HasValue || value <= end.Value);
        }

        /// <summary>
        /// An empty mask matches everything; otherwise the masks of AsteriskRegex apply.
        /// </summary>
        internal static bool MatchesMask(string value, string mask)
        {
            return string.IsNullOrEmpty(mask) || AsteriskRegex.Match(value ?? string.Empty, mask);
        }

        /// <summary>
        /// The newest itemsCount rows; hasMoreItems tells that more rows matched.
        /// </summary>
        internal static T[] Newest<T>(IEnumerable<T> items, Func<T, DateTime> dateTime, int itemsCount, out bool hasMoreItems)
        {
            var sorted = items.OrderByDescending(dateTime).ToList();
            hasMoreItems = sorted.Count > itemsCount;
            return sorted.Take(Math.Max(itemsCount, 0)).ToArray();
        }

        internal static string[] Names(IEnumerable<string> values)
        {
            return values.Where(v => !string.IsNullOrEmpty(v)).Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(v => v).ToArray();
        }

        /// <summary>
        /// A FIX log row that holds no FIX message (which begins with the 8= tag) is an exception.
        /// </summary>
        internal static FixLog FixLog(IEnumerable<FixLogItem> items, int itemsCount, string connection, DateTime? startDateTime,
            DateTime? endDateTime, string message, bool includeExceptions)
        {
            bool hasMoreItems;
            var rows = items.Where(i => Matches(i.Connection, connection) && InPeriod(i.DateTime, startDateTime, endDateTime)
                && (string.IsNullOrEmpty(message) || (i.Message ?? string.Empty).IndexOf(message, StringComparison.OrdinalIgnoreCase) >= 0)
                && (includeExceptions || (i.Message ?? string.Empty).StartsWith("8=")));

            return new FixLog { Items = Newest(rows, i => i.DateTime, itemsCount, out hasMoreItems), HasMoreItems = hasMoreItems };
        }

        internal static RiskManagementLog RiskManagementLog(IEnumerable<RiskManagementLogItem> items, int itemsCount, DateTime? startDateTime,
            DateTime? endDateTime, string symbol, BELRADOR.FreedomBridge.Common.Enums.RiskManagementLogActionType? action, string ruleName)
        {
            bool hasMoreItems;
            var rows = items.Where(i => InPeriod(i.DateTime, startDateTime, endDateTime) && Matches(i.Symbol, symbol)
                && (!action.HasValue || i.Action == action.Value) && Matches(i.RuleName, ruleName));

            return new RiskManagementLog { Items = Newest(rows, i => i.DateTime, itemsCount, out hasMoreItems), HasMoreItems = hasMoreItems };
        }
    }
}
