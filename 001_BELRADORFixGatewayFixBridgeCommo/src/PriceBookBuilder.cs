/*
 * Accumulates bid and ask quantities per price and turns them into a PriceBook. Bids are kept
 * highest first and asks lowest first, so index i of each list is the i-th best price on that
 * side. Adding the same price twice merges it by summing the sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BELRADOR.FixGateway.FixBridge.Common
{
    public class PriceBookBuilder
    {

        /// <summary>
        /// The descending comparer puts the highest bid at index 0; asks use the default ascending
        /// order.
        /// </summary>
        private SortedList<double, double> _bidDic = new SortedList<double, double>(new DescendingComparer<double>());
        private SortedList<double, double> _askDic = new SortedList<double, double>();

        public string Symbol { get; set; }

        public void AddBid(double price, double size)
        {
            if (_bidDic.ContainsKey(price))
            {
                _bidDic[price] += size;
            }
            else
            {
                _bidDic.Add(price, size);
            }
        }

        public void AddAsk(double price, double size)
        {
            if (_askDic.ContainsKey(price))
            {
                _askDic[price] += size;
            }
            else
            {
                _askDic.Add(price, size);
            }
        }

        public PriceBook GetPriceBook()
        {
            var levels = new List<PriceBookLevel>();
            // Level count is the longer side and the shorter side is padded with zeros, e.g. 3
            // bids and 1 ask give 3 levels whose Ask and AskSize are 0 at indexes 1 and 2.
            for (int i = 0; i < Math.Max(_bidDic.Count, _askDic.Count); i++)
            {
                levels.Add(new PriceBookLevel()
                {
                    Bid = _bidDic.Count > i ? _bidDic.Keys[i] : 0,
                    BidSize = _bidDic.Count > i ? _bidDic.Values[i] : 0,
                    Ask = _askDic.Count > i ? _askDic.Keys[i] : 0,
                    AskSize = _askDic.Count > i ? _askDic.Values[i] : 0,
                });
            }
            // Time is stamped in UTC when the book is built, not taken from the quotes.
            return new PriceBook()
            {
                Levels = levels.ToArray(),
                Symbol = Symbol,
                Time = DateTime.UtcNow
            };
        }

        private class DescendingComparer<T> : IComparer<T> where T : IComparable<T>
        {

            public int Compare(T x, T y)
            {
                // Swapping the arguments reverses natural order.
                return y.CompareTo(x);
            }

        }

    }

}
