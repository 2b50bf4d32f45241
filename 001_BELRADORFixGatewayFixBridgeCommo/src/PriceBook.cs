/*
 * Holds a snapshot of one symbol's order book as an array of levels, level 0 being the top.
 * ToString prints asks from deepest up to the top, then bids from the top down, so the best prices
 * meet in the middle. CopyFrom makes a deep copy of another book.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;

namespace BELRADOR.FixGateway.FixBridge.Common
{
    public class PriceBook
    {

        public string Symbol { get; set; }

        public PriceBookLevel[] Levels { get; set; }

        public PriceBookLevel TopLevel
        {
            // Returns null instead of throwing when Levels is null or empty.
            get { return Levels == null || Levels.Length == 0 ? null : Levels[0]; }
        }

        public DateTime Time { get; set; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Symbol);
            if (TopLevel != null)
            {
                // Example with two levels: ask 1, ask 0, then bid 0, bid 1.
                for (int i = Levels.Length - 1; i >= 0; i--)
                {
                    sb.AppendLine(String.Format("{0}\t{1}", Levels[i].AskSize, Levels[i].Ask));
                }
                for (int i = 0; i < Levels.Length; i++)
                {
                    sb.AppendLine(String.Format("{0}\t{1}", Levels[i].BidSize, Levels[i].Bid));
                }
            }
            return sb.ToString();
        }

        public PriceBook()
        {
            Levels = new PriceBookLevel[0];
        }

        public void CopyFrom(PriceBook source)
        {
            Symbol = source.Symbol;
            Time = source.Time;

            var levels = new List<PriceBookLevel>();
            // A null source array leaves an empty Levels, not null; each level is copied into a
            // new object so later edits to the source do not reach this book.
            if (source.Levels != null)
            {
                foreach (var level in source.Levels)
                {
                    levels.Add(new PriceBookLevel()
                    {
                        Ask = level.Ask,
                        AskSize = level.AskSize,
                        Bid = level.Bid,
                        BidSize = level.BidSize
                    });
                }
            }
            Levels = levels.ToArray();
        }

    }
}
