/*
 * Plain data holder for closing an order. It bundles the account, the group and its settings, the
 * ticket, side, symbol, close price, close type, volume and routing.
 */
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common
{
    public class CloseOrderActionInfo
    {
        public int account;
        public string group;
        public int ticket;
        public Sides cmd;
        public string symbol;
        public double closePrice;
        public CloseType type;
        public GroupInfo groupInfo;
        public ExecutionRouting routing;
        public double volume;
    }
}
