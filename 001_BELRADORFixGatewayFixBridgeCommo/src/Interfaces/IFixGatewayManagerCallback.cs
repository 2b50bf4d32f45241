/*
 * WCF service contract of notifications about changes to gateway configuration and state. Every
 * operation is one-way, so the sender neither waits for the receiver nor gets a result back. Nine
 * kinds of configured entity, from connections to managers, each get the same five calls: one
 * added object, an array of updated objects, an array of deleted ids, and arrays of objects moved
 * up or down. Gateway state, per-connection state and LP monitoring SMTP settings have their own
 * single-object calls.
 */
using System.ServiceModel;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;

namespace BELRADOR.FixGateway.FixBridge.Common.Interfaces
{
    [ServiceContract]
    public interface IFixGatewayManagerCallback
    {
        /// <summary>
        /// IsOneWay means the call returns once the message is sent, so these methods must return
        /// void, and an exception thrown in the receiver's handler does not reach the sender.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void GatewayStateChanged(GatewayState state);

        [OperationContract(IsOneWay = true)]
        void ConnectionAdded(Connection connection);

        /// <summary>
        /// Updates carry arrays, so one message can report several changed connections; the same
        /// holds for every plural Updated call below.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConnectionsUpdated(Connection[] connections);

        /// <summary>
        /// Deletions pass only ids, so a receiver has to match them against the copies it already
        /// holds.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConnectionsDeleted(long[] ids);

        /// <summary>
        /// Moves pass the affected objects rather than ids, and the direction is given only by
        /// which of the two methods is called.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConnectionsMovedUp(Connection[] connections);

        [OperationContract(IsOneWay = true)]
        void ConnectionsMovedDown(Connection[] connections);

        /// <summary>
        /// A state change reports one connection on its own, apart from the batched
        /// ConnectionsUpdated.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void ConnectionStateChanged(Connection connection);

        /// <summary>
        /// Aggregators, and every kind after them, repeat the Added, Updated, Deleted, MovedUp and
        /// MovedDown set used for connections.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void AggregatorAdded(Aggregator aggregator);

        [OperationContract(IsOneWay = true)]
        void AggregatorsUpdated(Aggregator[] aggregators);

        [OperationContract(IsOneWay = true)]
        void AggregatorsDeleted(long[] ids);

        [OperationContract(IsOneWay = true)]
        void AggregatorsMovedUp(Aggregator[] aggregators);

        [OperationContract(IsOneWay = true)]
        void AggregatorsMovedDown(Aggregator[] aggregators);

        [OperationContract(IsOneWay = true)]
        void SymbolAdded(Symbol symbol);

        [OperationContract(IsOneWay = true)]
        void SymbolsUpdated(Symbol[] symbols);

        [OperationContract(IsOneWay = true)]
        void SymbolsDeleted(long[] ids);

        [OperationContract(IsOneWay = true)]
        void SymbolsMovedUp(Symbol[] symbols);

        [OperationContract(IsOneWay = true)]
        void SymbolsMovedDown(Symbol[] symbols);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingAdded(ExecutionRouting routing);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingsUpdated(ExecutionRouting[] routings);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingsDeleted(long[] ids);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingsMovedUp(ExecutionRouting[] routings);

        [OperationContract(IsOneWay = true)]
        void ExecutionRoutingsMovedDown(ExecutionRouting[] routings);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemAdded(LPMonitoringItem item);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemsUpdated(LPMonitoringItem[] items);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemsDeleted(long[] ids);

        /// <summary>
        /// SMTP settings are a single object: this is the one Updated call without an array and
        /// without matching Added, Deleted or Moved calls.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void LPMonitoringSMTPSettingsUpdated(LPMonitoringSMTPSettings settings);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemsMovedUp(LPMonitoringItem[] items);

        [OperationContract(IsOneWay = true)]
        void LPMonitoringItemsMovedDown(LPMonitoringItem[] items);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRuleAdded(BbooksControlRule rule);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRulesUpdated(BbooksControlRule[] rules);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRulesDeleted(long[] ids);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRulesMovedUp(BbooksControlRule[] rules);

        [OperationContract(IsOneWay = true)]
        void BbooksControlRulesMovedDown(BbooksControlRule[] rules);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfileAdded(OrdersControlProfile profile);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfilesUpdated(OrdersControlProfile[] profiles);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfilesDeleted(long[] ids);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfilesMovedUp(OrdersControlProfile[] profiles);

        [OperationContract(IsOneWay = true)]
        void OrdersControlProfilesMovedDown(OrdersControlProfile[] profiles);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRuleAdded(OrdersControlRule rule);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRulesUpdated(OrdersControlRule[] rules);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRulesDeleted(long[] ids);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRulesMovedUp(OrdersControlRule[] rules);

        [OperationContract(IsOneWay = true)]
        void OrdersControlRulesMovedDown(OrdersControlRule[] rules);

        [OperationContract(IsOneWay = true)]
        void ManagerAdded(Manager manager);

        [OperationContract(IsOneWay = true)]
        void ManagersUpdated(Manager[] managers);

        [OperationContract(IsOneWay = true)]
        void ManagersDeleted(long[] ids);

        [OperationContract(IsOneWay = true)]
        void ManagersMovedUp(Manager[] managers);

        [OperationContract(IsOneWay = true)]
        void ManagersMovedDown(Manager[] managers);
    }
}
