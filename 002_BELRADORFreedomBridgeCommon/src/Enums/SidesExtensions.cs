/*
 * Extension helpers for testing and flipping a Sides value.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public static class SidesExtensions
    {
		/// <summary>
		/// Any value other than Buy maps to Buy, not only Sell.
		/// </summary>
		public static Sides Opposite(this Sides side)
		{
			return side.IsBuy() ? Sides.Sell : Sides.Buy;
		}

		public static bool IsBuy(this Sides side)
		{
			return side == Sides.Buy;
		}

		public static bool IsSell(this Sides side)
		{
			return side == Sides.Sell;
		}
    }
}
