/*
 * Mutable position record derived from ObjectBase, holding symbol, side, volume, price, optional
 * request and ticket numbers, and a multiplier. Instances come from the CreateNew factories or
 * from copying. The copy constructor and Clone both go through CopyFrom, which lets the base class
 * copy its own state first and then copies each field declared here.
 */
using System;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;

namespace BELRADOR.FreedomBridge.Common.Objects
{
	public class FixPosition : ObjectBase
	{
		public int? RequestId { get; set; }
		public string Symbol { get; set; }
		public Sides Side { get; set; }
		public long ConnectionId { get; set; }
		public double Volume { get; set; }
		public double Price { get; set; }
		public int? Ticket { get; set; }
		public int? FromTicket { get; set; }
		public DateTime DateTime { get; set; }
		public double Multiplier { get; set; }
		public string Group { get; set; }

		/// <summary>
		/// Multiplier starts at 1, not 0, so a position built with an object initializer keeps a
		/// neutral multiplier unless one is given.
		/// </summary>
		public FixPosition()
		{
			Multiplier = 1;
		}

		public FixPosition(FixPosition fixPosition)
			: this()
		{
			// Runs after this() has set the default multiplier, which CopyFrom then replaces with
			// the source's value.
			CopyFrom(fixPosition);
		}

		public override void CopyFrom(ObjectBase obj)
		{
			base.CopyFrom(obj);
			// The cast throws InvalidCastException when obj is another ObjectBase type.
			FixPosition p = (FixPosition)obj;
			RequestId = p.RequestId;
			Symbol = p.Symbol;
			Side = p.Side;
			ConnectionId = p.ConnectionId;
			Volume = p.Volume;
			Price = p.Price;
			Ticket = p.Ticket;
			FromTicket = p.FromTicket;
			DateTime = p.DateTime;
			Multiplier = p.Multiplier;
			Group = p.Group;
		}

		public override ObjectBase Clone()
		{
			return new FixPosition(this);
		}

		/// <summary>
		/// DateTime is not set here, so it keeps default(DateTime) until a caller assigns it.
		/// </summary>
		public static FixPosition CreateNew(int? requestId, string symbol, Sides side, long connectionId, double volume, double price, double multiplier, string group)
		{
			return new FixPosition
			{
				RequestId = requestId,
				ConnectionId = connectionId,
				Symbol = symbol,
				Side = side,
				Volume = volume,
				Price = price,
				Ticket = null,
				FromTicket = null,
				Multiplier = multiplier,
				Group = group
			};
		}

		public static FixPosition CreateNew(int? requestId, string symbol, Sides side, long connectionid, double volume, double price, double multiplier, string group, int ticket)
		{
			FixPosition p = CreateNew(requestId, symbol, side, connectionid, volume, price, multiplier, group);
			// Reuses the first factory and only adds the ticket, so the two overloads produce the
			// same position apart from Ticket.
			p.Ticket = ticket;
			return p;
		}

		public override string ToString()
		{
			// Empty nullable numbers print as <null> rather than as blank text.
			return string.Format("FixPosition: Id = {0}, RequestId = {1}, Symbol = {2}, Side = {3}, ConnectionId = {4}, Volume = {5}, Price = {6}, Ticket = {7}, FromTicket = {8}, DateTime = {9}, Multiplier = {10}, Group = {11}", Id, RequestId.HasValue ? RequestId.Value.ToString() : "<null>", Symbol, Side, ConnectionId, Volume, Price, Ticket.HasValue ? Ticket.Value.ToString() : "<null>", FromTicket.HasValue ? FromTicket.Value.ToString() : "<null>", DateTime, Multiplier, Group.ToStringOrNullString());
		}
	}
}
