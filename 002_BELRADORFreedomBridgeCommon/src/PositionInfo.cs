/*
 * Binary-serializable position snapshot kept in public fields, with the direction given by the
 * IsSell boolean rather than an enum, plus prices, times and charges.
 */
using System;

namespace BELRADOR.FreedomBridge.Common
{
	[Serializable]
	public class PositionInfo
	{
		public long Id;
		public long Login;
		public bool IsSell;
		public string Symbol;
		public double Volume;
		public double Profit;
		public double StopLoss;
		public double TakeProfit;
		public double TrailingStop;
		public double OpenPrice;
		public double ClosePrice;
		public DateTime OpenTime;
		public DateTime CloseTime;
		public string Comment;
		public double Swap;
		public double Commission;
		public bool HasSubPositions;
	}
}
