/*
 * Runs the manager's main window on top of the ApplicationController singleton. The controller's
 * connection events drive OnConnected, OnDisconnected and OnConnectionLost, which update the
 * caption, the elapsed-time timer and the enabled state of commands. Selecting a tree node makes
 * its view the only visible one and sets _currentView. UpdateControls then rebuilds the Edit menu
 * and the toolbar from that view's EditMenuItems and ToolBarItems. Disconnect is the one exit path
 * that asks about unsaved settings, and closing the form, the Disconnect command and
 * ExternalDisconnect all go through it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.MT5Bridge.Manager.Properties;

namespace BELRADOR.MT5Bridge.Manager
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set to DateTime.Now on connect and reset to MinValue on disconnect. It is the base for
        /// the elapsed time the timer shows each second.
        /// </summary>
        DateTime _connectedTime = DateTime.MinValue;

        /// <summary>
        /// When true, Shown opens the login dialog. A caller can set it false through ShowLoginForm
        /// and connect with ExternalConnect instead.
        /// </summary>
        bool _showLoginForm = true;

        /// <summary>
        /// The visible view whose menu and toolbar items are merged into the form. It is null when
        /// the selected node carries no view.
        /// </summary>
        ViewBase _currentView = null;

        /// <summary>
        /// Starts as a no-op handler so it can be invoked even when nobody has subscribed.
        /// </summary>
        public EventHandler Disconnected = (s, e) => { };

        /// <summary>
        /// The bool argument is the controller's IsDemoReadOnly flag at connect time.
        /// </summary>
        public EventHandler<bool> Connected = (s, e) => { };
        
        public MainForm()
        {
            // This must run first, because every later line uses controls it creates.
            InitializeComponent();

            // The controller gets the form before any of its events are subscribed.
            ApplicationController.Instance.Initialize(this);
            ApplicationController.Instance.Connected += (s, e) => { OnConnected(); };
            ApplicationController.Instance.Disconnected += (s, e) => { OnDisconnected(); };
            ApplicationController.Instance.ConnectionLost += (s, e) => { OnConnectionLost(); };
            ApplicationController.Instance.MT5ConnectionStateChanged += (s, e) => { this.OnMT5ConnectionStateChanged(); };
           
            // Indices follow the order of nodes in the designer tree: 5 is Risk Management, its
            // child 0 is B-Books and child 1 is Orders Control, whose child 0 is Profiles.
            // Reordering the tree means updating these paths.
            InitializeView(categoriesTreeView.Nodes[0], settingsView, Strings.Settings);
            
            InitializeView(categoriesTreeView.Nodes[1], symbolsView, Strings.Symbols);
            InitializeView(categoriesTreeView.Nodes[2], lpConnectionsView, Strings.LPConnections);
            InitializeView(categoriesTreeView.Nodes[3], lpAggregatorsView, Strings.LPAggregators);
            InitializeView(categoriesTreeView.Nodes[4], executionRoutingsView, Strings.ExecutionRoutings);

            InitializeView(categoriesTreeView.Nodes[5], riskManagementView, Strings.RiskManagement);
            InitializeView(categoriesTreeView.Nodes[5].Nodes[0], bbooksControlView, Strings.BbooksControl);
            InitializeView(categoriesTreeView.Nodes[5].Nodes[1], ordersControlView, Strings.OrdersControl);
            InitializeView(categoriesTreeView.Nodes[5].Nodes[1].Nodes[0], ordersControlProfilesView, Strings.OrdersControlProfiles);

            InitializeView(categoriesTreeView.Nodes[6], lpMonitoringView, Strings.LPMonitoring);
            InitializeView(categoriesTreeView.Nodes[7], exposureView, Strings.Exposure);
            InitializeView(categoriesTreeView.Nodes[8], tradeHistoryView, Strings.TradeHistory);
            InitializeView(categoriesTreeView.Nodes[9], fixLogView, Strings.FIXLog);
            InitializeView(categoriesTreeView.Nodes[10], riskManagementLogView, Strings.RiskManagementLog);
            InitializeView(categoriesTreeView.Nodes[11], managersView, Strings.Managers);
            // Cancelling every collapse keeps nested nodes reachable, since the tree shows no
            // plus/minus buttons.
            categoriesTreeView.ExpandAll();
            categoriesTreeView.BeforeCollapse += (sender, e) => { e.Cancel = true; };
            categoriesTreeView.SelectedNode = categoriesTreeView.Nodes[0];

            // Brings command states and the status bar in line with the current connection state.
            UpdateControls();
        }

        private void OnDisconnected()
        {
            _connectedTime = DateTime.MinValue;
            connectionTimer.Enabled = false;

            // Removes the "user - " prefix that OnConnected added. For example, in "admin - MT5
            // Bridge Manager" IndexOf returns 5, adding 3 gives 8, and the substring from 8 is
            // "MT5 Bridge Manager". A caption that starts with " - " gives 0 and is left
            // unchanged.
            int userCaptionpos = this.Text.IndexOf(" - ");
            if(userCaptionpos > 0)
            {
                userCaptionpos += 3;
                Text = Text.Substring(userCaptionpos, Text.Length - userCaptionpos);
            }

            // The demo suffix is always appended last, so cutting at its start restores the plain
            // caption.
            int demoCaptionpos = this.Text.IndexOf(" [DEMO - READ ONLY !!!]");
            if(demoCaptionpos > -1)
                Text = Text.Substring(0, demoCaptionpos);
            
            
            UpdateControls();

            // Subscribers are notified only after the form's own state has been reset.
            Disconnected(this, EventArgs.Empty);
        }

        private void OnConnected()
        {
            connectionTimer.Enabled = true;
            // The timestamp is set before UpdateConnectionTime so the first display shows zero
            // elapsed time.
            _connectedTime = DateTime.Now;
            // OnDisconnected undoes this prefix by searching for " - ".
            this.Text = ApplicationController.Instance.UserName + " - " + Text;
            if (ApplicationController.Instance.IsDemoReadOnly)
            {
                this.Text += " [DEMO - READ ONLY !!!]" ;
            }
            UpdateConnectionTime();
            UpdateControls();

            Connected(this, ApplicationController.Instance.IsDemoReadOnly);
        }

        private void OnConnectionLost()
        {
            // Calls the controller directly, so the unsaved-settings prompt in Disconnect is
            // skipped here.
            MessageBoxEx.Show(this, Strings.ConnectionLost);
            ApplicationController.Instance.Disconnect();
        }

        private void OnMT5ConnectionStateChanged()
        {
            UpdateStatusBar();
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Connect();
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closing is cancelled when the user cancels the save prompt or the save fails. Otherwise
        /// the session is disconnected before the form closes. The Exit command also ends up here
        /// through Close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Disconnect())
            {
                e.Cancel = true;
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            if (ShowLoginForm)
            {
                Connect();
            }
        }

        private void connectionTimer_Tick(object sender, EventArgs e)
        {
            UpdateConnectionTime();
        }

        private void categoriesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Walks the whole tree from the roots rather than using e.Node. This way the
            // previously shown view is hidden as well as the new one shown.
            SetCurrentView(categoriesTreeView.Nodes);
            this.UpdateControls();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (AboutBox form = new AboutBox())
            {
                form.ShowDialog();
            }
        }

        private void exportConfigMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export is fetched before the dialog opens, so a failure here shows an error
                // and no dialog.
                string xml = ApplicationController.Instance.ExportConfiguration();

                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    // The default file name carries a UTC timestamp in yyyyMMddTHHmmss form.
                    dialog.FileName = string.Format("FixGateway.Configuration_{0}", DateTime.UtcNow.ToString("yyyyMMddTHHmmss"));
                    dialog.DefaultExt = "*.xml";
                    dialog.Filter = Strings.XMLFilesFilter;

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        using (StreamWriter writer = new StreamWriter(dialog.FileName))
                        {
                            writer.Write(xml);

                            writer.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        private void importConfigMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The file is read completely and handed to the controller only when the user
                // confirms the dialog. Read or import errors go to HandleException.
                string xml = "";

                OpenFileDialog dialog = new OpenFileDialog();
                dialog.DefaultExt = "*.xml";
                dialog.Filter = Strings.XMLFilesFilter;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    using (StreamReader reader = new StreamReader(dialog.FileName))
                    {
                        xml = reader.ReadToEnd();

                        reader.Close();
                    }
                    ApplicationController.Instance.ImportConfiguration(xml);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        private void categoriesTreeView_MouseMove(object sender, MouseEventArgs e)
        {
            TreeNode node = categoriesTreeView.GetNodeAt(e.X, e.Y);

            // Shows a hand cursor only while the pointer is over a node.
            categoriesTreeView.Cursor = node == null ? Cursors.Default : Cursors.Hand;
        }

        /// <summary>
        /// Recurses depth first, children before their parent. Each node carrying a view sets that
        /// view's Visible to the node's IsSelected. Since only one node is selected at a time, at
        /// most one view stays visible, and _currentView is cleared if its view has just been
        /// hidden.
        /// </summary>
        private void SetCurrentView(TreeNodeCollection nodes)
        {
            ViewBase view = null;
            
            for (int i = 0; i < nodes.Count; ++i)
            {
                SetCurrentView(nodes[i].Nodes);

                view = nodes[i].Tag as ViewBase;

                if (view != null)
                {
                    view.Visible = view != null && nodes[i].IsSelected;

                    if (view.Visible)
                    {
                        _currentView = view;
                    }
                    else if (_currentView == view)
                    {
                        _currentView = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// All views fill Panel2 on top of each other and start hidden, so visibility alone decides
        /// which one is shown.
        /// </summary>
        private void InitializeView(TreeNode node, ViewBase view, string header)
        {
            view.Dock = DockStyle.Fill;
            view.Visible = false;
            view.Header = header;
            view.Node = node;
        }

        private void UpdateConnectionTime()
        {
            // Any exception while formatting is swallowed, leaving both labels as they were.
            try
            {
                TimeSpan connectiontTime = DateTime.Now - _connectedTime;

                string time = connectiontTime.ToString();
                // Drops the fractional seconds. For example, "01:02:03.4560000" is cut at the last
                // '.' and becomes "01:02:03".
                if (time.Contains('.')) { time = time.Remove(time.LastIndexOf('.')); }

                tsConnectedTime.Text = string.Format(Strings.StatusBarConnectionTime, time);

                // The server clock is estimated as the controller's ServerTime plus the elapsed
                // time, formatted with "G" in the current culture.
                time = (ApplicationController.Instance.ServerTime + connectiontTime).ToString("G");

                tsServerTime.Text = string.Format(Strings.StatusBarServerTime, time);
            }
            catch { }
        }

        public bool ShowLoginForm
        { 
            get { return _showLoginForm; }

            set { _showLoginForm = value; }
        }

        public MenuStrip MainMenu
        { 
            get { return mainMenuStrip;}
        }

        public ToolStrip MainToolStrip
        {
            get { return mainToolStrip; }
        }

        /// <summary>
        /// Connects without the login dialog. Unlike Connect, it does not store the host or login
        /// in Settings, and it reports failure by showing the error and returning false.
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
        /// Uses the same unsaved-settings prompt as closing the form. It returns false if the user
        /// aborted.
        /// </summary>
        public bool ExternalDisconnect()
        {
            return Disconnect();
        }


        private void Connect()
        {
            // Prefills the dialog from saved settings. The loop shows the dialog again after each
            // failed attempt and ends on success (break) or when the user cancels.
            using (LoginForm dialog = new LoginForm())
            {
                dialog.Host = Settings.Default.Server;
                dialog.Login = Settings.Default.Login;

                while (dialog.ShowDialog() == DialogResult.OK)
                {                
                    try
                    {
                        ApplicationController.Instance.Connect(dialog.Host, dialog.Login, dialog.Password);
                        // Failures while saving settings are ignored, so a session that did
                        // connect is not reported as failed.
                        try
                        {
                            Settings.Default.Server = dialog.Host;
                            // The "superadmin" login is never remembered, but the host still is.
                            if (dialog.Login != "superadmin")
                            {
                                Settings.Default.Login = dialog.Login;
                            }
                            Settings.Default.Save();
                        }
                        catch { }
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
        /// Maps errors to messages. UriFormatException and EndpointNotFoundException mean an
        /// invalid server name, and a typed ServiceFaultInfo fault shows the server's own message.
        /// Both WCF exceptions derive from CommunicationException, so they must be tested before
        /// the generic "server not available" branch.
        /// </summary>
        private void HandleException(Exception ex, string caption)
        {
            if (ex is UriFormatException)
            {
                MessageBoxEx.Show(this, Strings.InvalidServerName, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ex is System.ServiceModel.EndpointNotFoundException)
            {
                MessageBoxEx.Show(this, Strings.InvalidServerName, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ex is FaultException<ServiceFaultInfo>)
            {
                FaultException<ServiceFaultInfo> fault = (FaultException<ServiceFaultInfo>)ex;

                MessageBoxEx.Show(this, fault.Detail.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ex is System.ServiceModel.CommunicationException)
            {
                MessageBoxEx.Show(this, Strings.ServerNotAvailable, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBoxEx.Show(this, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Asks only when connected and the settings view has changes. Yes saves, No discards, and
        /// Cancel or a failed save returns false without disconnecting. When not connected it still
        /// calls the controller's Disconnect and returns true.
        /// </summary>
        private bool Disconnect()
        {
            if (ApplicationController.Instance.IsConnected && settingsView.IsChanged)
            {
                DialogResult result = MessageBoxEx.Show(this, Strings.SaveChangesQuestion, Strings.ConfirmationTitle,
                                                      MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Cancel || (result == DialogResult.Yes && !settingsView.Save()))
                {
                    return false;
                }
            }

            ApplicationController.Instance.Disconnect();

            return true;
        }

        private void UpdateControls()
        {
            bool isConnected = ApplicationController.Instance.IsConnected;

            btnConnect.Enabled = connectToolStripMenuItem.Enabled = !isConnected;
            btnDisconnect.Enabled = disconnectToolStripMenuItem.Enabled = isConnected;

            // Configuration export and import need a live connection.
            exportConfigMenuItem.Enabled = importConfigMenuItem.Enabled = isConnected;

            UpdateStatusBar();

            // Both are rebuilt from _currentView, so they must run after SetCurrentView has
            // updated it.
            UpdateMainMenu();
            UpdateToolBar();
        }

        private void UpdateStatusBar()
        {
            bool isConnected = ApplicationController.Instance.IsConnected;
            bool isMT5Connected = ApplicationController.Instance.IsMT5Connected;

            tsStatus.Text = string.Format(Strings.StatusBarConnectionStatus, isConnected ? Strings.Connected : Strings.Disconnected);
            tsStatus.Image = isConnected ? Resources.status_connected : Resources.status_disconnected;

            tsMT5Status.Text = string.Format(Strings.StatusBarMT5ConnectionStatus, isMT5Connected ? Strings.Connected : Strings.Disconnected);
            tsMT5Status.Image = isMT5Connected ? Resources.status_connected : Resources.status_disconnected;            
                       
            tsServerName.Text = string.Format(Strings.StatusBarServerName, ApplicationController.Instance.ServerName);
            
            // The server name and both times are hidden while disconnected.
            tsServerName.Visible = tsConnectedTime.Visible = tsServerTime.Visible = isConnected;
        }     

        private void UpdateMainMenu()
        {
            // Clearing first drops the previous view's items before the current view's are added.
            editToolStripMenuItem.DropDownItems.Clear();

            if (_currentView != null)
            {
                editToolStripMenuItem.DropDownItems.AddRange(_currentView.EditMenuItems);
            }

            editToolStripMenuItem.Enabled = editToolStripMenuItem.DropDown != null && editToolStripMenuItem.DropDown.Items.Count > 0;
        }

        private void UpdateToolBar()
        {
            int index = 0;

            // The toolbar layout is Connect, Disconnect, tsSeparatorBefore, view items,
            // tsSeparatorAfter, About. With the separators at 2 and 5, the loop removes index 4
            // and then 3. Removing downward keeps the lower indices valid.
            int indexBefore = mainToolStrip.Items.IndexOf(tsSeparatorBefore);
            int indexAfter = mainToolStrip.Items.IndexOf(tsSeparatorAfter);
           
            // Remove current view's toolbar items if exist           
            index = indexAfter - 1;
            while (index > indexBefore)
            {
                mainToolStrip.Items.RemoveAt(index);

                --index;
            }

            // Add current view's toolbar items
            index = indexBefore + 1;
            // Inserted items are placed directly after tsSeparatorBefore, in the view's order.
            if (_currentView != null && _currentView.ToolBarItems != null)
            {
                foreach (ToolStripItem item in _currentView.ToolBarItems)
                {
                    mainToolStrip.Items.Insert(index++, item);
                }
            }

            // The trailing separator is shown only when the view adds items, so an empty view
            // leaves a single separator.
            tsSeparatorAfter.Visible = _currentView != null && _currentView.ToolBarItems != null && _currentView.ToolBarItems.Length > 0;
        }

    }
}
