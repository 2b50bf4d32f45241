/*
 * Splits positions into A-book and B-book; ABooks is 0 and the default.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Enums
{
    public enum MT5PositionType
    {
        ABooks = 0,
        BBooks = 1
    }
}
