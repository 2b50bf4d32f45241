/*
 * Defines four update modes by position, from Normal = 0 through Delete = 3.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum TradeUpdateMode
    {
        Normal,
        Activate,
        Close,
        Delete
    }
}
