/*
 * Defines two serializable order-control objects. OrdersControlProfile pairs a delay and a slip
 * setting, each with an integer value, a flag-style type and a flag-style action.
 * OrdersControlRule selects orders through group, account, symbol and zip-code filters and carries
 * an optional ProfileId. Both classes copy through CopyFrom after their constructors run and
 * compare the base part before their own fields. The profile's four *String properties turn the
 * flag fields into readable lists, which ToString uses.
 */
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    [DataContract]
    public class OrdersControlProfile : ObjectBase
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int DelayValue { get; set; }

        [DataMember]
        public OrdersControlType DelayType { get; set; }

        [DataMember]
        public ActionType DelayAction { get; set; }

        [DataMember]
        public int SlipValue { get; set; }

        [DataMember]
        public OrdersControlType SlipType { get; set; }

        [DataMember]
        public ActionType SlipAction { get; set; }

        /// <summary>
        /// Walks every OrdersControlType value in Enum.GetValues order, which is ascending by
        /// value. It keeps each member whose bits are all set in DelayType and joins their
        /// DisplayName texts with ", ". With two flags set, both names appear in value order. With
        /// none set, the result is empty. A member whose value is zero passes the mask test for any
        /// field value, so it is listed whenever it exists.
        /// </summary>
        public string DelayTypeString
        {
            get
            {
                string str = string.Empty;
                foreach( OrdersControlType type in Enum.GetValues( typeof(OrdersControlType) ) )
                {
                    if( ( this.DelayType & type ) == type )
                    {
                        if( str.Length > 0 )  str += ", ";
                        str += type.DisplayName();
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Applies the same mask-and-join walk to DelayAction over the ActionType values.
        /// </summary>
        public string DelayActionString
        {
            get
            {
                string str = string.Empty;
                foreach( ActionType type in Enum.GetValues( typeof(ActionType) ) )
                {
                    if( ( this.DelayAction & type ) == type )
                    {
                        if( str.Length > 0 ) str += ", ";
                        str += type.DisplayName();
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Applies the same walk to SlipType over the OrdersControlType values.
        /// </summary>
        public string SlipTypeString
        {
            get
            {
                string str = string.Empty;
                foreach( OrdersControlType type in Enum.GetValues( typeof(OrdersControlType) ) )
                {
                    if( ( this.SlipType & type ) == type )
                    {
                        if( str.Length > 0 ) str += ", ";
                        str += type.DisplayName();
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Applies the same walk to SlipAction over the ActionType values.
        /// </summary>
        public string SlipActionString
        {
            get
            {
                string str = string.Empty;
                foreach( ActionType type in Enum.GetValues( typeof(ActionType) ) )
                {
                    if( ( this.SlipAction & type ) == type )
                    {
                        if( str.Length > 0 ) str += ", ";
                        str += type.DisplayName();
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// Starts every type and action field with no flags set.
        /// </summary>
        public OrdersControlProfile()
        {
            this.DelayType = 0;
            this.DelayAction = 0;
            this.SlipType = 0;
            this.SlipAction = 0;
        }

        /// <summary>
        /// Runs the zeroing constructor first, then CopyFrom replaces every own field with the
        /// source's.
        /// </summary>
        public OrdersControlProfile( OrdersControlProfile profile ) : this()
        {
            this.CopyFrom( profile );
        }

        #region ICloneable members
        /// <summary>
        /// Copies the base part, then casts. A non-OrdersControlProfile argument throws
        /// InvalidCastException. The seven fields copied here match the seven compared in Equals.
        /// </summary>
        public override void CopyFrom( ObjectBase obj )
        {
            base.CopyFrom( obj );

            OrdersControlProfile profile = (OrdersControlProfile)obj;

            this.Name = profile.Name;
            this.DelayValue = profile.DelayValue;
            this.DelayType = profile.DelayType;
            this.DelayAction = profile.DelayAction;
            this.SlipValue = profile.SlipValue;
            this.SlipType = profile.SlipType;
            this.SlipAction = profile.SlipAction;
        }

        public override ObjectBase Clone()
        {
            return new OrdersControlProfile( this );
        }
        #endregion

        #region IEqualityComparer members
        /// <summary>
        /// Widens to object so that the override below, which uses "as", turns null or a different
        /// type into false.
        /// </summary>
        public override bool Equals( ObjectBase objectBase )
        {
            return this.Equals( (object)objectBase );
        }

        public override bool Equals( object obj )
        {
            return Equals( obj as OrdersControlProfile );
        }

        /// <summary>
        /// Type and action fields are compared as whole flag values, so the same flags in any
        /// combination must match exactly.
        /// </summary>
        public bool Equals( OrdersControlProfile other )
        {
            if( other == null ) return false;
            if( ReferenceEquals( this, other ) ) return true;

            if( !base.Equals( other ) ) return false;

            if( this.Name != other.Name ) return false;
            if( this.DelayValue != other.DelayValue ) return false;
            if( this.DelayType != other.DelayType ) return false;
            if( this.DelayAction != other.DelayAction ) return false;
            if( this.SlipValue != other.SlipValue ) return false;
            if( this.SlipType != other.SlipType ) return false;
            if( this.SlipAction != other.SlipAction ) return false;
            
            return true;
        }
        
        /// <summary>
        /// Uses the *String properties, so type and action fields appear as comma-separated display
        /// names rather than numbers.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "OrdersControlProfile: Id = {0}, Name = {1}, DelayValue = {2}, DelayType = {3}, DelayAction = {4}, SlipValue = {5}, SlipType = {6}, SlipAction = {7}, IsEnabled = {8}",
                this.Id,
                this.Name,
                this.DelayValue,
                this.DelayTypeString,
                this.DelayActionString,
                this.SlipValue,
                this.SlipTypeString,
                this.SlipActionString,
                this.IsEnabled );
        }
        #endregion
    }

    [DataContract]
    public class OrdersControlRule : ObjectBase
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

        /// <summary>
        /// A null ProfileId prints as "&lt;null&gt;" in ToString.
        /// </summary>
        [DataMember]
        public long? ProfileId { get; set; }
        
        public OrdersControlRule()
        {
        }

        public OrdersControlRule( OrdersControlRule rule ) : this()
        {
            this.CopyFrom( rule );
        }

        #region ICloneable members
        /// <summary>
        /// Copies the base part, then casts. A non-OrdersControlRule argument throws
        /// InvalidCastException. All six own fields are copied.
        /// </summary>
        public override void CopyFrom( ObjectBase obj )
        {
            base.CopyFrom( obj );

            OrdersControlRule rule = (OrdersControlRule)obj;

            this.Name = rule.Name; 
            this.AccountFilter = rule.AccountFilter;
            this.GroupFilter = rule.GroupFilter;
            this.SymbolFilter = rule.SymbolFilter;
            this.ZipCodeFilter = rule.ZipCodeFilter;            
            this.ProfileId = rule.ProfileId;
        }

        public override ObjectBase Clone()
        {
            return new OrdersControlRule( this );
        }
        #endregion

        #region IEqualityComparer members
        public override bool Equals( ObjectBase objectBase )
        {
            return this.Equals( (object)objectBase );
        }

        public override bool Equals( object obj )
        {
            return Equals( obj as OrdersControlRule );
        }

        /// <summary>
        /// Returns false at the first differing field, after the null, identity and base checks.
        /// Filters use ordinal string equality.
        /// </summary>
        public bool Equals( OrdersControlRule other )
        {
            if( other == null ) return false;
            if( ReferenceEquals( this, other ) ) return true;

            if( !base.Equals( other ) ) return false;

            if( this.Name != other.Name ) return false;
            if( this.AccountFilter != other.AccountFilter ) return false;
            if( this.GroupFilter != other.GroupFilter ) return false;
            if( this.SymbolFilter != other.SymbolFilter ) return false;
            if( this.ProfileId != other.ProfileId ) return false;
            if( this.ZipCodeFilter != other.ZipCodeFilter ) return false;

            return true;
        }

        /// <summary>
        /// Formats AccountFilter, SymbolFilter and ZipCodeFilter through ToStringOrNullString.
        /// GroupFilter and Name are formatted directly.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "OrdersControlRule: Id = {0}, Name = {1}, GroupFilter = {2}, AccountFilter = {3}, SymbolFilter = {4}, ZipCodeFilter = {5}, ProfileId = {6}, IsEnabled = {7}, Order = {8}",
                this.Id,
                this.Name,
                this.GroupFilter,
                this.AccountFilter.ToStringOrNullString(), 
                this.SymbolFilter.ToStringOrNullString(),
                this.ZipCodeFilter.ToStringOrNullString(),
                this.ProfileId.HasValue ? this.ProfileId.Value.ToString() : "<null>",                
                this.IsEnabled,
                this.Order );
        }
        #endregion
    }
}
