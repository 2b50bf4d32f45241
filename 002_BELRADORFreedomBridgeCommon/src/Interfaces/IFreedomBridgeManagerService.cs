/*
 * Defines the full management contract a client uses over WCF to read and change the bridge's
 * configuration and to query its logs. It names IFreedomBridgeManagerCallback as its
 * CallbackContract, so the binding must support duplex and the client must open the channel with
 * an implementation of that callback. Through the callback the service can report additions,
 * edits, deletions, reorders and import progress. Each editable entity follows one shape: Get
 * returns the whole list as an array, Add takes one item, Update and Delete take arrays, and the
 * ordered lists add MoveUp and MoveDown. Every operation except RestartService is request-reply
 * and declares ServiceFaultInfo as its typed fault.
 */
using System;
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Common.Enums;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    /// <summary>
    /// Setting CallbackContract makes this a duplex contract. A binding that only supports
    /// request-reply, such as basicHttpBinding, cannot host it, and a client needs an
    /// InstanceContext wrapping its callback object to create a channel.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IFreedomBridgeManagerCallback))]
    public interface IFreedomBridgeManagerService
    {
        #region ping

        /// <summary>
        /// This is request-reply rather than one-way, so a true result confirms the round trip
        /// reached the service. A broken channel surfaces on the client as an exception, not as a
        /// false return.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        bool Ping();

        #endregion
        #region settings

        /// <summary>
        /// Returns nothing, so a rejected login can reach the caller only as a fault or another
        /// exception, with ServiceFaultInfo declared as the typed fault.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void Login(string login, string password);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        CommonSettings GetCommonSettings();

        /// <summary>
        /// Takes a whole CommonSettings object rather than single fields, so the caller must have a
        /// complete object to send, such as one read with GetCommonSettings.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateCommonSettings(CommonSettings commonSettings);

        #endregion
        #region logs

        #region exposure report

        /// <summary>
        /// The connection and symbol filters are plain strings, so either can be sent as null. The
        /// abooks flag is a non-nullable bool, so it always carries a value.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        ExposureReport GetExposureReport(string connection, string symbol, bool abooks);

        #endregion
        #region trade history

        /// <summary>
        /// itemsCount is a plain int and is always sent. The ticket, the two date bounds and the
        /// status are nullable value types, so each can be sent as null independently of the
        /// others. The string filters can be null as reference types.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        TradeHistory GetTradeHistory(int itemsCount, int? ticket, string connection, DateTime? startDateTime, DateTime? endDateTime,
            string symbol, TradeHistoryStatus? status, bool bbooksOnly);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetExposureMonitorFilterSymbolList();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetExposureMonitorFilterConnectionList();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetTradeHistoryFilterSymbolList();

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetTradeHistoryFilterConnectionList();

        #endregion
        #region fix log

        /// <summary>
        /// The time range is given by two nullable DateTime values, so either bound can be sent as
        /// null. The message text and the includeExceptions flag travel alongside them as further
        /// filters.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        FixLog GetFixLog(int itemsCount, string connection, DateTime? startDateTime, DateTime? endDateTime,
            string message, bool includeExceptions);

        /// <summary>
        /// Unlike IServer's methods of the same names, this operation and the two GetSymbolNamesBy
        /// operations below take no login argument. IServer's versions take a login or manager
        /// login as an int.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetGroupNames();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetSymbolNamesByGroup(string groupMask);
        
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetSymbolNamesByAccount(string accountMask);

        #endregion
        #region risk management log

        /// <summary>
        /// Unlike the other log queries, this one has no connection argument. It filters by symbol,
        /// a nullable RiskManagementLogActionType and a rule name.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        RiskManagementLog GetRiskManagementLog(int itemsCount, DateTime? startDateTime, DateTime? enddateTime, string symbol,
            RiskManagementLogActionType? action, string ruleName);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetRiskManagementLogFilterSymbolList();

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetRiskManagementLogFilterRuleNameList();

        #endregion
        #region reconciliation log

        /// <summary>
        /// This is request-reply with a void result, so the call returns when the service operation
        /// returns and hands back no data. On the callback side, the only related notification is
        /// ReconciliationDone, which also carries nothing.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void RunReconciliation(string symbol);

        /// <summary>
        /// Filters by connection, symbol and a nullable ReconciliationStatus. Connection and symbol
        /// each have a filter-list operation below; status values come from the enum itself.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        ReconciliationLog GetReconciliationLog(int itemsCount, DateTime? startDateTime, DateTime? endDateTime,
            string connection, string symbol, ReconciliationStatus? status);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        string[] GetReconciliationLogFilterConnectionList();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        string[] GetReconciliationLogFilterSymbolList();

        #endregion
        #endregion
        #region service management

        /// <summary>
        /// This is the only one-way operation here, and WCF forbids a fault contract on a one-way
        /// operation. The caller therefore gets neither a reply nor a ServiceFaultInfo fault, and
        /// cannot tell from this call whether the restart took place.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void RestartService();

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        DateTime GetServerTime();

        #endregion
        #region connections, aggregations and rules

        #region connections

        /// <summary>
        /// An OperationContract with no IsOneWay setting is request-reply by default, the same as
        /// the explicit IsOneWay = false used elsewhere in this contract.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        Connection[] GetConnections();

        /// <summary>
        /// Add takes a single object while Update and Delete take arrays. Several items can be
        /// edited or removed in one round trip, but only one can be added per call.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void AddConnection(Connection connection);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateConnections(Connection[] connections);

        /// <summary>
        /// Takes whole Connection objects rather than keys. Which part of each object identifies
        /// the item to delete is decided by the service.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void DeleteConnections(Connection[] connections);

        #endregion
        #region aggregations

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        Aggregation[] GetAggregations();

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddAggregation(Aggregation aggregation);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateAggregations(Aggregation[] aggregations);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteAggregations(Aggregation[] aggregations);

        #endregion
        #region symbols

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        Symbol[] GetSymbols();

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddSymbol(Symbol symbol);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void UpdateSymbols(Symbol[] symbols);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void DeleteSymbols(Symbol[] symbols);

        #endregion
        #region execution routings

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        ExecutionRouting[] GetExecutionRoutings();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void AddExecutionRouting(ExecutionRouting routing);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void UpdateExecutionRoutings(ExecutionRouting[] routings);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteExecutionRoutings(ExecutionRouting[] routings);

        /// <summary>
        /// Each move call takes one routing, and the direction is fixed by the operation name.
        /// Moving several items needs one call per item.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void MoveExecutionRoutingUp(ExecutionRouting routing);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveExecutionRoutingDown(ExecutionRouting routing);

        #endregion
        #region B-Books control rules

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        BbooksControlRule[] GetBbooksControlRules();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void AddBbooksControlRule(BbooksControlRule rule);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateBbooksControlRules(BbooksControlRule[] rules);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract]
        void DeleteBbooksControlRules(BbooksControlRule[] rules);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveBbooksControlRuleUp(BbooksControlRule rule);

        [OperationContract]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveBbooksControlRuleDown(BbooksControlRule rule);

        #endregion
        #region LP monitoring

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        LPMonitoringItem[] GetLPMonitoringItems();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void AddLPMonitoringItem(LPMonitoringItem item);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateLPMonitoringItems(LPMonitoringItem[] items);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void DeleteLPMonitoringItems(LPMonitoringItem[] items);

        /// <summary>
        /// The SMTP settings are a single object, read and written as a whole by this Get and
        /// Update pair, with no Add or Delete.
        /// </summary>
        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        LPMonitoringSMTPSettings GetLPMonitoringSMTPSettings();

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateLPMonitoringSMTPSettings(LPMonitoringSMTPSettings settings);

        #endregion
        #region orders control profile

        /// <summary>
        /// Profiles have no Move operations, unlike the orders control rules below, so clients
        /// cannot change their order through this contract.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        OrdersControlProfile[] GetOrdersControlProfiles();

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void AddOrdersControlProfile(OrdersControlProfile profile);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void UpdateOrdersControlProfiles(OrdersControlProfile[] profiles);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void DeleteOrdersControlProfiles(OrdersControlProfile[] profiles);

        #endregion
        #region orders control rules

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        OrdersControlRule[] GetOrdersControlRules();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void AddOrdersControlRule(OrdersControlRule rule);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void UpdateOrdersControlRules(OrdersControlRule[] rules);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void DeleteOrdersControlRules(OrdersControlRule[] rules);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveOrdersControlRuleUp(OrdersControlRule rule);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void MoveOrdersControlRuleDown(OrdersControlRule rule);

        #endregion
        #region additional processing rules

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        AdditionalProcessingItem[] GetAdditionalProcessingItems();

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void AddAdditionalProcessingItem(AdditionalProcessingItem item);

        [OperationContract(IsOneWay = false)]
        [FaultContract(typeof(ServiceFaultInfo))]
        void UpdateAdditionalProcessingItems(AdditionalProcessingItem[] items);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void DeleteAdditionalProcessingItems(AdditionalProcessingItem[] items);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void MoveAdditionalProcessingItemUp(AdditionalProcessingItem item);

        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void MoveAdditionalProcessingItemDown(AdditionalProcessingItem item);

        #endregion
        #endregion
        #region dealing desk

        /// <summary>
        /// Takes the same groupMask and loginMask strings as IServer.GetOpenedPositions, but
        /// returns ImportOrder objects instead of PositionInfo.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        ImportOrder[] GetImportOrders(string groupMask, string loginMask);

        /// <summary>
        /// Sends the whole batch in one request and gets back a void reply with no result. In the
        /// callback contract, the notifications for this area are ImportOrderStatusChanged and
        /// ImportOrdersDone.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        void ImportOrders(ImportOrder[] orders);

        /// <summary>
        /// Returns a bare bool with no further detail and, like the other operations here, can end
        /// in a ServiceFaultInfo fault instead of a value.
        /// </summary>
        [FaultContract(typeof(ServiceFaultInfo))]
        [OperationContract(IsOneWay = false)]
        bool IsDemoReadOnly();

        #endregion
    }
}
