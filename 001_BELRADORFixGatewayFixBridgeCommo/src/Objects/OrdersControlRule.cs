using System.Runtime.Serialization;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
	/// <summary>
	/// DataContract representing DataBase OrdersControlRule entity
	/// </summary>
	[DataContract]
	public class OrdersControlRule : ObjectBase
	{
		/// <summary>
		/// Name of the rule
		/// </summary>
		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// A list of group name to check against a client of the order
		/// </summary>
		[DataMember]
		public string GroupFilter { get; set; }

		/// <summary>
		/// Account Filter of the rule
		/// </summary>
		[DataMember]
		public string AccountFilter { get; set; }

		/// <summary>
		/// Symbol Filter of the rule
		/// </summary>
		[DataMember]
		public string SymbolFilter { get; set; }

		/// <summary>
		/// ZipCode Filter of the rule
		/// </summary>
		[DataMember]
		public string ZipCodeFilter { get; set; }

		/// <summary>
		/// Order Control Profile for that rule
		/// </summary>
		[DataMember]
		public long? ProfileId { get; set; }

		/// <summary>
		/// create new instance of <see cref="OrdersControlRule" />
		/// </summary>
		public OrdersControlRule()
		{
		}

		/// <summary>
		/// create new instance of <see cref="OrdersControlRule" /> taking values from existing one
		/// </summary>
		/// <param name="rule">Existing rule</param>
		public OrdersControlRule(OrdersControlRule rule)
			: this()
		{
			// CopyFrom replaces every default set by this() with the source's values.
			CopyFrom(rule);
		}

		/// <summary>
		/// Copy values from a given OrdersControlRule object
		/// </summary>
		/// <param name="obj">Rule to copy</param>
		public override void CopyFrom(ObjectBase obj)
		{
			base.CopyFrom(obj);
			// Base fields are copied before this cast. Passing another ObjectBase subclass throws
			// InvalidCastException with the base part already overwritten.
			var rule = (OrdersControlRule)obj;
			Name = rule.Name;
			AccountFilter = rule.AccountFilter;
			GroupFilter = rule.GroupFilter;
			SymbolFilter = rule.SymbolFilter;
			ZipCodeFilter = rule.ZipCodeFilter;
			ProfileId = rule.ProfileId;
		}

		/// <summary>
		/// Create a deep copy of existing OrdersControlRule object
		/// </summary>
		/// <returns>A copy of existing object</returns>
		public override ObjectBase Clone()
		{
			return new OrdersControlRule(this);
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
			return Equals(objectBase as OrdersControlRule);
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
			// An argument of any other type becomes null through as, so it compares unequal.
			return Equals(obj as OrdersControlRule);
		}

		/// <summary>
		/// Determines whether the specified <see cref="OrdersControlRule" />, is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="OrdersControlRule" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="OrdersControlRule" /> is equal; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(OrdersControlRule other)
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

			// Fields held by ObjectBase are compared first. A difference there makes the rules
			// unequal.
			if (!base.Equals(other))
			{
				return false;
			}

			if (Name != other.Name)
			{
				return false;
			}

			// Filters compare as whole ordinal strings. The same entries in another order, or with
			// different spacing or case, make rules unequal.
			if (AccountFilter != other.AccountFilter)
			{
				return false;
			}

			if (GroupFilter != other.GroupFilter)
			{
				return false;
			}

			if (SymbolFilter != other.SymbolFilter)
			{
				return false;
			}

			// Nullable comparison: two rules without a profile are equal. A rule without a profile
			// never equals one that has any ProfileId.
			if (ProfileId != other.ProfileId)
			{
				return false;
			}

			if (ZipCodeFilter != other.ZipCodeFilter)
			{
				return false;
			}

			return true;
		}
	}
}
