using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common
{
    /// <summary>
    /// Input for one order request on one account: side, symbol, volume, group data and routing.
    /// </summary>
    public class OpenTradeRequestActionInfo
    {
        /// <summary>
        /// Login счета, по которому формируется заявка
        /// </summary>
        public int account;

        /// <summary> группа счета </summary>
        public string group;

        /// <summary> идентификатор заявки </summary>
        public int id;

        /// <summary> тип заявки </summary>
        public Sides cmd;

        /// <summary> символ </summary>
        public string symbol;

        /// <summary>
        /// These two market prices come without labels; read them together with cmd to tell them
        /// apart.
        /// </summary>
        public double marketPrice1;
        
        public double marketPrice2;
        
        /// <summary> информация о группе </summary>
        public GroupInfo groupInfo;
        
        /// <summary> роутинг заявки</summary>
        public ExecutionRouting routing;
        
        /// <summary> объем заявки </summary>
        public double volume;
    }
}
