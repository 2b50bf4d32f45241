/*
 * Lists the operations the bridge calls on a trading server. These cover handling a request by id
 * (lock, reset, confirm), activating, closing or deleting orders, and reading symbols, prices,
 * spreads, positions, users, groups and accounts. The interface carries no WCF attributes, so it
 * is an ordinary in-process interface rather than a service contract. Order operations return bool
 * and take prices as double.
 */
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    public interface IServer
    {
        bool RequestsLock(int id);
        bool RequestsReset(int id, bool dcReseted);
        /// <summary>
        /// Confirm, activate and close each take both bid and ask plus two string identifiers. The
        /// matching members of IServerMarketFill pass one or two prices instead.
        /// </summary>
        bool RequestsConfirm(int id, double bid, double ask, string orderId, string uniqueInteger);

        bool ActivatePendingOrder(int id, double bid, double ask, string orderId, string uniqueInteger);
        bool CloseOrder(int id, double bid, double ask, CloseType type, string orderId, string uniqueInteger);
        bool DeletePendingOrder(int id);

        SymbolInfo GetSymbol(string symbol);
        int GetActiveClientsCount();
        int[] GetActiveClientsInfo();
        bool IsTradingEnabled();
        PriceInfo GetPrice(string symbol);
        int GetSpread(string group, string symbol);
        void LogsOut(string message);
        PositionInfo GetPosition(int positionId);
        string GetAccountGroup(int account);
        ServerInfo GetServerInfo();
        string[] GetGroupNames(int login);
        string[] GetSymbolNamesByGroup(int managerLogin, string groupMask);
        string[] GetSymbolNamesByAccount(int managerLogin, string accountMask);
        bool CheckPassword(int login, string password);
        bool CheckManager(int login);
        void RestartServer();
        UserInfo GetUser(int login);
        PositionInfo[] GetOpenedPositions(string groupMask, string loginMask);
    }
}
