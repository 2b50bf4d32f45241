/*
 * Checks the enum and argument helpers of both libraries: DisplayName reads texts from each
 * library's own enum resources and falls back to the member name. The side helpers classify
 * Command values and flip Sides, and CheckArgumentNull takes the parameter name from an
 * expression.
 */
using System;
using System.Linq;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using Xunit;
using MT5 = BELRADOR.FixGateway.FixBridge.Common;
using MT5Extensions = BELRADOR.FixGateway.FixBridge.Common.Extensions.EnumExtensions;

namespace BELRADOR.Tests.Libraries
{
    public class EnumsAndExtensionsTests
    {
        [Fact]
        public void DisplayNameIsReadFromEachLibrarysEnumResources()
        {
            // The two libraries each have their own DisplayName extension, so the MT5 one is
            // called through its class alias.
            Assert.Equal("Send to LP", BbooksControlActionType.SendToLP.DisplayName());
            Assert.Equal("Stop Loss", MT5Extensions.DisplayName(MT5.Enums.OrdersControlType.StopLoss));
        }

        [Fact]
        public void EveryMemberOfEachLibrarysEnumsHasItsDisplayName()
        {
            // Reflection collects every value of every public enum in both library assemblies, so
            // a new member without a text fails here.
            var members = typeof(Command).Assembly.GetTypes().Concat(typeof(MT5.Enums.OrdersControlType).Assembly.GetTypes())
                .Where(t => t.IsEnum && t.IsPublic).SelectMany(t => Enum.GetValues(t).Cast<Enum>());
            foreach (Enum member in members)
            {
                // The assertion message names the enum and member, for example Command.Balance, so
                // the one missing a text is clear.
                Assert.False(string.IsNullOrEmpty(member.DisplayName()), member.GetType().Name + "." + member);
            }
        }

        [Fact]
        public void DisplayNameFallsBackToTheMemberNameWithoutDisplayAttribute()
        {
            // DayOfWeek has no display attribute, so the member's own name comes back.
            Assert.Equal("Monday", DayOfWeek.Monday.DisplayName());
        }

        [Fact]
        public void CommandAndSidesExtensionsClassifyTheSides()
        {
            Assert.True(Command.BuyStop.IsBuy());
            Assert.True(Command.SellLimit.IsSell());
            // Balance is neither a buy nor a sell order.
            Assert.False(Command.Balance.IsBuy());
            Assert.Equal(Sides.Buy, Sides.Sell.Opposite());
            Assert.Equal(Sides.Sell, Sides.Buy.Opposite());
        }

        [Fact]
        public void CheckArgumentNullNamesTheVariable()
        {
            string symbols = null;
            // The lambda gives the variable's name to the ArgumentNullException, so ParamName is
            // "symbols" without a string literal.
            var error = Assert.Throws<ArgumentNullException>(() => symbols.CheckArgumentNull(() => symbols));
            Assert.Equal("symbols", error.ParamName);
        }
    }
}
