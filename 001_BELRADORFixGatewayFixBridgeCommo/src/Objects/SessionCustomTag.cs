using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
	/// <summary>
	/// DataContract representing DataBase SessionCustomTag entity
	/// </summary>
	[DataContract]
	public class SessionCustomTag
	{
		/// <summary>
		/// SessionCustomTag identifier
		/// </summary>
		[DataMember]
		public long Id { get; set; }

		/// <summary>
		/// Parent session id
		/// </summary>
		[DataMember]
		public long SessionId { get; set; }

		/// <summary>
		/// Tag identifier
		/// </summary>
		[DataMember]
		public int TagId { get; set; }

		/// <summary>
		/// Tag value
		/// </summary>
		[DataMember]
		public string Value { get; set; }

		/// <summary>
		/// Message type of custom tag
		/// </summary>
		[DataMember]
		public FixMessageType MessageType { get; set; }

		/// <summary>
		/// Position of custom tag in message
		/// </summary>
		[DataMember]
		public CustomTagPositionInMessage PositionInMessage { get; set; }

		/// <summary>
		/// Tag comment
		/// </summary>
		[DataMember]
		public string Comment { get; set; }

		/// <summary>
		/// create new instance of <see cref="SessionCustomTag" />
		/// </summary>
		public SessionCustomTag()
		{
		}

		/// <summary>
		/// create new instance of <see cref="SessionCustomTag" /> taking values from existing one
		/// </summary>
		/// <param name="customTag">Existing object</param>
		public SessionCustomTag(SessionCustomTag customTag)
		{
			// This constructor does not chain to this(); the parameterless one sets nothing, so
			// every field comes from the source. A null argument throws NullReferenceException
			// inside CopyFrom.
			CopyFrom(customTag);
		}

		/// <summary>
		/// Copy values from a given SessionCustomTag object
		/// </summary>
		/// <param name="customTag">customTag to copy</param>
		public void CopyFrom(SessionCustomTag customTag)
		{
			// Id and SessionId are copied too, so the copy keeps the identity and parent session
			// of the source.
			Id = customTag.Id;
			SessionId = customTag.SessionId;
			TagId = customTag.TagId;
			Value = customTag.Value;
			MessageType = customTag.MessageType;
			PositionInMessage = customTag.PositionInMessage;
			Comment = customTag.Comment;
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
			return Equals(obj as SessionCustomTag);
		}

		/// <summary>
		/// Determines whether the specified <see cref="SessionCustomTag" />, is equal to this instance.
		/// </summary>
		/// <param name="other">The <see cref="SessionCustomTag" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the specified <see cref="SessionCustomTag" /> is equal; otherwise, <c>false</c>.
		/// </returns>
		public bool Equals(SessionCustomTag other)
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

			// Id takes part in the comparison, so two tags with identical content but different
			// ids are unequal.
			if (Id != other.Id)
			{
				return false;
			}

			if (SessionId != other.SessionId)
			{
				return false;
			}

			if (TagId != other.TagId)
			{
				return false;
			}

			// Ordinal string comparison; a null value differs from an empty one.
			if (Value != other.Value)
			{
				return false;
			}

			if (MessageType != other.MessageType)
			{
				return false;
			}

			if (PositionInMessage != other.PositionInMessage)
			{
				return false;
			}

			if (Comment != other.Comment)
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
			// GetType() gives the runtime type, so a derived class prints its own name and its own
			// properties.
			Type cl = GetType();

			res.AppendFormat("{0}: Id = {1}, ", cl.Name, Id);

			// Id is printed first and skipped here. GetProperties returns public properties in no
			// guaranteed order. The result keeps a trailing ", ", e.g. "SessionCustomTag: Id = 3,
			// SessionId = 1, TagId = 50, ..., ". Null values print as empty text.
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
