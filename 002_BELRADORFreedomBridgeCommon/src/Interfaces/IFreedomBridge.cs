/*
 * Contract for the bridge host: Start takes a config file name, a database file name and two
 * server objects and returns success as a bool, and Stop ends it. Trade handling splits into
 * methods that return an MT4Result code and void handlers for requests and for added or updated
 * trades. Two events announce routing and settings changes, and the current routings are available
 * from GetExecutionRoutings.
 */
using System;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    public interface IFreedomBridge
    {
        bool Start(string configFileNamem, string databaseFileName, IServer serverFix, IServerMarketFill serverMarketFill);
        void Stop();

        MT4Result PreviewTrade(int account, string group, string symbol, int order, int orderby, TransactionType transType);

        void ProcessTradeRequest(RequestInfo request);

        void ProcessTradeAdded(TradeInfo trade, RequestInfo request);
        void ProcessTradeUpdated(TradeInfo trade, TradeUpdateMode mode);

        MT4Result ProcessPendingActivation(TradeInfo trade);

        MT4Result PreviewTradeStop(int account, string group, string symbol, int order);
        MT4Result ProcessTradeStop(TradeInfo trade, CloseType closeType);

        void UserUpdated(int login);
        void GroupUpdated(string name);

        event EventHandler ExecutionRoutingsChanged;
        event EventHandler<CommonSettingsChangedEventArgs> CommonSettingsChanged;

        ExecutionRouting[] GetExecutionRoutings();
    }
}
