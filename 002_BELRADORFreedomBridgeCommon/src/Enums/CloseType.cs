/*
 * Defines three close reasons with implicit values 0, 1 and 2.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum CloseType
    {
        StopLoss,
        TakeProfit,
        StopOut
    }
}
