/*
 * Buy = 1 and Sell = 2 match the FIX Side (tag 54) codes.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum Sides
    {
        Buy = 1,
        Sell = 2
    }
}
