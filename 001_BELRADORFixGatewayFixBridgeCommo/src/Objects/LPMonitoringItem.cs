using System.Runtime.Serialization;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
	/// <summary>
	/// DataContract representing DataBase LPMonitoringItem entity
	/// </summary>
	[DataContract]
	public class LPMonitoringItem : ObjectBase
	{
		/// <summary>
		/// LP connection Id
		/// </summary>
		[DataMember]
		public long ConnectionId { get; set; }

		/// <summary>
		/// Email recipients list
		/// </summary>
		[DataMember]
		public string MailList { get; set; }

		/// <summary>
		/// create new instance of <see cref="LPMonitoringItem" />
		/// </summary>		
		public LPMonitoringItem()
		{
		}

		/// <summary>
		/// create new instance of <see cref="LPMonitoringItem" /> taking values from existing one
		/// </summary>
		/// <param name="item">Existing Item</param>
		public LPMonitoringItem(LPMonitoringItem item)
			: this()
		{
			// Runs after this(), so any default set by the parameterless constructor is
			// overwritten with the source's values.
			CopyFrom(item);
		}

		/// <summary>
		/// Copy values from a given LPMonitoringItem object
		/// </summary>
		/// <param name="obj">Item to copy</param>
		public override void CopyFrom(ObjectBase obj)
		{
			base.CopyFrom(obj);
			// The base fields are already copied when this cast runs. Passing another ObjectBase
			// subclass throws InvalidCastException with the base part already overwritten.
			var item = (LPMonitoringItem)obj;
			ConnectionId = item.ConnectionId;
			MailList = item.MailList;
		}

		/// <summary>
		/// Create a deep copy of existing LPMonitoringItem object
		/// </summary>
		/// <returns>A copy of existing object</returns>
		public override ObjectBase Clone()
		{
			return new LPMonitoringItem(this);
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
			return Equals(obj as LPMonitoringItem);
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
			return Equals(objectBase as LPMonitoringItem);
		}

		/// <summary>
		/// Determines whether the specified <see cref="LPMonitoringItem" />, is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="LPMonitoringItem" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="LPMonitoringItem" /> is equal; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(LPMonitoringItem other)
		{
			if (other == null)
			{
				return false;
			}

			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// Fields held by ObjectBase are compared first. A difference there makes the items
			// unequal, whatever the fields below hold.
			if (!base.Equals(other))
			{
				return false;
			}

			if (ConnectionId != other.ConnectionId)
			{
				return false;
			}

			// Ordinal, case-sensitive string comparison. A null list and an empty list are
			// unequal, and so are the same recipients listed in another order.
			if (MailList != other.MailList)
			{
				return false;
			}

			return true;
		}
	}
}
