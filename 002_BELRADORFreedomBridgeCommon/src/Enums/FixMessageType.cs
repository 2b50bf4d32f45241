/*
 * Defines twelve message kinds numbered 0 to 11 by position; these numbers are not the codes
 * carried in tag 35.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum FixMessageType
    {
        Logon,
        Logout,
        Heartbeat,
        MarketDataRequest,
        NewOrder,
        ResendRequest,
        TestRequest,
        ExecutionReport,
        MarketDataSnapshotFullRefresh,
        RejectMessage,
        QuoteRequest,
        Quote
    }
}
