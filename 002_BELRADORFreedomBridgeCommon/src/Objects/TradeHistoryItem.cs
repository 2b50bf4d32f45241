/*
 * Serializable trade-history entry that can hold child entries of its own type through Items, so
 * entries form a tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class TradeHistoryItem
	{
		/// <summary>
		/// Id, ParentId, RequestId, ItemType and ActionType carry no DataMember, so they are
		/// dropped when the contract is serialized.
		/// </summary>
		public long Id { get; set; }

		public long? ParentId { get; set; }

		public int? RequestId { get; set; }

		[DataMember]
		public string Symbol { get; set; }

		[DataMember]
		public Sides Type { get; set; }

		[DataMember]
		public string Connection { get; set; }

		[DataMember]
		public double Size { get; set; }

		[DataMember]
		public double Price { get; set; }

		[DataMember]
		public string PriceFormat { get; set; }

		[DataMember]
		public TradeHistoryStatus Status { get; set; }

		[DataMember]
		public int? Ticket { get; set; }

		[DataMember]
		public int? FromTicket { get; set; }

		[DataMember]
		public DateTime DateTime { get; set; }

		public TradeHistoryItemType ItemType { get; set; }

		public ActionType ActionType { get; set; }

		[DataMember]
		public bool IsFix { get; set; }

		[DataMember]
		public string Group { get; set; }

		[DataMember]
		public TimeSpan? ExecutionTime { get; set; }
		
		/// <summary>
		/// Formats Price with PriceFormat as a .NET numeric format string, so 1.23456 with "F4"
		/// gives 1.2346; the result is computed and not serialized.
		/// </summary>
		public string PriceString
		{
			get { return this.Price.ToString(this.PriceFormat); }
		}

		[DataMember]
		public IEnumerable<TradeHistoryItem> Items { get; set; }
	}
}
