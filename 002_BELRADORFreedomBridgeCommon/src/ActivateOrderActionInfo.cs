/*
 * Plain data holder for one order to activate. It bundles the account, the group and its settings,
 * the ticket, side, command, symbol, open price, volume and routing.
 */
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common
{
    public class ActivateOrderActionInfo
    {
        public int account;
        public string group;
        public int ticket;
        public Sides side;
        public Command command;
        public string symbol;
        public double openPrice;
        public GroupInfo groupInfo;
        public ExecutionRouting routing;
        public double volume;
    }
}
