using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
	/// <summary>
	/// Represents MT5 position
	/// </summary>
	public class MT5Position : ObjectBase
	{
		/// <summary>
		/// Position symbol code
		/// </summary>
		public string Symbol { get; set; }

		/// <summary>
		/// Position type
		/// </summary>
		public MT5PositionType Type { get; set; }

		/// <summary>
		/// Position side
		/// </summary>
		public Side Side { get; set; }

		/// <summary>
		/// Position size in lots
		/// </summary>
		public double Size { get; set; }

		/// <summary>
		/// Account Login
		/// </summary>
		public ulong Account { get; set; }

		/// <summary>
		/// create new instance of <see cref="MT5Position" />
		/// </summary>
		public MT5Position()
		{
			// New positions default to ABooks. The copy constructor then overwrites this with the
			// source's Type.
			Type = MT5PositionType.ABooks;
		}

		/// <summary>
		/// create new instance of <see cref="MT5Position" /> taking values from existing one
		/// </summary>
		/// <param name="position">Existing position</param>
		public MT5Position(MT5Position position)
			: this()
		{
			CopyFrom(position);
		}

		/// <summary>
		/// Copy values from a given MT5Position object
		/// </summary>
		/// <param name="obj">Position to copy</param>
		public override void CopyFrom(ObjectBase obj)
		{
			base.CopyFrom(obj);
			// Base fields are copied before this cast. Passing another ObjectBase subclass throws
			// InvalidCastException with the base part already overwritten.
			var position = (MT5Position)obj;
			Side = position.Side;
			Size = position.Size;
			Symbol = position.Symbol;
			Type = position.Type;
			Account = position.Account;
		}

		/// <summary>
		/// Create a deep copy of existing MT5Position object
		/// </summary>
		/// <returns>A copy of existing object</returns>
		public override ObjectBase Clone()
		{
			return new MT5Position(this);
		}
	}
}
