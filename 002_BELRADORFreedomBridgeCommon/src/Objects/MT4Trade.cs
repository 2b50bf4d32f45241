/*
 * Trade record derived from ObjectBase, keyed by an integer ticket, with optional account, group,
 * symbol, side and volume. Whether a trade counts as FIX depends only on whether it has an
 * aggregation id. Clone and the copy constructor both go through CopyFrom after the base class
 * copies its state. CreateNew offers a fully populated form and a ticket-only form.
 */
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Objects {
	public class MT4Trade : ObjectBase {
		public int? Account { get; set; }
		public string Group { get; set; }
		public string Symbol { get; set; }
		public Sides? Side { get; set; }
		public double? Volume { get; set; }
		public int Ticket { get; set; }
		public long? AggregationId { get; set; }
		public bool Reverse { get; set; }
		public double Multiplier {get; set;}

		public bool IsFix {
			// True whenever AggregationId has a value, even if that value is 0.
			get { return AggregationId.HasValue; }
		}

		public MT4Trade() {
			Reverse = false;
			Multiplier = 1;
		}

		public MT4Trade(MT4Trade trade)
			: this() {
			CopyFrom(trade);
		}

		public override void CopyFrom(ObjectBase obj) {
			base.CopyFrom(obj);
			// Throws InvalidCastException if obj is not an MT4Trade.
			MT4Trade o = (MT4Trade)obj;
			Account = o.Account;
			Group = o.Group;
			Symbol = o.Symbol;
			Side = o.Side;
			Volume = o.Volume;
			Ticket = o.Ticket;
			AggregationId = o.AggregationId;
			Reverse = o.Reverse;
			Multiplier = o.Multiplier;
		}

		public override ObjectBase Clone() {
			return new MT4Trade(this);
		}

		public static MT4Trade CreateNew(int account, string group, string symbol, Sides side, double volume, int ticket,
			long? aggregationId, bool reverse, double multiplier) {
			return new MT4Trade {
				Account = account,
				Group = group,
				Symbol = symbol,
				Side = side,
				Volume = volume,
				Ticket = ticket,
				AggregationId = aggregationId,
				Reverse = reverse,
				Multiplier = multiplier
			};
		}

		public static MT4Trade CreateNew(int ticket, long? aggregationId, bool reverse, double multiplier) {
			// Only the ticket, aggregation id, reverse flag and multiplier are known, so the
			// detail fields stay null.
			return new MT4Trade {
				Account = null,
				Group = null,
				Symbol = null,
				Side = null,
				Volume = null,
				Ticket = ticket,
				AggregationId = aggregationId,
				Reverse = reverse,
				Multiplier = multiplier
			};
		}

		public override string ToString() {
			// A null Account, Side or Volume prints as empty text, while a missing AggregationId
			// prints <null>.
			return string.Format("MT4Trade: Id = {0}, Account = {1}, Group = {2}, Symbol = {3}, Side = {4}, Volume = {5}, Ticket = {6}, AggregationId = {7}, IsFix = {8}, Reverse = {9}, Multiplier = {10}", Id, Account, Group, Symbol, Side, Volume, Ticket, AggregationId.HasValue ? AggregationId.Value.ToString() : "<null>", IsFix, Reverse, Multiplier);
		}
	}
}
