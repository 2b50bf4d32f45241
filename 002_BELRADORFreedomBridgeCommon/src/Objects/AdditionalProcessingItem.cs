using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Extensions;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    /// <summary>
    /// Contains options for additional order processing
    /// </summary>
    [DataContract]
    public class AdditionalProcessingItem : ObjectBase
    {
        /// <summary>
        /// Filter for the aggregation connection groups
        /// </summary>
        [DataMember]
        public string GroupFilter { get; set; }

        /// <summary>
        /// Filter for the aggregation connection account names
        /// </summary>
        [DataMember]
        public string AccountFilter { get; set; }

        /// <summary>
        /// Filter for the win account zip codes
        /// </summary>
        [DataMember]
        public string ZipCodeFilter { get; set; }

        /// <summary>
        /// Closes all orders on stopout
        /// </summary>
        [DataMember]
        public bool CloseAllOrdersOnStopout { get; set; }

        public AdditionalProcessingItem()
            : base()
        {
            CloseAllOrdersOnStopout = false;
        }

        /// <summary>
        /// Copy constructor used by Clone. The defaults are set first, and then every field is
        /// overwritten from the source.
        /// </summary>
        public AdditionalProcessingItem(AdditionalProcessingItem item) : this()
        {
            CopyFrom(item);
        }

        /// <summary>
        /// Copies properties from the given object
        /// </summary>
        /// <param name="obj"></param>
        public override void CopyFrom(ObjectBase obj)
        {
            // The base fields are written before the cast below. If the source is another
            // ObjectBase subtype, Id, IsEnabled and Order are already overwritten when the cast
            // throws InvalidCastException. A null source throws inside base.CopyFrom.
            base.CopyFrom(obj);

            var item = (AdditionalProcessingItem)obj;
            GroupFilter = item.GroupFilter;
            AccountFilter = item.AccountFilter;
            ZipCodeFilter = item.ZipCodeFilter;
            CloseAllOrdersOnStopout = item.CloseAllOrdersOnStopout;
        }
        /// <summary>
        /// Creates a new clone
        /// </summary>
        /// <returns></returns>
        public override ObjectBase Clone()
        {
            return new AdditionalProcessingItem(this);
        }

        /// <summary>
        /// Determines if current object is equal to a given value
        /// </summary>
        /// <param name="obj">Object to compare with</param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as AdditionalProcessingItem);
        }

        /// <summary>
        /// Determines if current object is equal to a given value
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public override bool Equals(ObjectBase objectBase)
        {
            // Both inherited overloads end here. A different ObjectBase subtype casts to null and
            // returns false.
            return Equals(objectBase as AdditionalProcessingItem);
        }

        /// <summary>
        /// Determines if current object is equal to a given value
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns></returns>
        public bool Equals(AdditionalProcessingItem other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // The base. prefix makes a non-virtual call to ObjectBase.Equals(ObjectBase). A plain
            // Equals(other) would resolve to this overload again and recurse.
            if (!base.Equals(other))
                return false;

            // Strings compare by value, and null equals only null. A null filter and an empty
            // filter are therefore unequal.
            if (GroupFilter != other.GroupFilter)
                return false;

            if (AccountFilter != other.AccountFilter)
                return false;

            if (ZipCodeFilter != other.ZipCodeFilter)
                return false;

            if (CloseAllOrdersOnStopout != other.CloseAllOrdersOnStopout)
                return false;

            return true;
        }

        /// <summary>
        /// Returns string representation of current object
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // ToStringOrNullString is an extension method, so a null filter is passed into it
            // rather than throwing at this call.
            return string.Format("AdditionalProcessingItem: Id = {0}, GroupFilter = {1}, AccountFilter = {2}, ZipCOdeFilter = {3}, CloseAllOrdersOnStopout = {4}, IsEnabled = {5}, Order = {6}",
                                    Id, GroupFilter.ToStringOrNullString(), AccountFilter.ToStringOrNullString(), ZipCodeFilter.ToStringOrNullString(),
                                    CloseAllOrdersOnStopout, IsEnabled, Order);
        }
    }
}
