/*
 * Wraps a non-empty array of symbols so one form edit applies to all of them. Every setter copies
 * the value into each symbol, while getters show the first symbol's value, so differing values
 * appear as the first one's until they are set. Clone and Equals go element by element in array
 * order, so an edited model can be checked against a clone taken before editing.
 */
namespace BELRADOR.MT5Bridge.Manager.Models
{
   using System;
   using System.Linq;
   using BELRADOR.FixGateway.FixBridge.Common.Objects;

   /// <summary>
   /// Edits one or more symbols as a group. Setters write the value to every symbol, while getters
   /// read the first one.
   /// </summary>
   public class SymbolModel : ModelBase
   {
      public SymbolModel(Symbol[] symbols)
      {
         // Because null and empty arrays throw here, every property can read Symbols[0] safely.
         if (symbols == null || symbols.Length == 0)
         {
            throw new ArgumentException("Symbol array must contain one or more elements", "symbols");
         }

         Symbols = symbols;
      }

      public Symbol[] Symbols { get; private set; }

      /// <summary>
      /// With several symbols this shows the joined names; only a single symbol is renamed.
      /// </summary>
      public string Name
      {
         // Symbols named X and Y read as "X, Y"; the setter renames only Symbols[0].
         get { return string.Join(", ", Symbols.Select(s => s.Name)); }
         set { Symbols[0].Name = value; }
      }

      public bool IsNameEditable
      {
         get { return Symbols.Length == 1; }
      }

      public long? AggregatorId
      {
         get { return Symbols[0].AggregatorId; }
         set { Array.ForEach(Symbols, s => s.AggregatorId = value); }
      }

      public string Currency
      {
         get { return Symbols[0].Currency; }
         set { Array.ForEach(Symbols, s => s.Currency = value); }
      }

      public bool UseMarkup
      {
         get { return Symbols[0].UseMarkup; }
         set { Array.ForEach(Symbols, s => s.UseMarkup = value); }
      }

      public double BidMarkup
      {
         get { return Symbols[0].BidMarkup; }
         set { Array.ForEach(Symbols, s => s.BidMarkup = value); }
      }

      public double AskMarkup
      {
         get { return Symbols[0].AskMarkup; }
         set { Array.ForEach(Symbols, s => s.AskMarkup = value); }
      }

      public double MinSpread
      {
         get { return Symbols[0].MinSpread; }
         set { Array.ForEach(Symbols, s => s.MinSpread = value); }
      }

      public double MaxSpread
      {
         get { return Symbols[0].MaxSpread; }
         set { Array.ForEach(Symbols, s => s.MaxSpread = value); }
      }

      public bool PriceBook
      {
         get { return Symbols[0].PriceBook; }
         set { Array.ForEach(Symbols, s => s.PriceBook = value); }
      }

      public bool IsEnabled
      {
         get { return Symbols[0].IsEnabled; }
         set { Array.ForEach(Symbols, s => s.IsEnabled = value); }
      }

      public override ModelBase Clone()
      {
         // Each symbol is cloned in turn, keeping the order, so Equals can line clone and original
         // up by position.
         return new SymbolModel(Symbols.Select(s => (Symbol)s.Clone()).ToArray());
      }

      /// <summary>
      /// Symbols are compared pairwise by position.
      /// </summary>
      public override bool Equals(ModelBase other)
      {
         var model = other as SymbolModel;

         // base.Equals returns false for null or a non-SymbolModel, and the && skips model.Symbols
         // then. Lengths are checked first because Zip stops at the shorter array, so [x, y]
         // against [x] would otherwise count as equal.
         return base.Equals(model) && Symbols.Length == model.Symbols.Length && Symbols.Zip(model.Symbols, (a, b) => a.Equals(b)).All(e => e);
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }
}
