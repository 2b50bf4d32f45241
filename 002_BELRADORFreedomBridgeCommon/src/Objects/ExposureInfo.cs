/*
 * Serializable exposure record for one connection and symbol, whose net figure is computed from
 * the buy and sell sizes.
 */
using System;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class ExposureInfo
	{
		[DataMember]
		public long? ConnectionId { get; set; }

		[DataMember]
		public string ConnectionName { get; set; }

		[DataMember]
		public string Symbol { get; set; }

		[DataMember]
		public double BuySize { get; set; }

		[DataMember]
		public double SellSize { get; set; }

		/// <summary>
		/// Computed and not serialized: a buy of 1.234 minus a sell of 0.5 is 0.734, which rounds
		/// to 0.73.
		/// </summary>
		public double Summary { get { return Math.Round(this.BuySize - this.SellSize, 2); } }

		public override string ToString()
		{
			// A missing ConnectionId prints as <null>.
			return string.Format("ExposureInfo: ConnectionId = {0}, ConnectionName = {1}, Symbol = {2}, BuySize = {3}, SellSize = {4}, Summary = {5}",
				this.ConnectionId.HasValue ? this.ConnectionId.Value.ToString() : "<null>",
				this.ConnectionName,
				this.Symbol,
				this.BuySize,
				this.SellSize,
				this.Summary);
		}
	}
}
