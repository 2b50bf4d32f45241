/*
 * Links a connection id to a mail list string, on top of the shared ObjectBase state. Copying goes
 * through CopyFrom, which handles the base part first and then both own fields. Equality compares
 * the base part and then both fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    [DataContract]
    public class LPMonitoringItem : ObjectBase
    {
        [DataMember]
        public long ConnectionId { get; set; }

        [DataMember]
        public string MailList { get; set; }

        public LPMonitoringItem()
        {
        }

        public LPMonitoringItem( LPMonitoringItem item ) : this()
        {
            this.CopyFrom( item );
        }

        #region ICopyBase members
        /// <summary>
        /// The cast follows base.CopyFrom. A non-LPMonitoringItem argument throws
        /// InvalidCastException there.
        /// </summary>
        public override void CopyFrom( ObjectBase obj )
        {
            base.CopyFrom( obj );

            LPMonitoringItem connection = (LPMonitoringItem)obj;
            this.ConnectionId = connection.ConnectionId;
            this.MailList = connection.MailList;
        }

        public override ObjectBase Clone()
        {
            return new LPMonitoringItem( this );
        }
        #endregion

        #region IEqualityComparer members
        public override bool Equals( object obj )
        {
            return Equals( obj as LPMonitoringItem );
        }

        public override bool Equals( ObjectBase objectBase )
        {
            return Equals( objectBase as LPMonitoringItem );
        }

        /// <summary>
        /// MailList is compared as a whole string, so the same addresses in a different order or
        /// spacing count as unequal.
        /// </summary>
        public bool Equals( LPMonitoringItem other )
        {
            if( other == null ) return false;
            if( ReferenceEquals( this, other ) ) return true;

            if( !base.Equals( other ) ) return false;

            if( this.ConnectionId != other.ConnectionId ) return false;
            if( this.MailList != other.MailList ) return false;

            return true;
        }
        
        public override string ToString()
        {
            return string.Format( "LPMonitoringItem: Id = {0}, Connectionid = {1}, MainList = {2}, IsEnabled = {3}", 
                this.Id, 
                this.ConnectionId, 
                this.MailList,
                this.IsEnabled );
        }

        #endregion
    }
}
