/*
 * Holds a symbol record whose fields are serialized through data contracts and can be copied,
 * cloned, compared and printed. The copy constructor and Clone both go through CopyFrom, which
 * lets the base class copy its own state before copying each property declared here. Equality also
 * checks base state first, then compares every property in turn.
 */
using System;
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects
{
    /// <summary>
    /// Under DataContract serialization only members marked DataMember are written, so a new
    /// property needs the attribute to be serialized.
    /// </summary>
    [DataContract]
    public class Symbol : ObjectBase
    {
        #region Properties

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string LPSymbolName { get; set; }

        [DataMember]
        public long? AggregationId { get; set; }

        [DataMember]
        public string Currency { get; set; }

        [DataMember]
        public bool UseMarkup { get; set; }

        [DataMember]
        public double BidMarkup { get; set; }

        [DataMember]
        public double AskMarkup { get; set; }

        [DataMember]
        public double MinSpread { get; set; }

        [DataMember]
        public double MaxSpread { get; set; }

        #endregion

        #region Constructors

        public Symbol() {}

        /// <summary>
        /// Because copying is done entirely by CopyFrom, a new property must be added there to
        /// reach copies and clones.
        /// </summary>
        public Symbol(Symbol symbol) : this()
        {
            CopyFrom(symbol);
        }       

        #endregion

        #region Object Members

        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            // The direct cast throws InvalidCastException when obj is another ObjectBase subtype,
            // after base.CopyFrom has already run.
            var symbol = (Symbol)obj;

            Name = symbol.Name;
            LPSymbolName = symbol.LPSymbolName;
            AggregationId = symbol.AggregationId;
            Currency = symbol.Currency;
            UseMarkup = symbol.UseMarkup;
            BidMarkup = symbol.BidMarkup;
            AskMarkup = symbol.AskMarkup;
            MinSpread = symbol.MinSpread;
            MaxSpread = symbol.MaxSpread;
        }        

        #endregion

        #region ICloneable Members

        public override ObjectBase Clone()
        {
            return new Symbol(this);
        }         

        #endregion

        #region Equality Members

        public override bool Equals(object obj)
        {
            // A non-Symbol argument becomes null here, which the typed overload treats as unequal.
            return Equals(obj as Symbol);
        }

        public override bool Equals(ObjectBase objectBase)
        {
            return Equals(objectBase as Symbol);
        }

        public bool Equals(Symbol other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Base state is compared before any field here, so symbols that differ in base state
            // are never equal.
            if (!base.Equals(other))
            {
                return false;
            }
            if (Name != other.Name)
            {
                return false;
            }
            if (LPSymbolName != other.LPSymbolName)
            {
                return false;
            }
            // Lifted nullable comparison: two nulls are equal, while null against 5 is not.
            if (AggregationId != other.AggregationId)
            {
                return false;
            }
            if (Currency != other.Currency)
            {
                return false;
            }
            if (UseMarkup != other.UseMarkup)
            {
                return false;
            }
            // Doubles are compared exactly, with no tolerance, so a NaN value makes two distinct
            // instances unequal.
            if (BidMarkup != other.BidMarkup)
            {
                return false;
            }
            if (AskMarkup != other.AskMarkup)
            {
                return false;
            }
            if (MinSpread != other.MinSpread)
            {
                return false;
            }
            if (MaxSpread != other.MaxSpread)
            {
                return false;
            }
            return true;
        }        

        #endregion

        public override string ToString()
        {
            return string.Format("Symbol: Id = {0}, Name = {1}, LPSymbolName = {2}, AggregationId = {3}, Currency = {4}, IsEnabled = {5}, UseMarkup = {6}, BidMarkup = {7}, AskMarkup = {8}, MinSpread = {9}, MaxSpread = {10}",
                Id, Name, LPSymbolName, AggregationId.HasValue ? AggregationId.Value.ToString() : "<null>", Currency, IsEnabled, UseMarkup, BidMarkup, AskMarkup, MinSpread, MaxSpread);
        }        
    }
}
