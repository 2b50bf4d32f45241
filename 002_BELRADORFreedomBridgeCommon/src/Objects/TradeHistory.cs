/*
 * Data contract holding a sequence of TradeHistoryItem entries plus a HasMoreItems flag for paged
 * results.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class TradeHistory
	{
		[DataMember]
		public IEnumerable<TradeHistoryItem> Items { get; set; }

		[DataMember]
		public bool HasMoreItems { get; set; }
	}
}
