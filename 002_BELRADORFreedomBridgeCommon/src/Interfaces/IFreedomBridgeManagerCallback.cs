/*
 * Declares the notifications the manager service pushes back to its connected clients over a
 * duplex channel, because IFreedomBridgeManagerService names this interface as its
 * CallbackContract. Every operation is one-way and returns void. The service's call completes once
 * the message is sent, without waiting for the client's handler, and an exception in a handler
 * never reaches the service as a fault. Editable entities get Added, Updated and Deleted
 * notifications that carry the affected object. The ordered lists also get MovedUp and MovedDown,
 * and ReconciliationDone and ImportOrdersDone carry no payload at all.
 */
using System.ServiceModel;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Common.Interfaces
{
    /// <summary>
    /// WCF requires one-way operations to return void with no out or ref parameters. Giving any of
    /// these a return value would make the contract fail when its description is built.
    /// </summary>
    [ServiceContract]
    public interface IFreedomBridgeManagerCallback
    {
        /// <summary>
        /// Takes no argument, so the client learns only that an event happened and gets no result
        /// data. The service operation with the related name, RunReconciliation, also returns
        /// nothing.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ReconciliationDone();

        [OperationContract(IsOneWay = true)]
        void ConnectionAdded(Connection connection);

        [OperationContract(IsOneWay = true)]
        void ConnectionUpdated(Connection connection);

        [OperationContract(IsOneWay = true)]
        void ConnectionDeleted(Connection connection);

        /// <summary>
        /// Like the other notifications, it sends the whole Connection as a serialized data
        /// contract. The client gets its own copy of the object, not a shared reference.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConnectionStateChanged(Connection connection);

        [OperationContract(IsOneWay = true)]
        void AggregationAdded(Aggregation aggregation);

        [OperationContract(IsOneWay = true)]
        void AggregationUpdated(Aggregation aggregation);

        [OperationContract(IsOneWay = true)]
        void AggregationDeleted(Aggregation aggregation);

        [OperationContract(IsOneWay = true)]
        void SymbolAdded(Symbol symbol);

        [OperationContract(IsOneWay = true)]
        void SymbolUpdated(Symbol symbol);

        [OperationContract(IsOneWay = true)]
        void SymbolDeleted(Symbol symbol);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingAdded(ExecutionRouting routing);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingUpdated(ExecutionRouting routing);

        /// <summary>
        /// Exactly four lists have MovedUp and MovedDown notifications: execution routings, B-books
        /// control rules, orders control rules and additional processing items. These mirror the
        /// four pairs of Move...Up and Move...Down operations on the service contract.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingMovedUp(ExecutionRouting routing);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingMovedDown(ExecutionRouting routing);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingDeleted(ExecutionRouting routing);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRuleAdded(BbooksControlRule rule);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRuleUpdated(BbooksControlRule rule);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRuleDeleted(BbooksControlRule rule);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRuleMovedUp(BbooksControlRule rule);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRuleMovedDown(BbooksControlRule rule);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemAdded(LPMonitoringItem item);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemUpdated(LPMonitoringItem item);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemDeleted(LPMonitoringItem item);

        /// <summary>
        /// The SMTP settings and the exposure report are single objects, so each has only an
        /// Updated notification and no Added or Deleted.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void LPMonitoringSMTPSettingsUpdated(LPMonitoringSMTPSettings settings);

        [OperationContract(IsOneWay = true)]
        void ExposureReportUpdated(ExposureReport report);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfileAdded(OrdersControlProfile profile);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfileUpdated(OrdersControlProfile profile);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfileDeleted(OrdersControlProfile profile);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRuleAdded(OrdersControlRule rule);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRuleUpdated(OrdersControlRule rule);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRuleDeleted(OrdersControlRule rule);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRuleMovedUp(OrdersControlRule rule);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRuleMovedDown(OrdersControlRule rule);

        [OperationContract(IsOneWay = true)]
        void AdditionalProcessingItemAdded(AdditionalProcessingItem item);

        [OperationContract(IsOneWay = true)]
        void AdditionalProcessingItemUpdated(AdditionalProcessingItem item);

        [OperationContract(IsOneWay = true)]
        void AdditionalProcessingItemDeleted(AdditionalProcessingItem item);

        [OperationContract(IsOneWay = true)]
        void AdditionalProcessingItemMovedUp(AdditionalProcessingItem item);

        [OperationContract(IsOneWay = true)]
        void AdditionalProcessingItemMovedDown(AdditionalProcessingItem item);

        /// <summary>
        /// ImportOrdersDone carries no list, so this per-order notification is the only way
        /// outcomes for individual orders reach the client.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ImportOrderStatusChanged(ImportOrder order);

        [OperationContract(IsOneWay = true)]
        void ImportOrdersDone();
    }
}
