/*
 * Client-side hub that connects the manager UI to a remote service over a duplex WCF net.tcp
 * channel, logs in, and keeps a set of BindingLists that forms bind to. Load methods fetch data
 * inside a modal progress dialog and replace list contents in place. Add, Update, Delete and Move
 * methods only send the request; the matching callback handlers edit the lists when the service
 * reports the change. Callbacks arrive on WCF threads and are marshalled through the control
 * passed to Init before any list is touched or any event is raised. After Connect, a timer pings
 * the service every five seconds. Disconnect aborts the channel and resets every list, filter and
 * version counter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Common.Interfaces;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Forms;

namespace BELRADOR.FreedomBridge.Manager
{
    /// <summary>
    /// Reentrant lets the service call back into this object while an outgoing call on the same
    /// channel is still waiting for its reply. With UseSynchronizationContext off, callbacks run on
    /// WCF worker threads, which is why every handler checks InvokeRequired and marshals itself to
    /// the UI thread.
    /// </summary>
    [CallbackBehavior(ConcurrencyMode = ConcurrencyMode.Reentrant, UseSynchronizationContext = false)]
    internal class ApplicationController : IFreedomBridgeManagerCallback
    {
        #region Fields

        /// <summary>
        /// Ping period in milliseconds (5 seconds). It is used as both the first due time and the
        /// repeat period when Connect arms the timer and after each successful ping.
        /// </summary>
        private const int _pingInterval = 5000;
        /// <summary>
        /// Guards connection state. Connect and Disconnect run entirely under it, and the ping
        /// callback reads IsConnected under it. Monitor locks are reentrant, so Connect can call
        /// Disconnect while holding it without deadlocking.
        /// </summary>
        private readonly object _connectionLock = new object();

        /// <summary>
        /// The UI control whose thread owns all bound lists and raises all events. It is set once
        /// by Init and read by every InvokeRequired check and Dispatch, so Init must run before
        /// Connect or before any callback can arrive.
        /// </summary>
        private Control _dispatcherControl;
        /// <summary>
        /// Created on first access to Instance and kept for the life of the process.
        /// </summary>
        private static ApplicationController _instance;

        /// <summary>
        /// Factory and channel are created together in ConnectToManagerService and dropped together
        /// in Disconnect; every service call goes through _managerServiceClient.
        /// </summary>
        private DuplexChannelFactory<IFreedomBridgeManagerService> _managerServiceFactory;
        private IFreedomBridgeManagerService _managerServiceClient;
        /// <summary>
        /// Created disarmed in the constructor. Connect arms it, and PingTimerCallback re-arms it
        /// only after a successful ping.
        /// </summary>
        private System.Threading.Timer _pingTimer;

        #endregion
        #region Construction/Destruction

        /// <summary>
        /// Private, so only Instance creates the controller. All lists are allocated here once and
        /// afterwards only cleared and refilled, so forms can keep binding to the same list objects
        /// across reconnects.
        /// </summary>
        private ApplicationController()
        {
            CommonSettings = new CommonSettings();

            LPMonitoringItems = new BindingList<LPMonitoringItem>();

            ExposureMonitorItems = new BindingList<ExposureMonitorViewItem>();
            ExposureMonitorTotalItems = new BindingList<ExposureMonitorViewItem>();
            ReconciliationItems = new BindingList<ExposureMonitorViewItem>();

            TradeHistoryItems = new BindingList<TradeHistoryItem>();
            TradeHistoryFilterConnectionList = new List<string>();
            TradeHistoryFilterSymbolList = new List<string>();
            ExposureMonitorFilterConnectionList = new List<string>();
            ExposureMonitorFilterSymbolList = new List<string>();
            TradeHistoryHasMoreItems = false;
            LastExposureReportUpdateDateTime = DateTime.MinValue;
            LastReconciliationItemsUpdateDateTime = DateTime.MinValue;

            FixLogHasMoreItems = false;
            FixLogItems = new BindingList<FixLogItem>();

            RiskManagementLogItems = new BindingList<RiskManagementLogItem>();
            RiskManagementLogFilterSymbolList = new List<string>();
            RiskManagementLogFilterRuleNameList = new List<string>();
            RiskManagementLogHasMoreItems = false;

            ReconciliationLogItems = new BindingList<ReconciliationLogItem>();
            ReconciliationLogFilterConnectionList = new List<string>();
            ReconciliationLogFilterSymbolList = new List<string>();
            ReconciliationLogHasMoreItems = false;

            Connections = new BindingList<Connection>();
            NonAutomaticAggregations = new BindingList<Aggregation>();
            AllAggregations = new BindingList<Aggregation>();
            Symbols = new BindingList<Symbol>();
            ExecutionRoutings = new BindingList<ExecutionRouting>();
            BbooksControlRules = new BindingList<BbooksControlRule>();
            OrdersControlProfiles = new BindingList<OrdersControlProfile>();
            OrdersControlRules = new BindingList<OrdersControlRule>();
            AdditionalProcessingItems = new BindingList<AdditionalProcessingItem>();

            // The callback-only Timer constructor starts with infinite due time and period, so
            // nothing fires until Connect calls Change.
            _pingTimer = new System.Threading.Timer(PingTimerCallback);
        }

        /// <summary>
        /// Records the control used for cross-thread marshalling. It throws when control is null,
        /// and it throws InvalidOperationException on a second call, so the dispatcher can't be
        /// swapped once it is set.
        /// </summary>
        internal void Init(Control control)
        {
            control.CheckArgumentNull(ObjectExtensions.GetVariableName(() => control));

            if (_dispatcherControl != null)
            {
                throw new InvalidOperationException(Strings.AlreadyInitialized);
            }

            _dispatcherControl = control;
        }

        /// <summary>
        /// Lazy singleton: the first read creates the controller with empty lists, and later reads
        /// return that same object.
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

        #endregion
        #region Connection

        /// <summary>
        /// IsConnected is true only between a successful login in Connect and the next Disconnect.
        /// CheckConnected gates every service call on it.
        /// </summary>
        internal bool IsConnected { get; private set; }
        internal string ServerName { get; private set; }
        internal string UserName { get; private set; }
        internal DateTime ServerTime { get; private set; }
        internal bool IsDemoReadOnly { get; private set; }

        /// <summary>
        /// Each event starts with an empty handler, so the Raise methods can invoke it without a
        /// null check even when no form has subscribed.
        /// </summary>
        internal event EventHandler Connected = delegate { };
        internal event EventHandler Disconnected = delegate { };
        internal event EventHandler ConnectionLost = delegate { };
        internal event EventHandler ReconciliationDone = delegate { };
        internal event EventHandler<ImportOrderStatusChangedEventArgs> ImportOrderStatusChangedEvent = delegate { };
        internal event EventHandler ImportOrdersDone = delegate { };

        /// <summary>
        /// Always ends any previous session first, so a second Connect replaces the old channel. A
        /// server string without a colon gets the default port appended (a bare host name becomes
        /// name:8008), and a value with a colon is used as given. If login or either follow-up call
        /// fails, the dialog rethrows the error: IsConnected stays false, Connected is not raised
        /// and the ping timer is not armed.
        /// </summary>
        internal void Connect(string server, string userName, string password)
        {
            lock (_connectionLock)
            {
                // Runs inside the same lock, which is reentrant. Disconnected is raised only if a
                // session was actually open.
                Disconnect();

                string serverWithPortNumber;
                if (server.Contains(':'))
                {
                    serverWithPortNumber = server;
                }
                else
                {
                    serverWithPortNumber = server + ":8008";
                    server = serverWithPortNumber;
                }

                // Only builds the channel. The first request goes out with the Login call below.
                ConnectToManagerService(serverWithPortNumber);

                // Login, server time and the demo read-only flag are fetched inside one dialog. A
                // failure in any of the three skips all the state updates that follow.
                RunWithProgressDialog(() =>
                    {
                        _managerServiceClient.Login(userName, password);
                        ServerTime = _managerServiceClient.GetServerTime();
                        IsDemoReadOnly = _managerServiceClient.IsDemoReadOnly();
                    }, Strings.LoggingIn);

                // State is published only after all three calls succeed. ServerName always keeps
                // the address with its port.
                ServerName = serverWithPortNumber;
                UserName = userName;
                IsConnected = true;

                RaiseConnected();

                // Arming the timer last means pings run only for a logged-in session; the first
                // ping comes after 5000 ms.
                _pingTimer.Change(_pingInterval, _pingInterval);
            }
        }

        /// <summary>
        /// Can be called when not connected; it still resets all state. Abort tears the channel
        /// down at once without the graceful close exchange, so it does not wait on an unreachable
        /// server.
        /// </summary>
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

                // wasConnected is captured before the reset, so Disconnected fires only on a real
                // change from connected to disconnected. It stays silent when Connect calls this
                // on a fresh controller.
                bool wasConnected = IsConnected;
                IsConnected = false;
                ServerName = "";
                UserName = "";
                ServerTime = DateTime.MinValue;
                IsDemoReadOnly = false;

                // Every bound list is cleared in place rather than replaced, because forms hold
                // references to these exact list objects.
                ExposureMonitorItems.Clear();
                ExposureMonitorTotalItems.Clear();
                ExposureMonitorFilterSymbolList.Clear();
                ExposureMonitorFilterConnectionList.Clear();

                ReconciliationItems.Clear();

                TradeHistoryItems.Clear();
                TradeHistoryFilterConnectionList.Clear();
                TradeHistoryFilterSymbolList.Clear();

                // Setting these back to DateTime.MinValue raises their Changed events only if they
                // held a different value.
                LastExposureReportUpdateDateTime = DateTime.MinValue;
                LastReconciliationItemsUpdateDateTime = DateTime.MinValue;
                TradeHistoryHasMoreItems = false;
                TradeHistoryItems.Clear();

                LPMonitoringItems.Clear();

                FixLogItems.Clear();
                FixLogHasMoreItems = false;

                RiskManagementLogItems.Clear();
                RiskManagementLogFilterSymbolList.Clear();
                RiskManagementLogFilterRuleNameList.Clear();
                RiskManagementLogHasMoreItems = false;

                ReconciliationLogItems.Clear();
                ReconciliationLogFilterConnectionList.Clear();
                ReconciliationLogFilterSymbolList.Clear();
                ReconciliationLogHasMoreItems = false;

                Connections.Clear();
                NonAutomaticAggregations.Clear();
                AllAggregations.Clear();
                Symbols.Clear();
                ExecutionRoutings.Clear();
                BbooksControlRules.Clear();
                OrdersControlProfiles.Clear();
                OrdersControlRules.Clear();
                AdditionalProcessingItems.Clear();
                CommonSettings.Clear();

                // Filters go back to empty, which matches every item in the report builders.
                // Versions go back to 0, so the first report loaded or pushed after a reconnect
                // passes the version check in ExposureReportUpdated.
                _exposureReportFilterConnection = string.Empty;
                _exposureReportFilterSymbol = string.Empty;
                _exposureReportVersion = 0;
                _reconciliationExposureReportFilterConnection = string.Empty;
                _reconciliationExposureReportFilterSymbol = string.Empty;
                _reconciliationExposureReportVersion = 0;

                if (wasConnected)
                {
                    RaiseDisconnected();
                }
            }
        }

        #endregion
        #region Common Settings

        /// <summary>
        /// One instance for the controller's whole lifetime. LoadCommonSettings copies into it and
        /// Disconnect clears it, so bindings to this object survive reloads.
        /// </summary>
        internal CommonSettings CommonSettings { get; private set; }

        /// <summary>
        /// Sends the current in-memory settings to the service; edits made through bindings reach
        /// the server only when this is called.
        /// </summary>
        internal void SaveCommonSettings()
        {
            UpdateCommonSettings(CommonSettings);
        }

        /// <summary>
        /// Copies the fetched settings into the existing object instead of replacing it, so
        /// anything holding a reference to CommonSettings sees the new values.
        /// </summary>
        internal void LoadCommonSettings()
        {
            CommonSettings commonSettings = GetCommonSettings();
            CommonSettings.CopyFrom(commonSettings);
        }

        /// <summary>
        /// settings is assigned inside the dialog. On failure the dialog error is rethrown before
        /// the return, so callers never receive the initial null from a failed call.
        /// </summary>
        private CommonSettings GetCommonSettings()
        {
            CheckConnected();

            CommonSettings settings = null;

            RunWithProgressDialog(() => settings = _managerServiceClient.GetCommonSettings(), Strings.LoadingCommonSettings);

            return settings;
        }

        /// <summary>
        /// Sends the given settings in one call, with the connection check first.
        /// </summary>
        private void UpdateCommonSettings(CommonSettings commonSettings)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateCommonSettings(commonSettings), Strings.UpdatingCommonSettings);
        }

        #endregion
        #region Exposure

        /// <summary>
        /// Version of the exposure report currently shown. A pushed report whose version is not
        /// greater than this one is ignored.
        /// </summary>
        private long _exposureReportVersion;
        /// <summary>
        /// Last filters passed to LoadExposureReport. They are reapplied to every pushed report so
        /// live updates follow the user's filter; they start empty, which matches everything.
        /// </summary>
        private string _exposureReportFilterSymbol = string.Empty;
        private string _exposureReportFilterConnection = string.Empty;

        internal BindingList<ExposureMonitorViewItem> ExposureMonitorItems { get; private set; }
        internal BindingList<ExposureMonitorViewItem> ExposureMonitorTotalItems { get; private set; }

        /// <summary>
        /// Raises LastExposureReportUpdateDateTimeChanged only when the value actually changes, so
        /// assigning the same time twice is silent.
        /// </summary>
        internal DateTime LastExposureReportUpdateDateTime
        {
            get { return _lastExposureReportUpdateDateTime; }
            private set
            {
                if (_lastExposureReportUpdateDateTime != value)
                {
                    _lastExposureReportUpdateDateTime = value;
                    LastExposureReportUpdateDateTimeChanged(this, EventArgs.Empty);
                }
            }
        }
        private DateTime _lastExposureReportUpdateDateTime = DateTime.MinValue;

        internal event EventHandler LastExposureReportUpdateDateTimeChanged = delegate { };

        /// <summary>
        /// Filter choices for the exposure views. LoadReconciliationItems refills them too, from
        /// the same two service calls.
        /// </summary>
        internal List<string> ExposureMonitorFilterConnectionList { get; private set; }
        internal List<string> ExposureMonitorFilterSymbolList { get; private set; }

        /// <summary>
        /// Fetches the report with the unbound-only flag false, plus both filter choice lists, in
        /// one dialog. connection and symbol must be non-null because the builder calls ToUpper on
        /// them, and empty strings match every item. The filters are stored before the view is
        /// built, so later pushed reports are filtered the same way.
        /// </summary>
        internal void LoadExposureReport(string connection, string symbol)
        {
            CheckConnected();

            ExposureReport report = null;
            var connections = new string[0];
            var symbols = new string[0];

            RunWithProgressDialog(() =>
            {
                report = _managerServiceClient.GetExposureReport(connection, symbol, false);
                connections = _managerServiceClient.GetExposureMonitorFilterConnectionList();
                symbols = _managerServiceClient.GetExposureMonitorFilterSymbolList();
            }, Strings.LoadingExposure);

            // The choice lists are plain Lists without change notification, so they are refilled
            // in place and read by the form when it next looks.
            ExposureMonitorFilterConnectionList.Clear();
            ExposureMonitorFilterConnectionList.AddRange(connections);

            ExposureMonitorFilterSymbolList.Clear();
            ExposureMonitorFilterSymbolList.AddRange(symbols);

            _exposureReportFilterConnection = connection;
            _exposureReportFilterSymbol = symbol;
            List<ExposureMonitorViewItem>[] itemLists = MakeExposureReport(report, _exposureReportFilterConnection, _exposureReportFilterSymbol);

            // itemLists[0] is the per-connection detail list and itemLists[1] is the totals list,
            // in the order MakeExposureReport builds its returned array.
            UpdateExposureReport(itemLists[0], itemLists[1], report.LastUpdateDateTime, report.Version);
        }

        /// <summary>
        /// Builds two display lists from one report and overwrites report.Items with the filtered
        /// items, so the report passed in is altered. Items with a ConnectionId are A-book and
        /// items without one are B-book. The detail list has, for each connection ordered by id, a
        /// header row with the connection name, one row per item ordered by symbol, and possibly a
        /// footer. The totals list has a header and one row per symbol with summed A sizes and the
        /// B sizes.
        /// </summary>
        private static List<ExposureMonitorViewItem>[] MakeExposureReport(ExposureReport report, string connectionFilter, string symbolFilter)
        {
            // Case-insensitive substring match on both the connection name and the symbol. An
            // empty filter matches every item because every string contains the empty string. An
            // item with a null ConnectionName or Symbol throws NullReferenceException here.
            report.Items = report.Items.Where(i => i.ConnectionName.ToUpper().Contains(connectionFilter.ToUpper()) && i.Symbol.ToUpper().Contains(symbolFilter.ToUpper())).ToList();

            var ABooksInfos = report.Items.Where(i => i.ConnectionId != null).ToList();
            var BBooksInfos = report.Items.Where(i => i.ConnectionId == null).ToList();
            // Number of distinct A-book connections. It decides whether footers are added and
            // whether totals are repeated in the detail list.
            var ABooksConnectionCount = ABooksInfos.Select(i => i.ConnectionId).Distinct().Count();

            var ABooksViewItems = new List<ExposureMonitorViewItem>();
            var ABooksTotalViewItems = new List<ExposureMonitorViewItem>();
            var result = new List<ExposureMonitorViewItem>();

            // Groups are ordered by ConnectionId. The header takes its caption from the name on
            // the group's first item.
            var ABooksGroupedByConnection = ABooksInfos.OrderBy(t => t.ConnectionId).GroupBy(t => t.ConnectionId).ToList();
            foreach (var group in ABooksGroupedByConnection)
            {
                ABooksViewItems.Add(new ExposureMonitorViewItem { AHeader = group.ElementAt(0).ConnectionName, IsHeader = true });

                // Items are ordered by symbol within the connection but are not summed, so two
                // items with the same symbol give two rows.
                var ABooksGroupedBySymbol = group.GroupBy(p => p.Symbol).OrderBy(g2 => g2.Key).ToList();
                ABooksGroupedBySymbol.ForEach(g2 =>
                {
                    foreach (var ExposureInfo in g2)
                    {
                        ABooksViewItems.Add(new ExposureMonitorViewItem { Symbol = ExposureInfo.Symbol, ABuySize = ExposureInfo.BuySize, ASellSize = ExposureInfo.SellSize });
                    }
                });

                // Net effect: with two or more A connections every group, the last one included,
                // gets a footer; with exactly one connection its only group is also the last and
                // gets none.
                if (ABooksGroupedByConnection.IndexOf(group) != ABooksGroupedByConnection.Count - 1 || ABooksConnectionCount > 1)
                {
                    ABooksViewItems.Add(new ExposureMonitorViewItem { IsFooter = true });
                }
            }

            if (ABooksViewItems.Count > 0)
            {
                // The total header carries both the A and B captions and has no Symbol. A null
                // Symbol sorts first in the OrderBy calls below, which keeps this header at the
                // top.
                ABooksTotalViewItems.Add(new ExposureMonitorViewItem { AHeader = Strings.ABooksTotal, BHeader = Strings.BBooksTotal, IsHeader = true, IsTotal = true });
                // Sums across all A-book connections per symbol. For example, a symbol with buy 2
                // / sell 1 on one connection and buy 3 / sell 0 on another gives one total row
                // with ABuySize 5 and ASellSize 1.
                var ABookGroupedBySymbol = ABooksInfos.GroupBy(t => t.Symbol).OrderBy(g => g.Key).ToList();
                ABookGroupedBySymbol.ForEach(g =>
                {
                    var item = new ExposureMonitorViewItem { Symbol = g.ElementAt(0).Symbol, IsTotal = true };

                    foreach (var ExposureInfo in g)
                    {
                        item.ABuySize += ExposureInfo.BuySize;
                        item.ASellSize += ExposureInfo.SellSize;
                    }

                    ABooksTotalViewItems.Add(item);
                });
            }

            // B-book data is merged into the total rows. result starts with the A total rows when
            // there are any, and otherwise with a standalone header row.
            if (BBooksInfos.Count() > 0)
            {
                if (ABooksTotalViewItems.Count > 0)
                {
                    // The same row objects are added, not copies, so B sizes set below also appear
                    // on these rows wherever else they are listed, including the detail list
                    // filled afterwards.
                    result.AddRange(ABooksTotalViewItems);
                }
                else
                {
                    result.Add(new ExposureMonitorViewItem { AHeader = Strings.ABooksTotal, BHeader = Strings.BBooksTotal, IsHeader = true, IsTotal = true });
                }

                // Each B-book item finds the total row with its symbol, or appends a new one. B
                // sizes are assigned, not added, so when two B items share a symbol the later
                // one's sizes are the ones shown.
                foreach (var item in BBooksInfos)
                {
                    // The header row is never matched here: its Symbol is null, while every B
                    // item's Symbol is non-null after passing the ToUpper filter.
                    var totalItem = result.FirstOrDefault(i => i.IsTotal && i.Symbol == item.Symbol);
                    if (totalItem == null)
                    {
                        totalItem = new ExposureMonitorViewItem { IsTotal = true, Symbol = item.Symbol };
                        result.Add(totalItem);
                    }
                    totalItem.BBuySize = item.BuySize;
                    totalItem.BSellSize = item.SellSize;
                }
            }

            // Totals are appended to the bottom of the detail list only when there are at least
            // two A connections. With a single connection they appear only in the totals list.
            if (ABooksTotalViewItems.Count > 0 && ABooksConnectionCount > 1)
            {
                ABooksViewItems.AddRange(ABooksTotalViewItems.OrderBy(i => i.Symbol));
            }

            // Without B-book data result is empty and the A totals are returned instead. With no
            // items at all, both returned lists are empty.
            var itemsToReturn = result.Count > 0 ? result : ABooksTotalViewItems;

            return new List<ExposureMonitorViewItem>[] { ABooksViewItems, itemsToReturn.OrderBy(i => i.Symbol).ToList() };
        }

        /// <summary>
        /// Must run on the UI thread: when called from a callback thread it re-invokes itself
        /// through Dispatch and returns. List events are off while both lists are refilled, and one
        /// ResetBindings per list makes bound grids redraw once instead of once per row.
        /// </summary>
        private void UpdateExposureReport(List<ExposureMonitorViewItem> items, List<ExposureMonitorViewItem> totalItems, DateTime lastUpdate, long version)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { UpdateExposureReport(items, totalItems, lastUpdate, version); }));
                return;
            }

            ExposureMonitorItems.RaiseListChangedEvents = false;
            ExposureMonitorTotalItems.RaiseListChangedEvents = false;

            ExposureMonitorItems.Clear();
            ExposureMonitorTotalItems.Clear();

            items.ForEach(i => { ExposureMonitorItems.Add(i); });
            totalItems.ForEach(i => { ExposureMonitorTotalItems.Add(i); });

            // Set before the list events come back on, so a handler of the Changed event can still
            // see the lists in their silent state.
            LastExposureReportUpdateDateTime = lastUpdate;

            ExposureMonitorItems.RaiseListChangedEvents = true;
            ExposureMonitorTotalItems.RaiseListChangedEvents = true;
            ExposureMonitorItems.ResetBindings();
            ExposureMonitorTotalItems.ResetBindings();

            // The version is stored last, after the lists already show this report.
            _exposureReportVersion = version;
        }

        #endregion
        #region Reconciliation

        /// <summary>
        /// Version and filters for the reconciliation view, kept apart from the exposure monitor's
        /// so each report kind is version-checked and filtered on its own.
        /// </summary>
        private long _reconciliationExposureReportVersion;
        private string _reconciliationExposureReportFilterConnection = string.Empty;
        private string _reconciliationExposureReportFilterSymbol = string.Empty;

        internal BindingList<ExposureMonitorViewItem> ReconciliationItems { get; private set; }

        /// <summary>
        /// Raises LastReconciliationItemsUpdateDateTimeChanged only when the time changes.
        /// </summary>
        internal DateTime LastReconciliationItemsUpdateDateTime
        {
            get { return _lastReconciliationItemsUpdateDateTime; }
            private set
            {
                if (_lastReconciliationItemsUpdateDateTime != value)
                {
                    _lastReconciliationItemsUpdateDateTime = value;
                    LastReconciliationItemsUpdateDateTimeChanged(this, EventArgs.Empty);
                }
            }
        }
        private DateTime _lastReconciliationItemsUpdateDateTime = DateTime.MinValue;

        internal event EventHandler LastReconciliationItemsUpdateDateTimeChanged = delegate { };

        /// <summary>
        /// Same flow as LoadExposureReport, but asks for the report with the unbound-only flag true
        /// and fills ReconciliationItems. It also refills the exposure monitor's filter choice
        /// lists, which both views share.
        /// </summary>
        internal void LoadReconciliationItems(string connection, string symbol)
        {
            CheckConnected();

            ExposureReport report = null;
            var connections = new string[0];
            var symbols = new string[0];

            RunWithProgressDialog(() =>
            {
                report = _managerServiceClient.GetExposureReport(connection, symbol, true);
                connections = _managerServiceClient.GetExposureMonitorFilterConnectionList();
                symbols = _managerServiceClient.GetExposureMonitorFilterSymbolList();
            }, Strings.LoadingReconciliationReport);

            ExposureMonitorFilterConnectionList.Clear();
            ExposureMonitorFilterConnectionList.AddRange(connections);

            ExposureMonitorFilterSymbolList.Clear();
            ExposureMonitorFilterSymbolList.AddRange(symbols);

            _reconciliationExposureReportFilterConnection = connection;
            _reconciliationExposureReportFilterSymbol = symbol;
            // The filters are stored first so ExposureReportUpdated applies them to later
            // reconciliation pushes.
            List<ExposureMonitorViewItem> itemLists = MakeReconciliationExposureReport(report, _reconciliationExposureReportFilterConnection, _reconciliationExposureReportFilterSymbol);

            UpdateReconciliationExposureReport(itemLists, report.LastUpdateDateTime, report.Version);
        }

        /// <summary>
        /// Builds one list for the reconciliation view and, like MakeExposureReport, overwrites
        /// report.Items with the filtered items. There is no A/B split: every item is grouped by
        /// ConnectionId, and every group gets a footer. After the groups it appends a totals header
        /// with only the A caption and one summed row per symbol. A report with no matching items
        /// yields an empty list.
        /// </summary>
        private static List<ExposureMonitorViewItem> MakeReconciliationExposureReport(ExposureReport report, string connectionFilter, string symbolFilter)
        {
            var items = new List<ExposureMonitorViewItem>();

            report.Items = report.Items.Where(i => i.ConnectionName.ToUpper().Contains(connectionFilter.ToUpper()) && i.Symbol.ToUpper().Contains(symbolFilter.ToUpper())).ToList();

            // Items with a null ConnectionId form one group of their own, and OrderBy puts null
            // keys first, so that group comes first.
            report.Items.OrderBy(t => t.ConnectionId).GroupBy(t => t.ConnectionId).ToList().ForEach(g =>
            {
                items.Add(new ExposureMonitorViewItem { AHeader = g.ElementAt(0).ConnectionName, IsHeader = true });

                g.GroupBy(p => p.Symbol).OrderBy(g2 => g2.Key).ToList().ForEach(g2 =>
                {
                    foreach (var info in g2)
                    {
                        items.Add(new ExposureMonitorViewItem { Symbol = info.Symbol, ABuySize = info.BuySize, ASellSize = info.SellSize });
                    }
                });

                items.Add(new ExposureMonitorViewItem { IsFooter = true });
            });

            // Totals are added only when at least one group was written, so an empty filter result
            // stays empty instead of showing a bare header.
            if (items.Count > 0)
            {
                items.Add(new ExposureMonitorViewItem { AHeader = Strings.ABooksTotal, IsHeader = true, IsTotal = true });
                report.Items.GroupBy(t => t.Symbol).OrderBy(g => g.Key).ToList().ForEach(g =>
                {
                    var item = new ExposureMonitorViewItem { Symbol = g.ElementAt(0).Symbol, IsTotal = true };

                    foreach (var i in g)
                    {
                        item.ABuySize += i.BuySize;
                        item.ASellSize += i.SellSize;
                    }

                    items.Add(item);
                });
            }

            return items;
        }

        /// <summary>
        /// Same UI-thread switch and silent refill as UpdateExposureReport, for the single
        /// reconciliation list. The version is recorded after the list has been updated.
        /// </summary>
        private void UpdateReconciliationExposureReport(List<ExposureMonitorViewItem> items, DateTime lastUpdate, long version)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { UpdateReconciliationExposureReport(items, lastUpdate, version); }));
                return;
            }

            ReconciliationItems.RaiseListChangedEvents = false;
            ReconciliationItems.Clear();

            items.ForEach(i => { ReconciliationItems.Add(i); });

            LastReconciliationItemsUpdateDateTime = lastUpdate;

            ReconciliationItems.RaiseListChangedEvents = true;
            ReconciliationItems.ResetBindings();

            _reconciliationExposureReportVersion = version;
        }

        #endregion
        #region Trade History

        /// <summary>
        /// Replaced as a whole by LoadTradeHistory. TradeHistoryHasMoreItems copies the flag the
        /// service returned with the last result.
        /// </summary>
        internal BindingList<TradeHistoryItem> TradeHistoryItems { get; private set; }
        internal List<string> TradeHistoryFilterConnectionList { get; private set; }
        internal List<string> TradeHistoryFilterSymbolList { get; private set; }
        internal bool TradeHistoryHasMoreItems { get; private set; }

        /// <summary>
        /// Passes every filter straight to the service, with itemsCount as the requested number of
        /// rows, and refreshes both filter choice lists in the same dialog. If any of the three
        /// calls fails, the error is rethrown before the lists are touched, so the previous
        /// contents stay.
        /// </summary>
        internal void LoadTradeHistory(int itemsCount, int? ticket, string connection, DateTime? startDateTime, DateTime? endDateTime, string symbol, TradeHistoryStatus? status, bool bboksOnly)
        {
            CheckConnected();

            TradeHistory tradeHistory = null;
            var connections = new string[0];
            var symbols = new string[0];

            RunWithProgressDialog(() =>
            {
                tradeHistory = _managerServiceClient.GetTradeHistory(itemsCount, ticket, connection, startDateTime, endDateTime, symbol, status, bboksOnly);
                connections = _managerServiceClient.GetTradeHistoryFilterConnectionList();
                symbols = _managerServiceClient.GetTradeHistoryFilterSymbolList();
            }, Strings.LoadingTradeHistory);

            TradeHistoryFilterConnectionList.Clear();
            TradeHistoryFilterConnectionList.AddRange(connections);

            TradeHistoryFilterSymbolList.Clear();
            TradeHistoryFilterSymbolList.AddRange(symbols);

            // Events are suspended during the refill, and a single ResetBindings afterwards
            // redraws bound grids once.
            TradeHistoryItems.RaiseListChangedEvents = false;
            TradeHistoryItems.Clear();

            foreach (TradeHistoryItem item in tradeHistory.Items)
            {
                TradeHistoryItems.Add(item);
            }

            TradeHistoryHasMoreItems = tradeHistory.HasMoreItems;

            TradeHistoryItems.RaiseListChangedEvents = true;
            TradeHistoryItems.ResetBindings();
        }

        #endregion
        #region Fix Log

        internal BindingList<FixLogItem> FixLogItems { get; private set; }
        internal bool FixLogHasMoreItems { get; private set; }

        /// <summary>
        /// Same silent-refill pattern without filter choice lists. message and includeExceptions go
        /// to the service unchanged.
        /// </summary>
        internal void LoadFixLog(int itemsCount, string connection, DateTime? startDateTime, DateTime? endDateTime, string message, bool includeExceptions)
        {
            CheckConnected();

            FixLog log = null;

            RunWithProgressDialog(() => log = _managerServiceClient.GetFixLog(itemsCount, connection, startDateTime, endDateTime, message, includeExceptions), Strings.LoadingFixLog);

            FixLogItems.RaiseListChangedEvents = false;
            FixLogItems.Clear();

            foreach (FixLogItem item in log.Items)
            {
                FixLogItems.Add(item);
            }

            FixLogHasMoreItems = log.HasMoreItems;

            FixLogItems.RaiseListChangedEvents = true;
            FixLogItems.ResetBindings();
        }

        #endregion
        #region LP Monitoring

        internal BindingList<LPMonitoringItem> LPMonitoringItems { get; private set; }

        /// <summary>
        /// GetLPMonitoringItems does the connection check and the dialog. This method then swaps
        /// the list contents with events suspended.
        /// </summary>
        internal void LoadLPMonitoringItems()
        {
            LPMonitoringItem[] items = GetLPMonitoringItems();

            LPMonitoringItems.RaiseListChangedEvents = false;
            LPMonitoringItems.Clear();

            foreach (LPMonitoringItem item in items)
            {
                LPMonitoringItems.Add(item);
            }

            LPMonitoringItems.RaiseListChangedEvents = true;
            LPMonitoringItems.ResetBindings();
        }

        /// <summary>
        /// list starts as an empty array and is overwritten by the service result. A failure
        /// rethrows before the return, so callers get either the full result or an exception.
        /// </summary>
        private LPMonitoringItem[] GetLPMonitoringItems()
        {
            CheckConnected();

            var list = new LPMonitoringItem[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetLPMonitoringItems(), Strings.LoadingMonitoringItems);

            return list;
        }

        /// <summary>
        /// Does not touch LPMonitoringItems; the row appears when the service sends
        /// LPMonitoringItemAdded.
        /// </summary>
        internal void AddLPMonitoringItem(LPMonitoringItem item)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddLPMonitoringItem(item), Strings.AddingMonitoringItem);
        }

        /// <summary>
        /// A single-item update goes through the batch call as a one-element array.
        /// </summary>
        internal void UpdateLPMonitoringItem(LPMonitoringItem item)
        {
            UpdateLPMonitoringItems(new LPMonitoringItem[] { item });
        }

        /// <summary>
        /// The dialog text is plural only for more than one item. A single-element or empty array
        /// gets the singular text.
        /// </summary>
        internal void UpdateLPMonitoringItems(LPMonitoringItem[] items)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateLPMonitoringItems(items), items.Length > 1 ? Strings.UpdatingMonitoringItems : Strings.UpdatingMonitoringItem);
        }

        internal void DeleteLPMonitoringItems(LPMonitoringItem[] items)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteLPMonitoringItems(items), items.Length > 1 ? Strings.DeletingMonitoringItems : Strings.DeletingMonitoringItem);
        }

        /// <summary>
        /// Fetched on each call and not cached; the result is null only if the service returns
        /// null.
        /// </summary>
        internal LPMonitoringSMTPSettings GetLPMonitoringSMTPSettings()
        {
            CheckConnected();

            LPMonitoringSMTPSettings settings = null;

            RunWithProgressDialog(() => settings = _managerServiceClient.GetLPMonitoringSMTPSettings(), Strings.LoadingMonitoringSmtpSettings);

            return settings;
        }

        /// <summary>
        /// Sends the settings and waits in the dialog. The list of monitoring items is not changed.
        /// </summary>
        internal void UpdateLPMonitoringSMTPSettings(LPMonitoringSMTPSettings settings)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateLPMonitoringSMTPSettings(settings), Strings.UpdatingMonitoringSmtpSettings);
        }

        #endregion
        #region Risk Management Log

        /// <summary>
        /// Filled by LoadRiskManagementLog. The two filter lists hold the symbol and rule name
        /// choices the service reports for the log.
        /// </summary>
        internal BindingList<RiskManagementLogItem> RiskManagementLogItems { get; private set; }
        internal List<string> RiskManagementLogFilterSymbolList { get; private set; }
        internal List<string> RiskManagementLogFilterRuleNameList { get; private set; }
        internal bool RiskManagementLogHasMoreItems { get; private set; }

        /// <summary>
        /// One dialog fetches the log page and both filter choice lists. HasMoreItems is copied
        /// before the list is refilled, and all state changes happen only after the three calls
        /// succeed.
        /// </summary>
        internal void LoadRiskManagementLog(int itemsCount, DateTime? startDateTime, DateTime? enddateTime, string symbol, RiskManagementLogActionType? action, string ruleName)
        {
            CheckConnected();

            RiskManagementLog newLog = null;
            var symbols = new string[0];
            var ruleNames = new string[0];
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

            foreach (RiskManagementLogItem item in newLog.Items)
            {
                RiskManagementLogItems.Add(item);
            }

            RiskManagementLogItems.RaiseListChangedEvents = true;
            RiskManagementLogItems.ResetBindings();
        }

        #endregion
        #region Reconciliation Log

        /// <summary>
        /// Filled by LoadReconciliationLog, with connection and symbol choice lists refreshed
        /// alongside.
        /// </summary>
        internal BindingList<ReconciliationLogItem> ReconciliationLogItems { get; private set; }
        internal List<string> ReconciliationLogFilterSymbolList { get; private set; }
        internal List<string> ReconciliationLogFilterConnectionList { get; private set; }
        internal bool ReconciliationLogHasMoreItems { get; private set; }

        /// <summary>
        /// Explicit interface implementation. The service's completion notice is passed to
        /// RaiseReconciliationDone, which raises the event on the UI thread; no data is reloaded
        /// here.
        /// </summary>
        void IFreedomBridgeManagerCallback.ReconciliationDone()
        {
            RaiseReconciliationDone();
        }

        /// <summary>
        /// Only starts the run and returns when the service accepts it. Completion comes later
        /// through the ReconciliationDone callback.
        /// </summary>
        internal void RunReconciliation(string symbol)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.RunReconciliation(symbol), Strings.RunningReconciliation);
        }

        /// <summary>
        /// Fetches the log and both filter choice lists in one dialog, then refills the bound list
        /// silently. The symbols array is overwritten by the service result before it is read.
        /// </summary>
        internal void LoadReconciliationLog(int itemsCount, DateTime? startDateTime, DateTime? endDateTime, string connection, string symbol, ReconciliationStatus? status)
        {
            CheckConnected();

            ReconciliationLog newLog = null;
            var connections = new string[0];
            var symbols = new string[9];
            RunWithProgressDialog(() =>
            {
                newLog = _managerServiceClient.GetReconciliationLog(itemsCount, startDateTime, endDateTime, connection, symbol, status);
                connections = _managerServiceClient.GetReconciliationLogFilterConnectionList();
                symbols = _managerServiceClient.GetReconciliationLogFilterSymbolList();
            }, Strings.LoadingReconciliationLog);

            ReconciliationLogFilterConnectionList.Clear();
            ReconciliationLogFilterConnectionList.AddRange(connections);

            ReconciliationLogFilterSymbolList.Clear();
            ReconciliationLogFilterSymbolList.AddRange(symbols);

            ReconciliationLogHasMoreItems = newLog.HasMoreItems;
            ReconciliationLogItems.RaiseListChangedEvents = false;
            ReconciliationLogItems.Clear();

            foreach (ReconciliationLogItem item in newLog.Items)
            {
                ReconciliationLogItems.Add(item);
            }

            ReconciliationLogItems.RaiseListChangedEvents = true;
            ReconciliationLogItems.ResetBindings();
        }

        #endregion
        #region Connections

        /// <summary>
        /// Bound list of all connections, kept current by the Connection callback handlers.
        /// </summary>
        internal BindingList<Connection> Connections { get; private set; }

        /// <summary>
        /// Fetches through GetConnections, then replaces the bound contents with events suspended.
        /// </summary>
        internal void LoadConnections()
        {
            Connection[] items = GetConnections();

            Connections.RaiseListChangedEvents = false;
            Connections.Clear();

            foreach (Connection item in items)
            {
                Connections.Add(item);
            }

            Connections.RaiseListChangedEvents = true;
            Connections.ResetBindings();
        }

        /// <summary>
        /// Returns a fresh array without touching Connections; LoadConnections uses it to refill
        /// the bound list.
        /// </summary>
        internal Connection[] GetConnections()
        {
            CheckConnected();

            var list = new Connection[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetConnections(), Strings.LoadingConnections);

            return list;
        }

        /// <summary>
        /// Sends the new connection only. The row is added by ConnectionAdded when the service
        /// reports it.
        /// </summary>
        internal void AddConnection(Connection connection)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddConnection(connection), Strings.AddingConnection);
        }

        internal void UpdateConnection(Connection connection)
        {
            UpdateConnections(new Connection[] { connection });
        }

        /// <summary>
        /// The dialog text is plural only when more than one connection is sent.
        /// </summary>
        internal void UpdateConnections(Connection[] connections)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateConnections(connections), connections.Length > 1 ? Strings.UpdatingConnections : Strings.UpdatingConnection);
        }

        /// <summary>
        /// Local removal happens in ConnectionDeleted, once the service reports each deletion.
        /// </summary>
        internal void DeleteConnections(Connection[] connections)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteConnections(connections), connections.Length > 1 ? Strings.DeletingConnections : Strings.DeletingConnection);
        }

        #endregion
        #region Aggregations

        /// <summary>
        /// AllAggregations holds every aggregation and NonAutomaticAggregations only those with
        /// IsAutomatic false. Both are filled from the same objects, so one instance can sit in
        /// both lists.
        /// </summary>
        internal BindingList<Aggregation> AllAggregations { get; private set; }
        internal BindingList<Aggregation> NonAutomaticAggregations { get; private set; }

        /// <summary>
        /// One pass splits the array: each item goes into AllAggregations and, when not automatic,
        /// also into NonAutomaticAggregations. For example, three aggregations with one automatic
        /// give 3 rows and 2 rows.
        /// </summary>
        internal void LoadAggregations()
        {
            Aggregation[] aggregations = GetAggregations();

            NonAutomaticAggregations.RaiseListChangedEvents = false;
            AllAggregations.RaiseListChangedEvents = false;
            NonAutomaticAggregations.Clear();
            AllAggregations.Clear();

            foreach (Aggregation item in aggregations)
            {
                if (!item.IsAutomatic)
                {
                    NonAutomaticAggregations.Add(item);
                }

                AllAggregations.Add(item);
            }

            NonAutomaticAggregations.RaiseListChangedEvents = true;
            AllAggregations.RaiseListChangedEvents = true;

            NonAutomaticAggregations.ResetBindings();
            AllAggregations.ResetBindings();
        }

        /// <summary>
        /// Returns the service array as is; splitting by IsAutomatic happens only in
        /// LoadAggregations.
        /// </summary>
        internal Aggregation[] GetAggregations()
        {
            CheckConnected();

            var list = new Aggregation[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetAggregations(), Strings.LoadingAggregations);

            return list;
        }

        internal void AddAggregation(Aggregation aggregation)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddAggregation(aggregation), Strings.AddingAggregation);
        }

        internal void UpdateAggregation(Aggregation aggregation)
        {
            UpdateAggregations(new Aggregation[] { aggregation });
        }

        /// <summary>
        /// One request for the whole array. Both bound lists are updated later by
        /// AggregationUpdated.
        /// </summary>
        internal void UpdateAggregations(Aggregation[] aggregations)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateAggregations(aggregations), aggregations.Length > 1 ? Strings.UpdatingAggregations : Strings.UpdatingAggregation);
        }

        internal void DeleteAggregations(Aggregation[] aggregations)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteAggregations(aggregations), aggregations.Length > 1 ? Strings.DeletingAggregations : Strings.DeletingAggregation);
        }

        #endregion
        #region Symbols

        /// <summary>
        /// Bound list of symbols. AggregationUpdated resets it when a symbol references the changed
        /// aggregation.
        /// </summary>
        internal BindingList<Symbol> Symbols { get; private set; }

        /// <summary>
        /// Same silent refill as the other Load methods.
        /// </summary>
        internal void LoadSymbols()
        {
            Symbol[] items = GetSymbols();

            Symbols.RaiseListChangedEvents = false;
            Symbols.Clear();

            foreach (Symbol item in items)
            {
                Symbols.Add(item);
            }

            Symbols.RaiseListChangedEvents = true;
            Symbols.ResetBindings();
        }

        internal Symbol[] GetSymbols()
        {
            CheckConnected();

            var list = new Symbol[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetSymbols(), Strings.LoadingSymbols);

            return list;
        }

        /// <summary>
        /// The symbol reaches the list only through SymbolAdded.
        /// </summary>
        internal void AddSymbol(Symbol symbol)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddSymbol(symbol), Strings.AddingSymbol);
        }

        internal void UpdateSymbol(Symbol symbol)
        {
            UpdateSymbols(new Symbol[] { symbol });
        }

        internal void UpdateSymbols(Symbol[] symbols)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateSymbols(symbols), symbols.Length > 1 ? Strings.UpdatingSymbols : Strings.UpdatingSymbol);
        }

        internal void DeleteSymbols(Symbol[] symbols)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteSymbols(symbols), symbols.Length > 1 ? Strings.DeletingSymbols : Strings.DeletingSymbol);
        }

        #endregion
        #region Execution Routings

        /// <summary>
        /// Ordered bound list; its order changes only through the MovedUp and MovedDown callbacks.
        /// </summary>
        internal BindingList<ExecutionRouting> ExecutionRoutings { get; private set; }

        internal void LoadExecutionRoutings()
        {
            ExecutionRouting[] routings = GetExecutionRoutings();

            ExecutionRoutings.RaiseListChangedEvents = false;
            ExecutionRoutings.Clear();

            foreach (ExecutionRouting routing in routings)
            {
                ExecutionRoutings.Add(routing);
            }

            ExecutionRoutings.RaiseListChangedEvents = true;
            ExecutionRoutings.ResetBindings();
        }

        internal ExecutionRouting[] GetExecutionRoutings()
        {
            CheckConnected();

            var list = new ExecutionRouting[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetExecutionRoutings(), Strings.LoadingExecutionRoutings);

            return list;
        }

        internal void AddExecutionRouting(ExecutionRouting routing)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddExecutionRouting(routing), Strings.AddingExecutionRouting);
        }

        internal void UpdateExecutionRouting(ExecutionRouting routing)
        {
            UpdateExecutionRoutings(new ExecutionRouting[] { routing });
        }

        internal void UpdateExecutionRoutings(ExecutionRouting[] routings)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateExecutionRoutings(routings), routings.Length > 1 ? Strings.UpdatingExecutionRoutings : Strings.UpdatingExecutionRouting);
        }

        internal void DeleteExecutionRoutings(ExecutionRouting[] routings)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteExecutionRoutings(routings), routings.Length > 1 ? Strings.DeletingExecutionRoutings : Strings.DeletingExecutionRouting);
        }

        /// <summary>
        /// Asks the service to move the routing. The local list is reordered only when
        /// ExecutionRoutingMovedUp arrives.
        /// </summary>
        internal void MoveExecutionRoutingUp(ExecutionRouting routing)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveExecutionRoutingUp(routing), Strings.MovingExecutionRoutingUp);
        }

        /// <summary>
        /// Reordering happens in ExecutionRoutingMovedDown once the service confirms.
        /// </summary>
        internal void MoveExecutionRoutingDown(ExecutionRouting routing)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveExecutionRoutingDown(routing), Strings.MovingExecutionRoutingDown);
        }

        #endregion
        #region BBooks Control Rules

        /// <summary>
        /// Ordered bound list of B-book control rules, refreshed as a whole by AggregationUpdated
        /// when a rule references the changed aggregation.
        /// </summary>
        internal BindingList<BbooksControlRule> BbooksControlRules { get; private set; }

        /// <summary>
        /// Silent refill from GetBbooksControlRules.
        /// </summary>
        internal void LoadBbooksControlRules()
        {
            BbooksControlRule[] rules = GetBbooksControlRules();

            BbooksControlRules.RaiseListChangedEvents = false;
            BbooksControlRules.Clear();

            foreach (BbooksControlRule rule in rules)
            {
                BbooksControlRules.Add(rule);
            }

            BbooksControlRules.RaiseListChangedEvents = true;
            BbooksControlRules.ResetBindings();
        }

        internal BbooksControlRule[] GetBbooksControlRules()
        {
            CheckConnected();

            var list = new BbooksControlRule[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetBbooksControlRules(), Strings.LoadingBbooksControlRules);

            return list;
        }

        internal void AddBbooksControlRule(BbooksControlRule rule)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddBbooksControlRule(rule), Strings.AddingBbooksControlRule);
        }

        internal void UpdateBbooksControlRule(BbooksControlRule rule)
        {
            UpdateBbooksControlRules(new BbooksControlRule[] { rule });
        }

        internal void UpdateBbooksControlRules(BbooksControlRule[] rules)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateBbooksControlRules(rules), rules.Length > 1 ? Strings.UpdatingBbooksControlRules : Strings.UpdatingBbooksControlRule);
        }

        internal void DeleteBbooksControlRules(BbooksControlRule[] rules)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteBbooksControlRules(rules), rules.Length > 1 ? Strings.DeletingBbooksControlRules : Strings.DeletingBbooksControlRule);
        }

        /// <summary>
        /// Only the request; the local swap is done by BbooksControlRuleMovedUp.
        /// </summary>
        internal void MoveBbooksControlRuleUp(BbooksControlRule rule)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveBbooksControlRuleUp(rule), Strings.MovingBbooksControlRuleUp);
        }

        internal void MoveBbooksControlRuleDown(BbooksControlRule rule)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveBbooksControlRuleDown(rule), Strings.MovingBbooksControlRuleDown);
        }

        #endregion
        #region Orders Control Profiles

        /// <summary>
        /// Bound list of orders control profiles, edited by the OrdersControlProfile callbacks.
        /// </summary>
        internal BindingList<OrdersControlProfile> OrdersControlProfiles { get; private set; }

        /// <summary>
        /// Silent refill from GetOrdersControlProfiles.
        /// </summary>
        internal void LoadOrdersControlProfiles()
        {
            OrdersControlProfile[] profiles = GetOrdersControlProfiles();

            OrdersControlProfiles.RaiseListChangedEvents = false;
            OrdersControlProfiles.Clear();

            foreach (OrdersControlProfile profile in profiles)
            {
                OrdersControlProfiles.Add(profile);
            }

            OrdersControlProfiles.RaiseListChangedEvents = true;
            OrdersControlProfiles.ResetBindings();
        }

        internal OrdersControlProfile[] GetOrdersControlProfiles()
        {
            CheckConnected();

            var list = new OrdersControlProfile[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetOrdersControlProfiles(), Strings.LoadingOrdersControlProfiles);

            return list;
        }

        internal void AddOrdersControlProfile(OrdersControlProfile profile)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddOrdersControlProfile(profile), Strings.AddingOrdersControlProfile);
        }

        internal void UpdateOrdersControlProfile(OrdersControlProfile profile)
        {
            UpdateOrdersControlProfiles(new OrdersControlProfile[] { profile });
        }

        internal void UpdateOrdersControlProfiles(OrdersControlProfile[] profiles)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateOrdersControlProfiles(profiles), profiles.Length > 1 ? Strings.UpdatingOrdersControlProfiles : Strings.UpdatingOrdersControlProfile);
        }

        internal void DeleteOrdersControlProfiles(OrdersControlProfile[] profiles)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteOrdersControlProfiles(profiles), profiles.Length > 1 ? Strings.DeletingOrdersControlProfiles : Strings.DeletingOrdersControlProfile);
        }

        #endregion
        #region Orders Control Rules

        /// <summary>
        /// Ordered bound list of orders control rules, reordered only by its MovedUp and MovedDown
        /// callbacks.
        /// </summary>
        internal BindingList<OrdersControlRule> OrdersControlRules { get; private set; }

        internal void LoadOrdersControlRules()
        {
            OrdersControlRule[] rules = GetOrdersControlRules();

            OrdersControlRules.RaiseListChangedEvents = false;
            OrdersControlRules.Clear();

            foreach (OrdersControlRule rule in rules)
            {
                OrdersControlRules.Add(rule);
            }

            OrdersControlRules.RaiseListChangedEvents = true;
            OrdersControlRules.ResetBindings();
        }

        internal OrdersControlRule[] GetOrdersControlRules()
        {
            CheckConnected();

            var list = new OrdersControlRule[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetOrdersControlRules(), Strings.LoadingOrdersControlRules);

            return list;
        }

        internal void AddOrdersControlRule(OrdersControlRule rule)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddOrdersControlRule(rule), Strings.AddingOrdersControlRule);
        }

        internal void UpdateOrdersControlRule(OrdersControlRule rule)
        {
            UpdateOrdersControlRules(new OrdersControlRule[] { rule });
        }

        internal void UpdateOrdersControlRules(OrdersControlRule[] rules)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateOrdersControlRules(rules), rules.Length > 1 ? Strings.UpdatingOrdersControlRules : Strings.UpdatingOrdersControlRule);
        }

        internal void DeleteOrdersControlRules(OrdersControlRule[] rules)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteOrdersControlRules(rules), rules.Length > 1 ? Strings.DeletingOrdersControlRules : Strings.DeletingOrdersControlRule);
        }

        /// <summary>
        /// Sends the move request; OrdersControlRuleMovedUp swaps the rows locally.
        /// </summary>
        internal void MoveOrdersControlRuleUp(OrdersControlRule rule)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveOrdersControlRuleUp(rule), Strings.MovingOrdersControlRuleUp);
        }

        internal void MoveOrdersControlRuleDown(OrdersControlRule rule)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveOrdersControlRuleDown(rule), Strings.MovingOrdersControlRuleDown);
        }

        #endregion
        #region Additional Processing

        /// <summary>
        /// Ordered bound list, edited only by its callbacks after the initial load.
        /// </summary>
        internal BindingList<AdditionalProcessingItem> AdditionalProcessingItems { get; private set; }

        internal void LoadAdditionalProcessingItems()
        {
            AdditionalProcessingItem[] items = GetAdditionalProcessingItems();

            AdditionalProcessingItems.RaiseListChangedEvents = false;
            AdditionalProcessingItems.Clear();

            foreach (AdditionalProcessingItem item in items)
            {
                AdditionalProcessingItems.Add(item);
            }

            AdditionalProcessingItems.RaiseListChangedEvents = true;
            AdditionalProcessingItems.ResetBindings();
        }

        internal AdditionalProcessingItem[] GetAdditionalProcessingItems()
        {
            CheckConnected();

            var list = new AdditionalProcessingItem[0];

            RunWithProgressDialog(() => list = _managerServiceClient.GetAdditionalProcessingItems(), Strings.LoadingAdditionalProcessingItems);

            return list;
        }

        internal void AddAdditionalProcessingItem(AdditionalProcessingItem item)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.AddAdditionalProcessingItem(item), Strings.AddingAdditionalProcessingItem);
        }

        internal void UpdateAdditionalProcessingItem(AdditionalProcessingItem item)
        {
            UpdateAdditionalProcessingItems(new AdditionalProcessingItem[] { item });
        }

        internal void UpdateAdditionalProcessingItems(AdditionalProcessingItem[] items)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.UpdateAdditionalProcessingItems(items), items.Length > 1 ? Strings.UpdatingAdditionalProcessingItems : Strings.UpdatingAdditionalProcessingItem);
        }

        internal void DeleteAdditionalProcessingItems(AdditionalProcessingItem[] items)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.DeleteAdditionalProcessingItems(items), items.Length > 1 ? Strings.DeletingAdditionalProcessingItems : Strings.DeletingAdditionalProcessingItem);
        }

        /// <summary>
        /// Request only; AdditionalProcessingItemMovedUp performs the local swap.
        /// </summary>
        internal void MoveAdditionalProcessingItemUp(AdditionalProcessingItem item)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveAdditionalProcessingItemUp(item), Strings.MovingAdditionalProcessingItemUp);
        }

        internal void MoveAdditionalProcessingItemDown(AdditionalProcessingItem item)
        {
            CheckConnected();

            RunWithProgressDialog(() => _managerServiceClient.MoveAdditionalProcessingItemDown(item), Strings.MovingAdditionalProcessingItemDown);
        }

        #endregion
        #region Miscellaneous

        /// <summary>
        /// Calls the service directly without a progress dialog, so any failure reaches the caller
        /// straight from the channel.
        /// </summary>
        internal void RestartService()
        {
            CheckConnected();

            _managerServiceClient.RestartService();
        }

        /// <summary>
        /// Builds a new list on every read from the current Connections, keeping only those with
        /// IsTrade set. It is a snapshot: changes to it don't affect Connections, and it is not
        /// updated later.
        /// </summary>
        internal List<Connection> TradeConnections
        {
            get
            {
                var list = new List<Connection>();

                foreach (Connection item in Connections)
                {
                    if (item.IsTrade)
                    {
                        list.Add(item);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Same snapshot approach, keeping connections with IsMarket set. A connection with both
        /// flags appears in both properties.
        /// </summary>
        internal List<Connection> MarketConnections
        {
            get
            {
                var list = new List<Connection>();

                foreach (Connection item in Connections)
                {
                    if (item.IsMarket)
                    {
                        list.Add(item);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Group names are fetched on each call and not stored.
        /// </summary>
        internal string[] GetGroupNames()
        {
            CheckConnected();

            string[] names = new string[0];

            RunWithProgressDialog(() => names = _managerServiceClient.GetGroupNames(), Strings.LoadingGroupNames);

            return names;
        }

        /// <summary>
        /// No progress dialog: the call blocks the caller's thread until the service answers or the
        /// 2-minute operation timeout set in ConnectToManagerService expires.
        /// </summary>
        internal string[] GetSymbolNamesByGroup(string groupMask)
        {
            CheckConnected();

            return _managerServiceClient.GetSymbolNamesByGroup(groupMask);
        }

        /// <summary>
        /// Same direct blocking call as GetSymbolNamesByGroup, keyed by an account mask.
        /// </summary>
        internal string[] GetSymbolNamesByAccount(string accountMask)
        {
            CheckConnected();

            return _managerServiceClient.GetSymbolNamesByAccount(accountMask);
        }

        /// <summary>
        /// Both masks go to the service unchanged; an empty array comes back only if the service
        /// returns one.
        /// </summary>
        internal ImportOrder[] GetImportOrders(string groups, string accounts)
        {
            CheckConnected();

            var orders = new ImportOrder[0];
            RunWithProgressDialog(() => { orders = _managerServiceClient.GetImportOrders(groups, accounts); }, Strings.LoadingOrders);
            return orders;
        }

        /// <summary>
        /// Returns once the service accepts the orders. Per-order progress and completion arrive
        /// later through ImportOrderStatusChanged and ImportOrdersDone.
        /// </summary>
        internal void ImportOrders(ImportOrder[] orders)
        {
            CheckConnected();

            RunWithProgressDialog(() => { _managerServiceClient.ImportOrders(orders); }, Strings.ImportingOrders);
        }

        #endregion
        #region Common Functions

        #region Callback Messages
        //Connection Callbacks
        public void ConnectionAdded(Connection connection)
        {
            // Every list callback starts with this check: a call on a WCF thread re-invokes itself
            // on the UI thread through Dispatch and returns, so the list edits below always run on
            // the UI thread.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ConnectionAdded(connection); }));
                return;
            }

            // Appended at the end of the bound list, which raises its own ListChanged event.
            Connections.Add(connection);
        }

        public void ConnectionUpdated(Connection connection)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ConnectionUpdated(connection); }));
                return;
            }

            // The pushed values are copied into the existing object rather than replacing it, so
            // bound rows and other references keep the same instance. An Id not in the list is
            // ignored.
            Connection item = Connections.FirstOrDefault(c => c.Id == connection.Id);
            if (item != null)
            {
                // The local IsConnected is kept across CopyFrom; it changes only through
                // ConnectionStateChanged.
                bool isConnected = item.IsConnected;
                item.CopyFrom(connection);
                item.IsConnected = isConnected;

                Connections.ResetItem(Connections.IndexOf(item));

                // Rows whose TradeConnectionId points to this connection are redrawn too, so their
                // display of it is refreshed. The ToList snapshot is enumerated while ResetItem
                // runs on the live list.
                var childConnections = Connections.ToList().Where(c => c.TradeConnectionId == connection.Id && c.TradeConnectionId != null).ToList();
                childConnections.ForEach(c => Connections.ResetItem(Connections.IndexOf(c)));

                // Aggregation and LP monitoring lists are fully reset only when one of their items
                // refers to this connection id.
                if (AllAggregations.FirstOrDefault(a => a.ConnectionIds.Contains(connection.Id)) != null)
                {
                    AllAggregations.ResetBindings();
                }

                if (NonAutomaticAggregations.FirstOrDefault(a => a.ConnectionIds.Contains(connection.Id)) != null)
                {
                    NonAutomaticAggregations.ResetBindings();
                }

                if (LPMonitoringItems.FirstOrDefault(i => i.ConnectionId == connection.Id) != null)
                {
                    LPMonitoringItems.ResetBindings();
                }
            }
        }

        /// <summary>
        /// Only IsConnected is taken from the pushed object. The whole Connections list is reset
        /// rather than a single row, and dependent lists are reset under the same conditions as in
        /// ConnectionUpdated.
        /// </summary>
        public void ConnectionStateChanged(Connection connection)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ConnectionStateChanged(connection); }));
                return;
            }

            Connection item = Connections.FirstOrDefault(c => c.Id == connection.Id);
            if (item != null)
            {
                item.IsConnected = connection.IsConnected;
                Connections.ResetBindings();

                if (AllAggregations.FirstOrDefault(a => a.ConnectionIds.Contains(connection.Id)) != null)
                {
                    AllAggregations.ResetBindings();
                }

                if (NonAutomaticAggregations.FirstOrDefault(a => a.ConnectionIds.Contains(connection.Id)) != null)
                {
                    NonAutomaticAggregations.ResetBindings();
                }

                if (LPMonitoringItems.FirstOrDefault(i => i.ConnectionId == connection.Id) != null)
                {
                    LPMonitoringItems.ResetBindings();
                }
            }
        }

        /// <summary>
        /// Removes the local row with the same Id; an Id not in the list is ignored. Lists that
        /// refer to the connection are left unchanged.
        /// </summary>
        public void ConnectionDeleted(Connection connection)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ConnectionDeleted(connection); }));
                return;
            }

            Connection item = Connections.FirstOrDefault(c => c.Id == connection.Id);
            if (item != null)
            {
                Connections.Remove(item);
            }
        }

        //Aggregation Callbacks
        public void AggregationAdded(Aggregation aggregation)
        {
            // Mirrors the split in LoadAggregations: every new aggregation goes into
            // AllAggregations, and only non-automatic ones also go into NonAutomaticAggregations.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AggregationAdded(aggregation); }));
                return;
            }

            if (!aggregation.IsAutomatic)
            {
                NonAutomaticAggregations.Add(aggregation);
            }

            AllAggregations.Add(aggregation);
        }

        /// <summary>
        /// The pushed object's IsAutomatic decides whether NonAutomaticAggregations is searched.
        /// After copying, the symbol, B-book rule and execution routing lists are reset when any of
        /// their items has an AggregationId equal to this id, so the values they show are
        /// refreshed.
        /// </summary>
        public void AggregationUpdated(Aggregation aggregation)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AggregationUpdated(aggregation); }));
                return;
            }

            if (!aggregation.IsAutomatic)
            {
                Aggregation item = NonAutomaticAggregations.FirstOrDefault(a => a.Id == aggregation.Id);
                if (item != null)
                {
                    // When both lists hold the same instance, it is copied into twice, which
                    // leaves the same result.
                    item.CopyFrom(aggregation);
                    NonAutomaticAggregations.ResetItem(NonAutomaticAggregations.IndexOf(item));
                }
            }

            Aggregation item1 = AllAggregations.FirstOrDefault(a => a.Id == aggregation.Id);
            if (item1 != null)
            {
                item1.CopyFrom(aggregation);
                AllAggregations.ResetItem(AllAggregations.IndexOf(item1));
            }

            if (Symbols.FirstOrDefault(s => s.AggregationId.HasValue && s.AggregationId.Value == aggregation.Id) != null)
            {
                Symbols.ResetBindings();
            }

            if (BbooksControlRules.FirstOrDefault(s => s.AggregationId.HasValue && s.AggregationId.Value == aggregation.Id) != null)
            {
                BbooksControlRules.ResetBindings();
            }

            if (ExecutionRoutings.FirstOrDefault(s => s.AggregationId.HasValue && s.AggregationId.Value == aggregation.Id) != null)
            {
                ExecutionRoutings.ResetBindings();
            }
        }

        /// <summary>
        /// Removes the aggregation by Id from AllAggregations, and from NonAutomaticAggregations
        /// when the pushed copy is not automatic. Items that reference it by AggregationId are not
        /// touched.
        /// </summary>
        public void AggregationDeleted(Aggregation aggregation)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AggregationDeleted(aggregation); }));
                return;
            }

            if (!aggregation.IsAutomatic)
            {
                Aggregation item = NonAutomaticAggregations.FirstOrDefault(a => a.Id == aggregation.Id);
                if (item != null)
                {
                    NonAutomaticAggregations.Remove(item);
                }
            }

            Aggregation item1 = AllAggregations.FirstOrDefault(a => a.Id == aggregation.Id);
            if (item1 != null)
            {
                AllAggregations.Remove(item1);
            }
        }

        //Symbol Callbacks
        public void SymbolAdded(Symbol symbol)
        {
            // Appended after switching to the UI thread.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { SymbolAdded(symbol); }));
                return;
            }

            Symbols.Add(symbol);
        }

        /// <summary>
        /// Copies into the existing symbol so bound references keep working; an unknown Id is
        /// ignored.
        /// </summary>
        public void SymbolUpdated(Symbol symbol)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { SymbolUpdated(symbol); }));
                return;
            }

            Symbol item = Symbols.FirstOrDefault(s => s.Id == symbol.Id);
            if (item != null)
            {
                item.CopyFrom(symbol);
                Symbols.ResetItem(Symbols.IndexOf(item));
            }
        }

        /// <summary>
        /// Removes by Id; nothing happens when the symbol is not in the list.
        /// </summary>
        public void SymbolDeleted(Symbol symbol)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { SymbolDeleted(symbol); }));
                return;
            }

            Symbol item = Symbols.FirstOrDefault(s => s.Id == symbol.Id);
            if (item != null)
            {
                Symbols.Remove(item);
            }
        }

        // Execution Routing Callbacks
        public void ExecutionRoutingAdded(ExecutionRouting routing)
        {
            // New routings are appended at the end; later moves come as separate callbacks.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ExecutionRoutingAdded(routing); }));
                return;
            }

            ExecutionRoutings.Add(routing);
        }

        public void ExecutionRoutingUpdated(ExecutionRouting routing)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ExecutionRoutingUpdated(routing); }));
                return;
            }

            // Copies into the matching routing and redraws just that row.
            ExecutionRouting item = ExecutionRoutings.FirstOrDefault(r => r.Id == routing.Id);
            if (item != null)
            {
                item.CopyFrom(routing);
                ExecutionRoutings.ResetItem(ExecutionRoutings.IndexOf(item));
            }
        }

        /// <summary>
        /// Swaps the routing with the one just above it. Example: for [A, B, C] with C moved up,
        /// index is 2, B is removed from 1 giving [A, C], then inserted at 2 giving [A, C, B]. The
        /// routing must not be the first one, since index - 1 would be -1 and the indexer throws.
        /// </summary>
        public void ExecutionRoutingMovedUp(ExecutionRouting routing)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ExecutionRoutingMovedUp(routing); }));
                return;
            }

            ExecutionRouting item = ExecutionRoutings.FirstOrDefault(r => r.Id == routing.Id);
            if (item != null)
            {
                int index = ExecutionRoutings.IndexOf(item);
                ExecutionRouting nextItem = ExecutionRoutings[index - 1];
                ExecutionRoutings.RemoveAt(index - 1);
                ExecutionRoutings.Insert(index, nextItem);
            }
        }

        /// <summary>
        /// Swaps the routing with the one just below it. Example: for [A, B, C] with A moved down,
        /// index is 0, B is removed from 1 giving [A, C], then inserted at 0 giving [B, A, C]. The
        /// routing must not be the last one, or index + 1 is past the end.
        /// </summary>
        public void ExecutionRoutingMovedDown(ExecutionRouting routing)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ExecutionRoutingMovedDown(routing); }));
                return;
            }

            ExecutionRouting item = ExecutionRoutings.FirstOrDefault(r => r.Id == routing.Id);
            if (item != null)
            {
                int index = ExecutionRoutings.IndexOf(item);
                ExecutionRouting prevItem = ExecutionRoutings[index + 1];
                ExecutionRoutings.RemoveAt(index + 1);
                ExecutionRoutings.Insert(index, prevItem);
            }
        }

        /// <summary>
        /// Removes by Id after switching threads; unknown Ids are ignored.
        /// </summary>
        public void ExecutionRoutingDeleted(ExecutionRouting routing)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { ExecutionRoutingDeleted(routing); }));
                return;
            }

            ExecutionRouting item = ExecutionRoutings.FirstOrDefault(r => r.Id == routing.Id);
            if (item != null)
            {
                ExecutionRoutings.Remove(item);
            }
        }

        // BBooks Control Rule Callbacks
        public void BbooksControlRuleAdded(BbooksControlRule rule)
        {
            // Appended at the end of BbooksControlRules on the UI thread.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { BbooksControlRuleAdded(rule); }));
                return;
            }

            BbooksControlRules.Add(rule);
        }

        public void BbooksControlRuleUpdated(BbooksControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { BbooksControlRuleUpdated(rule); }));
                return;
            }

            // Copies the pushed values into the matching rule and redraws only its row.
            BbooksControlRule item = BbooksControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (item != null)
            {
                item.CopyFrom(rule);
                BbooksControlRules.ResetItem(BbooksControlRules.IndexOf(item));
            }
        }

        public void BbooksControlRuleDeleted(BbooksControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { BbooksControlRuleDeleted(rule); }));
                return;
            }

            // Removes the rule with the same Id, if present.
            BbooksControlRule item = BbooksControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (item != null)
            {
                BbooksControlRules.Remove(item);
            }
        }

        /// <summary>
        /// Same neighbour swap as ExecutionRoutingMovedUp; the rule must have a rule above it.
        /// </summary>
        public void BbooksControlRuleMovedUp(BbooksControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { BbooksControlRuleMovedUp(rule); }));
                return;
            }

            BbooksControlRule item = BbooksControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (item != null)
            {
                int index = BbooksControlRules.IndexOf(item);
                BbooksControlRule nextItem = BbooksControlRules[index - 1];
                BbooksControlRules.RemoveAt(index - 1);
                BbooksControlRules.Insert(index, nextItem);
            }
        }

        /// <summary>
        /// Same neighbour swap as ExecutionRoutingMovedDown; the rule must have a rule below it.
        /// </summary>
        public void BbooksControlRuleMovedDown(BbooksControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { BbooksControlRuleMovedDown(rule); }));
                return;
            }

            BbooksControlRule item = BbooksControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (item != null)
            {
                int index = BbooksControlRules.IndexOf(item);
                BbooksControlRule prevItem = BbooksControlRules[index + 1];
                BbooksControlRules.RemoveAt(index + 1);
                BbooksControlRules.Insert(index, prevItem);
            }
        }

        // LP Monitoring callbacks
        public void LPMonitoringItemAdded(LPMonitoringItem item)
        {
            // Appended on the UI thread; no duplicate check by Id is made.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { LPMonitoringItemAdded(item); }));
                return;
            }

            LPMonitoringItems.Add(item);
        }

        public void LPMonitoringItemUpdated(LPMonitoringItem item)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { LPMonitoringItemUpdated(item); }));
                return;
            }

            // Updates the existing item in place and redraws its row; an unknown Id is ignored.
            LPMonitoringItem existingItem = LPMonitoringItems.FirstOrDefault(i => i.Id == item.Id);
            if (existingItem != null)
            {
                existingItem.CopyFrom(item);
                LPMonitoringItems.ResetItem(LPMonitoringItems.IndexOf(existingItem));
            }
        }

        public void LPMonitoringItemDeleted(LPMonitoringItem item)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { LPMonitoringItemDeleted(item); }));
                return;
            }

            // Removes by Id if present.
            LPMonitoringItem existingItem = LPMonitoringItems.FirstOrDefault(i => i.Id == item.Id);
            if (existingItem != null)
            {
                LPMonitoringItems.Remove(existingItem);
            }
        }

        public void LPMonitoringSMTPSettingsUpdated(LPMonitoringSMTPSettings settings)
        {
        }

        //Exposure Report
        public void ExposureReportUpdated(ExposureReport report)
        {
            // Not marshalled itself: the report is filtered and built on the callback thread, and
            // only the Update methods switch to the UI thread. MT4UnboundOnly sends the push to
            // the reconciliation view, otherwise to the exposure monitor. A push is applied only
            // if its version is greater than the one shown; for example, with 5 stored, a push of
            // 5 is ignored and a push of 6 is applied.
            if (report.MT4UnboundOnly)
            {
                if (report.Version > _reconciliationExposureReportVersion)
                {
                    // Uses the filters remembered from the last LoadReconciliationItems, or empty
                    // filters after Disconnect.
                    List<ExposureMonitorViewItem> itemLists = MakeReconciliationExposureReport(report, _reconciliationExposureReportFilterConnection, _reconciliationExposureReportFilterSymbol);
                    UpdateReconciliationExposureReport(itemLists, report.LastUpdateDateTime, report.Version);
                }
            }
            else
            {
                if (report.Version > _exposureReportVersion)
                {
                    // Uses the filters remembered from the last LoadExposureReport.
                    List<ExposureMonitorViewItem>[] itemLists = MakeExposureReport(report, _exposureReportFilterConnection, _exposureReportFilterSymbol);
                    UpdateExposureReport(itemLists[0], itemLists[1], report.LastUpdateDateTime, report.Version);
                }
            }
        }

        // Orders Control Profile callbacks
        public void OrdersControlProfileAdded(OrdersControlProfile profile)
        {
            // Appended to OrdersControlProfiles on the UI thread.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlProfileAdded(profile); }));
                return;
            }

            OrdersControlProfiles.Add(profile);
        }

        public void OrdersControlProfileUpdated(OrdersControlProfile profile)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlProfileUpdated(profile); }));
                return;
            }

            // Updates the matching profile in place and redraws its row.
            OrdersControlProfile existingProfile = OrdersControlProfiles.FirstOrDefault(p => p.Id == profile.Id);
            if (existingProfile != null)
            {
                existingProfile.CopyFrom(profile);
                OrdersControlProfiles.ResetItem(OrdersControlProfiles.IndexOf(existingProfile));
            }
        }

        public void OrdersControlProfileDeleted(OrdersControlProfile profile)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlProfileDeleted(profile); }));
                return;
            }

            // Removes the matching profile by Id; unknown Ids are ignored.
            OrdersControlProfile existingProfile = OrdersControlProfiles.FirstOrDefault(p => p.Id == profile.Id);
            if (existingProfile != null)
            {
                OrdersControlProfiles.Remove(existingProfile);
            }
        }

        // Orders Control Rule callbacks
        public void OrdersControlRuleAdded(OrdersControlRule rule)
        {
            // Appended at the end of OrdersControlRules on the UI thread.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlRuleAdded(rule); }));
                return;
            }

            OrdersControlRules.Add(rule);
        }

        public void OrdersControlRuleUpdated(OrdersControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlRuleUpdated(rule); }));
                return;
            }

            // Copies into the matching rule and redraws its row.
            OrdersControlRule existingRule = OrdersControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (existingRule != null)
            {
                existingRule.CopyFrom(rule);
                OrdersControlRules.ResetItem(OrdersControlRules.IndexOf(existingRule));
            }
        }

        public void OrdersControlRuleDeleted(OrdersControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlRuleDeleted(rule); }));
                return;
            }

            // Removes the matching rule if present.
            OrdersControlRule existingRule = OrdersControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (existingRule != null)
            {
                OrdersControlRules.Remove(existingRule);
            }
        }

        /// <summary>
        /// Swaps the rule with the one above it, as in ExecutionRoutingMovedUp; the rule must not
        /// be first.
        /// </summary>
        public void OrdersControlRuleMovedUp(OrdersControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlRuleMovedUp(rule); }));
                return;
            }

            OrdersControlRule item = OrdersControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (item != null)
            {
                int index = OrdersControlRules.IndexOf(item);
                OrdersControlRule nextItem = OrdersControlRules[index - 1];
                OrdersControlRules.RemoveAt(index - 1);
                OrdersControlRules.Insert(index, nextItem);
            }
        }

        /// <summary>
        /// Swaps the rule with the one below it, as in ExecutionRoutingMovedDown; the rule must not
        /// be last.
        /// </summary>
        public void OrdersControlRuleMovedDown(OrdersControlRule rule)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { OrdersControlRuleMovedDown(rule); }));
                return;
            }

            OrdersControlRule item = OrdersControlRules.FirstOrDefault(r => r.Id == rule.Id);
            if (item != null)
            {
                int index = OrdersControlRules.IndexOf(item);
                OrdersControlRule prevItem = OrdersControlRules[index + 1];
                OrdersControlRules.RemoveAt(index + 1);
                OrdersControlRules.Insert(index, prevItem);
            }
        }

        // Additional Processing callbacks
        public void AdditionalProcessingItemAdded(AdditionalProcessingItem item)
        {
            // Appended at the end on the UI thread.
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AdditionalProcessingItemAdded(item); }));
                return;
            }

            AdditionalProcessingItems.Add(item);
        }

        public void AdditionalProcessingItemUpdated(AdditionalProcessingItem item)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AdditionalProcessingItemUpdated(item); }));
                return;
            }

            // Copies the pushed values into the existing item and redraws only its row.
            AdditionalProcessingItem existingItem = AdditionalProcessingItems.FirstOrDefault(i => i.Id == item.Id);
            if (existingItem != null)
            {
                existingItem.CopyFrom(item);
                AdditionalProcessingItems.ResetItem(AdditionalProcessingItems.IndexOf(existingItem));
            }
        }

        public void AdditionalProcessingItemDeleted(AdditionalProcessingItem item)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AdditionalProcessingItemDeleted(item); }));
                return;
            }

            // Removes the matching item by Id.
            AdditionalProcessingItem existingItem = AdditionalProcessingItems.FirstOrDefault(i => i.Id == item.Id);
            if (existingItem != null)
            {
                AdditionalProcessingItems.Remove(existingItem);
            }
        }

        /// <summary>
        /// Swaps the item with its upper neighbour; the item must not be first.
        /// </summary>
        public void AdditionalProcessingItemMovedUp(AdditionalProcessingItem item)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AdditionalProcessingItemMovedUp(item); }));
                return;
            }

            AdditionalProcessingItem existingItem = AdditionalProcessingItems.FirstOrDefault(r => r.Id == item.Id);
            if (existingItem != null)
            {
                int index = AdditionalProcessingItems.IndexOf(existingItem);
                AdditionalProcessingItem nextItem = AdditionalProcessingItems[index - 1];
                AdditionalProcessingItems.RemoveAt(index - 1);
                AdditionalProcessingItems.Insert(index, nextItem);
            }
        }

        /// <summary>
        /// Swaps the item with its lower neighbour. Despite the variable name, nextItem here is the
        /// item below; the item must not be last.
        /// </summary>
        public void AdditionalProcessingItemMovedDown(AdditionalProcessingItem item)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)(() => { AdditionalProcessingItemMovedDown(item); }));
                return;
            }

            AdditionalProcessingItem existingItem = AdditionalProcessingItems.FirstOrDefault(r => r.Id == item.Id);
            if (existingItem != null)
            {
                int index = AdditionalProcessingItems.IndexOf(existingItem);
                AdditionalProcessingItem nextItem = AdditionalProcessingItems[index + 1];
                AdditionalProcessingItems.RemoveAt(index + 1);
                AdditionalProcessingItems.Insert(index, nextItem);
            }
        }

        //Import orders Callbacks
        public void ImportOrderStatusChanged(ImportOrder order)
        {
            // Not marshalled here; RaiseImportOrderStatusChanged switches to the UI thread before
            // raising the event.
            RaiseImportOrderStatusChanged(order);
        }

        /// <summary>
        /// Relayed to the UI thread by RaiseImportOrdersDone.
        /// </summary>
        void IFreedomBridgeManagerCallback.ImportOrdersDone()
        {
            RaiseImportOrdersDone();
        }

        #endregion
        #region Dispatching

        /// <summary>
        /// Control.Invoke runs the delegate synchronously on the control's thread, so the calling
        /// callback or timer thread waits for it. If the control is already disposed, the
        /// ObjectDisposedException is written to the console and the update is dropped; other
        /// exceptions propagate to the caller.
        /// </summary>
        private void Dispatch(Delegate action)
        {
            try
            {
                _dispatcherControl.Invoke(action);
            }
            catch (ObjectDisposedException e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// Same as the overload above but passes args to the delegate. It is used when the target
        /// takes a parameter, as in RaiseImportOrderStatusChanged.
        /// </summary>
        private void Dispatch(Delegate action, params object[] args)
        {
            try
            {
                _dispatcherControl.Invoke(action, args);
            }
            catch (ObjectDisposedException e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        #endregion
        #region Connect to ManagerService

        /// <summary>
        /// Builds the duplex channel with this object as the callback target. Buffers and messages
        /// may be up to 1024 * 1024 * 1024 = 1,073,741,824 bytes, the receive timeout is 10
        /// minutes, and security is set to None. The endpoint is the given host:port with the path
        /// FreedomBridgeManager.
        /// </summary>
        private void ConnectToManagerService(string serverAddress)
        {
            var binding = new NetTcpBinding();
            binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
            binding.MaxBufferSize = 1024 * 1024 * 1024;
            binding.MaxReceivedMessageSize = 1024 * 1024 * 1024;
            binding.Security.Mode = SecurityMode.None;
            binding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;

            string address = String.Format("net.tcp://{0}/FreedomBridgeManager", serverAddress);
            var endpoint = new EndpointAddress(new Uri(address), new AddressHeader[0]);
            _managerServiceFactory = new DuplexChannelFactory<IFreedomBridgeManagerService>(this, binding, endpoint);

            // Raises the serializer's object-graph item limit to int.MaxValue on each operation
            // that carries a DataContractSerializer behaviour, so large results are not rejected
            // for their item count.
            foreach (var operation in _managerServiceFactory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior = operation.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>() as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
            
            // The channel is only created here; no explicit Open is called. OperationTimeout then
            // limits each call through it, Ping included, to 2 minutes.
            _managerServiceClient = _managerServiceFactory.CreateChannel();
            ((IContextChannel)_managerServiceClient).OperationTimeout = new TimeSpan(0, 2, 0);
        }

        #endregion
        #region Connect PingTimer

        /// <summary>
        /// Stops the timer first so a slow Ping cannot overlap the next tick. IsConnected is read
        /// under the lock, and if the session is gone the timer simply stays stopped. After a
        /// successful ping the timer is re-armed. Any exception raises ConnectionLost and leaves
        /// the timer stopped, so pinging resumes only with the next Connect.
        /// </summary>
        private void PingTimerCallback(object state)
        {
            _pingTimer.Change(-1, -1);

            try
            {
                bool isConnected;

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

        #endregion
        #region Run with ProgressDialog
        /// <summary>
        /// Hands action to a modal ProgressDialog as its Operation and shows it. After the dialog
        /// closes, any error it stored is rethrown, so callers see the failure as an exception.
        /// Values that action assigns to captured variables are read by callers only after
        /// ShowDialog returns.
        /// </summary>
        private void RunWithProgressDialog(Action action, string description)
        {
            using (var dialog = new ProgressDialog())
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

        #endregion
        #region Raise Manager Events
        /// <summary>
        /// Like the callback handlers, re-invokes itself on the UI thread when needed, so Connected
        /// subscribers always run there.
        /// </summary>
        private void RaiseConnected()
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)RaiseConnected);
                return;
            }

            Connected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Marshalled the same way so Disconnected handlers run on the UI thread.
        /// </summary>
        private void RaiseDisconnected()
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)RaiseDisconnected);
                return;
            }

            Disconnected(this, EventArgs.Empty);
        }

        /// <summary>
        /// Usually called from the timer thread, so this is where the switch to the UI thread
        /// happens before ConnectionLost handlers run.
        /// </summary>
        private void RaiseConnectionLost()
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)RaiseConnectionLost);
                return;
            }

            ConnectionLost(this, EventArgs.Empty);
        }

        /// <summary>
        /// Reached from the ReconciliationDone callback on a WCF thread and marshalled to the UI
        /// thread.
        /// </summary>
        private void RaiseReconciliationDone()
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)RaiseReconciliationDone);
                return;
            }

            ReconciliationDone(this, EventArgs.Empty);
        }

        /// <summary>
        /// Marshalled to the UI thread before ImportOrdersDone handlers run.
        /// </summary>
        private void RaiseImportOrdersDone()
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action)RaiseImportOrdersDone);
                return;
            }

            ImportOrdersDone(this, EventArgs.Empty);
        }

        /// <summary>
        /// Uses the params overload of Dispatch so the order is passed along when re-invoking on
        /// the UI thread; each call wraps the order in new event args.
        /// </summary>
        private void RaiseImportOrderStatusChanged(ImportOrder order)
        {
            if (_dispatcherControl.InvokeRequired)
            {
                Dispatch((Action<ImportOrder>)RaiseImportOrderStatusChanged, order);
                return;
            }

            ImportOrderStatusChangedEvent(this, new ImportOrderStatusChangedEventArgs { Order = order });
        }

        #endregion
        #region Check Connected
        /// <summary>
        /// Throws NotConnectedException when no session is open, so calls made before Connect or
        /// after Disconnect fail before using the null channel.
        /// </summary>
        private void CheckConnected()
        {
            if (!IsConnected)
            {
                throw new NotConnectedException();
            }
        }

        #endregion
        #endregion
    }
}
