using System.Collections.Generic;
using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Rule aggregator.
    /// </summary>
    [DataContract] 
    public class Aggregator : ObjectBase
    {
        /// <summary>
        /// Aggregator name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Aggregator type.
        /// </summary>
        [DataMember]
        public AggregationType Type { get; set; }

        /// <summary>
        /// Connection ids.
        /// </summary>
        [DataMember]
        public List<long> ConnectionIds { get; set; }

        /// <summary>
        /// Determines if aggregator should be created automatically base on group name (Group.Company)
        /// </summary>
        [DataMember]
        public bool IsAutomatic { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Aggregator()
        {
            // ConnectionIds starts as an empty list rather than null.
            ConnectionIds = new List<long>();
            IsAutomatic = false;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="aggregator"></param>
        public Aggregator(Aggregator aggregator)
            : this()
        {
            CopyFrom(aggregator);
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <param name="obj"></param>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            // The cast throws InvalidCastException when obj is not an Aggregator. The base fields
            // have already been copied by then.
            Aggregator aggregator = (Aggregator)obj;

            Name = aggregator.Name;
            Type = aggregator.Type;
            IsAutomatic = aggregator.IsAutomatic;
            // A new list is built, so the copy never shares the source's list. A null source list
            // gives an empty list, not null.
            ConnectionIds = new List<long>();
            if (aggregator.ConnectionIds != null)
                aggregator.ConnectionIds.ForEach(cid =>
                {
                    ConnectionIds.Add(cid);
                });
        }

        /// <summary>
        /// Shallow copy.
        /// </summary>
        /// <returns></returns>
        public override ObjectBase Clone()
        {
            // Goes through the copy constructor, so the clone gets its own ConnectionIds list.
            return new Aggregator(this);
        }

        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as Aggregator);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public override bool Equals(ObjectBase objectBase)
        {
            // Routes every overload to the typed Equals, so any object that is not an Aggregator
            // compares unequal.
            return Equals(objectBase as Aggregator);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Aggregator other)
        {
            // Exception 
            if (other == null)
            {
                return false;
            }

            // Comparison (reference) 
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Individual comparison
            if (!base.Equals(other))
                return false;
            // Names use ordinal string equality, so null and an empty name are unequal.
            if (Name != other.Name)
                return false; 
            if (Type != other.Type)
                return false;
            if (IsAutomatic != other.IsAutomatic)
                return false; 
            // ConnectionIds are compared by count and then in order, so [1, 2] and [2, 1] are
            // unequal.
            if (ConnectionIds.Count != other.ConnectionIds.Count)
                return false; 
            for(int i = 0; i < ConnectionIds.Count; i++)
            {
                if (ConnectionIds[i] != other.ConnectionIds[i])
                    return false;
            }

            return true;
        }
    }
}
