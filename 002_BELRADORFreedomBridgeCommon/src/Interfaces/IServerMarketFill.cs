/*
 * A narrower server interface that shares IServer's request, price, symbol, position and logging
 * members. Its order calls are simpler: one price for activation and for closing, a comment on
 * close, and a GetGroup lookup keyed by group and symbol.
 */
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    public interface IServerMarketFill
    {
        bool RequestsConfirm(int id, double marketPrice1, double marketPrice2);
        PriceInfo GetPrice(string symbol);
        
        SymbolInfo GetSymbol(string symbol);
        GroupInfo GetGroup(string group, string symbol);
        void LogsOut(string message);

        bool ActivatePendingOrder(int id, double price);
        bool CloseOrder(int id, double price, string comment);
        bool RequestsLock(int id);

        PositionInfo GetPosition(int positionId);
        string GetAccountGroup(int account);
        ServerInfo GetServerInfo();
    }
}
