/*
 * Holds a serializable routing rule that selects orders through group, account, symbol and
 * zip-code filters plus an optional aggregation id. It carries execution settings: LP versus
 * virtual-dealer execution, a buffer value, a processing delay, a multiplier and a reverse flag.
 * Copying and cloning go through CopyFrom after the defaults are set. Equality compares the base
 * part and then every serialized field.
 */
using System;
using System.Runtime.Serialization;
using BELRADOR.FreedomBridge.Common.Extensions;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    [Serializable]
    [DataContract]
    public class ExecutionRouting : ObjectBase
    {
        [DataMember]
        public bool LPExecution { get; set; }
        /// <summary>
        /// Has no DataMember attribute and is always the negation of LPExecution, so it needs no
        /// copying or comparing of its own.
        /// </summary>
        public bool VirtualDealer { get { return !LPExecution; } }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long? AggregationId { get; set; }

        [DataMember]
        public string GroupFilter { get; set; }

        [DataMember]
        public string AccountFilter { get; set; }

        [DataMember]
        public string SymbolFilter { get; set; }

        [DataMember]
        public string ZipCodeFilter { get; set; }

        [DataMember]
        public int BufferValue { get; set; }

        [DataMember]
        public int ProcessingDelay { get; set; }

        [DataMember]
        public double Multiplier { get; set; }

        [DataMember]
        public bool Reverse { get; set; }

        /// <summary>
        /// New rules default to LP execution with Multiplier 1 and Reverse off. BufferValue and
        /// ProcessingDelay keep their default of 0.
        /// </summary>
        public ExecutionRouting()
        {
            LPExecution = true;
            Multiplier = 1;
            Reverse = false;
        }

        /// <summary>
        /// Chains to the defaulting constructor, then lets CopyFrom overwrite every field,
        /// including the defaults.
        /// </summary>
        public ExecutionRouting( ExecutionRouting executionRouting )
            : this()
        {
            this.CopyFrom( executionRouting );
        }

        #region ICopyBase members
        /// <summary>
        /// Copies the base part first. A non-ExecutionRouting argument then fails the cast with
        /// InvalidCastException. All eleven own fields are copied, so a clone compares equal to its
        /// source.
        /// </summary>
        public override void CopyFrom( ObjectBase obj )
        {
            base.CopyFrom( obj );

            ExecutionRouting t = (ExecutionRouting)obj;

            this.Name = t.Name;
            this.AggregationId = t.AggregationId;
            this.GroupFilter = t.GroupFilter;
            this.AccountFilter = t.AccountFilter;
            this.SymbolFilter = t.SymbolFilter;
            this.ZipCodeFilter = t.ZipCodeFilter;
            this.BufferValue = t.BufferValue;
            this.ProcessingDelay = t.ProcessingDelay;
            this.LPExecution = t.LPExecution;
            this.Multiplier = t.Multiplier;
            this.Reverse = t.Reverse;
        }

        public override ObjectBase Clone()
        {
            return new ExecutionRouting( this );
        }
        #endregion

        #region IEqualityComparer members
        public override bool Equals( object obj )
        {
            return Equals( obj as ExecutionRouting );
        }

        /// <summary>
        /// Casts with "as", so a null or different-typed ObjectBase returns false rather than
        /// throwing.
        /// </summary>
        public override bool Equals( ObjectBase objectBase )
        {
            return Equals( objectBase as ExecutionRouting );
        }

        /// <summary>
        /// Checks null, then identity, then the base comparison, then each field, returning at the
        /// first mismatch. Multiplier uses exact double equality.
        /// </summary>
        public bool Equals( ExecutionRouting other )
        {
            if( other == null ) return false;
            if( ReferenceEquals( this, other ) ) return true;

            if( !base.Equals( other ) ) return false;

            if( this.Name != other.Name ) return false;
            if( this.AggregationId != other.AggregationId ) return false;
            if( this.GroupFilter != other.GroupFilter ) return false;
            if( this.AccountFilter != other.AccountFilter ) return false;
            if( this.SymbolFilter != other.SymbolFilter ) return false;
            if( this.ZipCodeFilter != other.ZipCodeFilter ) return false;
            if( this.LPExecution != other.LPExecution ) return false;
            if( this.BufferValue != other.BufferValue ) return false;
            if( this.ProcessingDelay != other.ProcessingDelay ) return false;
            if( this.Multiplier != other.Multiplier ) return false;
            if( this.Reverse != other.Reverse ) return false;            

            return true;
        }
        
        /// <summary>
        /// A missing AggregationId prints as "&lt;null&gt;", and the filters go through
        /// ToStringOrNullString.
        /// </summary>
        public override string ToString()
        {
            return string.Format( "ExecutionRouting: Id = {0}, LPExecution = {1}, Name = {2}, AggregationId = {3}, GroupFilter = {4}, AccountFilter = {5}, SymbolFilter = {6}, ZipCodeFilter = {7}, BufferValue = {8}, ProcessingDelay = {9}, Multiplier = {10}, Reverse = {11}, IsEnabled = {12}, Order = {13}",
                this.Id,
                this.LPExecution,
                this.Name,
                this.AggregationId.HasValue ? this.AggregationId.Value.ToString() : "<null>",                
                this.GroupFilter.ToStringOrNullString(),
                this.AccountFilter.ToStringOrNullString(),
                this.SymbolFilter.ToStringOrNullString(),
                this.ZipCodeFilter.ToStringOrNullString(),
                this.BufferValue,
                this.ProcessingDelay,
                this.Multiplier,
                this.Reverse,
                this.IsEnabled,
                this.Order );
        }
        #endregion
    }
}
