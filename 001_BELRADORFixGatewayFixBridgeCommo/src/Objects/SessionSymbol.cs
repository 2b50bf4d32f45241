using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
	/// <summary>
	/// DataContract representing DataBase SessionSymbol entity
	/// </summary>
	[DataContract]
	public class SessionSymbol
	{
		/// <summary>
		/// Symbol identifier
		/// </summary>
		[DataMember]
		public long Id { get; set; }

		/// <summary>
		/// SessionSymbol LP connection identifier
		/// </summary>
		[DataMember]
		public long SessionId { get; set; }

		/// <summary>
		/// FX Symbol identifier
		/// </summary>
		[DataMember]
		public long SymbolId { get; set; }

		/// <summary>
		/// FX Symbol code identifier
		/// </summary>
		[DataMember]
		public string SymbolCode { get; set; }

		/// <summary>
		/// Symbol contract multiplier
		/// </summary>
		[DataMember]
		public double ContractMultiplier { get; set; }

		/// <summary>
		/// Symbol security type
		/// </summary>
		[DataMember]
		public string SecurityType { get; set; }

		/// <summary>
		/// Time In Force override in outgoing messages for FoK
		/// </summary>
		[DataMember]
		public string TimeInForceFoK { get; set; }

		/// <summary>
		/// Time In Force override in outgoing messages for IoC
		/// </summary>
		[DataMember]
		public string TimeInForceIoC { get; set; }

		/// <summary>
		/// Time In Force override in incoming messages for Return
		/// </summary>
		[DataMember]
		public string TimeInForceReturn { get; set; }

		/// <summary>
		/// create new instance of <see cref="SessionSymbol" />
		/// </summary>
		public SessionSymbol()
		{
			// DataContractSerializer does not run constructors, so this default applies only to
			// instances created in code. A deserialized symbol takes ContractMultiplier from the
			// payload, or 0 if the payload lacks it.
			ContractMultiplier = 10000;
		}

		/// <summary>
		/// create new instance of <see cref="SessionSymbol" /> taking values from existing one
		/// </summary>
		/// <param name="symbol">Existing object</param>
		public SessionSymbol(SessionSymbol symbol)
			: this()
		{
			// CopyFrom replaces the 10000 default with the source's multiplier.
			CopyFrom(symbol);
		}

		/// <summary>
		/// Copy values from a given SessionSymbol object
		/// </summary>
		/// <param name="symbol">symbol to copy</param>
		public void CopyFrom(SessionSymbol symbol)
		{
			// Id and SessionId are copied too, so the copy refers to the same stored symbol and
			// session.
			Id = symbol.Id;
			SessionId = symbol.SessionId;
			SymbolId = symbol.SymbolId;
			SymbolCode = symbol.SymbolCode;
			ContractMultiplier = symbol.ContractMultiplier;
			SecurityType = symbol.SecurityType;
			TimeInForceFoK = symbol.TimeInForceFoK;
			TimeInForceIoC = symbol.TimeInForceIoC;
			TimeInForceReturn = symbol.TimeInForceReturn;
		}

		/// <summary>
		/// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			return Equals(obj as SessionSymbol);
		}

		/// <summary>
		/// Determines whether the specified <see cref="SessionSymbol" />, is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="SessionSymbol" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="SessionSymbol" /> is equal; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(SessionSymbol other)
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

			if (Id != other.Id)
			{
				return false;
			}

			if (SessionId != other.SessionId)
			{
				return false;
			}

			if (SymbolId != other.SymbolId)
			{
				return false;
			}

			if (SymbolCode != other.SymbolCode)
			{
				return false;
			}

			// Exact double comparison: values differing in the last bit are unequal. A NaN
			// multiplier makes a symbol unequal to every other instance, including its own copies.
			if (ContractMultiplier != other.ContractMultiplier)
			{
				return false;
			}

			if (SecurityType != other.SecurityType)
			{
				return false;
			}

			// Overrides compare as ordinal strings, so null (no override) is not equal to an empty
			// string.
			if (TimeInForceFoK != other.TimeInForceFoK)
			{
				return false;
			}

			if (TimeInForceIoC != other.TimeInForceIoC)
			{
				return false;
			}

			if (TimeInForceReturn != other.TimeInForceReturn)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns a <see cref="System.String" /> that represents this instance.
		/// </summary>
		/// <returns>
		/// A <see cref="System.String" /> that represents this instance.
		/// </returns>
		public override string ToString()
		{
			var res = new StringBuilder();
			Type cl = GetType();

			res.AppendFormat("{0}: Id = {1}, ", cl.Name, Id);

			// Id is printed first and skipped here. Property order is not guaranteed by
			// GetProperties, and the result ends with ", ".
			foreach (PropertyInfo info in cl.GetProperties())
			{
				if (info.Name != "Id")
				{
					res.AppendFormat("{0} = {1}, ", info.Name, info.GetValue(this));
				}
			}

			return res.ToString();
		}
	}
}
