namespace BELRADOR.MT5Bridge.Manager
{
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Linq;
   using System.ServiceModel;
   using System.ServiceModel.Description;
   using System.Threading;
   using System.Windows.Forms;
   using BELRADOR.FixGateway.FixBridge.Common.Enums;
   using BELRADOR.FixGateway.FixBridge.Common.Extensions;
   using BELRADOR.FixGateway.FixBridge.Common.Interfaces;
   using BELRADOR.FixGateway.FixBridge.Common.Objects;
   using BELRADOR.MT5Bridge.Manager.Forms;
   using BELRADOR.MT5Bridge.Manager.Properties;
   using FixLog = BELRADOR.FreedomBridge.Common.Objects.FixLog;
   using FixLogItem = BELRADOR.FreedomBridge.Common.Objects.FixLogItem;
   using RiskManagementLog = BELRADOR.FreedomBridge.Common.Objects.RiskManagementLog;
   using RiskManagementLogItem = BELRADOR.FreedomBridge.Common.Objects.RiskManagementLogItem;
   using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;

   [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant, UseSynchronizationContext = false)]
   internal class ApplicationController : IFixGatewayManagerCallback
   {
      private const int _pingInterval = 5000;
      private const int API_VERSION = 7;

      private object _connectionLock = new object();
      private Control _dispatcherControl;
      private System.Threading.Timer _pingTimer;
      private DuplexChannelFactory<IFixGatewayManagerService> _managerServiceFactory;
      private IFixGatewayManagerService _managerServiceClient;
      private ServerInfo _serverInfo;
      private static ApplicationController _instance;

      #region Events

      internal event EventHandler Connected = delegate { };

      internal event EventHandler Disconnected = delegate { };

      internal event EventHandler ConnectionLost = delegate { };

      internal event EventHandler<LPMonitoringSMTPSettingsEventArgs> LPMonitoringSMTPSettingsChanged = delegate { };

      internal event EventHandler MT5ConnectionStateChanged = delegate { };

      #endregion

      #region Properties

      internal bool IsConnected { get; private set; }

      internal bool IsMT5Connected { get; private set; }

      internal string ServerName { get; private set; }

      internal string UserName { get; private set; }

      internal DateTime ServerTime { get; private set; }

      internal bool IsDemoReadOnly { get; private set; }

      #endregion

      /// <summary>
      /// Gets the singleton object instance of this class.
      /// </summary>
      internal static ApplicationController Instance
      {
         get
         {
            if (_instance == null)
            {
               _instance = new ApplicationController();
            }

            return _instance;
         }
      }

      private ApplicationController()
      {
         ExposureItems = new BindingList<ExposureItem>();
         ExposureTotalItems = new BindingList<ExposureTotalItem>();
         TradeHistoryFilterConnectionList = new List<string>();
         TradeHistoryFilterSymbolList = new List<string>();
         RiskManagementLogItems = new BindingList<RiskManagementLogItem>();
         RiskManagementLogFilterSymbolList = new List<string>();
         RiskManagementLogFilterRuleNameList = new List<string>();
         RiskManagementLogHasMoreItems = false;
         Connections = new BindingList<Connection>();
         NonAutomaticAggregators = new BindingList<Aggregator>();
         AllAggregators = new BindingList<Aggregator>();
         Symbols = new BindingList<Symbol>();
         ExecutionRoutings = new BindingList<ExecutionRouting>();
         LPMonitoringItems = new BindingList<LPMonitoringItem>();
         TradeHistoryItems = new BindingList<TradeHistoryItem>();
         TradeHistoryHasMoreItems = false;
         FixLogItems = new BindingList<FixLogItem>();
         FixLogHasMoreItems = false;
         BbooksControlRules = new BindingList<BbooksControlRule>();
         OrdersControlProfiles = new BindingList<OrdersControlProfile>();
         OrdersControlRules = new BindingList<OrdersControlRule>();
         Managers = new BindingList<Manager>();

         IsConnected = false;

         // Initialize the ping timer.
         _pingTimer = new System.Threading.Timer(PingTimerCallback);
      }

      internal void Initialize(Control control)
      {
         control.CheckArgumentNull(ObjectExtensions.GetVariableName(() => control));

         if (_dispatcherControl != null)
         {
            throw new InvalidOperationException(Strings.AlreadyInitialized);
         }

         _dispatcherControl = control;
      }

      internal void Connect(string server, string userName, string password)
      {
         // If the server port is not specified then default to the port the service is currently using.

         string serverAddress = (server.Contains(':')) ? server : (server + ":8101");

         // Only allow one connection to be made at a time.

         lock (_connectionLock)
         {
            // Disconnect in case already connected.

            Disconnect();

            // Create the communication channel to the FIX Gateway manager service.

            ConnectToManagerService(serverAddress);

            RunWithProgressDialog(() =>
            {
               _serverInfo = _managerServiceClient.GetServerInfo();

               // Check the compatibility between the API version on the service and this.

               CheckProtocolVersion();

               _managerServiceClient.Login(userName, password);

               ServerTime = _serverInfo.Time;

               IsDemoReadOnly = _managerServiceClient.IsDemoReadOnly();

               IsMT5Connected = (_managerServiceClient.GetGatewayState() == GatewayState.Started);

            }, Strings.LoggingIn);

            ServerName = serverAddress;
            UserName = userName;
            IsConnected = true;

            RaiseConnected();

            _pingTimer.Change(_pingInterval, _pingInterval);
         }
      }

      internal void Disconnect()
      {
         lock (_connectionLock)
         {
            if (_managerServiceClient != null)
            {
               ((ICommunicationObject)_managerServiceClient).Abort();
               _managerServiceClient = null;
               _managerServiceFactory = null;
            }

            bool isConnected = IsConnected;

            IsConnected = false;
            IsMT5Connected = false;
            ServerName = "";
            UserName = "";
            ServerTime = DateTime.MinValue;
            IsDemoReadOnly = false;
            _serverInfo = null;

            // Empty the UI collections.

            ExposureItems.Clear();
            ExposureTotalItems.Clear();
            TradeHistoryFilterConnectionList.Clear();
            TradeHistoryFilterSymbolList.Clear();
            RiskManagementLogItems.Clear();
            RiskManagementLogFilterSymbolList.Clear();
            RiskManagementLogFilterRuleNameList.Clear();
            RiskManagementLogHasMoreItems = false;
            Connections.Clear();
            NonAutomaticAggregators.Clear();
            AllAggregators.Clear();
            Symbols.Clear();
            ExecutionRoutings.Clear();
            TradeHistoryItems.Clear();
            TradeHistoryHasMoreItems = false;
            FixLogItems.Clear();
            FixLogHasMoreItems = false;
            LPMonitoringItems.Clear();
            BbooksControlRules.Clear();
            OrdersControlProfiles.Clear();
            OrdersControlRules.Clear();
            Managers.Clear();

            if (isConnected)
            {
               // Notify anyone interested that we have disconnected.

               RaiseDisconnected();
            }
            
            // The connection has ended so raise the state changed event.

            RaiseMT5ConnectionStateChanged();
         }
      }

      #region Connection Management

      internal BindingList<Connection> Connections { get; private set; }

      internal void LoadConnections()
      {
         Connection[] connections = GetConnections();

         Connections.RaiseListChangedEvents = false;

         Connections.Clear();

         foreach (var connection in connections)
         {
            Connections.Add(connection);
         }

         Connections.RaiseListChangedEvents = true;
         Connections.ResetBindings();
      }

      internal Connection[] GetConnections()
      {
         CheckConnected();

         Connection[] connections = new Connection[0];

         RunWithProgressDialog(() =>
         {
            connections = _managerServiceClient.GetConnections();

         }, Strings.LoadingConnections);

         return connections;
      }

      internal void AddConnection(Connection connection)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddConnection(connection);

         }, Strings.AddingConnection);
      }

      internal void UpdateConnection(Connection connection)
      {
         UpdateConnections(new[] { connection });
      }

      internal void UpdateConnections(Connection[] connections)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateConnections(connections);

         }, (connections.Length > 1) ? Strings.UpdatingConnections : Strings.UpdatingConnection);
      }

      internal void DeleteConnections(Connection[] connections)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteConnections(connections.Select(c => c.Id).ToArray());

         }, (connections.Length > 1) ? Strings.DeletingConnections : Strings.DeletingConnection);
      }

      internal void MoveConnectionsUp(Connection[] connections)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveConnectionsUp(connections);

         }, (connections.Length > 1) ? Strings.MovingConnectionsUp : Strings.MovingConnectionUp);
      }

      internal void MoveConnectionsDown(Connection[] connections)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveConnectionsDown(connections);

         }, (connections.Length > 1) ? Strings.MovingConnectionsDown : Strings.MovingConnectionDown);
      }

      #endregion

      #region Aggregator Management

      internal BindingList<Aggregator> AllAggregators { get; private set; }

      internal BindingList<Aggregator> NonAutomaticAggregators { get; private set; }

      internal void LoadAggregators()
      {
         Aggregator[] aggregators = GetAggregators();

         NonAutomaticAggregators.RaiseListChangedEvents = false;
         AllAggregators.RaiseListChangedEvents = false;

         NonAutomaticAggregators.Clear();
         AllAggregators.Clear();

         foreach (var aggregator in aggregators)
         {
            if (!aggregator.IsAutomatic)
            {
               NonAutomaticAggregators.Add(aggregator);
            }

            AllAggregators.Add(aggregator);
         }

         NonAutomaticAggregators.RaiseListChangedEvents = true;
         AllAggregators.RaiseListChangedEvents = true;
         NonAutomaticAggregators.ResetBindings();
         AllAggregators.ResetBindings();
      }

      internal Aggregator[] GetAggregators()
      {
         CheckConnected();

         Aggregator[] aggregators = new Aggregator[0];

         RunWithProgressDialog(() =>
         {
            aggregators = _managerServiceClient.GetAggregators(); ;

         }, Strings.LoadingAggregators);

         return aggregators;
      }

      internal void AddAggregator(Aggregator aggregator)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddAggregator(aggregator);

         }, Strings.AddingAggregator);
      }

      internal void UpdateAggregator(Aggregator aggregator)
      {
         UpdateAggregators(new[] { aggregator });
      }

      internal void UpdateAggregators(Aggregator[] aggregators)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateAggregators(aggregators);

         }, (aggregators.Length > 1) ? Strings.UpdatingAggregators : Strings.UpdatingAggregator);
      }

      internal void DeleteAggregators(Aggregator[] aggregators)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteAggregators(aggregators.Select(c => c.Id).ToArray());

         }, (aggregators.Length > 1) ? Strings.DeletingAggregators : Strings.DeletingAggregator);
      }

      internal void MoveAggregatorsUp(Aggregator[] aggregators)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveAggregatorsUp(aggregators);

         }, (aggregators.Length > 1) ? Strings.MovingAggregatorsUp : Strings.MovingAggregatorUp);
      }

      internal void MoveAggregatorsDown(Aggregator[] aggregators)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveAggregatorsDown(aggregators);

         }, (aggregators.Length > 1) ? Strings.MovingAggregatorsDown : Strings.MovingAggregatorDown);
      }

      #endregion

      #region Symbol Management

      internal BindingList<Symbol> Symbols { get; private set; }

      internal void LoadSymbols()
      {
         Symbol[] symbols = GetSymbols();

         Symbols.RaiseListChangedEvents = false;

         Symbols.Clear();

         foreach (var symbol in symbols)
         {
            Symbols.Add(symbol);
         }

         Symbols.RaiseListChangedEvents = true;
         Symbols.ResetBindings();
      }

      internal Symbol[] GetSymbols()
      {
         CheckConnected();

         Symbol[] symbols = new Symbol[0];

         RunWithProgressDialog(() =>
         {
            symbols = _managerServiceClient.GetSymbols(); ;

         }, Strings.LoadingSymbols);

         return symbols;
      }

      internal void AddSymbol(Symbol symbol)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddSymbol(symbol);

         }, Strings.AddingSymbol);
      }

      internal void UpdateSymbol(Symbol symbol)
      {
         UpdateSymbols(new[] { symbol });
      }

      internal void UpdateSymbols(Symbol[] symbols)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateSymbols(symbols);

         }, (symbols.Length > 1) ? Strings.UpdatingSymbols : Strings.UpdatingSymbol);
      }

      internal void DeleteSymbols(Symbol[] symbols)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteSymbols(symbols.Select(c => c.Id).ToArray());

         }, (symbols.Length > 1) ? Strings.DeletingSymbols : Strings.DeletingSymbol);
      }

      internal void MoveSymbolsUp(Symbol[] symbols)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveSymbolsUp(symbols);

         }, (symbols.Length > 1) ? Strings.MovingSymbolsUp : Strings.MovingSymbolUp);
      }

      internal void MoveSymbolsDown(Symbol[] symbols)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveSymbolsDown(symbols);

         }, (symbols.Length > 1) ? Strings.MovingSymbolsDown : Strings.MovingSymbolDown);
      }

      #endregion

      #region Execution Routing Management

      internal BindingList<ExecutionRouting> ExecutionRoutings { get; private set; }

      internal void LoadExecutionRoutings()
      {
         ExecutionRouting[] routings = GetExecutionRoutings();

         ExecutionRoutings.RaiseListChangedEvents = false;

         ExecutionRoutings.Clear();

         foreach (var routing in routings)
         {
            ExecutionRoutings.Add(routing);
         }

         ExecutionRoutings.RaiseListChangedEvents = true;
         ExecutionRoutings.ResetBindings();
      }

      internal ExecutionRouting[] GetExecutionRoutings()
      {
         CheckConnected();

         ExecutionRouting[] routings = new ExecutionRouting[0];

         RunWithProgressDialog(() =>
         {
            routings = _managerServiceClient.GetExecutionRoutings(); ;

         }, Strings.LoadingExecutionRoutings);

         return routings;
      }

      internal void AddExecutionRouting(ExecutionRouting routing)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddExecutionRouting(routing);

         }, Strings.AddingExecutionRouting);
      }

      internal void UpdateExecutionRouting(ExecutionRouting routing)
      {
         UpdateExecutionRoutings(new[] { routing });
      }

      internal void UpdateExecutionRoutings(ExecutionRouting[] routings)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateExecutionRoutings(routings);

         }, (routings.Length > 1) ? Strings.UpdatingExecutionRoutings : Strings.UpdatingExecutionRouting);
      }

      internal void DeleteExecutionRoutings(ExecutionRouting[] routings)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteExecutionRoutings(routings.Select(c => c.Id).ToArray());

         }, (routings.Length > 1) ? Strings.DeletingExecutionRoutings : Strings.DeletingExecutionRouting);
      }

      internal void MoveExecutionRoutingsUp(ExecutionRouting[] routings)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveExecutionRoutingsUp(routings);

         }, (routings.Length > 1) ? Strings.MovingExecutionRoutingsUp : Strings.MovingExecutionRoutingUp);
      }

      internal void MoveExecutionRoutingsDown(ExecutionRouting[] routings)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveExecutionRoutingsDown(routings);

         }, (routings.Length > 1) ? Strings.MovingExecutionRoutingsDown : Strings.MovingExecutionRoutingDown);
      }

      #endregion

      #region LP Monitoring Management

      internal BindingList<LPMonitoringItem> LPMonitoringItems { get; private set; }

      internal void LoadLPMonitoringItems()
      {
         LPMonitoringItem[] items = GetLPMonitoringItems();

         LPMonitoringItems.RaiseListChangedEvents = false;

         LPMonitoringItems.Clear();

         foreach (var item in items)
         {
            LPMonitoringItems.Add(item);
         }

         LPMonitoringItems.RaiseListChangedEvents = true;
         LPMonitoringItems.ResetBindings();
      }

      LPMonitoringItem[] GetLPMonitoringItems()
      {
         CheckConnected();

         LPMonitoringItem[] items = new LPMonitoringItem[0];

         RunWithProgressDialog(() =>
         {
            items = _managerServiceClient.GetLPMonitoringItems();

         }, Strings.LoadingLPMonitoringItems);

         return items;
      }

      internal void AddLPMonitoringItem(LPMonitoringItem item)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddLPMonitoringItem(item);

         }, Strings.AddingLPMonitoringItem);
      }

      internal void UpdateLPMonitoringItem(LPMonitoringItem item)
      {
         UpdateLPMonitoringItems(new[] { item });
      }

      internal void UpdateLPMonitoringItems(LPMonitoringItem[] items)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateLPMonitoringItems(items);

         }, (items.Length > 1) ? Strings.UpdatingLPMonitoringItems : Strings.UpdatingLPMonitoringItem);
      }

      internal void DeleteLPMonitoringItems(LPMonitoringItem[] items)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteLPMonitoringItems(items.Select(c => c.Id).ToArray());

         }, (items.Length > 1) ? Strings.DeletingLPMonitoringItems : Strings.DeletingLPMonitoringItem);
      }

      internal void MoveLPMonitoringItemsUp(LPMonitoringItem[] items)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveLPMonitoringItemsUp(items);

         }, (items.Length > 1) ? Strings.MovingLPMonitoringItemsUp : Strings.MovingLPMonitoringItemUp);
      }

      internal void MoveLPMonitoringItemsDown(LPMonitoringItem[] items)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveLPMonitoringItemsDown(items);

         }, (items.Length > 1) ? Strings.MovingLPMonitoringItemsDown : Strings.MovingLPMonitoringItemDown);
      }

      #endregion

      #region LP Monitoring SMTP

      internal LPMonitoringSMTPSettings GetLPMonitoringSMTPSettings()
      {
         CheckConnected();

         LPMonitoringSMTPSettings settings = null;

         RunWithProgressDialog(() =>
         {
            settings = _managerServiceClient.GetLPMonitoringSMTPSettings();
         }, Strings.LoadingLPMonitoringSmtpSettings);

         return settings;
      }

      internal void UpdateLPMonitoringSMTPSettings(LPMonitoringSMTPSettings settings)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateLPMonitoringSMTPSettings(settings);

         }, Strings.UpdatingLPMonitoringSmtpSettings);
      }

      #endregion

      #region Trade History

      internal BindingList<TradeHistoryItem> TradeHistoryItems { get; private set; }

      internal List<string> TradeHistoryFilterConnectionList { get; private set; }

      internal List<string> TradeHistoryFilterSymbolList { get; private set; }

      internal bool TradeHistoryHasMoreItems { get; private set; }

      internal void LoadTradeHistory(int itemsCount, ulong? ticket, string connection, DateTime? startDateTime, DateTime? endDateTime, string symbol, bool bbooksOnly)
      {
         CheckConnected();

         TradeHistory tradeHistory = null;
         string[] connections = new string[0];
         string[] symbols = new string[0];

         RunWithProgressDialog(() =>
         {
            tradeHistory = _managerServiceClient.GetTradeHistory(itemsCount, ticket, connection, startDateTime, endDateTime, symbol, bbooksOnly);
            connections = _managerServiceClient.GetTradeHistoryFilterConnectionList();
            symbols = _managerServiceClient.GetTradeHistoryFilterSymbolList();

         }, Strings.LoadingTradeHistory);

         TradeHistoryFilterConnectionList.Clear();
         TradeHistoryFilterConnectionList.AddRange(connections);

         TradeHistoryFilterSymbolList.Clear();
         TradeHistoryFilterSymbolList.AddRange(symbols);

         TradeHistoryItems.RaiseListChangedEvents = false;

         TradeHistoryItems.Clear();

         foreach (var item in tradeHistory.Items)
         {
            TradeHistoryItems.Add(item);
         }

         TradeHistoryHasMoreItems = tradeHistory.HasMoreItems;

         TradeHistoryItems.RaiseListChangedEvents = true;
         TradeHistoryItems.ResetBindings();
      }

      #endregion

      #region FIX Log

      internal BindingList<FixLogItem> FixLogItems { get; private set; }

      internal bool FixLogHasMoreItems { get; private set; }

      internal void LoadFixLog(int itemsCount, string connection, DateTime? startDateTime, DateTime? endDateTime, string message, bool includeExceptions)
      {
         CheckConnected();

         FixLog log = null;

         RunWithProgressDialog(() =>
         {
            log = _managerServiceClient.GetFixLog(itemsCount, connection, startDateTime, endDateTime, message, includeExceptions);

         }, Strings.LoadingFixLog);

         FixLogItems.RaiseListChangedEvents = false;

         FixLogItems.Clear();
         foreach (var item in log.Items)
         {
            FixLogItems.Add(item);
         }

         FixLogHasMoreItems = log.HasMoreItems;

         FixLogItems.RaiseListChangedEvents = true;
         FixLogItems.ResetBindings();
      }

      #endregion

      #region Common Settings

      internal CommonSettings GetCommonSettings()
      {
         CheckConnected();

         CommonSettings settings = null;

         RunWithProgressDialog(() =>
         {
            settings = _managerServiceClient.GetCommonSettings();
         }, Strings.LoadingCommonSettings);

         return settings;
      }

      internal void UpdateCommonSettings(CommonSettings commonSettings)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateCommonSettings(commonSettings);

         }, Strings.UpdatingCommonSettings);
      }

      #endregion

      #region Exposure

      internal BindingList<ExposureItem> ExposureItems { get; private set; }

      internal BindingList<ExposureTotalItem> ExposureTotalItems { get; private set; }

      internal void LoadExposure()
      {
         ExposureItem[] items = GetExposureItems();

         ExposureItems.RaiseListChangedEvents = false;
         ExposureItems.Clear();

         ExposureTotalItems.RaiseListChangedEvents = false;
         ExposureTotalItems.Clear();

         ExposureTotalItem totalItem = null;

         foreach (ExposureItem item in items)
         {
            if (!string.IsNullOrEmpty(item.Symbol))
            {
               if (totalItem != null)
               {
                  totalItem.BSize = (totalItem.MTSize - totalItem.LPSize);
                  ExposureTotalItems.Add(totalItem);
               }

               totalItem = new ExposureTotalItem()
               {
                  Symbol = item.Symbol,
                  MTSize = (item.Side.IsBuy()) ? item.Size : -item.Size
               };
            }
            else
            {
               if (totalItem != null)
               {
                  totalItem.LPSize += (item.Side.IsBuy()) ? item.Size : -item.Size;
               }
            }

            ExposureItems.Add(item);
         }

         if (totalItem != null)
         {
            totalItem.BSize = (totalItem.MTSize - totalItem.LPSize);
            ExposureTotalItems.Add(totalItem);
         }

         ExposureItems.RaiseListChangedEvents = true;
         ExposureItems.ResetBindings();
         ExposureTotalItems.RaiseListChangedEvents = true;
         ExposureTotalItems.ResetBindings();
      }

      ExposureItem[] GetExposureItems()
      {
         CheckConnected();

         ExposureItem[] items = new ExposureItem[0];

         RunWithProgressDialog(() =>
         {
            items = _managerServiceClient.GetExposureItems();

         }, Strings.LoadingExposure);

         return items;
      }

      #endregion

      #region Configuration Management

      internal string ExportConfiguration()
      {
         CheckConnected();

         string xml = string.Empty;

         RunWithProgressDialog(() =>
         {
            xml = _managerServiceClient.ExportConfiguration();
         }, Strings.ExportingConfiguration);

         return xml;
      }

      internal void ImportConfiguration(string xml)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.ImportConfiguration(xml);

         }, Strings.ImportingConfiguration);
      }

      #endregion

      #region Bbooks Control

      internal BindingList<BbooksControlRule> BbooksControlRules { get; private set; }

      internal void LoadBbooksControlRules()
      {
         BbooksControlRule[] rules = GetBbooksControlRules();

         BbooksControlRules.RaiseListChangedEvents = false;

         BbooksControlRules.Clear();

         foreach (var rule in rules)
         {
            BbooksControlRules.Add(rule);
         }

         BbooksControlRules.RaiseListChangedEvents = true;
         BbooksControlRules.ResetBindings();
      }

      internal BbooksControlRule[] GetBbooksControlRules()
      {
         CheckConnected();

         BbooksControlRule[] rules = new BbooksControlRule[0];

         RunWithProgressDialog(() =>
         {
            rules = _managerServiceClient.GetBbooksControlRules(); ;

         }, Strings.LoadingBbooksControlRules);

         return rules;
      }

      internal void AddBbooksControlRule(BbooksControlRule rule)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddBbooksControlRule(rule);

         }, Strings.AddingBbooksControlRule);
      }

      internal void UpdateBbooksControlRule(BbooksControlRule rule)
      {
         UpdateBbooksControlRules(new[] { rule });
      }

      internal void UpdateBbooksControlRules(BbooksControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateBbooksControlRules(rules);

         }, (rules.Length > 1) ? Strings.UpdatingBbooksControlRules : Strings.UpdatingBbooksControlRule);
      }

      internal void DeleteBbooksControlRules(BbooksControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteBbooksControlRules(rules.Select(r => r.Id).ToArray());

         }, (rules.Length > 1) ? Strings.DeletingBbooksControlRules : Strings.DeletingBbooksControlRule);
      }

      internal void MoveBbooksControlRulesUp(BbooksControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveBbooksControlRulesUp(rules);

         }, (rules.Length > 1) ? Strings.MovingBbooksControlRulesUp : Strings.MovingBbooksControlRuleUp);
      }

      internal void MoveBbooksControlRulesDown(BbooksControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveBbooksControlRulesDown(rules);

         }, (rules.Length > 1) ? Strings.MovingBbooksControlRulesDown : Strings.MovingBbooksControlRuleDown);
      }

      #endregion

      #region Risk Management

      internal BindingList<RiskManagementLogItem> RiskManagementLogItems { get; private set; }

      internal List<string> RiskManagementLogFilterSymbolList { get; private set; }

      internal List<string> RiskManagementLogFilterRuleNameList { get; private set; }

      internal bool RiskManagementLogHasMoreItems { get; private set; }

      internal void LoadRiskManagementLog(int itemsCount, DateTime? startDateTime, DateTime? enddateTime, string symbol, RiskManagementLogActionType? action, string ruleName)
      {
         CheckConnected();

         RiskManagementLog newLog = null;
         string[] symbols = new string[0];
         string[] ruleNames = new string[0];

         RunWithProgressDialog(() =>
         {
            newLog = _managerServiceClient.GetRiskManagementLog(itemsCount, startDateTime, enddateTime, symbol, action, ruleName);
            symbols = _managerServiceClient.GetRiskManagementLogFilterSymbolList();
            ruleNames = _managerServiceClient.GetRiskManagementLogFilterRuleNameList();

         }, Strings.LoadingRiskManagementLog);

         RiskManagementLogFilterSymbolList.Clear();
         RiskManagementLogFilterSymbolList.AddRange(symbols);

         RiskManagementLogFilterRuleNameList.Clear();
         RiskManagementLogFilterRuleNameList.AddRange(ruleNames);

         RiskManagementLogHasMoreItems = newLog.HasMoreItems;

         RiskManagementLogItems.RaiseListChangedEvents = false;

         RiskManagementLogItems.Clear();

         foreach (var item in newLog.Items)
         {
            RiskManagementLogItems.Add(item);
         }

         RiskManagementLogItems.RaiseListChangedEvents = true;
         RiskManagementLogItems.ResetBindings();
      }

      #endregion

      #region Orders Control

      internal BindingList<OrdersControlProfile> OrdersControlProfiles { get; private set; }

      internal void LoadOrdersControlProfiles()
      {
         OrdersControlProfile[] profiles = GetOrdersControlProfiles();

         OrdersControlProfiles.RaiseListChangedEvents = false;

         OrdersControlProfiles.Clear();

         foreach (var rule in profiles)
         {
            OrdersControlProfiles.Add(rule);
         }

         OrdersControlProfiles.RaiseListChangedEvents = true;
         OrdersControlProfiles.ResetBindings();
      }

      internal OrdersControlProfile[] GetOrdersControlProfiles()
      {
         CheckConnected();

         OrdersControlProfile[] profiles = new OrdersControlProfile[0];

         RunWithProgressDialog(() =>
         {
            profiles = _managerServiceClient.GetOrdersControlProfiles(); ;

         }, Strings.LoadingOrdersControlProfiles);

         return profiles;
      }

      internal void AddOrdersControlProfile(OrdersControlProfile profile)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddOrdersControlProfile(profile);

         }, Strings.AddingOrdersControlProfile);
      }

      internal void UpdateOrdersControlProfile(OrdersControlProfile profile)
      {
         UpdateOrdersControlProfiles(new[] { profile });
      }

      internal void UpdateOrdersControlProfiles(OrdersControlProfile[] profiles)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateOrdersControlProfiles(profiles);

         }, (profiles.Length > 1) ? Strings.UpdatingOrdersControlProfiles : Strings.UpdatingOrdersControlProfile);
      }

      internal void DeleteOrdersControlProfiles(OrdersControlProfile[] profiles)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteOrdersControlProfiles(profiles.Select(r => r.Id).ToArray());

         }, (profiles.Length > 1) ? Strings.DeletingOrdersControlProfiles : Strings.DeletingOrdersControlProfile);
      }

      internal void MoveOrdersControlProfilesUp(OrdersControlProfile[] profiles)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveOrdersControlProfilesUp(profiles);

         }, (profiles.Length > 1) ? Strings.MovingOrdersControlProfilesUp : Strings.MovingOrdersControlProfileUp);
      }

      internal void MoveOrdersControlProfilesDown(OrdersControlProfile[] profiles)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveOrdersControlProfilesDown(profiles);

         }, (profiles.Length > 1) ? Strings.MovingOrdersControlProfilesDown : Strings.MovingOrdersControlProfileDown);
      }

      internal BindingList<OrdersControlRule> OrdersControlRules { get; private set; }

      internal void LoadOrdersControlRules()
      {
         OrdersControlRule[] rules = GetOrdersControlRules();

         OrdersControlRules.RaiseListChangedEvents = false;

         OrdersControlRules.Clear();

         foreach (var rule in rules)
         {
            OrdersControlRules.Add(rule);
         }

         OrdersControlRules.RaiseListChangedEvents = true;
         OrdersControlRules.ResetBindings();
      }

      internal OrdersControlRule[] GetOrdersControlRules()
      {
         CheckConnected();

         OrdersControlRule[] rules = new OrdersControlRule[0];

         RunWithProgressDialog(() =>
         {
            rules = _managerServiceClient.GetOrdersControlRules(); ;

         }, Strings.LoadingOrdersControlRules);

         return rules;
      }

      internal void AddOrdersControlRule(OrdersControlRule rule)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddOrdersControlRule(rule);

         }, Strings.AddingOrdersControlRule);
      }

      internal void UpdateOrdersControlRule(OrdersControlRule rule)
      {
         UpdateOrdersControlRules(new[] { rule });
      }

      internal void UpdateOrdersControlRules(OrdersControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateOrdersControlRules(rules);

         }, (rules.Length > 1) ? Strings.UpdatingOrdersControlRules : Strings.UpdatingOrdersControlRule);
      }

      internal void DeleteOrdersControlRules(OrdersControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteOrdersControlRules(rules.Select(r => r.Id).ToArray());

         }, (rules.Length > 1) ? Strings.DeletingOrdersControlRules : Strings.DeletingOrdersControlRule);
      }

      internal void MoveOrdersControlRulesUp(OrdersControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveOrdersControlRulesUp(rules);

         }, (rules.Length > 1) ? Strings.MovingOrdersControlRulesUp : Strings.MovingOrdersControlRuleUp);
      }

      internal void MoveOrdersControlRulesDown(OrdersControlRule[] rules)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveOrdersControlRulesDown(rules);

         }, (rules.Length > 1) ? Strings.MovingOrdersControlRulesDown : Strings.MovingOrdersControlRuleDown);
      }

      #endregion

      #region Manager Management

      internal BindingList<Manager> Managers { get; private set; }

      internal void LoadManagers()
      {
         Manager[] managers = GetManagers();

         Managers.RaiseListChangedEvents = false;

         Managers.Clear();

         foreach (var manager in managers)
         {
            Managers.Add(manager);
         }

         Managers.RaiseListChangedEvents = true;
         Managers.ResetBindings();
      }

      internal Manager[] GetManagers()
      {
         CheckConnected();

         Manager[] managers = new Manager[0];

         RunWithProgressDialog(() =>
         {
            managers = _managerServiceClient.GetManagers(); ;

         }, Strings.LoadingManagers);

         return managers;
      }

      internal void AddManager(Manager manager)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.AddManager(manager);

         }, Strings.AddingManager);
      }

      internal void UpdateManager(Manager manager)
      {
         UpdateManagers(new[] { manager });
      }

      internal void UpdateManagers(Manager[] managers)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.UpdateManagers(managers);

         }, (managers.Length > 1) ? Strings.UpdatingManagers : Strings.UpdatingManagers);
      }

      internal void DeleteManagers(Manager[] managers)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.DeleteManagers(managers.Select(m => m.Id).ToArray());

         }, (managers.Length > 1) ? Strings.DeletingManagers : Strings.DeletingManager);
      }

      internal void MoveManagersUp(Manager[] managers)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveManagersUp(managers);

         }, (managers.Length > 1) ? Strings.MovingManagersUp : Strings.MovingManagerUp);
      }

      internal void MoveManagersDown(Manager[] managers)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.MoveManagersDown(managers);

         }, (managers.Length > 1) ? Strings.MovingManagersDown : Strings.MovingManagerDown);
      }

      internal void ChangeManagerPassword(Manager manager, string newPassword)
      {
         CheckConnected();

         RunWithProgressDialog(() =>
         {
            _managerServiceClient.ChangeManagerPassword(manager, newPassword);

         }, Strings.ChangingPassword);
      }

      #endregion

      #region Service communication

      internal MT5Symbol[] GetMT5Symbols()
      {
         CheckConnected();

         MT5Symbol[] symbols = new MT5Symbol[0];

         RunWithProgressDialog(() =>
         {
            symbols = _managerServiceClient.GetMT5Symbols();

         }, Strings.LoadingImportSymbols);

         return symbols;
      }

      internal string[] GetGroupNames()
      {
         CheckConnected();

         string[] names = new string[0];

         RunWithProgressDialog(() =>
         {
            names = _managerServiceClient.GetGroupNames();

         }, Strings.LoadingGroupNames);

         return names;
      }

      internal string[] GetSymbolNames()
      {
         CheckConnected();

         string[] names = new string[0];

         RunWithProgressDialog(() =>
         {
            names = _managerServiceClient.GetSymbolNames();

         }, Strings.LoadingSymbolNames);

         return names;
      }

      #endregion

      #region Service callbacks

      public void GatewayStateChanged(GatewayState state)
      {
         IsMT5Connected = (state == GatewayState.Started);

         RaiseMT5ConnectionStateChanged();
      }

      public void ConnectionAdded(Connection connection)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ConnectionAdded(connection);
            }));
         }
         else
         {
            Connections.Add(connection);
         }
      }

      public void ConnectionsUpdated(Connection[] connections)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ConnectionsUpdated(connections);
            }));
         }
         else
         {
            foreach (var connection in connections)
            {
               var editConnection = Connections.FirstOrDefault(c => c.Id == connection.Id);
               if (editConnection != null)
               {
                  LPConnectionState state = editConnection.State;
                  editConnection.CopyFrom(connection);
                  editConnection.State = state;

                  if (connections.Length < 10)
                  {
                     Connections.ResetItem(Connections.IndexOf(editConnection));
                  }
               }
            }

            if (connections.Length >= 10)
            {
               Connections.ResetBindings();
            }

            List<long> ids = connections.Select(c => c.Id).ToList();

            if (AllAggregators.FirstOrDefault(a => a.ConnectionIds.Intersect(ids).Count() > 0) != null)
            {
               AllAggregators.ResetBindings();
            }

            if (NonAutomaticAggregators.FirstOrDefault(a => a.ConnectionIds.Intersect(ids).Count() > 0) != null)
            {
               NonAutomaticAggregators.ResetBindings();
            }

            if (LPMonitoringItems.FirstOrDefault(i => ids.Contains(i.ConnectionId)) != null)
            {
               LPMonitoringItems.ResetBindings();
            }
         }
      }

      public void ConnectionStateChanged(Connection connection)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ConnectionStateChanged(connection);
            }));
         }
         else
         {
            var editConnection = Connections.FirstOrDefault(c => c.Id == connection.Id);
            if (editConnection != null)
            {
               editConnection.State = connection.State;
               Connections.ResetBindings();

               if (AllAggregators.FirstOrDefault(a => a.ConnectionIds.Contains(connection.Id)) != null)
               {
                  AllAggregators.ResetBindings();
               }

               if (NonAutomaticAggregators.FirstOrDefault(a => a.ConnectionIds.Contains(connection.Id)) != null)
               {
                  NonAutomaticAggregators.ResetBindings();
               }

               if (LPMonitoringItems.FirstOrDefault(i => i.ConnectionId == connection.Id) != null)
               {
                  LPMonitoringItems.ResetBindings();
               }
            }
         }
      }

      public void ConnectionsMovedUp(Connection[] connections)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ConnectionsMovedUp(connections);
            }));
         }
         else
         {
            foreach (var connection in connections)
            {
               var connectionToMove = Connections.FirstOrDefault(c => c.Id == connection.Id);
               if (connectionToMove != null)
               {
                  int index = Connections.IndexOf(connectionToMove);
                  int order = Connections[index].Order;

                  Connections[index].Order = connection.Order;
                  Connections[index - 1].Order = order;

                  var movedUpAggregator = Connections[index - 1];
                  Connections.RemoveAt(index - 1);
                  Connections.Insert(index, movedUpAggregator);
               }
            }
         }
      }

      public void ConnectionsMovedDown(Connection[] connections)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ConnectionsMovedDown(connections);
            }));
         }
         else
         {
            foreach (var connection in connections)
            {
               var connectionToMove = Connections.FirstOrDefault(c => c.Id == connection.Id);
               if (connectionToMove != null)
               {
                  int index = Connections.IndexOf(connectionToMove);
                  int order = Connections[index].Order;

                  Connections[index].Order = connection.Order;
                  Connections[index + 1].Order = order;

                  var movedDownAggregator = Connections[index + 1];
                  Connections.RemoveAt(index + 1);
                  Connections.Insert(index, movedDownAggregator);
               }
            }
         }
      }

      public void ConnectionsDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ConnectionsDeleted(ids);
            }));
         }
         else
         {
            Connections.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var connection = Connections.FirstOrDefault(c => c.Id == id);
               if (connection != null)
               {
                  Connections.Remove(connection);
               }
            }

            Connections.RaiseListChangedEvents = true;
            Connections.ResetBindings();
         }
      }

      public void AggregatorAdded(Aggregator aggregator)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               AggregatorAdded(aggregator);
            }));
         }
         else
         {
            if (!aggregator.IsAutomatic)
            {
               NonAutomaticAggregators.Add(aggregator);
            }

            AllAggregators.Add(aggregator);
         }
      }

      public void AggregatorsUpdated(Aggregator[] aggregators)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               AggregatorsUpdated(aggregators);
            }));
         }
         else
         {
            bool nonAutomaticUpdated = false;

            foreach (var aggregator in aggregators)
            {
               if (!aggregator.IsAutomatic)
               {
                  nonAutomaticUpdated = true;

                  var editAggregator = NonAutomaticAggregators.FirstOrDefault(a => a.Id == aggregator.Id);
                  if (editAggregator != null)
                  {
                     editAggregator.CopyFrom(aggregator);

                     if (aggregators.Length < 10)
                     {
                        NonAutomaticAggregators.ResetItem(NonAutomaticAggregators.IndexOf(editAggregator));
                     }
                  }
               }

               var aggregatorEdit = AllAggregators.FirstOrDefault(a => a.Id == aggregator.Id);
               if (aggregatorEdit != null)
               {
                  aggregatorEdit.CopyFrom(aggregator);
                  if (aggregators.Length < 10)
                  {
                     AllAggregators.ResetItem(AllAggregators.IndexOf(aggregatorEdit));
                  }
               }
            }

            if (aggregators.Length >= 10)
            {
               if (nonAutomaticUpdated)
               {
                  NonAutomaticAggregators.ResetBindings();
               }
               
               AllAggregators.ResetBindings();
            }

            List<long> ids = aggregators.Select(a => a.Id).ToList();

            if (Symbols.FirstOrDefault(s => s.AggregatorId != null && ids.Contains(s.AggregatorId.Value)) != null)
            {
               Symbols.ResetBindings();
            }

            if (ExecutionRoutings.FirstOrDefault(s => s.AggregatorId != null && ids.Contains(s.AggregatorId.Value)) != null)
            {
               ExecutionRoutings.ResetBindings();
            }

            if (BbooksControlRules.FirstOrDefault(s => s.AggregatorId != null && ids.Contains(s.AggregatorId.Value)) != null)
            {
               BbooksControlRules.ResetBindings();
            }
         }
      }

      public void AggregatorsDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               AggregatorsDeleted(ids);
            }));
         }
         else
         {
            NonAutomaticAggregators.RaiseListChangedEvents = false;
            AllAggregators.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var aggregator = NonAutomaticAggregators.FirstOrDefault(a => a.Id == id);
               if (aggregator != null)
               {
                  NonAutomaticAggregators.Remove(aggregator);
               }

               aggregator = AllAggregators.FirstOrDefault(a => a.Id == id);
               if (aggregator != null)
               {
                  AllAggregators.Remove(aggregator);
               }
            }

            NonAutomaticAggregators.RaiseListChangedEvents = true;
            AllAggregators.RaiseListChangedEvents = true;
            NonAutomaticAggregators.ResetBindings();
            AllAggregators.ResetBindings();
         }
      }

      public void AggregatorsMovedUp(Aggregator[] aggregators)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               AggregatorsMovedUp(aggregators);
            }));
         }
         else
         {
            foreach (var aggregator in aggregators)
            {
               var aggregatorToMove = NonAutomaticAggregators.FirstOrDefault(a => a.Id == aggregator.Id);
               if (aggregatorToMove != null)
               {
                  int index = NonAutomaticAggregators.IndexOf(aggregatorToMove);
                  int order = NonAutomaticAggregators[index].Order;

                  NonAutomaticAggregators[index].Order = aggregator.Order;
                  NonAutomaticAggregators[index - 1].Order = order;

                  var movedUpAggregator = NonAutomaticAggregators[index - 1];
                  NonAutomaticAggregators.RemoveAt(index - 1);
                  NonAutomaticAggregators.Insert(index, movedUpAggregator);
               }

               aggregatorToMove = AllAggregators.FirstOrDefault(a => a.Id == aggregator.Id);
               if (aggregatorToMove != null)
               {
                  int index = AllAggregators.IndexOf(aggregatorToMove);
                  int nonAutomaticIndex = -1;

                  for (int i = index - 1; i >= 0 && nonAutomaticIndex == -1; i--)
                  {
                     if (!AllAggregators[i].IsAutomatic)
                     {
                        nonAutomaticIndex = i;
                     }
                  }

                  if (nonAutomaticIndex != -1)
                  {
                     for (int i = index - 1; i >= nonAutomaticIndex; i--)
                     {
                        var movedUpAggregator = AllAggregators[i];
                        AllAggregators.RemoveAt(i);
                        AllAggregators.Insert(index, movedUpAggregator);
                        index--;
                     }
                  }
               }
            }
         }
      }

      public void AggregatorsMovedDown(Aggregator[] aggregators)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               AggregatorsMovedDown(aggregators);
            }));
         }
         else
         {
            foreach (var aggregator in aggregators)
            {
               var aggregatorToMove = NonAutomaticAggregators.FirstOrDefault(a => a.Id == aggregator.Id);
               if (aggregatorToMove != null)
               {
                  int index = NonAutomaticAggregators.IndexOf(aggregatorToMove);
                  int order = NonAutomaticAggregators[index].Order;

                  NonAutomaticAggregators[index].Order = aggregator.Order;
                  NonAutomaticAggregators[index + 1].Order = order;

                  var movedDownAggregator = NonAutomaticAggregators[index + 1];
                  NonAutomaticAggregators.RemoveAt(index + 1);
                  NonAutomaticAggregators.Insert(index, movedDownAggregator);
               }

               aggregatorToMove = AllAggregators.FirstOrDefault(a => a.Id == aggregator.Id);
               if (aggregatorToMove != null)
               {
                  int index = AllAggregators.IndexOf(aggregatorToMove);
                  int nonAutomaticIndex = -1;

                  for (int i = index + 1; i < AllAggregators.Count && nonAutomaticIndex == -1; i++)
                  {
                     if (!AllAggregators[i].IsAutomatic)
                     {
                        nonAutomaticIndex = i;
                     }
                  }

                  if (nonAutomaticIndex != -1)
                  {
                     for (int i = index + 1; i <= nonAutomaticIndex; i++)
                     {
                        var movedDownAggregator = AllAggregators[i];
                        AllAggregators.RemoveAt(i);
                        AllAggregators.Insert(index, movedDownAggregator);
                        index++;
                     }
                  }
               }
            }
         }
      }

      public void SymbolAdded(Symbol symbol)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               SymbolAdded(symbol);
            }));
         }
         else
         {
            Symbols.Add(symbol);
         }
      }

      public void SymbolsUpdated(Symbol[] symbols)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               SymbolsUpdated(symbols);
            }));
         }
         else
         {
            foreach (var symbol in symbols)
            {
               var editSymbol = Symbols.FirstOrDefault(s => s.Id == symbol.Id);
               if (editSymbol != null)
               {
                  editSymbol.CopyFrom(symbol);

                  if (symbols.Length < 10)
                  {
                     Symbols.ResetItem(Symbols.IndexOf(editSymbol));
                  }
               }
            }

            if (symbols.Length >= 10)
            {
               Symbols.ResetBindings();
            }
         }
      }

      public void SymbolsDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               SymbolsDeleted(ids);
            }));
         }
         else
         {
            Symbols.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var symbol = Symbols.FirstOrDefault(a => a.Id == id);
               if (symbol != null)
               {
                  Symbols.Remove(symbol);
               }
            }

            Symbols.RaiseListChangedEvents = true;
            Symbols.ResetBindings();
         }
      }

      public void SymbolsMovedUp(Symbol[] symbols)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               SymbolsMovedUp(symbols);
            }));
         }
         else
         {
            foreach (var symbol in symbols)
            {
               var symbolToMove = Symbols.FirstOrDefault(s => s.Id == symbol.Id);
               if (symbolToMove != null)
               {
                  int index = Symbols.IndexOf(symbolToMove);
                  int order = Symbols[index].Order;

                  Symbols[index].Order = symbol.Order;
                  Symbols[index - 1].Order = order;

                  var movedUpSymbol = Symbols[index - 1];
                  Symbols.RemoveAt(index - 1);
                  Symbols.Insert(index, movedUpSymbol);
               }
            }
         }
      }

      public void SymbolsMovedDown(Symbol[] symbols)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               SymbolsMovedDown(symbols);
            }));
         }
         else
         {
            foreach (var symbol in symbols)
            {
               var symbolToMove = Symbols.FirstOrDefault(s => s.Id == symbol.Id);
               if (symbolToMove != null)
               {
                  int index = Symbols.IndexOf(symbolToMove);
                  int order = Symbols[index].Order;

                  Symbols[index].Order = symbol.Order;
                  Symbols[index + 1].Order = order;

                  var movedDownSymbol = Symbols[index + 1];
                  Symbols.RemoveAt(index + 1);
                  Symbols.Insert(index, movedDownSymbol);
               }
            }
         }
      }

      public void ExecutionRoutingAdded(ExecutionRouting routing)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ExecutionRoutingAdded(routing);
            }));
         }
         else
         {
            ExecutionRoutings.Add(routing);
         }
      }

      public void ExecutionRoutingsUpdated(ExecutionRouting[] routings)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ExecutionRoutingsUpdated(routings);
            }));
         }
         else
         {
            foreach (var routing in routings)
            {
               var editRouting = ExecutionRoutings.FirstOrDefault(e => e.Id == routing.Id);
               if (editRouting != null)
               {
                  editRouting.CopyFrom(routing);

                  if (routings.Length < 10)
                  {
                     ExecutionRoutings.ResetItem(ExecutionRoutings.IndexOf(editRouting));
                  }
               }
            }

            if (routings.Length >= 10)
            {
               ExecutionRoutings.ResetBindings();
            }
         }
      }

      public void ExecutionRoutingsDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ExecutionRoutingsDeleted(ids);
            }));
         }
         else
         {
            ExecutionRoutings.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var routing = ExecutionRoutings.FirstOrDefault(a => a.Id == id);
               if (routing != null)
               {
                  ExecutionRoutings.Remove(routing);
               }
            }

            ExecutionRoutings.RaiseListChangedEvents = true;
            ExecutionRoutings.ResetBindings();
         }
      }

      public void ExecutionRoutingsMovedUp(ExecutionRouting[] routings)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ExecutionRoutingsMovedUp(routings);
            }));
         }
         else
         {
            foreach (var routing in routings)
            {
               var routingToMove = ExecutionRoutings.FirstOrDefault(s => s.Id == routing.Id);
               if (routingToMove != null)
               {
                  int index = ExecutionRoutings.IndexOf(routingToMove);
                  int order = ExecutionRoutings[index].Order;

                  ExecutionRoutings[index].Order = routing.Order;
                  ExecutionRoutings[index - 1].Order = order;

                  var movedUpRouting = ExecutionRoutings[index - 1];
                  ExecutionRoutings.RemoveAt(index - 1);
                  ExecutionRoutings.Insert(index, movedUpRouting);
               }
            }
         }
      }

      public void ExecutionRoutingsMovedDown(ExecutionRouting[] routings)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ExecutionRoutingsMovedDown(routings);
            }));
         }
         else
         {
            foreach (var routing in routings)
            {
               var routingToMove = ExecutionRoutings.FirstOrDefault(s => s.Id == routing.Id);
               if (routingToMove != null)
               {
                  int index = ExecutionRoutings.IndexOf(routingToMove);
                  int order = ExecutionRoutings[index].Order;

                  ExecutionRoutings[index].Order = routing.Order;
                  ExecutionRoutings[index + 1].Order = order;

                  var movedDownRouting = ExecutionRoutings[index + 1];
                  ExecutionRoutings.RemoveAt(index + 1);
                  ExecutionRoutings.Insert(index, movedDownRouting);
               }
            }
         }
      }

      public void LPMonitoringItemAdded(LPMonitoringItem item)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               LPMonitoringItemAdded(item);
            }));
         }
         else
         {
            LPMonitoringItems.Add(item);
         }
      }

      public void LPMonitoringItemsUpdated(LPMonitoringItem[] items)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               LPMonitoringItemsUpdated(items);
            }));
         }
         else
         {
            foreach (var item in items)
            {
               var editItem = LPMonitoringItems.FirstOrDefault(e => e.Id == item.Id);
               if (editItem != null)
               {
                  editItem.CopyFrom(item);

                  if (items.Length < 10)
                  {
                     LPMonitoringItems.ResetItem(LPMonitoringItems.IndexOf(editItem));
                  }
               }
            }

            if (items.Length >= 10)
            {
               LPMonitoringItems.ResetBindings();
            }
         }
      }

      public void LPMonitoringItemsDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               LPMonitoringItemsDeleted(ids);
            }));
         }
         else
         {
            LPMonitoringItems.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var item = LPMonitoringItems.FirstOrDefault(a => a.Id == id);
               if (item != null)
               {
                  LPMonitoringItems.Remove(item);
               }
            }

            LPMonitoringItems.RaiseListChangedEvents = true;
            LPMonitoringItems.ResetBindings();
         }
      }

      public void LPMonitoringItemsMovedUp(LPMonitoringItem[] items)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               LPMonitoringItemsMovedUp(items);
            }));
         }
         else
         {
            foreach (var item in items)
            {
               var itemToMove = LPMonitoringItems.FirstOrDefault(s => s.Id == item.Id);
               if (itemToMove != null)
               {
                  int index = LPMonitoringItems.IndexOf(itemToMove);
                  int order = LPMonitoringItems[index].Order;

                  LPMonitoringItems[index].Order = item.Order;
                  LPMonitoringItems[index - 1].Order = order;

                  var movedUpLPMonitoring = LPMonitoringItems[index - 1];
                  LPMonitoringItems.RemoveAt(index - 1);
                  LPMonitoringItems.Insert(index, movedUpLPMonitoring);
               }
            }
         }
      }

      public void LPMonitoringItemsMovedDown(LPMonitoringItem[] items)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               LPMonitoringItemsMovedDown(items);
            }));
         }
         else
         {
            foreach (var item in items)
            {
               var itemToMove = LPMonitoringItems.FirstOrDefault(s => s.Id == item.Id);
               if (itemToMove != null)
               {
                  int index = LPMonitoringItems.IndexOf(itemToMove);
                  int order = LPMonitoringItems[index].Order;

                  LPMonitoringItems[index].Order = item.Order;
                  LPMonitoringItems[index + 1].Order = order;

                  var movedDownRouting = LPMonitoringItems[index + 1];
                  LPMonitoringItems.RemoveAt(index + 1);
                  LPMonitoringItems.Insert(index, movedDownRouting);
               }
            }
         }
      }

      public void LPMonitoringSMTPSettingsUpdated(LPMonitoringSMTPSettings settings)
      {
         RaiseLPMonitoringSMTPSettingsChanged(settings);
      }

      public void BbooksControlRuleAdded(BbooksControlRule rule)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               BbooksControlRuleAdded(rule);
            }));
         }
         else
         {
            BbooksControlRules.Add(rule);
         }
      }

      public void BbooksControlRulesUpdated(BbooksControlRule[] rules)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               BbooksControlRulesUpdated(rules);
            }));
         }
         else
         {
            foreach (var rule in rules)
            {
               var editRule = BbooksControlRules.FirstOrDefault(r => r.Id == rule.Id);
               if (editRule != null)
               {
                  editRule.CopyFrom(rule);

                  if (rules.Length < 10)
                  {
                     BbooksControlRules.ResetItem(BbooksControlRules.IndexOf(editRule));
                  }
               }
            }

            if (rules.Length >= 10)
            {
               BbooksControlRules.ResetBindings();
            }
         }
      }

      public void BbooksControlRulesDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               BbooksControlRulesDeleted(ids);
            }));
         }
         else
         {
            BbooksControlRules.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var rule = BbooksControlRules.FirstOrDefault(r => r.Id == id);
               if (rule != null)
               {
                  BbooksControlRules.Remove(rule);
               }
            }

            BbooksControlRules.RaiseListChangedEvents = true;
            BbooksControlRules.ResetBindings();
         }
      }

      public void BbooksControlRulesMovedUp(BbooksControlRule[] rules)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               BbooksControlRulesMovedUp(rules);
            }));
         }
         else
         {
            foreach (var rule in rules)
            {
               var ruleToMove = BbooksControlRules.FirstOrDefault(r => r.Id == rule.Id);
               if (ruleToMove != null)
               {
                  int index = BbooksControlRules.IndexOf(ruleToMove);
                  int order = BbooksControlRules[index].Order;

                  BbooksControlRules[index].Order = rule.Order;
                  BbooksControlRules[index - 1].Order = order;

                  var movedUpRule = BbooksControlRules[index - 1];
                  BbooksControlRules.RemoveAt(index - 1);
                  BbooksControlRules.Insert(index, movedUpRule);
               }
            }
         }
      }

      public void BbooksControlRulesMovedDown(BbooksControlRule[] rules)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               BbooksControlRulesMovedDown(rules);
            }));
         }
         else
         {
            foreach (var rule in rules)
            {
               var ruleToMove = BbooksControlRules.FirstOrDefault(r => r.Id == rule.Id);
               if (ruleToMove != null)
               {
                  int index = BbooksControlRules.IndexOf(ruleToMove);
                  int order = BbooksControlRules[index].Order;

                  BbooksControlRules[index].Order = rule.Order;
                  BbooksControlRules[index + 1].Order = order;

                  var movedDownRule = BbooksControlRules[index + 1];
                  BbooksControlRules.RemoveAt(index + 1);
                  BbooksControlRules.Insert(index, movedDownRule);
               }
            }
         }
      }

      public void OrdersControlProfileAdded(OrdersControlProfile profile)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlProfileAdded(profile);
            }));
         }
         else
         {
            OrdersControlProfiles.Add(profile);
         }
      }

      public void OrdersControlProfilesUpdated(OrdersControlProfile[] profiles)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlProfilesUpdated(profiles);
            }));
         }
         else
         {
            foreach (var profile in profiles)
            {
               var editProfile = OrdersControlProfiles.FirstOrDefault(r => r.Id == profile.Id);
               if (editProfile != null)
               {
                  editProfile.CopyFrom(profile);

                  if (profiles.Length < 10)
                  {
                     OrdersControlProfiles.ResetItem(OrdersControlProfiles.IndexOf(editProfile));
                  }
               }
            }

            if (profiles.Length >= 10)
            {
               OrdersControlProfiles.ResetBindings();
            }
         }
      }

      public void OrdersControlProfilesDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlProfilesDeleted(ids);
            }));
         }
         else
         {
            OrdersControlProfiles.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var profile = OrdersControlProfiles.FirstOrDefault(r => r.Id == id);
               if (profile != null)
               {
                  OrdersControlProfiles.Remove(profile);
               }
            }

            OrdersControlProfiles.RaiseListChangedEvents = true;
            OrdersControlProfiles.ResetBindings();
         }
      }

      public void OrdersControlProfilesMovedUp(OrdersControlProfile[] profiles)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlProfilesMovedUp(profiles);
            }));
         }
         else
         {
            foreach (var profile in profiles)
            {
               var profileToMove = OrdersControlProfiles.FirstOrDefault(r => r.Id == profile.Id);
               if (profileToMove != null)
               {
                  int index = OrdersControlProfiles.IndexOf(profileToMove);
                  int order = OrdersControlProfiles[index].Order;

                  OrdersControlProfiles[index].Order = profile.Order;
                  OrdersControlProfiles[index - 1].Order = order;

                  var movedUpProfile = OrdersControlProfiles[index - 1];
                  OrdersControlProfiles.RemoveAt(index - 1);
                  OrdersControlProfiles.Insert(index, movedUpProfile);
               }
            }
         }
      }

      public void OrdersControlProfilesMovedDown(OrdersControlProfile[] profiles)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlProfilesMovedDown(profiles);
            }));
         }
         else
         {
            foreach (var profile in profiles)
            {
               var profileToMove = OrdersControlProfiles.FirstOrDefault(r => r.Id == profile.Id);
               if (profileToMove != null)
               {
                  int index = OrdersControlProfiles.IndexOf(profileToMove);
                  int order = OrdersControlProfiles[index].Order;

                  OrdersControlProfiles[index].Order = profile.Order;
                  OrdersControlProfiles[index + 1].Order = order;

                  var movedDownProfile = OrdersControlProfiles[index + 1];
                  OrdersControlProfiles.RemoveAt(index + 1);
                  OrdersControlProfiles.Insert(index, movedDownProfile);
               }
            }
         }
      }

      public void OrdersControlRuleAdded(OrdersControlRule rule)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlRuleAdded(rule);
            }));
         }
         else
         {
            OrdersControlRules.Add(rule);
         }
      }

      public void OrdersControlRulesUpdated(OrdersControlRule[] rules)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlRulesUpdated(rules);
            }));
         }
         else
         {
            foreach (var rule in rules)
            {
               var editRule = OrdersControlRules.FirstOrDefault(r => r.Id == rule.Id);
               if (editRule != null)
               {
                  editRule.CopyFrom(rule);

                  if (rules.Length < 10)
                  {
                     OrdersControlRules.ResetItem(OrdersControlRules.IndexOf(editRule));
                  }
               }
            }

            if (rules.Length >= 10)
            {
               OrdersControlRules.ResetBindings();
            }
         }
      }

      public void OrdersControlRulesDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlRulesDeleted(ids);
            }));
         }
         else
         {
            OrdersControlRules.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var rule = OrdersControlRules.FirstOrDefault(r => r.Id == id);
               if (rule != null)
               {
                  OrdersControlRules.Remove(rule);
               }
            }

            OrdersControlRules.RaiseListChangedEvents = true;
            OrdersControlRules.ResetBindings();
         }
      }

      public void OrdersControlRulesMovedUp(OrdersControlRule[] rules)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlRulesMovedUp(rules);
            }));
         }
         else
         {
            foreach (var rule in rules)
            {
               var ruleToMove = OrdersControlRules.FirstOrDefault(r => r.Id == rule.Id);
               if (ruleToMove != null)
               {
                  int index = OrdersControlRules.IndexOf(ruleToMove);
                  int order = OrdersControlRules[index].Order;

                  OrdersControlRules[index].Order = rule.Order;
                  OrdersControlRules[index - 1].Order = order;

                  var movedUpRule = OrdersControlRules[index - 1];
                  OrdersControlRules.RemoveAt(index - 1);
                  OrdersControlRules.Insert(index, movedUpRule);
               }
            }
         }
      }

      public void OrdersControlRulesMovedDown(OrdersControlRule[] rules)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               OrdersControlRulesMovedDown(rules);
            }));
         }
         else
         {
            foreach (var rule in rules)
            {
               var ruleToMove = OrdersControlRules.FirstOrDefault(r => r.Id == rule.Id);
               if (ruleToMove != null)
               {
                  int index = OrdersControlRules.IndexOf(ruleToMove);
                  int order = OrdersControlRules[index].Order;

                  OrdersControlRules[index].Order = rule.Order;
                  OrdersControlRules[index + 1].Order = order;

                  var movedDownRule = OrdersControlRules[index + 1];
                  OrdersControlRules.RemoveAt(index + 1);
                  OrdersControlRules.Insert(index, movedDownRule);
               }
            }
         }
      }

      public void ManagerAdded(Manager manager)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ManagerAdded(manager);
            }));
         }
         else
         {
            Managers.Add(manager);
         }
      }

      public void ManagersUpdated(Manager[] managers)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ManagersUpdated(managers);
            }));
         }
         else
         {
            foreach (var manager in managers)
            {
               var editManager = Managers.FirstOrDefault(r => r.Id == manager.Id);
               if (editManager != null)
               {
                  editManager.CopyFrom(manager);

                  if (managers.Length < 10)
                  {
                     Managers.ResetItem(Managers.IndexOf(editManager));
                  }
               }
            }

            if (managers.Length >= 10)
            {
               Managers.ResetBindings();
            }
         }
      }

      public void ManagersDeleted(long[] ids)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ManagersDeleted(ids);
            }));
         }
         else
         {
            Managers.RaiseListChangedEvents = false;

            foreach (var id in ids)
            {
               var manager = Managers.FirstOrDefault(r => r.Id == id);
               if (manager != null)
               {
                  Managers.Remove(manager);
               }
            }

            Managers.RaiseListChangedEvents = true;
            Managers.ResetBindings();
         }
      }

      public void ManagersMovedUp(Manager[] managers)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ManagersMovedUp(managers);
            }));
         }
         else
         {
            foreach (var manager in managers)
            {
               var managerToMove = Managers.FirstOrDefault(m => m.Id == manager.Id);
               if (managerToMove != null)
               {
                  int index = Managers.IndexOf(managerToMove);
                  int order = Managers[index].Order;

                  Managers[index].Order = manager.Order;
                  Managers[index - 1].Order = order;

                  var movedUpManager = Managers[index - 1];
                  Managers.RemoveAt(index - 1);
                  Managers.Insert(index, movedUpManager);
               }
            }
         }
      }

      public void ManagersMovedDown(Manager[] managers)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               ManagersMovedDown(managers);
            }));
         }
         else
         {
            foreach (var manager in managers)
            {
               var managerToMove = Managers.FirstOrDefault(m => m.Id == manager.Id);
               if (managerToMove != null)
               {
                  int index = Managers.IndexOf(managerToMove);
                  int order = Managers[index].Order;

                  Managers[index].Order = manager.Order;
                  Managers[index + 1].Order = order;

                  var movedDownManager = Managers[index + 1];
                  Managers.RemoveAt(index + 1);
                  Managers.Insert(index, movedDownManager);
               }
            }
         }
      }

      #endregion

      private void Dispatch(Delegate action)
      {
         try
         {
            _dispatcherControl.Invoke(action);
         }
         catch (ObjectDisposedException ex)
         {
            Console.WriteLine(ex);
         }
      }

      private void Dispatch(Delegate action, params object[] args)
      {
         try
         {
            _dispatcherControl.Invoke(action, args);
         }
         catch (ObjectDisposedException ex)
         {
            Console.WriteLine(ex);
         }
      }

      private void CheckProtocolVersion()
      {
         if (_serverInfo.ApiVersion < API_VERSION)
         {
            throw new ApplicationException(Strings.OldMT5BridgeService);
         }
         else if (_serverInfo.ApiVersion > API_VERSION)
         {
            throw new ApplicationException(Strings.OldMT5BridgeManager);
         }
      }

      private void ConnectToManagerService(string serverAddress)
      {
         // Set up the default net.tcpbinding for 10 mins receive timeout

         NetTcpBinding tcpBinding = new NetTcpBinding();
         tcpBinding.ReceiveTimeout = new TimeSpan(0, 10, 0); // 10 mins
         tcpBinding.MaxBufferSize = 1073741824; // 1gb = 1024 * 1024 * 1024
         tcpBinding.MaxReceivedMessageSize = 1073741824; // 1gb = 1024 * 1024 * 1024
         tcpBinding.Security.Mode = SecurityMode.None;
         tcpBinding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;

         // Set the address for the infrastructure management service

         string address = String.Format("net.tcp://{0}/{1}", serverAddress, Settings.Default.ServiceName);

         // Create the ChannelFactory for the service

         var endpointAddress = new EndpointAddress(new Uri(address));

         _managerServiceFactory = new DuplexChannelFactory<IFixGatewayManagerService>(this, tcpBinding, endpointAddress);

         // Disable size limits for data contract serialisation

         foreach (OperationDescription operationDescription in _managerServiceFactory.Endpoint.Contract.Operations)
         {
            DataContractSerializerOperationBehavior dataContractBehavior = operationDescription.Behaviors.Find<DataContractSerializerOperationBehavior>() as DataContractSerializerOperationBehavior;
            if (dataContractBehavior != null)
            {
               dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
            }
         }

         // Initialise the service clients.

         _managerServiceClient = _managerServiceFactory.CreateChannel();

         // Set the send timeout.

         ((IContextChannel)_managerServiceClient).OperationTimeout = new TimeSpan(0, 2, 0); // 2 mins
      }

      private void PingTimerCallback(object state)
      {
         _pingTimer.Change(-1, -1);

         try
         {
            // Note that IsConnected must be accessed in a lock to check the
            // state. It is false when a connection has been aborted.

            bool isConnected = false;

            lock (_connectionLock)
            {
               isConnected = IsConnected;
            }

            if (isConnected)
            {
               _managerServiceClient.Ping();

               _pingTimer.Change(_pingInterval, _pingInterval);
            }
         }
         catch
         {
            RaiseConnectionLost();
         }
      }

      private void RunWithProgressDialog(Action action, string description)
      {
         using (ProgressDialog dialog = new ProgressDialog())
         {
            dialog.Description = description;
            dialog.Operation = action;
            dialog.ShowDialog();

            if (dialog.Error != null)
            {
               throw dialog.Error;
            }
         }
      }

      private void RaiseLPMonitoringSMTPSettingsChanged(LPMonitoringSMTPSettings settings)
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               RaiseLPMonitoringSMTPSettingsChanged(settings);
            }));
         }
         else
         {
            LPMonitoringSMTPSettingsChanged(this, new LPMonitoringSMTPSettingsEventArgs(settings));
         }
      }

      private void RaiseConnected()
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               RaiseConnected();
            }));
         }
         else
         {
            Connected(this, EventArgs.Empty);
         }
      }

      private void RaiseDisconnected()
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               RaiseDisconnected();
            }));
         }
         else
         {
            Disconnected(this, EventArgs.Empty);
         }
      }

      private void RaiseConnectionLost()
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               RaiseConnectionLost();
            }));
         }
         else
         {
            ConnectionLost(this, EventArgs.Empty);
         }
      }

      private void RaiseMT5ConnectionStateChanged()
      {
         if (_dispatcherControl.InvokeRequired)
         {
            Dispatch(new Action(() =>
            {
               RaiseMT5ConnectionStateChanged();
            }));
         }
         else
         {
            MT5ConnectionStateChanged(this, EventArgs.Empty);
         }
      }

      private void CheckConnected()
      {
         if (!IsConnected)
         {
            throw new NotConnectedException();
         }
      }
   }
}
