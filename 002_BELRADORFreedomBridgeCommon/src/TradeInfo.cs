/*
 * Serializable record of a trade by login and order number, with command, reason, group, symbol,
 * volume, open and close prices, stop levels and a comment.
 */
using System;
using System.Linq;
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common
{
	[Serializable]
	public class TradeInfo
	{
		public int Login { get; set; }

		public int Order { get; set; }

		public Command Cmd { get; set; }

		public TradeReason Reason { get; set; }

		public string Group { get; set; }

		public string Symbol { get; set; }

		public double Volume { get; set; }

		public double OpenPrice { get; set; }

		public double ClosePrice { get; set; }

		public double StopLoss { get; set; }

		public double TakeProfit { get; set; }

		public string Comment { get; set; }

		public override string ToString()
		{
			// Twelve placeholders, {0} to {11}, follow the property order below; keep the format
			// and the arguments aligned when adding a property, or the text mislabels values.
			return string.Format("TradeInfo: Login = {0}, Order = {1}, Cmd = {2}, Reason = {3}, Group = {4}, Symbol = {5}, Volume = {6}, OpenPrice = {7}, ClosePrice = {8}, StopLoss = {9}, TakeProfit = {10}, Comment = {11}",
				this.Login,
				this.Order,
				this.Cmd,
				this.Reason,
				this.Group,
				this.Symbol,
				this.Volume,
				this.OpenPrice,
				this.ClosePrice,
				this.StopLoss,
				this.TakeProfit,
				this.Comment);
		}
	}
}
