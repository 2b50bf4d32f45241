/*
 * Checks that PriceBookBuilder sorts bids high to low and asks low to high, adds up the sizes of
 * equal prices and pads the shorter side.
 */
using BELRADOR.FixGateway.FixBridge.Common;
using Xunit;

namespace BELRADOR.Tests.Libraries
{
    public class PriceBookBuilderTests
    {
        [Fact]
        public void BuildsBestPricesFirstAndMergesEqualPrices()
        {
            var builder = new PriceBookBuilder { Symbol = "EURUSD" };
            builder.AddBid(1.1, 2);
            builder.AddBid(1.2, 1);
            builder.AddBid(1.1, 3);
            builder.AddAsk(1.4, 4);
            builder.AddAsk(1.3, 6);
            builder.AddBid(1.0, 9);

            // Traced: bids become 1.2/1, 1.1/5 (2+3) and 1.0/9; asks become 1.3/6 and 1.4/4. That
            // gives three levels, and the third level has ask 0 and, by default, ask size 0.
            var book = builder.GetPriceBook();

            Assert.Equal("EURUSD", book.Symbol);
            Assert.Equal(3, book.Levels.Length);
            Assert.Equal(1.2, book.TopLevel.Bid);
            Assert.Equal(1.3, book.TopLevel.Ask);
            Assert.Equal(5, book.Levels[1].BidSize);
            Assert.Equal(4, book.Levels[1].AskSize);
            Assert.Equal(0, book.Levels[2].Ask);
        }
    }
}
