/*
 * Serializable pairing of a Symbol object with its multiplier and digit count.
 */
using System;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common
{
	[Serializable]
	public class PriceInstrumentData
	{
		public double Multiply { get; set; }
		public Symbol Symbol { get; set; }
		public int Digits { get; set; }
	}
}
