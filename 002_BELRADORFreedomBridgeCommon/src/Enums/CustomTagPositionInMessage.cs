/*
 * Defines two positions, Begin = 0 and End = 1, by declaration order.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum CustomTagPositionInMessage
    {
        Begin,
        End
    }
}
