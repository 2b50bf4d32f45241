using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
	/// <summary>
	/// DataContract representing DataBase Connection entity
	/// </summary>
	[DataContract]
	public class Connection : ObjectBase
	{
		/// <summary>
		/// These backing fields let the setters stamp each session's Type. DataContractSerializer
		/// fills MainSession and TradingSession through those setters, so the stamp also applies on
		/// deserialization.
		/// </summary>
		private Session _mainSession;
		private Session _tradingSession;

		/// <summary>
		/// LP Name
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Ignore Connection prices modified timeout
		/// </summary>
		[DataMember]
		public bool IgnorePricesMissing { get; set; }

		/// <summary>
		/// Main quote/trade session for the LP
		/// </summary>
		[DataMember]
		public Session MainSession
		{
			get
			{
				return _mainSession;
			}

			set
			{
				_mainSession = value;
				if (_mainSession != null)
				{
					// Mutates the assigned Session, replacing whatever Type it carried. If the
					// same instance is assigned to both properties, it keeps the Type of whichever
					// setter ran last.
					_mainSession.Type = SessionType.Main;
				}
			}
		}

		/// <summary>
		/// Trading session for the LP
		/// </summary>
		[DataMember]
		public Session TradingSession
		{
			get
			{
				return _tradingSession;
			}

			set
			{
				_tradingSession = value;
				if (_tradingSession != null)
				{
					_tradingSession.Type = SessionType.Trading;
				}
			}
		}

		/// <summary>
		/// Current state of the LP connection
		/// </summary>
		[DataMember]
		public LPConnectionState State { get; set; }

		/// <summary>
		/// When separate Trading Session is configured
		/// </summary>
		public bool UseTradingSession
		{
			get
			{
				// Derived only from TradingSession and not a data member. Receivers recompute it
				// from the deserialized session.
				return _tradingSession != null;
			}
		}

		/// <summary>
		/// create new instance of <see cref="Connection" />
		/// </summary>
		public Connection()
		{
			// Goes through the setters; with null, no Type is stamped.
			MainSession = null;
			TradingSession = null;
		}

		/// <summary>
		/// create new instance of <see cref="Connection" /> taking values from existing one
		/// </summary>
		/// <param name="connection">Existing connection</param>
		public Connection(Connection connection)
			: this()
		{
			CopyFrom(connection);
		}

		/// <summary>
		/// Copy values from a given Connection object
		/// </summary>
		/// <param name="obj">Connection to copy</param>
		public override void CopyFrom(ObjectBase obj)
		{
			base.CopyFrom(obj);
			// Base fields are copied before this cast. Passing another ObjectBase subclass throws
			// InvalidCastException with the base part already overwritten.
			var connection = (Connection)obj;
			Name = connection.Name;
			IgnorePricesMissing = connection.IgnorePricesMissing;
			// Each session is copied with new Session(...), so the copy shares no session instance
			// with the source. The setter then stamps the copy's Type.
			MainSession = connection.MainSession != null ? new Session(connection.MainSession) : null;
			TradingSession = connection.TradingSession != null ? new Session(connection.TradingSession) : null;
			State = connection.State;
		}

		/// <summary>
		/// Create a deep copy of existing Connection object
		/// </summary>
		/// <returns>A copy of existing object</returns>
		public override ObjectBase Clone()
		{
			return new Connection(this);
		}

		/// <summary>
		/// Determines whether the specified <see cref="object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="object" /> is equal; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			return Equals(obj as Connection);
		}

		/// <summary>
		/// Determines whether the specified <see cref="ObjectBase" />, is equal to this instance.
		/// </summary>
		/// <param name="objectBase">The <see cref="ObjectBase" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="ObjectBase" /> is equal; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(ObjectBase objectBase)
		{
			return Equals(objectBase as Connection);
		}

		/// <summary>
		/// Determines whether the specified <see cref="Connection" />, is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="Connection" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="Connection" /> is equal; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(Connection other)
		{
			if (other == null)
			{
				return false;
			}

			// Optimization for a common success case.
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Fields held by ObjectBase are compared first. A difference there makes the
			// connections unequal.
			if (!base.Equals(other))
			{
				return false;
			}

			if (Name != other.Name)
			{
				return false;
			}

			if (IgnorePricesMissing != other.IgnorePricesMissing)
			{
				return false;
			}

			// Static object.Equals: two null sessions are equal and one null is not. Otherwise
			// Session's own Equals decides.
			if (!Equals(MainSession, other.MainSession))
			{
				return false;
			}

			if (!Equals(TradingSession, other.TradingSession))
			{
				return false;
			}

			// State is not compared, so connections that differ only in their current state are
			// equal.
			return true;
		}
	}
}
