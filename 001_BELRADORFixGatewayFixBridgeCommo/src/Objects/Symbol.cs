/*
 * A serializable symbol definition holding its name, optional aggregator id, currency, markup and
 * spread limits, and a price book flag. CopyFrom, Clone and Equals follow the same pattern as
 * Session, with base state first and then each property, but Symbol has no child lists to copy.
 */
namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class Symbol : ObjectBase
    {
        #region Public Properties

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public long? AggregatorId { get; set; }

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

        [DataMember]
        public bool PriceBook { get; set; }

        #endregion

        #region Ctor

        public Symbol() : base() { }

        public Symbol(Symbol symbol) : this()
        {
            CopyFrom(symbol);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Copies the base state first and then each property. An argument of another ObjectBase
        /// subtype throws InvalidCastException after the base part has already been copied.
        /// </summary>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            Symbol symbol = (Symbol)obj;

            Name = symbol.Name;
            AggregatorId = symbol.AggregatorId;
            Currency = symbol.Currency;
            UseMarkup = symbol.UseMarkup;
            BidMarkup = symbol.BidMarkup;
            AskMarkup = symbol.AskMarkup;
            MinSpread = symbol.MinSpread;
            MaxSpread = symbol.MaxSpread;
            PriceBook = symbol.PriceBook;
        }

        public override ObjectBase Clone()
        {
            return new Symbol(this);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Symbol);
        }

        public override bool Equals(ObjectBase objectBase)
        {
            return Equals(objectBase as Symbol);
        }

        /// <summary>
        /// Returns false on null and true at once on the same instance, then checks base equality
        /// and each property in turn. Doubles are compared exactly, so markups that differ only by
        /// rounding make two symbols unequal.
        /// </summary>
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

            if (!base.Equals(other))
            {
                return false;
            }

            if (Name != other.Name)
            {
                return false;
            }

            // Nullable comparison, so two symbols without an aggregator are equal, while one
            // without and one with are not.
            if (AggregatorId != other.AggregatorId)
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

            if (PriceBook != other.PriceBook)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
