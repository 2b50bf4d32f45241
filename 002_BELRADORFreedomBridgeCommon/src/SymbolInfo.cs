/*
 * Serializable symbol settings as plain read-write properties: name, group, multiplier, spread,
 * volume, currency, security group, digit count and point size.
 */
using System;

namespace BELRADOR.FreedomBridge.Common
{
    [Serializable]
    public class SymbolInfo
    {
        public string Name
        { set; get; }

        public string Group
        { set; get; }

        public double Multiply
        { set; get; }

        public int Spread
        { set; get; }

        public double Volume
        { set; get; }

		public string Currency
		{ set; get; }

        public int SecurityGroup
        { set; get; }

		public int Digits
		{ set; get; }

		public double Point
		{ set; get; }
    }
}
