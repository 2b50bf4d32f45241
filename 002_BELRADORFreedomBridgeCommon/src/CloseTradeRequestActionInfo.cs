/*
 * Plain data holder for a close-trade request, identified by id. It bundles the account, the group
 * and its settings, the ticket, side, symbol, close price, volume and routing.
 */
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common
{
    public class CloseTradeRequestActionInfo
    {
        public int id;
        public int account;
        public string group;
        public int ticket;
        public Sides cmd;
        public string symbol;
        public double closePrice;
        public GroupInfo groupInfo;
        public ExecutionRouting routing;
        public double volume;
    }
}
