/*
 * Classifies trade commands. The buy side covers Buy, BuyLimit and BuyStop, and the sell side
 * covers the three matching Sell commands. Balance and Credit are each tested alone, and a command
 * outside a set returns false from that set's test.
 */
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    public static class CommandExtensions
    {
        public static bool IsBuy(this Command command)
        {
            return (command == Command.Buy || command == Command.BuyLimit || command == Command.BuyStop);
        }

        public static bool IsSell(this Command command)
        {
            return (command == Command.Sell || command == Command.SellLimit || command == Command.SellStop);
        }

        public static bool IsBalance(this Command command)
        {
            return command == Command.Balance;
        }

        public static bool IsCredit(this Command command)
        {
            return command == Command.Credit;
        }
    }
}
