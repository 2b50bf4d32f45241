/*
 * Hosts a tree of category nodes, each linked through its Tag to a ManagerViewBase panel, and
 * routes every menu, toolbar and context-menu command to whichever view is currently selected.
 * Connection state comes from ApplicationController: on connect every view loads its data and the
 * title and status bar are updated, and on disconnect they are reset. Each view raises change
 * events that funnel into UpdateControls, which recomputes the enabled, checked and visible state
 * of all commands and marks changed views with " *". Disconnecting, closing and restarting first
 * offer to save unsaved views and can be cancelled.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Manager.Properties;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using System.Reflection;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.Common;

namespace BELRADOR.FreedomBridge.Manager
{
  public partial class MainForm : Form
  {
    #region Fields

    /// <summary>
    /// View whose tree node is selected; every command handler acts on it. It is set by
    /// SetCurrentView when a node is selected.
    /// </summary>
    ManagerViewBase _currentView;

    /// <summary>
    /// DateTime.MinValue while disconnected; the connect moment otherwise. It is the base for the
    /// elapsed and server time shown in the status bar.
    /// </summary>
    DateTime _connectedTime = DateTime.MinValue;
    /// <summary>
    /// Read in MainForm_Shown; a host can set it to false to skip the connect dialog and call
    /// ExternalConnect instead.
    /// </summary>
    bool _showConnectionForm = true;

    #endregion

    #region Constructor

    public MainForm()
    {
      InitializeComponent();

      // Replaces the designer title with the assembly's product name; OnConnected and
      // OnDisconnected later add and strip a user prefix around this text.
      Text = GetType().Assembly.Product();
      Icon = Resources.application_icon;

      // The controller's events are wired here, so OnConnected, OnDisconnected and
      // OnConnectionLost run whenever the controller raises them.
      ApplicationController.Instance.Init(this);
      ApplicationController.Instance.Connected += (s, e) => OnConnected();
      ApplicationController.Instance.Disconnected += (s, e) => OnDisconnected();
      ApplicationController.Instance.ConnectionLost += (s, e) => OnConnectionLost();

      // These index paths must match the node order built in InitializeComponent; reordering nodes
      // there without updating this list attaches views to the wrong entries. Nodes[15] gets no
      // view and is blocked in BeforeSelect.
      InitializeView(categoriesTreeView.Nodes[0], settingsView, Strings.Settings);
      InitializeView(categoriesTreeView.Nodes[1], lpConnectionsView, Strings.LPConnections);
      InitializeView(categoriesTreeView.Nodes[2], lpAggregationsView, Strings.LPAggregations);
      InitializeView(categoriesTreeView.Nodes[3], symbolsView, Strings.Symbols);
      InitializeView(categoriesTreeView.Nodes[4], executionRoutingView, Strings.ExecutionRouting);
      InitializeView(categoriesTreeView.Nodes[5], riskManagementView, Strings.RiskManagement);
      InitializeView(categoriesTreeView.Nodes[5].Nodes[0], bbooksControlView, Strings.BbooksControl);
      InitializeView(categoriesTreeView.Nodes[5].Nodes[1], ordersControlView, Strings.OrdersControl);
      InitializeView(categoriesTreeView.Nodes[5].Nodes[1].Nodes[0], ordersControlProfilesView, Strings.OrdersControlProfiles);
      InitializeView(categoriesTreeView.Nodes[6], lpMonitoringView, Strings.LPMonitoring);
      InitializeView(categoriesTreeView.Nodes[7], additionalProcessingView, Strings.AdditionalProcessing);
      InitializeView(categoriesTreeView.Nodes[8], exposureMonitorView, Strings.ExposureMonitor);
      InitializeView(categoriesTreeView.Nodes[9], reconciliationView, Strings.Reconciliation);
      InitializeView(categoriesTreeView.Nodes[10], tradeHistoryView, Strings.TradeHistory);
      InitializeView(categoriesTreeView.Nodes[11], fixLogView, Strings.FIXLog);
      InitializeView(categoriesTreeView.Nodes[12], riskManagementLogView, Strings.RiskManagementLog);
      InitializeView(categoriesTreeView.Nodes[13], reconciliationLogView, Strings.ReconciliationLog);
      InitializeView(categoriesTreeView.Nodes[14], tradeCopierView, Strings.TradeCopier);

      // ExpandAll together with the BeforeCollapse cancel below keeps every child node, such as
      // the Profiles node under Orders Control, permanently visible.
      categoriesTreeView.ExpandAll();

      categoriesTreeView.BeforeCollapse += (s, e) => e.Cancel = true;

      // Setting SelectedNode raises AfterSelect, which runs SetCurrentView, so the settings view
      // becomes _currentView before any command can run.
      categoriesTreeView.SelectedNode = categoriesTreeView.Nodes[0];

      UpdateControls();
    }

    #endregion

    #region Methods


    /// <summary>
    /// Links a tree node to its view and replaces the designer defaults. The view starts hidden and
    /// SetCurrentView shows it when its node is selected. Every capability-change event is routed
    /// to UpdateControls, and the shared context menu is attached so right-click commands reach the
    /// same handlers.
    /// </summary>
    private void InitializeView(TreeNode node, ManagerViewBase view, string header)
    {
      view.Dock = DockStyle.Fill;
      view.ContextMenuStrip = contextMenu;
      view.Visible = false;
      view.Header = header;

      view.IsAddEnabledChanged += View_IsAddEnabledChanged;
      view.IsEditEnabledChanged += View_IsEditEnabledChanged;
      view.IsDeleteEnabledChanged += View_IsDeleteEnabledChanged;
      view.IsRefreshEnabledChaged += View_IsRefreshEnabledChaged;
      view.IsChangedChanged += View_IsChangedChanged;
      view.IsMoveUpEnabledChanged += View_IsMoveUpEnabledChanged;
      view.IsMoveDownEnabledChanged += View_IsMoveDownEnabledChanged;
      view.IsCopyEnabledChanged += View_IsCopyEnabledChanged;

      // Tag is the only link from node to view; SetCurrentView, LoadViewData, UpdateControls,
      // SaveAll and IsAnyChanged all find views through it.
      node.Tag = view;
      node.Text = header;
    }

    #endregion

    #region Event Handlers

    private void aboutToolStripMenuItem_Clicked(object sender, EventArgs e)
    {
      using (Forms.AboutBox aboutBox = new Forms.AboutBox())
        aboutBox.ShowDialog();
    }

    private void addToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowEditForm(ShowEditFormMode.Add);
    }

    private void editToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowEditForm(ShowEditFormMode.Edit);
    }

    private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _currentView.DeleteSelected();
    }

    private void moveUpToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _currentView.MoveUp();
    }

    private void moveDownToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _currentView.MoveDown();
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void connectToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Connect();
    }

    private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Disconnect();
    }

    private void applyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      Save();
    }

    private void applyAllToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SaveAll();
    }

    private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
    {
      RefreshData();
    }

    private void enabledToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // UpdateControls is called afterwards so the Enabled check mark reflects the toggled state
      // of the selection.
      _currentView.ToggleEnabledSelected();
      UpdateControls();
    }

    private void findMenuItem_Click(object sender, EventArgs e)
    {
      _currentView.Find();
    }

    private void findNextMenuItem_Click(object sender, EventArgs e)
    {
      _currentView.FindNext();
    }

    private void categoriesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
    {
      SetCurrentView(categoriesTreeView.Nodes);

      UpdateControls();
    }

    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Disconnect returns false when the user cancels the save prompt or saving fails, and the
      // form then stays open.
      if (!Disconnect())
        e.Cancel = true;
    }

    private void MainForm_Shown(object sender, EventArgs e)
    {
      if (ShowConnectionForm)
        Connect();
    }

    private void View_IsChangedChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void View_IsAddEnabledChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void View_IsDeleteEnabledChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void View_IsEditEnabledChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void View_IsRefreshEnabledChaged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void View_IsMoveUpEnabledChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void View_IsMoveDownEnabledChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void View_IsCopyEnabledChanged(object sender, EventArgs e)
    {
      UpdateControls();
    }

    private void autoresizeColumnsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      // Toggles by inverting the current check mark. UpdateControls keeps the menu and context
      // items' Checked values equal, so reading the context item is correct for either entry
      // point.
      _currentView.AutoResizeGridColumns = !autoresizeColumnsContextMenuItem.Checked;
      UpdateControls();
    }

    private void restartToolStripMenuItem_Click(object sender, EventArgs e)
    {
      if (MessageBoxEx.Show(this, Strings.RestartQuestion, Strings.RestartTitle, MessageBoxButtons.YesNo,
        MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // The save prompt appears only after the restart is confirmed. Cancel, or a failed
        // SaveAll, aborts the whole restart.
        if (ApplicationController.Instance.IsConnected && IsAnyChanged)
        {
          DialogResult result = MessageBoxEx.Show(this, Strings.SaveChangesQuestion, Strings.ConfirmationTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

          if (result == DialogResult.Cancel)
            return;

          if (result == DialogResult.Yes && !SaveAll())
            return;
        }

        // The restart is requested while still connected, and the session is closed afterwards.
        // The controller's Disconnect is called directly, so the save prompt in the local
        // Disconnect is not repeated.
        ApplicationController.Instance.RestartService();

        ApplicationController.Instance.Disconnect();
      }
    }

    private void categoriesTreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
    {
      // The sixteenth top-level node has no view attached, so selecting it is refused and the
      // current view stays in place.
      if (e.Node == categoriesTreeView.Nodes[15])
        e.Cancel = true;
    }

    private void connectionTimer_Tick(object sender, EventArgs e)
    {
      UpdateConnectionTime();
    }

    #endregion

    #region Private Methods

    private void OnDisconnected()
    {
      // Resets to MinValue and stops the timer, so the elapsed-time label stops updating; the
      // labels are hidden by UpdateControls.
      _connectedTime = DateTime.MinValue;
      connectionTimer.Enabled = false;

      // Removes the "user - " prefix added in OnConnected. For example, "admin - Manager [DEMO -
      // READ ONLY !!!]" becomes "Manager [DEMO - READ ONLY !!!]". The prefix must go first,
      // because the demo suffix itself contains " - ".
      int index = Text.IndexOf(" - ");
      if (index > 0)
      {
        index += 3;
        Text = Text.Substring(index, Text.Length - index);
      }

      int demoindex = Text.IndexOf(" [DEMO - READ ONLY !!!]");
      if (demoindex > -1)
        Text = Text.Substring(0, demoindex);

      UpdateControls();

      // Disconnected defaults to a no-op delegate, so it can be invoked without a null check.
      Disconnected(this, EventArgs.Empty);
    }

    private void OnConnected()
    {
      connectionTimer.Enabled = true;
      _connectedTime = DateTime.Now;
      Text = ApplicationController.Instance.UserName + " - " + Text;
      if (ApplicationController.Instance.IsDemoReadOnly)
        Text += " [DEMO - READ ONLY !!!]";

      // Loads every view, including nested ones. A failing view reports its own error and does not
      // stop the others.
      LoadViewData(categoriesTreeView.Nodes);

      UpdateControls();

      Connected(this, new ConnectedEventArgs(ApplicationController.Instance.IsDemoReadOnly));
    }

    private void OnConnectionLost()
    {
      // The controller's Disconnect is called directly, without a save prompt, because the
      // connection is already gone.
      MessageBoxEx.Show(this, Strings.ConnectionLost);

      ApplicationController.Instance.Disconnect();
    }

    private void copyToolStripMenuItem_Click(object sender, EventArgs e)
    {
      ShowEditForm(ShowEditFormMode.Copy);
    }

    private void importOrdersToolStripMenuItem_Click(object sender, EventArgs e)
    {
      using (Forms.ImportOrdersForm frm = new Forms.ImportOrdersForm())
      {
        frm.ShowDialog();
      }
    }

    private void Connect()
    {
      using (ConnectForm dialog = new ConnectForm())
      {
        dialog.Host = Settings.Default.Server;
        dialog.Login = Settings.Default.Login;

        // Reopens the dialog after each failed attempt, with the error shown in between. It ends
        // when the user cancels or a connect succeeds.
        while (dialog.ShowDialog() == DialogResult.OK)
        {
          try
          {
            ApplicationController.Instance.Connect(dialog.Host, dialog.Login, dialog.Password);

            try
            {
              Settings.Default.Server = dialog.Host;
              // The host is always stored, but the login is kept only when it is not "superadmin";
              // the password is never stored.
              if (dialog.Login != "superadmin")
                Settings.Default.Login = dialog.Login;
              // Settings persistence is best effort: a failure to save is ignored and does not
              // undo the successful connection.
              Settings.Default.Save();
            }
            catch
            {
              // Unable to store settings
            }

            break;
          }
          catch (Exception ex)
          {
            HandleException(ex, Strings.ConnectTitle);
          }
        }
      }
    }

    /// <summary>
    /// Maps connection failures to user messages. The order of the checks matters:
    /// EndpointNotFoundException and FaultException&lt;ServiceFaultInfo&gt; both derive from
    /// CommunicationException, so testing CommunicationException first would hide their specific
    /// messages.
    /// </summary>
    private void HandleException(Exception ex, string caption)
    {
      if (ex is UriFormatException)
        MessageBoxEx.Show(this, Strings.InvalidServerName, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

      else if (ex is EndpointNotFoundException)
        MessageBoxEx.Show(this, Strings.InvalidServerName, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

      else if (ex is FaultException<ServiceFaultInfo>)
      {
        FaultException<ServiceFaultInfo> serviceEx = (FaultException<ServiceFaultInfo>)ex;
        // Shows the server-supplied fault text instead of a generic message.
        MessageBoxEx.Show(this, serviceEx.Detail.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else if (ex is CommunicationException)
        MessageBoxEx.Show(this, Strings.ServerNotAvailable, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
      else
        MessageBoxEx.Show(this, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    /// <summary>
    /// Returns false only when the user cancels the save prompt or SaveAll fails. In either case
    /// the connection is left open. Otherwise the controller disconnects even if nothing is
    /// connected.
    /// </summary>
    private bool Disconnect()
    {
      if (ApplicationController.Instance.IsConnected && IsAnyChanged)
      {
        DialogResult result = MessageBoxEx.Show(this, Strings.SaveChangesQuestion, Strings.ConfirmationTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

        if (result == DialogResult.Cancel)
          return false;

        if (result == DialogResult.Yes && !SaveAll())
          return false;
      }

      ApplicationController.Instance.Disconnect();

      return true;
    }

    private void ShowEditForm(ShowEditFormMode mode)
    {
      _currentView.ShowEditForm(mode);
    }

    /// <summary>
    /// Recomputes all command states from the connection and _currentView. Nearly every event
    /// handler calls it, so it must stay cheap and tolerate a null _currentView. Each property
    /// assignment is chained so the toolbar button, main menu item and context item always agree.
    /// </summary>
    private void UpdateControls()
    {
      bool isConnected = ApplicationController.Instance.IsConnected;

      btnConnect.Enabled = connectToolStripMenuItem.Enabled = !isConnected;
      btnDisconnect.Enabled = disconnectToolStripMenuItem.Enabled = isConnected;

      restartToolStripMenuItem.Enabled = isConnected;

      btnAdd.Enabled = addContextMenuItem.Enabled = addMenuItem.Enabled = isConnected && _currentView != null && _currentView.IsAddEnabled;
      btnEdit.Enabled = editContextMenuItem.Enabled = editMenuItem.Enabled = isConnected && _currentView != null && _currentView.IsEditEnabled;
      btnDelete.Enabled = deleteContextMenuItem.Enabled = deleteMenuItem.Enabled = isConnected && _currentView != null && _currentView.IsDeleteEnabled;


      // Find commands are disabled when there is no view or it lacks search support, and otherwise
      // follow the connection state.
      btnFind.Enabled = btnFindNext.Enabled = findMenuItem.Enabled = findNextMenuItem.Enabled =
      findContextMenuItem.Enabled = findNextContextMenuItem.Enabled = _currentView == null || !_currentView.IsSupportSearch? false : isConnected;

      // Unlike the other commands, search commands are hidden, not just greyed out, for views
      // without search support.
      btnFind.Visible = btnFindNext.Visible = findMenuItem.Visible = findNextMenuItem.Visible =
      findContextMenuItem.Visible = findNextContextMenuItem.Visible = _currentView != null && _currentView.IsSupportSearch;

      btnRefresh.Enabled = refreshContextMenuItem.Enabled = refreshMenuItem.Enabled = isConnected && _currentView != null && _currentView.IsRefreshEnabled;
      btnMoveUp.Enabled = moveUpContextMenuItem.Enabled = moveUpMenuItem.Enabled = isConnected && _currentView != null && _currentView.IsMoveUpEnabled;
      btnMoveDown.Enabled = moveDownContextMenuItem.Enabled = moveDownMenuItem.Enabled = isConnected && _currentView != null && _currentView.IsMoveDownEnabled;
      btnCopy.Enabled = copyContextMenuItem.Enabled = copyMenuItem.Enabled = isConnected && _currentView != null && _currentView.IsCopyEnabled;

      // Checking _currentView for null inside the parentheses guards the property read that
      // follows.
      autoresizeColumnsContextMenuItem.Enabled = autoresizeColumnsMenuItem.Enabled = (_currentView != null && isConnected) && _currentView.IsAutoResizeColumnsEnabled;
      autoresizeColumnsContextMenuItem.Checked = autoresizeColumnsMenuItem.Checked = _currentView != null && _currentView.AutoResizeGridColumns;

      enabledContextMenuItem.Enabled = enabledMenuItem.Enabled = (_currentView != null && isConnected) && _currentView.IsEnabledEnabled;
      enabledContextMenuItem.Checked = enabledMenuItem.Checked = (_currentView != null && isConnected) && _currentView.IsEnabledChecked;

      importToolStripMenuItem.Enabled = exportToolStripMenuItem.Enabled = isConnected;

      importOrdersToolStripMenuItem.Enabled = isConnected;

      tsStatus.Text = String.Format(Strings.StatusBarConnectionStatus, isConnected ? Strings.Connected : Strings.Disconnected);
      tsStatus.Image = isConnected ? Resources.status_connected : Resources.status_disconnected;

      tsServerName.Text = String.Format(Strings.StatusBarServerName, ApplicationController.Instance.ServerName);

      tsServerName.Visible = isConnected;
      tsConnectedTime.Visible = isConnected;
      tsServerTime.Visible = isConnected;

      // Called here as well as from the timer, so the time labels refresh immediately on connect
      // or disconnect.
      UpdateConnectionTime();

      ManagerViewBase view = null;
      // Appends " *" to the label of any changed view, so "Symbols" becomes "Symbols *". The loop
      // walks the top-level nodes and their direct children.
      foreach (TreeNode node in categoriesTreeView.Nodes)
      {
        view = node.Tag as ManagerViewBase;
        
        if(view != null)
          node.Text = view.Header + (view.IsChanged ? " *" : "");  

        foreach (TreeNode childNode in node.Nodes)
        {
          view = childNode.Tag as ManagerViewBase;
          
          if(view != null)
            childNode.Text = view.Header + (view.IsChanged ? " *" : "");  
        }
      }
    }

    /// <summary>
    /// Errors from saving the current view are reported with the Apply caption and do not
    /// propagate.
    /// </summary>
    private void Save()
    {
      try
      {
        _currentView.Save();
      }
      catch (Exception ex)
      {
        HandleException(ex, Strings.ApplyTitle);
      }
    }

    /// <summary>
    /// Stops at the first view whose Save throws; views saved before it stay saved. It returns
    /// false so callers can abort disconnecting, closing or restarting.
    /// </summary>
    private bool SaveAll()
    {
      try
      {
        foreach (TreeNode node in categoriesTreeView.Nodes)
        {
          ManagerViewBase child = node.Tag as ManagerViewBase;
         
          if(child != null && child.IsChanged)
            child.Save();
        }

        return true;
      }
      catch (Exception ex)
      {
        HandleException(ex, Strings.ApplyAllTitle);
      }

      return false;
    }

    /// <summary>
    /// Checks the view attached to each top-level node; it is used to decide whether to prompt
    /// before disconnect or restart.
    /// </summary>
    private bool IsAnyChanged
    {
      get
      {
        foreach (TreeNode node in categoriesTreeView.Nodes)
        {
          ManagerViewBase child = node.Tag as ManagerViewBase;

          if (child != null && child.IsChanged)
            return true;
        }

        return false;
      }
    }

    private void RefreshData()
    {
      try
      {
        // Also checks the parent view, so refreshing a child is confirmed when its parent holds
        // unsaved edits. Choosing Yes saves only the current view.
        if (_currentView.IsChanged || (_currentView.ParentView != null && _currentView.ParentView.IsChanged))
        {
          DialogResult result = MessageBoxEx.Show(this, Strings.SaveChangesQuestion, Strings.ConfirmationTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
          if (result == DialogResult.Cancel)
            return;

          if (result == DialogResult.Yes)
            _currentView.Save();
        }

        // Reached on No as well, which discards the unsaved edits by reloading.
        _currentView.RefreshData();
      }
      catch (Exception ex)
      {
        HandleException(ex, Strings.RefreshTitle);
      }
    }

    /// <summary>
    /// Recursively visits all nodes depth-first, hiding every view except the selected node's,
    /// which becomes _currentView. If the selected node carries no view, _currentView keeps its
    /// previous value.
    /// </summary>
    private void SetCurrentView(TreeNodeCollection nodes)
    {
      ManagerViewBase view = null;
      for (int i = 0; i < nodes.Count; i++)
      {
        SetCurrentView(nodes[i].Nodes);

        view = nodes[i].Tag as ManagerViewBase;

        if (view != null)
        {
          view.Visible = view != null && nodes[i].IsSelected;

          if (view.Visible)
            _currentView = view;
        }
      }
    }

    /// <summary>
    /// Depth-first: a node's children load before the node's own view. Each failure is reported
    /// with the view's header as caption.
    /// </summary>
    private void LoadViewData(TreeNodeCollection nodes)
    {
      foreach (TreeNode node in nodes)
      {
        LoadViewData(node.Nodes);

        ManagerViewBase child = node.Tag as ManagerViewBase;

        if (child != null)
        {
          try
          {
            child.LoadData();
          }
          catch (Exception ex)
          {
            HandleException(ex, child.Header);
          }
        }
      }
    }

    /// <summary>
    /// Runs every second via connectionTimer. TimeSpan.ToString gives text such as
    /// "01:02:03.4567890", and cutting at the last '.' leaves "01:02:03". When the fraction is
    /// exactly zero there is no '.', Remove(-1) throws, and the empty catch leaves the labels
    /// unchanged for that tick.
    /// </summary>
    private void UpdateConnectionTime()
    {
      try
      {
        TimeSpan delta = DateTime.Now - _connectedTime;

        string time = delta.ToString();
        time = time.Remove(time.LastIndexOf('.'));
        tsConnectedTime.Text = String.Format(Strings.StatusBarConnectionTime, time);

        // Server time is shown as the controller's ServerTime advanced by the local elapsed time
        // since connecting.
        time = (ApplicationController.Instance.ServerTime + delta).ToString();
        tsServerTime.Text = String.Format(Strings.StatusBarServerTime, time);
      }
      catch
      {
      }
    }

    #endregion

    #region Properties

    public bool ShowConnectionForm
    {
      get { return _showConnectionForm; }
      set { _showConnectionForm = value; }
    }

    public MenuStrip MainMenu
    {
      get { return mainMenuStrip; }
    }

    public ToolStrip MainToolStrip
    {
      get { return mainToolStrip; }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Connects without the dialog and without storing settings. It returns false after showing the
    /// error, so a host can fall back or retry.
    /// </summary>
    public bool ExternalConnect(string host, string login, string password)
    {
      try
      {
        ApplicationController.Instance.Connect(host, login, password);

        return true;
      }
      catch (Exception ex)
      {
        HandleException(ex, Strings.ConnectTitle);

        return false;
      }
    }

    /// <summary>
    /// Returns false when the user cancels the save prompt or saving fails; the connection then
    /// stays open.
    /// </summary>
    public bool ExternalDisconnect()
    {
      return Disconnect();
    }

    #endregion

    #region Events

    /// <summary>
    /// Public delegate fields rather than events. They start as no-op delegates so OnConnected and
    /// OnDisconnected can invoke them directly; Connected also reports whether the session is demo
    /// read-only.
    /// </summary>
    public EventHandler Disconnected = new EventHandler(delegate(object sender, EventArgs e) { });
    public EventHandler<ConnectedEventArgs> Connected = new EventHandler<ConnectedEventArgs>(delegate(object sender, ConnectedEventArgs e) { });

    #endregion
  }
}
