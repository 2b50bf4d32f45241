using System;
using System.ServiceModel;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using TradeHistory = BELRADOR.FixGateway.FixBridge.Common.Objects.TradeHistory;
using FixLog = BELRADOR.FreedomBridge.Common.Objects.FixLog;
using RiskManagementLog = BELRADOR.FreedomBridge.Common.Objects.RiskManagementLog;
using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;

namespace BELRADOR.FixGateway.FixBridge.Common.Interfaces
{
    /// <summary>
    /// Describes a WCF service contract interface
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IFixGatewayManagerCallback))]
    public interface IFixGatewayManagerService
    {
        /// <summary>
        /// Connectivity check
        /// </summary>
        /// <returns>Returns always true</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        bool Ping();

        /// <summary>
        /// Attemps to log in with the supplied credentials
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void Login(string userName, string password);

        /// <summary>
        /// Retrieves server information
        /// </summary>
        /// <returns>A ServerInfo object</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        ServerInfo GetServerInfo();

        /// <summary>
        /// Reports whether the server runs in a read-only demo mode. Like every operation here, a
        /// server-side failure reaches the client as a FaultException of ServiceFaultInfo, so
        /// callers should catch that type rather than a plain exception. Because the contract
        /// declares a callback contract, it can only be hosted on a duplex-capable binding.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        bool IsDemoReadOnly();

        /// <summary>
        /// Retrieves an array of groups found on the trading servers.
        /// Requires that a system login is successfull.
        /// </summary>
        /// <returns>An array of group names</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetGroupNames();

        /// <summary>
        /// Retrieves an array of symbols found on the trading servers.
        /// Requires that a system login is successfull.
        /// </summary>
        /// <returns>An array of symbols</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetSymbolNames();

        /// <summary>
        /// Reportes the bridge mode
        /// </summary>
        /// <returns>The bridge mode</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        GatewayState GetGatewayState();

        /// <summary>
        /// Requests all configured LP connections
        /// </summary>
        /// <returns>An array of all weighed connections</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        Connection[] GetConnections();

        /// <summary>
        /// Attempts to add a new connection to the configuration
        /// </summary>
        /// <param name="connection"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddConnection(Connection connection);

        /// <summary>
        /// Attempts to update the selected connections in the configuration
        /// </summary>
        /// <param name="connections"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateConnections(Connection[] connections);

        /// <summary>
        /// Attempts to delete the selected connections in the configuration
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteConnections(long[] ids);

        /// <summary>
        /// Attempts to move up the selected connections in the configuration order
        /// </summary>
        /// <param name="connections"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveConnectionsUp(Connection[] connections);

        /// <summary>
        /// Attempts to move down the selected connections in the configuration order
        /// </summary>
        /// <param name="connections"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveConnectionsDown(Connection[] connections);

        /// <summary>
        /// Requests all configured aggregator strategies
        /// </summary>
        /// <returns>An array of all weighed aggregators</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        Aggregator[] GetAggregators();

        /// <summary>
        /// Attempts to add a new aggregator strategy to the configuration
        /// </summary>
        /// <param name="aggregator"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddAggregator(Aggregator aggregator);

        /// <summary>
        /// Attempts to update the selected aggregator strategies in the configuration
        /// </summary>
        /// <param name="aggregators"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateAggregators(Aggregator[] aggregators);

        /// <summary>
        /// Attempts to delete the selected aggregator strategies in the configuration
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteAggregators(long[] ids);

        /// <summary>
        /// Attempts to move up the selected aggregator strategies in the configuration order
        /// </summary>
        /// <param name="aggregators"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveAggregatorsUp(Aggregator[] aggregators);

        /// <summary>
        /// Attempts to move down the selected aggregator strategies in the configuration order
        /// </summary>
        /// <param name="aggregators"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveAggregatorsDown(Aggregator[] aggregators);

        /// <summary>
        /// Requests all symbols and their configuration
        /// </summary>
        /// <returns>An array of all tradeable instruments</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        Symbol[] GetSymbols();
	
        /// <summary>
        /// Attempts to add a new symbol to the configuration
        /// </summary>
        /// <param name="symbol"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddSymbol(Symbol symbol);

        /// <summary>
        /// Attempts to update the selected symbols in the configuration
        /// </summary>
        /// <param name="symbols"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateSymbols(Symbol[] symbols);

        /// <summary>
        /// Attempts to delete the selected symbols in the configuration
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteSymbols(long[] ids);

        /// <summary>
        /// Attempts to move up the selected symbols in the configuration order
        /// </summary>
        /// <param name="symbols"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveSymbolsUp(Symbol[] symbols);

        /// <summary>
        /// Attempts to move down the selected symbols in the configuration order
        /// </summary>
        /// <param name="symbols"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveSymbolsDown(Symbol[] symbols);

        /// <summary>
        /// Requests the execution routing
        /// </summary>
        /// <returns>An array of the execution routing</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        ExecutionRouting[] GetExecutionRoutings();

        /// <summary>
        /// Attempts to add a new execution routing rule to the configuration
        /// </summary>
        /// <param name="routing"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddExecutionRouting(ExecutionRouting routing);

        /// <summary>
        /// Attempts to update the selected execution routing rules in the configuration
        /// </summary>
        /// <param name="routings"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateExecutionRoutings(ExecutionRouting[] routings);

        /// <summary>
        /// Attempts to delete the selected execution routing rules in the configuration
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteExecutionRoutings(long[] ids);

        /// <summary>
        /// Attempts to move up the selected execution rules in the configuration order
        /// </summary>
        /// <param name="routings"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveExecutionRoutingsUp(ExecutionRouting[] routings);

        /// <summary>
        /// Attempts to move down the selected execution rules in the configuration order
        /// </summary>
        /// <param name="routings"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveExecutionRoutingsDown(ExecutionRouting[] routings);

        /// <summary>
        /// Requests the item's list in the liquidity provider monitoring tool
        /// </summary>
        /// <returns>An array of the LP monitoring tool items</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        LPMonitoringItem[] GetLPMonitoringItems();

        /// <summary>
        /// Attempts to add a new item in the liquidity provider monitoring tool
        /// </summary>
        /// <param name="item"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddLPMonitoringItem(LPMonitoringItem item);

        /// <summary>
        /// Attempts to update the selected items in the liquidity provider monitoring tool
        /// </summary>
        /// <param name="items"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateLPMonitoringItems(LPMonitoringItem[] items);

        /// <summary>
        /// Attempts to delete the selected items in the liquidity provider monitoring tool
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteLPMonitoringItems(long[] ids);

        /// <summary>
        /// Attempts to move up the selected items in the liquidity provider monitoring tool
        /// </summary>
        /// <param name="items"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveLPMonitoringItemsUp(LPMonitoringItem[] items);

        /// <summary>
        /// Attempts to move down the selected items in the liquidity provider monitoring  tool
        /// </summary>
        /// <param name="items"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveLPMonitoringItemsDown(LPMonitoringItem[] items);

        /// <summary>
        /// Requests the liquidity provider monitoring tool SMTP settings
        /// </summary>
        /// <returns>The LP monitoring tool SMTP settings object</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        LPMonitoringSMTPSettings GetLPMonitoringSMTPSettings();

        /// <summary>
        /// Attempts to update the liquidity provider monitoring tool SMTP settings
        /// </summary>
        /// <param name="settings"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateLPMonitoringSMTPSettings(LPMonitoringSMTPSettings settings);

        /// <summary>
        /// Requests the latest configured number of fills from the fill database
        /// </summary>
        /// <returns>The object containing the requested fills</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        TradeHistory GetTradeHistory(int itemsCount, ulong? ticket, string connection, DateTime? startDateTime, DateTime? endDateTime, string symbol, bool bbooksOnly);

        /// <summary>
        /// Retrieves connection list with executions from history.
        /// </summary>
        /// <returns>The array containing connection names from history.</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetTradeHistoryFilterConnectionList();

        /// <summary>
        /// Retrieves symbol list with executions from history.
        /// </summary>
        /// <returns>The array containing symbol names from history.</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetTradeHistoryFilterSymbolList();

        /// <summary>
        /// Attempts to export the configuration(s) from the database
        /// </summary>
        /// <returns>Configuration file in serialized XML</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        string ExportConfiguration();

        /// <summary>
        /// Attempts to import a configuration. The configuration is overriden in the database.
        /// </summary>
        /// <param name="xml">The configuration file in serialized XML</param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void ImportConfiguration(string xml);

        /// <summary>
        /// Requests the latest configured number of FIX log messages from the database
        /// </summary>
        /// <returns>The object containing the requested fix log</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        FixLog GetFixLog(int itemsCount, string session, DateTime? startDateTime, DateTime? endDateTime, string message, bool includeExceptions);

        /// <summary>
        /// Requests the exposure items
        /// </summary>
        /// <returns>An array of all exposure items</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        ExposureItem[] GetExposureItems();

        /// <summary>
        /// Requests the common settings
        /// </summary>
        /// <returns>A CommonSettings object</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        CommonSettings GetCommonSettings();

        /// <summary>
        /// Attempts to update the selected common settings
        /// </summary>
        /// <param name="commonSettings"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateCommonSettings(CommonSettings commonSettings);

        /// <summary>
        /// Reportes a list of b-book control rules
        /// </summary>
        /// <returns>An array of b-book Control Rule objects</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        BbooksControlRule[] GetBbooksControlRules();

        /// <summary>
        /// Attempts to add a new b-book control rule to the configuration
        /// </summary>
        /// <param name="rule"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddBbooksControlRule(BbooksControlRule rule);

        /// <summary>
        /// Attempts to update the selected b-book control rules in the configuration
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateBbooksControlRules(BbooksControlRule[] rules);

        /// <summary>
        /// Attempts to delete the selected b-book control rules in the configuration
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteBbooksControlRules(long[] ids);

        /// <summary>
        /// Attempts to move up the selected b-book control rules in the configuration order
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveBbooksControlRulesUp(BbooksControlRule[] rules);

        /// <summary>
        /// Attempts to move down the selected b-book control rules in the configuration order
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveBbooksControlRulesDown(BbooksControlRule[] rules);

        /// <summary>
        /// Requests the latest configured number of risk management actions from the log
        /// </summary>
        /// <returns>The object containing the requested risk management log</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        RiskManagementLog GetRiskManagementLog(int itemsCount, DateTime? startDateTime, DateTime? enddateTime, string symbol, RiskManagementLogActionType? action, string ruleName);

        /// <summary>
        /// Retrieves symbol list with executions from history.
        /// </summary>
        /// <returns>The array containing symbol names from history.</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetRiskManagementLogFilterSymbolList();

        /// <summary>
        /// Retrieves b-book control rule name list.
        /// </summary>
        /// <returns>The array containing b-book control rule names.</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetRiskManagementLogFilterRuleNameList();

        /// <summary>
        /// Retrieves orders control profiles
        /// </summary>
        /// <returns>The array containing orders control profiles.</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        OrdersControlProfile[] GetOrdersControlProfiles();

        /// <summary>
        /// Attempts to add a new orders control profile
        /// </summary>
        /// <param name="profile"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddOrdersControlProfile(OrdersControlProfile profile);
        
        /// <summary>
        /// Attempts to update the selected orders control profiles
        /// </summary>
        /// <param name="profiles"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateOrdersControlProfiles(OrdersControlProfile[] profiles);

        /// <summary>
        /// Attempts to delete the selected orders control profiles
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteOrdersControlProfiles(long[] ids);

        /// <summary>
        /// Attempts to move up the selected orders control profile by one position
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveOrdersControlProfilesUp(OrdersControlProfile[] rules);

        /// <summary>
        /// Attempts to move down the selected orders control profile by one position
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveOrdersControlProfilesDown(OrdersControlProfile[] rules);

        /// <summary>
        /// Reportes a list of orders control rules
        /// </summary>
        /// <returns>An array of Control Rule objects</returns>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        OrdersControlRule[] GetOrdersControlRules();

        /// <summary>
        /// Attempts to add a new orders control rule to the configuration
        /// </summary>
        /// <param name="rule"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddOrdersControlRule(OrdersControlRule rule);

        /// <summary>
        /// Attempts to update the selected orders control rules in the configuration
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateOrdersControlRules(OrdersControlRule[] rules);

        /// <summary>
        /// Attempts to delete the selected orders control rules in the configuration
        /// </summary>
        /// <param name="ids"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteOrdersControlRules(long[] ids);

        /// <summary>
        /// Attempts to move up the selected orders control rules by one position
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveOrdersControlRulesUp(OrdersControlRule[] rules);

        /// <summary>
        /// Attempts to move down the selected orders control rules by one position
        /// </summary>
        /// <param name="rules"></param>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveOrdersControlRulesDown(OrdersControlRule[] rules);

        /// <summary>
        /// Attempts to retrieve a list of MT5 symbols
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        MT5Symbol[] GetMT5Symbols();

        /// <summary>
        /// Requests all configured managers. The array is serialized to the client, so editing the
        /// returned objects changes nothing on the server until they are sent back through
        /// UpdateManagers. Renaming or removing this or any other operation changes the contract,
        /// and existing client proxies must be regenerated to match.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        Manager[] GetManagers();

        /// <summary>
        /// Attempts to add a new manager to the configuration. The manager travels as a serialized
        /// data contract, so only its data members reach the server. Any identifier assigned on the
        /// server is not written back into the caller's object, because the operation returns
        /// nothing; call GetManagers again to see it.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddManager(Manager manager);

        /// <summary>
        /// Attempts to update the selected managers in the configuration. Each array element is
        /// sent in full, so a field left unset on the client arrives with its default value and is
        /// not merged with what the server holds. A fault raised part-way through the array is
        /// reported as a ServiceFaultInfo fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateManagers(Manager[] managers);

        /// <summary>
        /// Attempts to delete the selected managers. Only the identifiers are sent, unlike the move
        /// and update operations, which send whole objects. The identifiers should come from a
        /// prior GetManagers call.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteManagers(long[] ids);

        /// <summary>
        /// Attempts to move the selected managers up in the configuration order. Whole Manager
        /// objects are passed, as with the other move operations in this contract, rather than
        /// identifiers. Re-read the list afterwards, since the returned order is decided on the
        /// server.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveManagersUp(Manager[] managers);

        /// <summary>
        /// Attempts to move the selected managers down in the configuration order. It mirrors
        /// MoveManagersUp and follows the same rules.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveManagersDown(Manager[] managers);

        /// <summary>
        /// Attempts to change the password of the given manager. The new password is a plain string
        /// parameter of the message, so the binding's transport or message security setting decides
        /// how it is protected on the wire. The manager object identifies the target; its other
        /// fields are not the source of the new password.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void ChangeManagerPassword(Manager manager, string newPassword);
    }
}
