using System.Linq;

namespace BELRADOR.FreedomBridge.Common.Enums
{
    // TradeReason - defines the part responsible for executing transactions added in server 4.00
    public enum TradeReason
    {
        /// <summary>
        /// Values are implicit from zero and must follow the server order, so append new members
        /// only at the end.
        /// </summary>
        Client,
        Expert,
        Dealer,
        Signal,  // as from build 369
        Gateway, // as from build 437
        Mobile,  // as from build 509
        Web,     // as from build 509
        Api      // as from build 509
    }
}
