using System;
using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Common object base.
    /// </summary>
    [DataContract] 
    public abstract class ObjectBase
    {
        /// <summary>
        /// Shallow copy.
        /// </summary>
        /// <returns></returns>
        public abstract ObjectBase Clone();

        /// <summary>
        /// Object Id.
        /// </summary>
        [DataMember]
        public long Id { get; set; }

        /// <summary>
        /// Enable / disable the object.
        /// </summary>
        [DataMember]
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Execution order.
        /// </summary>
        [DataMember]
        public int Order { get; set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ObjectBase()
        {
            // A new object starts enabled, with Id and Order at zero.
            Id = 0;
            IsEnabled = true;
            Order = 0;
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <param name="obj"></param>
        public virtual void CopyFrom(ObjectBase obj)
        {
            // Copies only the three shared fields. Derived CopyFrom overrides call this before
            // their own cast, so these fields are already written if that cast fails.
            Id = obj.Id;
            IsEnabled = obj.IsEnabled;
            Order = obj.Order;
        }

        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // An argument that is not an ObjectBase becomes null here, so the typed overload
            // returns false for it.
            return Equals(obj as ObjectBase);
        }

        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public virtual bool Equals(ObjectBase other)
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
            if (Id != other.Id)
            {
                return false; 
            }
            if (IsEnabled != other.IsEnabled)
                return false; 
            // Order is part of equality, so the same object at a different position compares
            // unequal.
            if (Order != other.Order)
                return false; 

            return true;
        }

        /// <summary>
        /// ToString. Prints out: 
        /// Type: property1 = value, property2 = value, ...
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            Type t = this.GetType();

            // Produces output like "Manager: Id = 5, UserName = x, Password = **********, Rights =
            // None, BuiltIn = False, Order = 0, IsEnabled = True". Id always comes first and Order
            // and IsEnabled always come last.
            sb.AppendFormat("{0}: Id = {1}, ", t.Name, this.Id);    // Type
            // GetProperties also returns the inherited Id, IsEnabled and Order, so the name check
            // below keeps them from printing twice. Masking goes by property name only, in any
            // letter case, so only properties named with "password" are hidden. Collection
            // properties print through their own ToString, not item by item.
            foreach (var pi in t.GetProperties())                   // Propertires (except for base class)
            {
                if (pi.Name != "Id" && pi.Name != "IsEnabled" && pi.Name != "Order")
                {
                    // For security reasons censor password
                    if (pi.Name.Contains("password", StringComparison.OrdinalIgnoreCase))
                        sb.AppendFormat("{0} = {1}, ", pi.Name, "**********");
                    else
                        sb.AppendFormat("{0} = {1}, ", pi.Name, pi.GetValue(this));
                }

            }
            sb.AppendFormat("Order = {0}, IsEnabled = {1}", this.Order, this.IsEnabled);

            return sb.ToString();
        }
    }
}
