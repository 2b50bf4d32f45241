using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;
using System;
using System.Collections.Generic;
using System.Text;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    /// <summary>
    /// Details all settings for quote aggregation
    /// </summary>
    [DataContract]
    public class Aggregation : ObjectBase
    {
        /// <summary>
        /// Aggregation settings name
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Type of the aggregation
        /// </summary>
        [DataMember]
        public AggregationType Type { get; set; }

        /// <summary>
        /// List of underlying connections
        /// </summary>
        [DataMember]
        public List<long> ConnectionIds { get; set; }

        /// <summary>
        /// Determines if aggregation is automatically generated (set up by administrator) or a user defined aggregation set by the trader.
        /// </summary>
        [DataMember]
        public bool IsAutomatic { get; set; }

        public Aggregation()
            : base()
        {
            // Only a constructor call creates this list. A deserialized instance keeps what the
            // message holds.
            ConnectionIds = new List<long>();

            IsAutomatic = false;
        }

        public Aggregation(Aggregation aggregation)
            :this()
        {
            CopyFrom(aggregation);
        }

        /// <summary>
        /// Copies data from the given object
        /// </summary>
        /// <param name="obj"></param>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            var aggregation = (Aggregation)obj;
            Name = aggregation.Name;
            Type = aggregation.Type;
            IsAutomatic = aggregation.IsAutomatic;

            // A new list is built on every copy, so the copy and the source never share one. A
            // null source list becomes an empty list.
            ConnectionIds = new List<long>();
            if (aggregation.ConnectionIds != null)
                aggregation.ConnectionIds.ForEach((cid) => { ConnectionIds.Add(cid); });
        }

        /// <summary>
        /// Creates a clone of the current object
        /// </summary>
        /// <returns></returns>
        public override ObjectBase Clone()
        {
            return new Aggregation(this);
        }

        /// <summary>
        /// Determines if current object is equal to a given object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as Aggregation);
        }

        /// <summary>
        /// Determines if current object is equal to the given object
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public override bool Equals(ObjectBase objectBase)
        {
            // A different ObjectBase subtype casts to null and compares unequal.
            return Equals(objectBase as Aggregation);
        }

        /// <summary>
        /// Determines if current object is equal to the given object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Aggregation other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // The base. prefix keeps this from resolving back to this overload and recursing.
            if (!base.Equals(other))
                return false;

            if (Name != other.Name)
                return false;

            if (Type != other.Type)
                return false;

            if (IsAutomatic != other.IsAutomatic)
                return false;

            // Ids are compared element by element in order. For example, [1, 2] and [2, 1] are
            // unequal even though they hold the same ids.
            if (ConnectionIds.Count != other.ConnectionIds.Count)
                return false;

            for (int i = 0; i < ConnectionIds.Count; i++)
            {
                if (ConnectionIds[i] != other.ConnectionIds[i])
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns string representation of current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Ids are joined with commas and no spaces, so [3, 7, 9] prints as "ConnectionIds:
            // [3,7,9]". A null or empty list prints []. Order is not included in this text.
            var ids = new StringBuilder();
            if (ConnectionIds != null)
            {
                for (int i = 0; i < ConnectionIds.Count; i++)
                {
                    if (i > 0 && i < ConnectionIds.Count)
                        ids.Append(",");
                    ids.Append(ConnectionIds[i]);
                }
            }

            return string.Format("Aggregation: Id = {0}, Name = {1}, Type = {2}, IsEnabled = {3}, ConnectionIds: [{4}], IsAutomatic = {5}",
                    Id, Name, Type, IsEnabled, ids.ToString(), IsAutomatic);
        }
    }
}
