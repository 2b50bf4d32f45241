// Stand-in for the trading-bridge server (see README): the Freedom Bridge manager service. It keeps
// the configuration that the Freedom Bridge Manager edits in memory and tells every logged-in client
// of each change; logs, exposure, import orders and groups come from the data file.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Interfaces;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.BridgeServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, MaxItemsInObjectGraph = int.MaxValue)]
    internal sealed class FreedomBridgeManagerService : IFreedomBridgeManagerService
    {
        private readonly object _lock = new object();
        private readonly BridgeServerSettings _settings;
        private readonly FreedomData _data;

        private readonly ObjectList<Connection> _connections = List<Connection>(c => c.Name);
        private readonly ObjectList<Aggregation> _aggregations = List<Aggregation>(a => a.Name);
        private readonly ObjectList<Symbol> _symbols = List<Symbol>(s => s.Name);
        private readonly ObjectList<ExecutionRouting> _executionRoutings = List<ExecutionRouting>(r => r.Name);
        private readonly ObjectList<BbooksControlRule> _bbooksControlRules = List<BbooksControlRule>(r => r.Name);
        private readonly ObjectList<LPMonitoringItem> _lpMonitoringItems = List<LPMonitoringItem>(null);
        private readonly ObjectList<OrdersControlProfile> _ordersControlProfiles = List<OrdersControlProfile>(p => p.Name);
        private readonly ObjectList<OrdersControlRule> _ordersControlRules = List<OrdersControlRule>(r => r.Name);
        private readonly ObjectList<AdditionalProcessingItem> _additionalProcessingItems = List<AdditionalProcessingItem>(null);
        private CommonSettings _commonSettings = new CommonSettings();
        private LPMonitoringSMTPSettings _smtpSettings = new LPMonitoringSMTPSettings();

        private readonly ExposureReport _exposureReport;
        private readonly ExposureReport _unboundExposureReport;
        private readonly List<ReconciliationLogItem> _reconciliationLog;
        private readonly List<ImportOrder> _importOrders;
        private long _exposureReportVersion;

        internal FreedomBridgeManagerService(BridgeServerSettings settings, FreedomData data)
        {
            _settings = settings;
            _data = data;
            _data.TradeHistoryItems = WithFills(data.TradeHistoryItems);
            Clients = new ManagerClients<IFreedomBridgeManagerCallback>();

            _exposureReport = ReadExposureReport(false);
            _unboundExposureReport = ReadExposureReport(true);
            _reconciliationLog = data.ReconciliationLogItems.ToList();
            _importOrders = data.ImportOrders.ToList();
        }

        internal ManagerClients<IFreedomBridgeManagerCallback> Clients { get; private set; }

        #region ping and settings

        public bool Ping()
        {
            return true;
        }

        public void Login(string login, string password)
        {
            if (!_settings.Users.Any(u => u.Login == login && u.Password == password))
                throw Refuse("Invalid login or password.");

            Clients.LogIn();
        }

        public CommonSettings GetCommonSettings()
        {
            return Read(() => _commonSettings);
        }

        public void UpdateCommonSettings(CommonSettings commonSettings)
        {
            Change(() => _commonSettings = commonSettings);
        }

        public bool IsDemoReadOnly()
        {
            return Read(() => _settings.IsDemoReadOnly);
        }

        public void RestartService()
        {
            Clients.AbortAll();
        }

        public DateTime GetServerTime()
        {
            return Read(() => DateTime.UtcNow);
        }

        #endregion
        #region exposure and reconciliation

        public ExposureReport GetExposureReport(string connection, string symbol, bool abooks)
        {
            return Read(() =>
            {
                ExposureReport report = abooks ? _unboundExposureReport : _exposureReport;
                return new ExposureReport
                {
                    Items = report.Items.Where(i => Contains(i.ConnectionName, connection) && Contains(i.Symbol, symbol)).ToArray(),
                    LastUpdateDateTime = report.LastUpdateDateTime,
                    MT4UnboundOnly = abooks,
                    Version = report.Version
                };
            });
        }

        public string[] GetExposureMonitorFilterSymbolList()
        {
            return Read(() => Filters.Names(_exposureReport.Items.Concat(_unboundExposureReport.Items).Select(i => i.Symbol)));
        }

        public string[] GetExposureMonitorFilterConnectionList()
        {
            return Read(() => Filters.Names(_exposureReport.Items.Concat(_unboundExposureReport.Items).Select(i => i.ConnectionName)));
        }

        internal void UpdateExposureReport(ExposureInfo[] items, bool mt4UnboundOnly)
        {
            lock (_lock)
            {
                ExposureReport report = mt4UnboundOnly ? _unboundExposureReport : _exposureReport;
                report.Items = WithConnectionNames(items);
                SendExposureReport(report);
            }
        }

        /// <summary>
        /// Sends a matching order for each MT4 exposure of the symbol that is bound to no LP order
        /// (or writes OK where there is none to match), so the unbound report loses those rows;
        /// then tells the clients that the reconciliation is done.
        /// </summary>
        public void RunReconciliation(string symbol)
        {
            lock (_lock)
                CheckWritable();

            RunAfterReply(() =>
            {
                var items = _unboundExposureReport.Items.Where(i => Filters.Matches(i.Symbol, symbol)).ToArray();
                foreach (ExposureInfo item in items)
                {
                    double exposure = item.BuySize - item.SellSize;
                    _reconciliationLog.Add(new ReconciliationLogItem
                    {
                        DateTime = DateTime.UtcNow,
                        Connection = item.ConnectionName,
                        Symbol = item.Symbol,
                        Side = exposure < 0 ? Sides.Sell : Sides.Buy,
                        Size = Math.Abs(exposure),
                        Status = exposure == 0 ? ReconciliationStatus.OK : ReconciliationStatus.MatchingOrder,
                        Exposure = exposure
                    });
                }

                _unboundExposureReport.Items = _unboundExposureReport.Items.Except(items).ToArray();
                SendExposureReport(_unboundExposureReport);
                Clients.Broadcast(c => c.ReconciliationDone());
            });
        }

        public ReconciliationLog GetReconciliationLog(int itemsCount, DateTime? startDateTime, DateTime? endDateTime, string connection,
            string symbol, ReconciliationStatus? status)
        {
            return Read(() =>
            {
                bool hasMoreItems;
                var rows = _reconciliationLog.Where(i => Filters.InPeriod(i.DateTime, startDateTime, endDateTime)
                    && Filters.Matches(i.Connection, connection) && Filters.Matches(i.Symbol, symbol) && (!status.HasValue || i.Status == status.Value));

                return new ReconciliationLog { Items = Filters.Newest(rows, i => i.DateTime, itemsCount, out hasMoreItems), HasMoreItems = hasMoreItems };
            });
        }

        public string[] GetReconciliationLogFilterConnectionList()
        {
            return Read(() => Filters.Names(_reconciliationLog.Select(i => i.Connection)));
        }

        public string[] GetReconciliationLogFilterSymbolList()
        {
            return Read(() => Filters.Names(_reconciliationLog.Select(i => i.Symbol)));
        }

        #endregion
        #region trade history and logs

        /// <summary>
        /// Filters the trades (the top rows); a trade's connection is its own or one of its LP
        /// fills', and a B-books trade is one that went to no FIX connection.
        /// </summary>
        public TradeHistory GetTradeHistory(int itemsCount, int? ticket, string connection, DateTime? startDateTime, DateTime? endDateTime,
            string symbol, TradeHistoryStatus? status, bool bbooksOnly)
        {
            return Read(() =>
            {
                bool hasMoreItems;
                var rows = _data.TradeHistoryItems.Where(i => (!ticket.HasValue || i.Ticket == ticket.Value)
                    && (string.IsNullOrEmpty(connection) || TradeConnections(i).Any(c => Filters.Matches(c, connection)))
                    && Filters.InPeriod(i.DateTime, startDateTime, endDateTime) && Filters.Matches(i.Symbol, symbol)
                    && (!status.HasValue || i.Status == status.Value) && (!bbooksOnly || !i.IsFix));

                return new TradeHistory { Items = Filters.Newest(rows, i => i.DateTime, itemsCount, out hasMoreItems), HasMoreItems = hasMoreItems };
            });
        }

        public string[] GetTradeHistoryFilterSymbolList()
        {
            return Read(() => Filters.Names(_data.TradeHistoryItems.Select(i => i.Symbol)));
        }

        public string[] GetTradeHistoryFilterConnectionList()
        {
            return Read(() => Filters.Names(_data.TradeHistoryItems.SelectMany(TradeConnections)));
        }

        public FixLog GetFixLog(int itemsCount, string connection, DateTime? startDateTime, DateTime? endDateTime, string message, bool includeExceptions)
        {
            return Read(() => Filters.FixLog(_data.FixLogItems, itemsCount, connection, startDateTime, endDateTime, message, includeExceptions));
        }

        public RiskManagementLog GetRiskManagementLog(int itemsCount, DateTime? startDateTime, DateTime? enddateTime, string symbol,
            RiskManagementLogActionType? action, string ruleName)
        {
            return Read(() => Filters.RiskManagementLog(_data.RiskManagementLogItems, itemsCount, startDateTime, enddateTime, symbol, action, ruleName));
        }

        public string[] GetRiskManagementLogFilterSymbolList()
        {
            return Read(() => Filters.Names(_data.RiskManagementLogItems.Select(i => i.Symbol)));
        }

        public string[] GetRiskManagementLogFilterRuleNameList()
        {
            return Read(() => Filters.Names(_data.RiskManagementLogItems.Select(i => i.RuleName)));
        }

        #endregion
        #region groups and symbols of the trading platform

        public string[] GetGroupNames()
        {
            return Read(() => Filters.Names(_data.Groups.Select(g => g.Name)));
        }

        public string[] GetSymbolNamesByGroup(string groupMask)
        {
            return Read(() => Filters.Names(_data.Groups.Where(g => Filters.MatchesMask(g.Name, groupMask)).SelectMany(g => g.Symbols)));
        }

        public string[] GetSymbolNamesByAccount(string accountMask)
        {
            return Read(() => Filters.Names(_data.Groups.Where(g => g.Accounts.Any(a => Filters.MatchesMask(a, accountMask))).SelectMany(g => g.Symbols)));
        }

        #endregion
        #region connections and aggregations

        public Connection[] GetConnections()
        {
            return Read(() => _connections.Items);
        }

        /// <summary>
        /// Each connection comes with an automatic aggregation of its own name over it alone.
        /// </summary>
        public void AddConnection(Connection connection)
        {
            Change(() =>
            {
                Connection added = _connections.Add(connection);
                Aggregation aggregation;
                try
                {
                    aggregation = new Aggregation { Name = added.Name, IsAutomatic = true };
                    aggregation.ConnectionIds.Add(added.Id);
                    aggregation = _aggregations.Add(aggregation);
                }
                catch (Exception)
                {
                    _connections.Delete(new[] { added.Id });
                    throw;
                }

                Clients.Broadcast(c => c.ConnectionAdded(added));
                Clients.Broadcast(c => c.AggregationAdded(aggregation));
            });
        }

        public void UpdateConnections(Connection[] connections)
        {
            Change(() =>
            {
                foreach (Connection updated in _connections.Update(connections))
                {
                    Clients.Broadcast(c => c.ConnectionUpdated(updated));

                    Aggregation aggregation = AutomaticAggregation(updated.Id);
                    if (aggregation != null && aggregation.Name != updated.Name)
                    {
                        aggregation = (Aggregation)aggregation.Clone();
                        aggregation.Name = updated.Name;
                        foreach (Aggregation renamed in _aggregations.Update(new[] { aggregation }))
                            Clients.Broadcast(c => c.AggregationUpdated(renamed));
                    }
                }
            });
        }

        public void DeleteConnections(Connection[] connections)
        {
            Change(() =>
            {
                foreach (Connection deleted in _connections.Delete(connections.Select(c => c.Id)))
                {
                    Clients.Broadcast(c => c.ConnectionDeleted(deleted));

                    Aggregation aggregation = AutomaticAggregation(deleted.Id);
                    if (aggregation != null)
                        Delete(_aggregations, new[] { aggregation.Id }, (c, a) => c.AggregationDeleted(a));
                }
            });
        }

        public Aggregation[] GetAggregations()
        {
            return Read(() => _aggregations.Items);
        }

        public void AddAggregation(Aggregation aggregation)
        {
            Add(_aggregations, aggregation, (c, a) => c.AggregationAdded(a));
        }

        public void UpdateAggregations(Aggregation[] aggregations)
        {
            Update(_aggregations, aggregations, (c, a) => c.AggregationUpdated(a));
        }

        public void DeleteAggregations(Aggregation[] aggregations)
        {
            Change(() => Delete(_aggregations, aggregations.Select(a => a.Id), (c, a) => c.AggregationDeleted(a)));
        }

        private Aggregation AutomaticAggregation(long connectionId)
        {
            return _aggregations.Items.FirstOrDefault(a => a.IsAutomatic && a.ConnectionIds.Contains(connectionId));
        }

        #endregion
        #region symbols, routings and rules

        public Symbol[] GetSymbols()
        {
            return Read(() => _symbols.Items);
        }

        public void AddSymbol(Symbol symbol)
        {
            Add(_symbols, symbol, (c, s) => c.SymbolAdded(s));
        }

        public void UpdateSymbols(Symbol[] symbols)
        {
            Update(_symbols, symbols, (c, s) => c.SymbolUpdated(s));
        }

        public void DeleteSymbols(Symbol[] symbols)
        {
            Change(() => Delete(_symbols, symbols.Select(s => s.Id), (c, s) => c.SymbolDeleted(s)));
        }

        public ExecutionRouting[] GetExecutionRoutings()
        {
            return Read(() => _executionRoutings.Items);
        }

        public void AddExecutionRouting(ExecutionRouting routing)
        {
            Add(_executionRoutings, routing, (c, r) => c.ExecutionRoutingAdded(r));
        }

        public void UpdateExecutionRoutings(ExecutionRouting[] routings)
        {
            Update(_executionRoutings, routings, (c, r) => c.ExecutionRoutingUpdated(r));
        }

        public void DeleteExecutionRoutings(ExecutionRouting[] routings)
        {
            Change(() => Delete(_executionRoutings, routings.Select(r => r.Id), (c, r) => c.ExecutionRoutingDeleted(r)));
        }

        public void MoveExecutionRoutingUp(ExecutionRouting routing)
        {
            Move(_executionRoutings, routing.Id, true, (c, r) => c.ExecutionRoutingMovedUp(r));
        }

        public void MoveExecutionRoutingDown(ExecutionRouting routing)
        {
            Move(_executionRoutings, routing.Id, false, (c, r) => c.ExecutionRoutingMovedDown(r));
        }

        public BbooksControlRule[] GetBbooksControlRules()
        {
            return Read(() => _bbooksControlRules.Items);
        }

        public void AddBbooksControlRule(BbooksControlRule rule)
        {
            Add(_bbooksControlRules, rule, (c, r) => c.BbooksControlRuleAdded(r));
        }

        public void UpdateBbooksControlRules(BbooksControlRule[] rules)
        {
            Update(_bbooksControlRules, rules, (c, r) => c.BbooksControlRuleUpdated(r));
        }

        public void DeleteBbooksControlRules(BbooksControlRule[] rules)
        {
            Change(() => Delete(_bbooksControlRules, rules.Select(r => r.Id), (c, r) => c.BbooksControlRuleDeleted(r)));
        }

        public void MoveBbooksControlRuleUp(BbooksControlRule rule)
        {
            Move(_bbooksControlRules, rule.Id, true, (c, r) => c.BbooksControlRuleMovedUp(r));
        }

        public void MoveBbooksControlRuleDown(BbooksControlRule rule)
        {
            Move(_bbooksControlRules, rule.Id, false, (c, r) => c.BbooksControlRuleMovedDown(r));
        }

        public OrdersControlProfile[] GetOrdersControlProfiles()
        {
            return Read(() => _ordersControlProfiles.Items);
        }

        public void AddOrdersControlProfile(OrdersControlProfile profile)
        {
            Add(_ordersControlProfiles, profile, (c, p) => c.OrdersControlProfileAdded(p));
        }

        public void UpdateOrdersControlProfiles(OrdersControlProfile[] profiles)
        {
            Update(_ordersControlProfiles, profiles, (c, p) => c.OrdersControlProfileUpdated(p));
        }

        public void DeleteOrdersControlProfiles(OrdersControlProfile[] profiles)
        {
            Change(() => Delete(_ordersControlProfiles, profiles.Select(p => p.Id), (c, p) => c.OrdersControlProfileDeleted(p)));
        }

        public OrdersControlRule[] GetOrdersControlRules()
        {
            return Read(() => _ordersControlRules.Items);
        }

        public void AddOrdersControlRule(OrdersControlRule rule)
        {
            Add(_ordersControlRules, rule, (c, r) => c.OrdersControlRuleAdded(r));
        }

        public void UpdateOrdersControlRules(OrdersControlRule[] rules)
        {
            Update(_ordersControlRules, rules, (c, r) => c.OrdersControlRuleUpdated(r));
        }

        public void DeleteOrdersControlRules(OrdersControlRule[] rules)
        {
            Change(() => Delete(_ordersControlRules, rules.Select(r => r.Id), (c, r) => c.OrdersControlRuleDeleted(r)));
        }

        public void MoveOrdersControlRuleUp(OrdersControlRule rule)
        {
            Move(_ordersControlRules, rule.Id, true, (c, r) => c.OrdersControlRuleMovedUp(r));
        }

        public void MoveOrdersControlRuleDown(OrdersControlRule rule)
        {
            Move(_ordersControlRules, rule.Id, false, (c, r) => c.OrdersControlRuleMovedDown(r));
        }

        public AdditionalProcessingItem[] GetAdditionalProcessingItems()
        {
            return Read(() => _additionalProcessingItems.Items);
        }

        public void AddAdditionalProcessingItem(AdditionalProcessingItem item)
        {
            Add(_additionalProcessingItems, item, (c, i) => c.AdditionalProcessingItemAdded(i));
        }

        public void UpdateAdditionalProcessingItems(AdditionalProcessingItem[] items)
        {
            Update(_additionalProcessingItems, items, (c, i) => c.AdditionalProcessingItemUpdated(i));
        }

        public void DeleteAdditionalProcessingItems(AdditionalProcessingItem[] items)
        {
            Change(() => Delete(_additionalProcessingItems, items.Select(i => i.Id), (c, i) => c.AdditionalProcessingItemDeleted(i)));
        }

        public void MoveAdditionalProcessingItemUp(AdditionalProcessingItem item)
        {
            Move(_additionalProcessingItems, item.Id, true, (c, i) => c.AdditionalProcessingItemMovedUp(i));
        }

        public void MoveAdditionalProcessingItemDown(AdditionalProcessingItem item)
        {
            Move(_additionalProcessingItems, item.Id, false, (c, i) => c.AdditionalProcessingItemMovedDown(i));
        }

        #endregion
        #region LP monitoring

        public LPMonitoringItem[] GetLPMonitoringItems()
        {
            return Read(() => _lpMonitoringItems.Items);
        }

        public void AddLPMonitoringItem(LPMonitoringItem item)
        {
            Add(_lpMonitoringItems, item, (c, i) => c.LPMonitoringItemAdded(i));
        }

        public void UpdateLPMonitoringItems(LPMonitoringItem[] items)
        {
            Update(_lpMonitoringItems, items, (c, i) => c.LPMonitoringItemUpdated(i));
        }

        public void DeleteLPMonitoringItems(LPMonitoringItem[] items)
        {
            Change(() => Delete(_lpMonitoringItems, items.Select(i => i.Id), (c, i) => c.LPMonitoringItemDeleted(i)));
        }

        public LPMonitoringSMTPSettings GetLPMonitoringSMTPSettings()
        {
            return Read(() => _smtpSettings);
        }

        public void UpdateLPMonitoringSMTPSettings(LPMonitoringSMTPSettings settings)
        {
            Change(() =>
            {
                _smtpSettings = settings;
                Clients.Broadcast(c => c.LPMonitoringSMTPSettingsUpdated(settings));
            });
        }

        #endregion
        #region import orders

        public ImportOrder[] GetImportOrders(string groupMask, string loginMask)
        {
            return Read(() => _importOrders.Where(o => Filters.MatchesMask(o.Group, groupMask)
                && Filters.MatchesMask(o.Account.ToString(), loginMask)).ToArray());
        }

        /// <summary>
        /// Imports each order whose action is set and that is still open to import, and reports
        /// each order's status, then the end, to the calling client.
        /// </summary>
        public void ImportOrders(ImportOrder[] orders)
        {
            lock (_lock)
                CheckWritable();
            IFreedomBridgeManagerCallback client = OperationContext.Current.GetCallbackChannel<IFreedomBridgeManagerCallback>();

            RunAfterReply(() =>
            {
                foreach (ImportOrder order in orders)
                {
                    ImportOrder open = _importOrders.FirstOrDefault(o => o.Ticket == order.Ticket);
                    if (order.Action == ImportOrdersAction.None)
                    {
                        order.Status = ImportOrderStatus.Ignored;
                    }
                    else if (open == null)
                    {
                        order.Status = ImportOrderStatus.Error;
                    }
                    else
                    {
                        order.Status = ImportOrderStatus.Imported;
                        _importOrders.Remove(open);
                    }

                    client.ImportOrderStatusChanged(order);
                }

                client.ImportOrdersDone();
            });
        }

        #endregion
        #region helpers

        private static ObjectList<T> List<T>(Func<T, string> getName) where T : ObjectBase
        {
            return new ObjectList<T>(o => o.Id, (o, id) => o.Id = id, o => o.Order, (o, order) => o.Order = order,
                o => (T)o.Clone(), getName, Refuse);
        }

        private static Exception Refuse(string message)
        {
            Console.WriteLine("Refused: {0}", message);
            return new FaultException<ServiceFaultInfo>(new ServiceFaultInfo(message), message);
        }

        private static bool Contains(string value, string filter)
        {
            return string.IsNullOrEmpty(filter) || (value ?? string.Empty).IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private static IEnumerable<string> TradeConnections(TradeHistoryItem item)
        {
            return new[] { item.Connection }.Concat(item.Items.Select(i => i.Connection));
        }

        /// <summary>
        /// A trade without LP fills carries an empty list of them, which the clients go through.
        /// </summary>
        private static TradeHistoryItem[] WithFills(IEnumerable<TradeHistoryItem> items)
        {
            var rows = (items ?? new TradeHistoryItem[0]).ToArray();
            foreach (TradeHistoryItem item in rows)
                item.Items = WithFills(item.Items);
            return rows;
        }

        private ExposureReport ReadExposureReport(bool mt4UnboundOnly)
        {
            ExposureReport report = _data.ExposureReports.FirstOrDefault(r => r.MT4UnboundOnly == mt4UnboundOnly) ?? XmlObjectReader.Fill(new ExposureReport());
            report.Items = WithConnectionNames(report.Items);
            report.MT4UnboundOnly = mt4UnboundOnly;
            report.Version = ++_exposureReportVersion;
            return report;
        }

        /// <summary>
        /// A B-books row may leave its connection name out; the clients read it as empty.
        /// </summary>
        private static ExposureInfo[] WithConnectionNames(IEnumerable<ExposureInfo> items)
        {
            var rows = items.ToArray();
            foreach (ExposureInfo item in rows)
                item.ConnectionName = item.ConnectionName ?? string.Empty;
            return rows;
        }

        /// <summary>
        /// A new version of the report goes to every client.
        /// </summary>
        private void SendExposureReport(ExposureReport report)
        {
            report.Version = ++_exposureReportVersion;
            report.LastUpdateDateTime = DateTime.UtcNow;
            var sent = new ExposureReport { Items = report.Items.ToArray(), LastUpdateDateTime = report.LastUpdateDateTime, MT4UnboundOnly = report.MT4UnboundOnly, Version = report.Version };
            Clients.Broadcast(c => c.ExposureReportUpdated(sent));
        }

        private T Read<T>(Func<T> read)
        {
            lock (_lock)
            {
                CheckLoggedIn();
                return read();
            }
        }

        private void Change(Action change)
        {
            lock (_lock)
            {
                CheckWritable();
                change();
            }
        }

        private void CheckWritable()
        {
            CheckLoggedIn();
            if (_settings.IsDemoReadOnly)
                throw Refuse("The server is a read-only demo.");
        }

        private void CheckLoggedIn()
        {
            if (!Clients.IsLoggedIn)
                throw Refuse("Not logged in.");
        }

        /// <summary>
        /// Work whose end the contract reports through callbacks runs once the reply has gone.
        /// </summary>
        private void RunAfterReply(Action work)
        {
            new Thread(() =>
            {
                Thread.Sleep(100);
                lock (_lock)
                {
                    try
                    {
                        work();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                }
            }) { IsBackground = true }.Start();
        }

        private void Add<T>(ObjectList<T> list, T item, Action<IFreedomBridgeManagerCallback, T> added) where T : class
        {
            Change(() =>
            {
                T stored = list.Add(item);
                Clients.Broadcast(c => added(c, stored));
            });
        }

        private void Update<T>(ObjectList<T> list, T[] items, Action<IFreedomBridgeManagerCallback, T> updated) where T : class
        {
            Change(() =>
            {
                foreach (T stored in list.Update(items))
                    Clients.Broadcast(c => updated(c, stored));
            });
        }

        private void Delete<T>(ObjectList<T> list, IEnumerable<long> ids, Action<IFreedomBridgeManagerCallback, T> deleted) where T : class
        {
            foreach (T item in list.Delete(ids))
                Clients.Broadcast(c => deleted(c, item));
        }

        private void Move<T>(ObjectList<T> list, long id, bool up, Action<IFreedomBridgeManagerCallback, T> moved) where T : class
        {
            Change(() =>
            {
                foreach (T item in list.Move(new[] { id }, up, i => true))
                    Clients.Broadcast(c => moved(c, item));
            });
        }

        #endregion
    }
}
