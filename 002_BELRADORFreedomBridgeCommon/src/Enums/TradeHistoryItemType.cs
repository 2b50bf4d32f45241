/*
 * Values start at 1, so the default 0 names no member.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum TradeHistoryItemType
    {
        MT4 = 1,
        LP = 2
    }
}
