using System.Runtime.Serialization;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Execution routing.
    /// </summary>
    [DataContract]
    public class ExecutionRouting : ObjectBase
    {
        /// <summary>
        /// Execution method.
        /// </summary>
        [DataMember]
        public bool LPExecution { get; set; }

        /// <summary>
        /// Virtual dealer, returns the inverse of LPExecution.
        /// </summary>
        public bool VirtualDealer
        {
            get
            {
                // VirtualDealer is computed from LPExecution and has no DataMember, so it is never
                // serialized or set. It still appears in ToString because it is a public property.
                return !LPExecution;
            }
        }

        /// <summary>
        /// Rule name.
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Rule aggregator id.
        /// </summary>
        [DataMember]
        public long? AggregatorId { get; set; }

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
        /// Buffer value.
        /// </summary>
        [DataMember]
        public int BufferValue { get; set; }

        /// <summary>
        /// Processing delay.
        /// </summary>
        [DataMember]
        public int ProcessingDelay { get; set; }

        /// <summary>
        /// Execution volume multiplier.
        /// </summary>
        [DataMember]
        public double Multiplier { get; set; }

        /// <summary>
        /// Reverse physical broker execution direction.
        /// </summary>
        [DataMember]
        public bool Reverse { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ExecutionRouting()
        {
            // New routes default to LP execution, with Multiplier 1.0 rather than the type default
            // 0, and with Reverse off.
            LPExecution = true;
            Multiplier = 1.0;
            Reverse = false;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="executionRouting"></param>
        public ExecutionRouting(ExecutionRouting executionRouting)
            : this()
        {
            // this() sets the defaults first, then CopyFrom overwrites every field with the
            // source's values.
            CopyFrom(executionRouting);
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <param name="obj"></param>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            // The cast throws InvalidCastException when obj is not an ExecutionRouting. The base
            // fields have already been copied by then.
            var er = (ExecutionRouting)obj;

            Name = er.Name;
            AggregatorId = er.AggregatorId;
            GroupFilter = er.GroupFilter;
            AccountFilter = er.AccountFilter;
            SymbolFilter = er.SymbolFilter;
            ZipCodeFilter = er.ZipCodeFilter;
            BufferValue = er.BufferValue;
            ProcessingDelay = er.ProcessingDelay;
            LPExecution = er.LPExecution;
            Multiplier = er.Multiplier;
            Reverse = er.Reverse;
        }

        /// <summary>
        /// Shallow copy.
        /// </summary>
        /// <returns></returns>
        public override ObjectBase Clone()
        {
            return new ExecutionRouting(this);
        }

        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as ExecutionRouting);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public override bool Equals(ObjectBase objectBase)
        {
            // Routes the ObjectBase overload to the typed Equals, so other rule types compare
            // unequal.
            return Equals(objectBase as ExecutionRouting);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(ExecutionRouting other)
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
            if (Name != other.Name)
                return false;
            // Nullable comparison: null equals only null, so null and 0 are unequal.
            if (AggregatorId != other.AggregatorId)
                return false;
            if (GroupFilter != other.GroupFilter)
                return false;
            if (AccountFilter != other.AccountFilter)
                return false;
            if (SymbolFilter != other.SymbolFilter)
                return false;
            if (ZipCodeFilter != other.ZipCodeFilter)
                return false;
            // VirtualDealer is not compared separately because it follows from LPExecution.
            if (LPExecution != other.LPExecution)
                return false;
            if (BufferValue != other.BufferValue)
                return false;
            if (ProcessingDelay != other.ProcessingDelay)
                return false;
            // Multiplier is compared as an exact double, so 1.0 and 0.9999999 are unequal.
            if (Multiplier != other.Multiplier)
                return false;
            if (Reverse != other.Reverse)
                return false;

            return true;
        }
    }
}
