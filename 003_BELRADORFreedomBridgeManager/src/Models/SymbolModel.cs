/*
 * Presents one or more Symbol objects as a single editable model, so several symbols can be
 * changed at once. Each shared property reads from the first symbol and writes to every symbol in
 * the array. Name is the exception: it shows all names joined but writes only to the first symbol.
 * Clone builds a new model from cloned symbols, and Equals compares the two arrays element by
 * element.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Common.Extensions;

namespace BELRADOR.FreedomBridge.Manager.Models
{
    public class SymbolModel : ModelBase
    {
        /// <summary>
        /// Rejecting an empty array guarantees that Symbols[0] exists, which every getter and the
        /// Name setter rely on.
        /// </summary>
        public SymbolModel(Symbol[] symbols)
        {
            symbols.CheckArgumentNull(() => symbols);

            if (symbols.Length == 0)
            {
                throw new ArgumentException("Symbol array must contain one or more elements");
            }

            Symbols = symbols;
        }

        /// <summary>
        /// Holds the caller's array reference, not a copy, so edits through this model change that
        /// same array's elements.
        /// </summary>
        public Symbol[] Symbols { get; private set; }

        public string Name
        {
            get
            {
                // Example: symbols named A and B give "A, B"; a single symbol gives just its name.
                return string.Join(", ", Symbols.Select(s => s.Name));
            }
            // Only the first symbol is renamed, and with several symbols the others keep their
            // names, which is the case IsNameEditable reports as false.
            set { Symbols[0].Name = value; }
        }

        public bool IsNameEditable
        {
            get { return Symbols.Length == 1; }
        }

        /// <summary>
        /// When the symbols differ, the getter shows only the first symbol's value, while the
        /// setter overwrites every symbol; the properties below follow the same read-first,
        /// write-all pattern.
        /// </summary>
        public string LPSymbolName
        {
            get { return Symbols[0].LPSymbolName; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.LPSymbolName = value;
                }
            }
        }

        public Int64? AggregationId
        {
            get { return Symbols[0].AggregationId; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.AggregationId = value;
                }
            }
        }

        public string Currency
        {
            get { return Symbols[0].Currency; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.Currency = value;
                }
            }
        }

        public bool UseMarkup
        {
            get { return Symbols[0].UseMarkup; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.UseMarkup = value;
                }
            }
        }

        public double BidMarkup
        {
            get { return Symbols[0].BidMarkup; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.BidMarkup = value;
                }
            }
        }

        public double AskMarkup
        {
            get { return Symbols[0].AskMarkup; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.AskMarkup = value;
                }
            }
        }

        public double MinSpread
        {
            get { return Symbols[0].MinSpread; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.MinSpread = value;
                }
            }
        }

        public double MaxSpread
        {
            get { return Symbols[0].MaxSpread; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.MaxSpread = value;
                }
            }
        }

        public bool IsEnabled
        {
            get { return Symbols[0].IsEnabled; }
            set
            {
                foreach (var symbol in Symbols)
                {
                    symbol.IsEnabled = value;
                }
            }
        }

        public override ModelBase Clone()
        {
            var symbols = new List<Symbol>();
            foreach (var symbol in Symbols)
            {
                // Each element is replaced by its own Clone result, cast back to Symbol. The new
                // array keeps the same length and order, so it passes the constructor's non-empty
                // check.
                symbols.Add((Symbol)symbol.Clone());
            }

            return new SymbolModel(symbols.ToArray());
        }

        public override bool Equals(object obj)
        {
            // Both the object and ModelBase overloads funnel into the SymbolModel overload. An
            // argument of any other type becomes null and compares unequal.
            return Equals(obj as SymbolModel);
        }

        public override bool Equals(ModelBase modelBase)
        {
            return Equals(modelBase as SymbolModel);
        }

        public bool Equals(SymbolModel other)
        {
            if (other == null)
            {
                return false;
            }

            // Reference the same model?
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Check base class
            if (!base.Equals(other))
            {
                return false;
            }

            // The base check returns false only for null, which was handled above, so the outcome
            // depends on the Symbols checks from here.
            if (other.Symbols == null)
            {
                return false;
            }

            // Arrays of different length are unequal. Otherwise symbols are compared pairwise by
            // position, so the same symbols in another order compare unequal.
            if (Symbols.Length != other.Symbols.Length)
            {
                return false;
            }

            for (int i = 0; i < Symbols.Length; i++)
            {
                if (!Symbols[i].Equals(other.Symbols[i]))
                {
                    return false;
                }
            }

            return true;
        }

        public override int GetHashCode()
        {
            // The hash comes from the base, which delegates to object's implementation.
            return base.GetHashCode();
        }
    }
}
