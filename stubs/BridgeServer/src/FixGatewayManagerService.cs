// Stand-in for the trading-bridge server (see README): the MT5 (FIX gateway) manager service. It
// keeps the configuration and the managers that the MT5 Bridge Manager edits in memory and tells
// every logged-in client of each change; logs, exposure, MT5 symbols and groups come from the data
// file; the configuration goes out and comes in as XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml;
using BELRADOR.FixGateway.FixBridge.Common;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Interfaces;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using FixLog = BELRADOR.FreedomBridge.Common.Objects.FixLog;
using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;
using RiskManagementLog = BELRADOR.FreedomBridge.Common.Objects.RiskManagementLog;
using TradeHistory = BELRADOR.FixGateway.FixBridge.Common.Objects.TradeHistory;

namespace BELRADOR.BridgeServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, MaxItemsInObjectGraph = int.MaxValue)]
    internal sealed class FixGatewayManagerService : IFixGatewayManagerService
    {
        private const int ApiVersion = 7;

        private readonly object _lock = new object();
        private readonly BridgeServerSettings _settings;
        private readonly MT5Data _data;
        private GatewayState _gatewayState;

        private readonly ObjectList<Connection> _connections = List<Connection>(c => c.Name);
        private readonly ObjectList<Aggregator> _aggregators = List<Aggregator>(a => a.Name);
        private readonly ObjectList<Symbol> _symbols = List<Symbol>(s => s.Name);
        private readonly ObjectList<ExecutionRouting> _executionRoutings = List<ExecutionRouting>(r => r.Name);
        private readonly ObjectList<LPMonitoringItem> _lpMonitoringItems = List<LPMonitoringItem>(null);
        private readonly ObjectList<BbooksControlRule> _bbooksControlRules = List<BbooksControlRule>(r => r.Name);
        private readonly ObjectList<OrdersControlProfile> _ordersControlProfiles = List<OrdersControlProfile>(p => p.Name);
        private readonly ObjectList<OrdersControlRule> _ordersControlRules = List<OrdersControlRule>(r => r.Name);
        private readonly ObjectList<Manager> _managers = List<Manager>(m => m.UserName);
        private CommonSettings _commonSettings = new CommonSettings();
        private LPMonitoringSMTPSettings _smtpSettings = new LPMonitoringSMTPSettings();

        internal FixGatewayManagerService(BridgeServerSettings settings, MT5Data data)
        {
            _settings = settings;
            _data = data;
            _gatewayState = settings.GatewayState;
            Clients = new ManagerClients<IFixGatewayManagerCallback>();

            foreach (Manager manager in settings.Managers)
                _managers.Add(manager);
        }

        internal ManagerClients<IFixGatewayManagerCallback> Clients { get; private set; }

        #region session

        public bool Ping()
        {
            return true;
        }

        /// <summary>
        /// A user of the settings file or an enabled manager may log in.
        /// </summary>
        public void Login(string userName, string password)
        {
            lock (_lock)
            {
                if (!_settings.Users.Any(u => u.Login == userName && u.Password == password)
                    && !_managers.Items.Any(m => m.IsEnabled && m.UserName == userName && m.Password == password))
                    throw Refuse("Invalid login or password.");
            }

            Clients.LogIn();
        }

        public ServerInfo GetServerInfo()
        {
            return new ServerInfo { ApiVersion = ApiVersion, Time = DateTime.Now };
        }

        public bool IsDemoReadOnly()
        {
            return Read(() => _settings.IsDemoReadOnly);
        }

        public GatewayState GetGatewayState()
        {
            return Read(() => _gatewayState);
        }

        internal void SetGatewayState(GatewayState state)
        {
            lock (_lock)
            {
                _gatewayState = state;
                Clients.Broadcast(c => c.GatewayStateChanged(state));
            }
        }

        public CommonSettings GetCommonSettings()
        {
            return Read(() => _commonSettings);
        }

        public void UpdateCommonSettings(CommonSettings commonSettings)
        {
            Change(() => _commonSettings = commonSettings);
        }

        #endregion
        #region data of the trading platform and logs

        public string[] GetGroupNames()
        {
            return Read(() => Filters.Names(_data.Groups.Select(g => g.Name)));
        }

        public string[] GetSymbolNames()
        {
            return Read(() => Filters.Names(_data.MT5Symbols.Select(s => s.Name)));
        }

        public MT5Symbol[] GetMT5Symbols()
        {
            return Read(() => _data.MT5Symbols);
        }

        public ExposureItem[] GetExposureItems()
        {
            return Read(() => _data.ExposureItems);
        }

        /// <summary>
        /// A B-books trade is one that went to no LP connection.
        /// </summary>
        public TradeHistory GetTradeHistory(int itemsCount, ulong? ticket, string connection, DateTime? startDateTime, DateTime? endDateTime,
            string symbol, bool bbooksOnly)
        {
            return Read(() =>
            {
                bool hasMoreItems;
                var rows = _data.TradeHistoryItems.Where(i => (!ticket.HasValue || i.OrderId == ticket.Value) && Filters.Matches(i.Connection, connection)
                    && Filters.InPeriod(i.DateTime, startDateTime, endDateTime) && Filters.Matches(i.Symbol, symbol)
                    && (!bbooksOnly || string.IsNullOrEmpty(i.Connection)));

                return new TradeHistory { Items = Filters.Newest(rows, i => i.DateTime, itemsCount, out hasMoreItems), HasMoreItems = hasMoreItems };
            });
        }

        public string[] GetTradeHistoryFilterConnectionList()
        {
            return Read(() => Filters.Names(_data.TradeHistoryItems.Select(i => i.Connection)));
        }

        public string[] GetTradeHistoryFilterSymbolList()
        {
            return Read(() => Filters.Names(_data.TradeHistoryItems.Select(i => i.Symbol)));
        }

        public FixLog GetFixLog(int itemsCount, string session, DateTime? startDateTime, DateTime? endDateTime, string message, bool includeExceptions)
        {
            return Read(() => Filters.FixLog(_data.FixLogItems, itemsCount, session, startDateTime, endDateTime, message, includeExceptions));
        }

        public RiskManagementLog GetRiskManagementLog(int itemsCount, DateTime? startDateTime, DateTime? enddateTime, string symbol,
            RiskManagementLogActionType? action, string ruleName)
        {
            return Read(() => Filters.RiskManagementLog(_data.RiskManagementLogItems, itemsCount, startDateTime, enddateTime, symbol,
                (BELRADOR.FreedomBridge.Common.Enums.RiskManagementLogActionType?)(int?)action, ruleName));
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
        #region connections and aggregators

        public Connection[] GetConnections()
        {
            return Read(() => _connections.Items);
        }

        /// <summary>
        /// Each connection comes with an automatic aggregator of its own name over it alone.
        /// </summary>
        public void AddConnection(Connection connection)
        {
            Change(() =>
            {
                Connection added = _connections.Add(connection);
                Aggregator aggregator;
                try
                {
                    aggregator = new Aggregator { Name = added.Name, IsAutomatic = true };
                    aggregator.ConnectionIds.Add(added.Id);
                    aggregator = _aggregators.Add(aggregator);
                }
                catch (Exception)
                {
                    _connections.Delete(new[] { added.Id });
                    throw;
                }

                Clients.Broadcast(c => c.ConnectionAdded(added));
                Clients.Broadcast(c => c.AggregatorAdded(aggregator));
            });
        }

        public void UpdateConnections(Connection[] connections)
        {
            Change(() =>
            {
                Connection[] updated = _connections.Update(connections);
                Clients.Broadcast(c => c.ConnectionsUpdated(updated));

                var renamed = new List<Aggregator>();
                foreach (Connection connection in updated)
                {
                    Aggregator aggregator = AutomaticAggregator(connection.Id);
                    if (aggregator != null && aggregator.Name != connection.Name)
                    {
                        aggregator = (Aggregator)aggregator.Clone();
                        aggregator.Name = connection.Name;
                        renamed.AddRange(_aggregators.Update(new[] { aggregator }));
                    }
                }

                if (renamed.Count > 0)
                    Clients.Broadcast(c => c.AggregatorsUpdated(renamed.ToArray()));
            });
        }

        public void DeleteConnections(long[] ids)
        {
            Change(() =>
            {
                var aggregatorIds = ids.Select(AutomaticAggregator).Where(a => a != null).Select(a => a.Id).ToArray();
                Delete(_connections, ids, (c, deleted) => c.ConnectionsDeleted(deleted));
                if (aggregatorIds.Length > 0)
                    Delete(_aggregators, aggregatorIds, (c, deleted) => c.AggregatorsDeleted(deleted));
            });
        }

        public void MoveConnectionsUp(Connection[] connections)
        {
            Move(_connections, connections.Select(c => c.Id), true, (c, moved) => c.ConnectionsMovedUp(moved));
        }

        public void MoveConnectionsDown(Connection[] connections)
        {
            Move(_connections, connections.Select(c => c.Id), false, (c, moved) => c.ConnectionsMovedDown(moved));
        }

        public Aggregator[] GetAggregators()
        {
            return Read(() => _aggregators.Items);
        }

        public void AddAggregator(Aggregator aggregator)
        {
            Add(_aggregators, aggregator, (c, added) => c.AggregatorAdded(added));
        }

        public void UpdateAggregators(Aggregator[] aggregators)
        {
            Update(_aggregators, aggregators, (c, updated) => c.AggregatorsUpdated(updated));
        }

        public void DeleteAggregators(long[] ids)
        {
            Change(() => Delete(_aggregators, ids, (c, deleted) => c.AggregatorsDeleted(deleted)));
        }

        /// <summary>
        /// Aggregators move past the automatic ones, which the managers don't list.
        /// </summary>
        public void MoveAggregatorsUp(Aggregator[] aggregators)
        {
            Move(_aggregators, aggregators.Select(a => a.Id), true, (c, moved) => c.AggregatorsMovedUp(moved), a => !a.IsAutomatic);
        }

        public void MoveAggregatorsDown(Aggregator[] aggregators)
        {
            Move(_aggregators, aggregators.Select(a => a.Id), false, (c, moved) => c.AggregatorsMovedDown(moved), a => !a.IsAutomatic);
        }

        private Aggregator AutomaticAggregator(long connectionId)
        {
            return _aggregators.Items.FirstOrDefault(a => a.IsAutomatic && a.ConnectionIds.Contains(connectionId));
        }

        #endregion
        #region symbols, routings and rules

        public Symbol[] GetSymbols()
        {
            return Read(() => _symbols.Items);
        }

        public void AddSymbol(Symbol symbol)
        {
            Add(_symbols, symbol, (c, added) => c.SymbolAdded(added));
        }

        public void UpdateSymbols(Symbol[] symbols)
        {
            Update(_symbols, symbols, (c, updated) => c.SymbolsUpdated(updated));
        }

        public void DeleteSymbols(long[] ids)
        {
            Change(() => Delete(_symbols, ids, (c, deleted) => c.SymbolsDeleted(deleted)));
        }

        public void MoveSymbolsUp(Symbol[] symbols)
        {
            Move(_symbols, symbols.Select(s => s.Id), true, (c, moved) => c.SymbolsMovedUp(moved));
        }

        public void MoveSymbolsDown(Symbol[] symbols)
        {
            Move(_symbols, symbols.Select(s => s.Id), false, (c, moved) => c.SymbolsMovedDown(moved));
        }

        public ExecutionRouting[] GetExecutionRoutings()
        {
            return Read(() => _executionRoutings.Items);
        }

        public void AddExecutionRouting(ExecutionRouting routing)
        {
            Add(_executionRoutings, routing, (c, added) => c.ExecutionRoutingAdded(added));
        }

        public void UpdateExecutionRoutings(ExecutionRouting[] routings)
        {
            Update(_executionRoutings, routings, (c, updated) => c.ExecutionRoutingsUpdated(updated));
        }

        public void DeleteExecutionRoutings(long[] ids)
        {
            Change(() => Delete(_executionRoutings, ids, (c, deleted) => c.ExecutionRoutingsDeleted(deleted)));
        }

        public void MoveExecutionRoutingsUp(ExecutionRouting[] routings)
        {
            Move(_executionRoutings, routings.Select(r => r.Id), true, (c, moved) => c.ExecutionRoutingsMovedUp(moved));
        }

        public void MoveExecutionRoutingsDown(ExecutionRouting[] routings)
        {
            Move(_executionRoutings, routings.Select(r => r.Id), false, (c, moved) => c.ExecutionRoutingsMovedDown(moved));
        }

        public BbooksControlRule[] GetBbooksControlRules()
        {
            return Read(() => _bbooksControlRules.Items);
        }

        public void AddBbooksControlRule(BbooksControlRule rule)
        {
            Add(_bbooksControlRules, rule, (c, added) => c.BbooksControlRuleAdded(added));
        }

        public void UpdateBbooksControlRules(BbooksControlRule[] rules)
        {
            Update(_bbooksControlRules, rules, (c, updated) => c.BbooksControlRulesUpdated(updated));
        }

        public void DeleteBbooksControlRules(long[] ids)
        {
            Change(() => Delete(_bbooksControlRules, ids, (c, deleted) => c.BbooksControlRulesDeleted(deleted)));
        }

        public void MoveBbooksControlRulesUp(BbooksControlRule[] rules)
        {
            Move(_bbooksControlRules, rules.Select(r => r.Id), true, (c, moved) => c.BbooksControlRulesMovedUp(moved));
        }

        public void MoveBbooksControlRulesDown(BbooksControlRule[] rules)
        {
            Move(_bbooksControlRules, rules.Select(r => r.Id), false, (c, moved) => c.BbooksControlRulesMovedDown(moved));
        }

        public OrdersControlProfile[] GetOrdersControlProfiles()
        {
            return Read(() => _ordersControlProfiles.Items);
        }

        public void AddOrdersControlProfile(OrdersControlProfile profile)
        {
            Add(_ordersControlProfiles, profile, (c, added) => c.OrdersControlProfileAdded(added));
        }

        public void UpdateOrdersControlProfiles(OrdersControlProfile[] profiles)
        {
            Update(_ordersControlProfiles, profiles, (c, updated) => c.OrdersControlProfilesUpdated(updated));
        }

        public void DeleteOrdersControlProfiles(long[] ids)
        {
            Change(() => Delete(_ordersControlProfiles, ids, (c, deleted) => c.OrdersControlProfilesDeleted(deleted)));
        }

        public void MoveOrdersControlProfilesUp(OrdersControlProfile[] rules)
        {
            Move(_ordersControlProfiles, rules.Select(p => p.Id), true, (c, moved) => c.OrdersControlProfilesMovedUp(moved));
        }

        public void MoveOrdersControlProfilesDown(OrdersControlProfile[] rules)
        {
            Move(_ordersControlProfiles, rules.Select(p => p.Id), false, (c, moved) => c.OrdersControlProfilesMovedDown(moved));
        }

        public OrdersControlRule[] GetOrdersControlRules()
        {
            return Read(() => _ordersControlRules.Items);
        }

        public void AddOrdersControlRule(OrdersControlRule rule)
        {
            Add(_ordersControlRules, rule, (c, added) => c.OrdersControlRuleAdded(added));
        }

        public void UpdateOrdersControlRules(OrdersControlRule[] rules)
        {
            Update(_ordersControlRules, rules, (c, updated) => c.OrdersControlRulesUpdated(updated));
        }

        public void DeleteOrdersControlRules(long[] ids)
        {
            Change(() => Delete(_ordersControlRules, ids, (c, deleted) => c.OrdersControlRulesDeleted(deleted)));
        }

        public void MoveOrdersControlRulesUp(OrdersControlRule[] rules)
        {
            Move(_ordersControlRules, rules.Select(r => r.Id), true, (c, moved) => c.OrdersControlRulesMovedUp(moved));
        }

        public void MoveOrdersControlRulesDown(OrdersControlRule[] rules)
        {
            Move(_ordersControlRules, rules.Select(r => r.Id), false, (c, moved) => c.OrdersControlRulesMovedDown(moved));
        }

        #endregion
        #region LP monitoring

        public LPMonitoringItem[] GetLPMonitoringItems()
        {
            return Read(() => _lpMonitoringItems.Items);
        }

        public void AddLPMonitoringItem(LPMonitoringItem item)
        {
            Add(_lpMonitoringItems, item, (c, added) => c.LPMonitoringItemAdded(added));
        }

        public void UpdateLPMonitoringItems(LPMonitoringItem[] items)
        {
            Update(_lpMonitoringItems, items, (c, updated) => c.LPMonitoringItemsUpdated(updated));
        }

        public void DeleteLPMonitoringItems(long[] ids)
        {
            Change(() => Delete(_lpMonitoringItems, ids, (c, deleted) => c.LPMonitoringItemsDeleted(deleted)));
        }

        public void MoveLPMonitoringItemsUp(LPMonitoringItem[] items)
        {
            Move(_lpMonitoringItems, items.Select(i => i.Id), true, (c, moved) => c.LPMonitoringItemsMovedUp(moved));
        }

        public void MoveLPMonitoringItemsDown(LPMonitoringItem[] items)
        {
            Move(_lpMonitoringItems, items.Select(i => i.Id), false, (c, moved) => c.LPMonitoringItemsMovedDown(moved));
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
        #region managers

        /// <summary>
        /// Managers go out without their passwords.
        /// </summary>
        public Manager[] GetManagers()
        {
            return Read(() => _managers.Items.Select(WithoutPassword).ToArray());
        }

        public void AddManager(Manager manager)
        {
            Change(() =>
            {
                Manager added = WithoutPassword(_managers.Add(manager));
                Clients.Broadcast(c => c.ManagerAdded(added));
            });
        }

        /// <summary>
        /// A manager sent without a password keeps the one it has.
        /// </summary>
        public void UpdateManagers(Manager[] managers)
        {
            Change(() =>
            {
                var withPasswords = managers.Select(m => new Manager(m)).ToArray();
                foreach (Manager manager in withPasswords.Where(m => string.IsNullOrEmpty(m.Password) && _managers.Find(m.Id) != null))
                    manager.Password = _managers.Find(manager.Id).Password;

                Manager[] updated = _managers.Update(withPasswords).Select(WithoutPassword).ToArray();
                Clients.Broadcast(c => c.ManagersUpdated(updated));
            });
        }

        public void DeleteManagers(long[] ids)
        {
            Change(() => Delete(_managers, ids, (c, deleted) => c.ManagersDeleted(deleted)));
        }

        public void MoveManagersUp(Manager[] managers)
        {
            Move(_managers, managers.Select(m => m.Id), true, (c, moved) => c.ManagersMovedUp(moved.Select(WithoutPassword).ToArray()));
        }

        public void MoveManagersDown(Manager[] managers)
        {
            Move(_managers, managers.Select(m => m.Id), false, (c, moved) => c.ManagersMovedDown(moved.Select(WithoutPassword).ToArray()));
        }

        public void ChangeManagerPassword(Manager manager, string newPassword)
        {
            Change(() =>
            {
                var changed = new Manager(_managers.Find(manager.Id) ?? manager);
                changed.Password = newPassword;
                _managers.Update(new[] { changed });
            });
        }

        private static Manager WithoutPassword(Manager manager)
        {
            return new Manager(manager) { Password = string.Empty };
        }

        #endregion
        #region configuration

        /// <summary>
        /// Everything the gateway holds, as the XML of FixGatewayConfiguration.
        /// </summary>
        public string ExportConfiguration()
        {
            return Read(() =>
            {
                var configuration = new FixGatewayConfiguration
                {
                    Connections = _connections.Items,
                    Aggregators = _aggregators.Items,
                    Symbols = _symbols.Items,
                    ExecutionRoutings = _executionRoutings.Items,
                    LPMonitoringItems = _lpMonitoringItems.Items,
                    LPMonitoringSMTPSettings = _smtpSettings,
                    CommonSettings = _commonSettings,
                    BbooksControlRules = _bbooksControlRules.Items,
                    OrdersControlProfiles = _ordersControlProfiles.Items,
                    OrdersControlRules = _ordersControlRules.Items,
                    Managers = _managers.Items
                };

                var text = new StringWriter();
                using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true }))
                    new DataContractSerializer(typeof(FixGatewayConfiguration)).WriteObject(writer, configuration);
                return text.ToString();
            });
        }

        /// <summary>
        /// Replaces everything the gateway holds; the clients are told of each object that goes
        /// and each that comes.
        /// </summary>
        public void ImportConfiguration(string xml)
        {
            Change(() =>
            {
                FixGatewayConfiguration configuration;
                try
                {
                    using (var reader = XmlReader.Create(new StringReader(xml)))
                        configuration = (FixGatewayConfiguration)new DataContractSerializer(typeof(FixGatewayConfiguration)).ReadObject(reader);
                }
                catch (Exception ex)
                {
                    throw Refuse(ex.Message);
                }

                Replace(_connections, configuration.Connections, (c, ids) => c.ConnectionsDeleted(ids), (c, o) => c.ConnectionAdded(o));
                Replace(_aggregators, configuration.Aggregators, (c, ids) => c.AggregatorsDeleted(ids), (c, o) => c.AggregatorAdded(o));
                Replace(_symbols, configuration.Symbols, (c, ids) => c.SymbolsDeleted(ids), (c, o) => c.SymbolAdded(o));
                Replace(_executionRoutings, configuration.ExecutionRoutings, (c, ids) => c.ExecutionRoutingsDeleted(ids), (c, o) => c.ExecutionRoutingAdded(o));
                Replace(_lpMonitoringItems, configuration.LPMonitoringItems, (c, ids) => c.LPMonitoringItemsDeleted(ids), (c, o) => c.LPMonitoringItemAdded(o));
                Replace(_bbooksControlRules, configuration.BbooksControlRules, (c, ids) => c.BbooksControlRulesDeleted(ids), (c, o) => c.BbooksControlRuleAdded(o));
                Replace(_ordersControlProfiles, configuration.OrdersControlProfiles, (c, ids) => c.OrdersControlProfilesDeleted(ids), (c, o) => c.OrdersControlProfileAdded(o));
                Replace(_ordersControlRules, configuration.OrdersControlRules, (c, ids) => c.OrdersControlRulesDeleted(ids), (c, o) => c.OrdersControlRuleAdded(o));
                Replace(_managers, configuration.Managers, (c, ids) => c.ManagersDeleted(ids), (c, o) => c.ManagerAdded(WithoutPassword(o)));

                _smtpSettings = configuration.LPMonitoringSMTPSettings ?? new LPMonitoringSMTPSettings();
                _commonSettings = configuration.CommonSettings ?? new CommonSettings();
                Clients.Broadcast(c => c.LPMonitoringSMTPSettingsUpdated(_smtpSettings));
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
            return new FaultException<ServiceFaultInfo>(new ServiceFaultInfo(message), message);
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
                CheckLoggedIn();
                if (_settings.IsDemoReadOnly)
                    throw Refuse("The server is a read-only demo.");

                change();
            }
        }

        private void CheckLoggedIn()
        {
            if (!Clients.IsLoggedIn)
                throw Refuse("Not logged in.");
        }

        private void Add<T>(ObjectList<T> list, T item, Action<IFixGatewayManagerCallback, T> added) where T : ObjectBase
        {
            Change(() =>
            {
                T stored = list.Add(item);
                Clients.Broadcast(c => added(c, stored));
            });
        }

        private void Update<T>(ObjectList<T> list, T[] items, Action<IFixGatewayManagerCallback, T[]> updated) where T : ObjectBase
        {
            Change(() =>
            {
                T[] stored = list.Update(items);
                Clients.Broadcast(c => updated(c, stored));
            });
        }

        private void Delete<T>(ObjectList<T> list, long[] ids, Action<IFixGatewayManagerCallback, long[]> deleted) where T : ObjectBase
        {
            long[] deletedIds = list.Delete(ids).Select(o => o.Id).ToArray();
            Clients.Broadcast(c => deleted(c, deletedIds));
        }

        private void Move<T>(ObjectList<T> list, IEnumerable<long> ids, bool up, Action<IFixGatewayManagerCallback, T[]> moved,
            Func<T, bool> canPass = null) where T : ObjectBase
        {
            Change(() =>
            {
                T[] items = list.Move(ids, up, canPass ?? (o => true));
                if (items.Length > 0)
                    Clients.Broadcast(c => moved(c, items));
            });
        }

        private void Replace<T>(ObjectList<T> list, T[] items, Action<IFixGatewayManagerCallback, long[]> deleted,
            Action<IFixGatewayManagerCallback, T> added) where T : ObjectBase
        {
            long[] ids = list.Items.Select(o => o.Id).ToArray();
            list.Replace(items ?? new T[0]);
            Clients.Broadcast(c => deleted(c, ids));
            foreach (T item in list.Items)
                Clients.Broadcast(c => added(c, item));
        }

        #endregion
    }

    /// <summary>
    /// What ExportConfiguration writes and ImportConfiguration reads.
    /// </summary>
    [DataContract(Namespace = "")]
    public sealed class FixGatewayConfiguration
    {
        [DataMember(Order = 0)] public Connection[] Connections { get; set; }
        [DataMember(Order = 1)] public Aggregator[] Aggregators { get; set; }
        [DataMember(Order = 2)] public Symbol[] Symbols { get; set; }
        [DataMember(Order = 3)] public ExecutionRouting[] ExecutionRoutings { get; set; }
        [DataMember(Order = 4)] public LPMonitoringItem[] LPMonitoringItems { get; set; }
        [DataMember(Order = 5)] public LPMonitoringSMTPSettings LPMonitoringSMTPSettings { get; set; }
        [DataMember(Order = 6)] public CommonSettings CommonSettings { get; set; }
        [DataMember(Order = 7)] public BbooksControlRule[] BbooksControlRules { get; set; }
        [DataMember(Order = 8)] public OrdersControlProfile[] OrdersControlProfiles { get; set; }
        [DataMember(Order = 9)] public OrdersControlRule[] OrdersControlRules { get; set; }
        [DataMember(Order = 10)] public Manager[] Managers { get; set; }
    }
}
