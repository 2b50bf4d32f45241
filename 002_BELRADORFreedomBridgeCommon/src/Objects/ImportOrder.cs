/*
 * Serializable data-contract description of one order to import. It is identified by ticket and
 * account and carries group, symbol, side, volume, the requested action, aggregation and
 * connection ids, and a status.
 */
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	[DataContract]
	public class ImportOrder
	{
		[DataMember]
		public int Ticket { get; set; }
		[DataMember]
		public int Account { get; set; }
		[DataMember]
		public string Group { get; set; }
		[DataMember]
		public string Symbol { get; set; }
		[DataMember]
		public Sides Side { get; set; }
		[DataMember]
		public double Volume { get; set; }
		[DataMember]
		public ImportOrdersAction Action { get; set; }
		[DataMember]
		public long AggregationId { get; set; }
		[DataMember]
		public long ConnectionId { get; set; }
		[DataMember]
		public ImportOrderStatus Status { get; set; }

		public override string ToString()
		{
			// string.Format writes a null Group or Symbol as empty text.
			return string.Format("ImportOrder: Ticket = {0}, Account = {1}, Group = {2}, Symbol = {3}, Side = {4}, Volume = {5}, Action = {6}, AggregationId = {7}, ConnectionId = {8}, STatus = {9}", Ticket, Account, Group, Symbol, Side, Volume, Action, AggregationId, ConnectionId, Status);
		}
	}
}
