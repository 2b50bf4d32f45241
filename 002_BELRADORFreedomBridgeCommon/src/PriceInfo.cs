/*
 * Serializable bid and ask quote for one symbol at a given time.
 */
using System;

namespace BELRADOR.FreedomBridge.Common
{
	[Serializable]
	public class PriceInfo
	{
		public double Ask
		{ set; get; }

		public double Bid
		{ set; get; }

		public string Symbol
		{ set; get; }

		public DateTime Time
		{ set; get; }

		public override string ToString()
		{
			// Yields the symbol, then Bid and Ask, with default number formatting.
			return this.Symbol + " Bid: " + this.Bid.ToString() + " Ask: " + this.Ask.ToString();
		}
	}
}
