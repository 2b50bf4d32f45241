/*
 * Liquidity-provider link state; Disconnected is 0 and the default, Connected is 3.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum LPConnectionState
    {
        Disconnected = 0,
        QuoteSessionConnected = 1,
        TradingSessionConnected = 2,
        Connected = 3
    }
}
