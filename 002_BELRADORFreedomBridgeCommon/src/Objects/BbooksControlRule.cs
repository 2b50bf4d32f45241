/*
 * Holds a serializable control rule: four filter strings (group, account, symbol, zip code), a
 * rule type, a numeric value, an action that defaults to Block and an optional aggregation id. The
 * copy constructor, Clone and CopyFrom all funnel into CopyFrom, which copies the base part first
 * and then every field declared here. Equality follows the same layering: the base comparison runs
 * first, then each field is compared in turn.
 */
using System;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    [DataContract]
    public class BbooksControlRule : ObjectBase
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string GroupFilter { get; set; }

        [DataMember]
        public string AccountFilter { get; set; }

        [DataMember]
        public string SymbolFilter { get; set; }

        [DataMember]
        public string ZipCodeFilter { get; set; }

        [DataMember]
        public BbooksControlRuleType Type { get; set; }

        [DataMember]
        public double Value { get; set; }

        [DataMember]
        public BbooksControlActionType Action { get; set; }

        /// <summary>
        /// When AggregationId is null, string.Format renders the missing value as empty text in
        /// ToString.
        /// </summary>
        [DataMember]
        public long? AggregationId { get; set; }

        /// <summary>
        /// Action starts as Block. The copy constructor chains here first, so CopyFrom always
        /// overwrites this default with the source's action.
        /// </summary>
        public BbooksControlRule()
        {
            this.Action = BbooksControlActionType.Block;
        }

        public BbooksControlRule( BbooksControlRule rule ) : this()
        {
            this.CopyFrom( rule );
        }

        #region ICloneable members
        /// <summary>
        /// The cast runs after base.CopyFrom. An argument that is not a BbooksControlRule throws
        /// InvalidCastException at that point. Assigning nine fields here keeps a copy
        /// field-for-field equal to its source under Equals.
        /// </summary>
        public override void CopyFrom( ObjectBase obj )
        {
            base.CopyFrom( obj );

            BbooksControlRule rule = (BbooksControlRule)obj;

            this.Name = rule.Name;
            this.SymbolFilter = rule.SymbolFilter;
            this.AccountFilter = rule.AccountFilter;
            this.GroupFilter = rule.GroupFilter;
            this.Type = rule.Type;
            this.Value = rule.Value;
            this.Action = rule.Action;
            this.AggregationId = rule.AggregationId;
            this.ZipCodeFilter = rule.ZipCodeFilter;
        }

        public override ObjectBase Clone()
        {
            return new BbooksControlRule( this );
        }
        #endregion

        #region IEqualityComparer members
        /// <summary>
        /// Widens to object so the call reaches the override below. That override uses "as", so a
        /// null or different-typed argument ends in the typed overload's null check and returns
        /// false.
        /// </summary>
        public override bool Equals( ObjectBase objectBase )
        {
            return this.Equals( (object)objectBase );
        }

        public override bool Equals( object obj )
        {
            return Equals( obj as BbooksControlRule );
        }

        /// <summary>
        /// Returns at the first difference. Filter strings use ordinal string equality, so a null
        /// filter and an empty filter count as different.
        /// </summary>
        public bool Equals( BbooksControlRule other )
        {
            if( other == null ) return false;
            if( ReferenceEquals( this, other ) ) return true;
            
            if( !base.Equals( other ) ) return false;
            
            if( this.Name != other.Name ) return false;
            if( this.SymbolFilter != other.SymbolFilter ) return false;
            if( this.AccountFilter != other.AccountFilter ) return false;
            if( this.GroupFilter != other.GroupFilter ) return false;
            if( this.Type != other.Type ) return false;
            if( this.Action != other.Action ) return false;
            if( this.Value != other.Value ) return false;
            if( this.AggregationId != other.AggregationId ) return false;
            if( this.ZipCodeFilter != other.ZipCodeFilter ) return false;

            return true;
        }
        
        /// <summary>
        /// Filters pass through ToStringOrNullString. Name, Value and AggregationId are formatted
        /// directly.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "BbooksControlRule: Id = {0}, Name = {1}, GroupFilter = {2}, AccountFilter = {3}, SymbolFilter = {4}, ZipCodeFilter = {5}, Type = {6}, Action = {7}, Value = {8}, AggregationId = {9}, IsEnabled = {10}, Order = {11}",
                this.Id, 
                this.Name, 
                this.GroupFilter.ToStringOrNullString(), 
                this.AccountFilter.ToStringOrNullString(), 
                this.SymbolFilter.ToStringOrNullString(), 
                this.ZipCodeFilter.ToStringOrNullString(),
                this.Type, 
                this.Action, 
                this.Value,
                this.AggregationId,                 
                this.IsEnabled,
                this.Order );
        }
        #endregion
    }
}
