/*
 * Defines MT4 server result codes with explicit, non-contiguous values: 0 to 11, then 64 to 66,
 * then 128 to 150. The numbers therefore cannot be treated as a dense range or as an array index.
 */
namespace BELRADOR.FreedomBridge.Common.Enums
{
    public enum MT4Result
    {
        RET_OK = 0,
        RET_OK_NONE = 1,
        RET_ERROR = 2,
        RET_INVALID_DATA = 3,
        RET_TECH_PROBLEM = 4,
        RET_OLD_VERSION = 5,
        RET_NO_CONNECT = 6,
        RET_NOT_ENOUGH_RIGHTS = 7,
        RET_TOO_FREQUENT = 8,
        RET_MALFUNCTION = 9,
        RET_GENERATE_KEY = 10,
        RET_SECURITY_SESSION = 11,
        /// <summary>
        /// RET_PUBLIC_KEY_MISSING (66) is listed before 64 and 65, so declaration order does not
        /// follow numeric order here.
        /// </summary>
        RET_PUBLIC_KEY_MISSING = 66,
        RET_ACCOUNT_DISABLED = 64,
        RET_BAD_ACCOUNT_INFO = 65,
        /// <summary>
        /// The codes from 128 up form a separate contiguous block of trade results, ending at 150.
        /// </summary>
        RET_TRADE_TIMEOUT = 128,
        RET_TRADE_BAD_PRICES = 129,
        RET_TRADE_BAD_STOPS = 130,
        RET_TRADE_BAD_VOLUME = 131,
        RET_TRADE_MARKET_CLOSED = 132,
        RET_TRADE_DISABLE = 133,
        RET_TRADE_NO_MONEY = 134,
        RET_TRADE_PRICE_CHANGED = 135,
        RET_TRADE_OFFQUOTES = 136,
        RET_TRADE_BROKER_BUSY = 137,
        RET_TRADE_REQUOTE = 138,
        RET_TRADE_ORDER_LOCKED = 139,
        RET_TRADE_LONG_ONLY = 140,
        RET_TRADE_TOO_MANY_REQ = 141,
        RET_TRADE_ACCEPTED = 142,
        RET_TRADE_PROCESS = 143,
        RET_TRADE_USER_CANCEL = 144,
        RET_TRADE_MODIFY_DENIED = 145,
        RET_TRADE_CONTEXT_BUSY = 146,
        RET_TRADE_EXPIRATION_DENIED = 147,
        RET_TRADE_TOO_MANY_ORDERS = 148,
        RET_TRADE_HEDGE_PROHIBITED = 149,
        RET_TRADE_PROHIBITED_BY_FIFO = 150
    }
}
