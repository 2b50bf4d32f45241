using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Bbook Control Rule.
    /// </summary>
    [DataContract] 
    public class BbooksControlRule : ObjectBase
    {
        /// <summary>
        /// Rule name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Group filter.
        /// </summary>
        [DataMember]
        public string GroupFilter { get; set; }

        /// <summary>
        /// Account filter.
        /// </summary>
        [DataMember]
        public string AccountFilter { get; set; }

        /// <summary>
        /// Symbol filter.
        /// </summary>
        [DataMember]
        public string SymbolFilter { get; set; }

        /// <summary>
        /// ZipCode filter.
        /// </summary>
        [DataMember]
        public string ZipCodeFilter { get; set; }

        /// <summary>
        /// Rule type.
        /// </summary>
        [DataMember]
        public BbooksControlRuleType Type { get; set; }

        /// <summary>
        /// Rule value.
        /// </summary>
        [DataMember]
        public double Value { get; set; }

        /// <summary>
        /// Rule action.
        /// </summary>
        [DataMember]
        public BbooksControlActionType Action { get; set; }

        /// <summary>
        /// Rule aggregator id.
        /// </summary>
        [DataMember]
        public long? AggregatorId { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BbooksControlRule()
        {
            // New rules default to the Block action. Filters and AggregatorId start as null and
            // Value starts at zero.
            Action = BbooksControlActionType.Block;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="rule"></param>
        public BbooksControlRule(BbooksControlRule rule)
            : this()
        {
            // this() runs first, then CopyFrom overwrites every field, including the default
            // Action.
            CopyFrom(rule);
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <param name="obj"></param>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            // The cast throws InvalidCastException when obj is not a BbooksControlRule. The base
            // fields have already been copied by then.
            BbooksControlRule rule = (BbooksControlRule)obj;

            // Every field is a string, number, enum or nullable, so plain assignment leaves
            // nothing shared with the source that it could change.
            Name = rule.Name;
            SymbolFilter = rule.SymbolFilter;
            AccountFilter = rule.AccountFilter;
            GroupFilter = rule.GroupFilter;
            Type = rule.Type;
            Value = rule.Value;
            Action = rule.Action;
            AggregatorId = rule.AggregatorId;
            ZipCodeFilter = rule.ZipCodeFilter;
        }

        /// <summary>
        /// Shallow copy.
        /// </summary>
        /// <returns></returns>
        public override ObjectBase Clone()
        {
            return new BbooksControlRule(this);
        }

        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public override bool Equals(ObjectBase objectBase)
        {
            // Both non-typed overloads end in the typed Equals, so a different ObjectBase subclass
            // compares unequal even when its Id, IsEnabled and Order match.
            return Equals(objectBase as BbooksControlRule);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as BbooksControlRule);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(BbooksControlRule other)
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
            // Filters use ordinal string equality, so null and an empty filter are unequal, and so
            // are "EUR*" and "eur*".
            if (Name != other.Name)
                return false;
            if (SymbolFilter != other.SymbolFilter)
                return false;
            if (AccountFilter != other.AccountFilter)
                return false;
            if (GroupFilter != other.GroupFilter)
                return false;
            if (ZipCodeFilter != other.ZipCodeFilter)
                return false;
            if (Type != other.Type)
                return false;
            if (Action != other.Action)
                return false;
            // Value is compared as an exact double, so values that differ only by rounding are
            // unequal. A NaN Value never matches another rule and matches only by reference.
            if (Value != other.Value)
                return false;
            // Nullable comparison: null equals only null, so null and 0 are unequal.
            if (AggregatorId != other.AggregatorId)
                return false;

            return true;
        }
    }
}
