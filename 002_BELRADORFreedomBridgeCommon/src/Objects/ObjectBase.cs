using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    /// <summary>
    /// Base object class
    /// </summary>
    [DataContract]
    [System.Serializable]
    public abstract class ObjectBase
    {
        /// <summary>
        /// Undelying, unique ID of the object
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// Determines whether a given object is enabled
        /// </summary>
        [DataMember]
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Determines order for processing
        /// </summary>
        [DataMember]
        public int Order { get; set; }

        /// <summary>
        /// These defaults apply only when a constructor runs. DataContractSerializer creates
        /// objects without calling constructors, so a deserialized instance takes IsEnabled from
        /// the message and not from this true.
        /// </summary>
        public ObjectBase()
        {
            Id = 0;
            IsEnabled = true;
            Order = 0;
        }

        /// <summary>
        /// Copies properties of the base class
        /// </summary>
        /// <param name="obj"></param>
        public virtual void CopyFrom(ObjectBase obj)
        {
            Id = obj.Id;
            IsEnabled = obj.IsEnabled;
            Order = obj.Order;
        }

        /// <summary>
        /// Clones object
        /// </summary>
        /// <returns></returns>
        public abstract ObjectBase Clone();

        /// <summary>
        /// Determines if given object value is equal to the current object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // An argument that is not an ObjectBase casts to null and compares unequal. Subclasses
            // override this and the overload below to route to their own typed comparison.
            return Equals(obj as ObjectBase);
        }

        /// <summary>
        /// Determines if given object value is equal to the current object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public virtual bool Equals(ObjectBase other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Only the three base fields are checked here. Subclasses call this through base. and
            // then compare their own fields.
            if (Id != other.Id)
                return false;

            if (IsEnabled != other.IsEnabled)
                return false;

            if (Order != other.Order)
                return false;

            return true;
        }
    }
}
