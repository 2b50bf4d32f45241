namespace BELRADOR.MT5Bridge.Manager
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode settingsNode = new System.Windows.Forms.TreeNode("Settings");
            System.Windows.Forms.TreeNode symbolsNode = new System.Windows.Forms.TreeNode("Symbols");
            System.Windows.Forms.TreeNode lpConnectionsNode = new System.Windows.Forms.TreeNode("LP Connections");
            System.Windows.Forms.TreeNode lpAggregatorsNode = new System.Windows.Forms.TreeNode("LP Aggregators");
            System.Windows.Forms.TreeNode executionRoutingsNode = new System.Windows.Forms.TreeNode("Execution Routings");
            System.Windows.Forms.TreeNode bbooksControlNode = new System.Windows.Forms.TreeNode("B-Books Control");
            System.Windows.Forms.TreeNode ordersControlProfilesNode = new System.Windows.Forms.TreeNode("Profiles");
            System.Windows.Forms.TreeNode ordersControlNode = new System.Windows.Forms.TreeNode("Orders Control", new System.Windows.Forms.TreeNode[] {
            ordersControlProfilesNode});
            System.Windows.Forms.TreeNode riskManagementNode = new System.Windows.Forms.TreeNode("Risk Management", new System.Windows.Forms.TreeNode[] {
            bbooksControlNode,
            ordersControlNode});
            System.Windows.Forms.TreeNode lpMonitoringNode = new System.Windows.Forms.TreeNode("LP Monitoring");
            System.Windows.Forms.TreeNode exposureMonitorNode = new System.Windows.Forms.TreeNode("Exposure Monitor");
            System.Windows.Forms.TreeNode tradeHistoryNode = new System.Windows.Forms.TreeNode("Trade History");
            System.Windows.Forms.TreeNode fixLogNode = new System.Windows.Forms.TreeNode("Fix Log");
            System.Windows.Forms.TreeNode riskManagementLogNode = new System.Windows.Forms.TreeNode("Risk Management Log");
            System.Windows.Forms.TreeNode managersNode = new System.Windows.Forms.TreeNode("Managers");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.serverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configurationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importConfigMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsMT5Status = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsServerName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsConnectedTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsServerTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.connectionTimer = new System.Windows.Forms.Timer(this.components);
            this.categoriesTreeView = new System.Windows.Forms.TreeView();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.mainToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnConnect = new System.Windows.Forms.ToolStripButton();
            this.btnDisconnect = new System.Windows.Forms.ToolStripButton();
            this.tsSeparatorBefore = new System.Windows.Forms.ToolStripSeparator();
            this.tsSeparatorAfter = new System.Windows.Forms.ToolStripSeparator();
            this.btnAbout = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.managersView = new BELRADOR.MT5Bridge.Manager.Views.ManagersView();
            this.ordersControlView = new BELRADOR.MT5Bridge.Manager.Views.OrdersControlView();
            this.ordersControlProfilesView = new BELRADOR.MT5Bridge.Manager.Views.OrdersControlProfilesView();
            this.riskManagementLogView = new BELRADOR.MT5Bridge.Manager.Views.RiskManagementLogView();
            this.riskManagementView = new BELRADOR.MT5Bridge.Manager.Views.RiskManagementView();
            this.bbooksControlView = new BELRADOR.MT5Bridge.Manager.Views.BbooksControlView();
            this.lpMonitoringView = new BELRADOR.MT5Bridge.Manager.Views.LPMonitoringView();
            this.exposureView = new BELRADOR.MT5Bridge.Manager.Views.ExposureView();
            this.fixLogView = new BELRADOR.MT5Bridge.Manager.Views.FixLogView();
            this.tradeHistoryView = new BELRADOR.MT5Bridge.Manager.Views.TradeHistoryView();
            this.settingsView = new BELRADOR.MT5Bridge.Manager.Views.SettingsView();
            this.executionRoutingsView = new BELRADOR.MT5Bridge.Manager.Views.ExecutionRoutingsView();
            this.lpConnectionsView = new BELRADOR.MT5Bridge.Manager.Views.LPConnectionsView();
            this.lpAggregatorsView = new BELRADOR.MT5Bridge.Manager.Views.LPAggregatorsView();
            this.symbolsView = new BELRADOR.MT5Bridge.Manager.Views.SymbolsView();
            this.mainMenuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serverToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(1264, 24);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // serverToolStripMenuItem
            // 
            this.serverToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.configurationToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.serverToolStripMenuItem.Name = "serverToolStripMenuItem";
            this.serverToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.serverToolStripMenuItem.Text = "Server";
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.connect;
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.connectToolStripMenuItem.Text = "Connect...";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // disconnectToolStripMenuItem
            // 
            this.disconnectToolStripMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.disconnect;
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.disconnectToolStripMenuItem.Text = "Disconnect";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Enabled = false;
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            this.restartToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.restartToolStripMenuItem.Text = "Restart";
            this.restartToolStripMenuItem.Visible = false;
            // 
            // configurationToolStripMenuItem
            // 
            this.configurationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportConfigMenuItem,
            this.importConfigMenuItem});
            this.configurationToolStripMenuItem.Name = "configurationToolStripMenuItem";
            this.configurationToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.configurationToolStripMenuItem.Text = "Configuration";
            // 
            // exportConfigMenuItem
            // 
            this.exportConfigMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.export;
            this.exportConfigMenuItem.Name = "exportConfigMenuItem";
            this.exportConfigMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exportConfigMenuItem.Text = "Export...";
            this.exportConfigMenuItem.Click += new System.EventHandler(this.exportConfigMenuItem_Click);
            // 
            // importConfigMenuItem
            // 
            this.importConfigMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.import;
            this.importConfigMenuItem.Name = "importConfigMenuItem";
            this.importConfigMenuItem.Size = new System.Drawing.Size(152, 22);
            this.importConfigMenuItem.Text = "Import...";
            this.importConfigMenuItem.Click += new System.EventHandler(this.importConfigMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.door_open;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.application;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMT5Status,
            this.tsStatus,
            this.tsServerName,
            this.tsConnectedTime,
            this.tsServerTime});
            this.statusStrip.Location = new System.Drawing.Point(0, 656);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1264, 25);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // tsMT5Status
            // 
            this.tsMT5Status.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.status_disconnected;
            this.tsMT5Status.Name = "tsMT5Status";
            this.tsMT5Status.Size = new System.Drawing.Size(84, 20);
            this.tsMT5Status.Text = "MT5 status:";
            // 
            // tsStatus
            // 
            this.tsStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsStatus.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.status_disconnected;
            this.tsStatus.Name = "tsStatus";
            this.tsStatus.Size = new System.Drawing.Size(62, 20);
            this.tsStatus.Text = "Status:";
            // 
            // tsServerName
            // 
            this.tsServerName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsServerName.Name = "tsServerName";
            this.tsServerName.Size = new System.Drawing.Size(46, 20);
            this.tsServerName.Text = "Server:";
            // 
            // tsConnectedTime
            // 
            this.tsConnectedTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.tsConnectedTime.Name = "tsConnectedTime";
            this.tsConnectedTime.Size = new System.Drawing.Size(988, 20);
            this.tsConnectedTime.Spring = true;
            this.tsConnectedTime.Text = "Time";
            this.tsConnectedTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsServerTime
            // 
            this.tsServerTime.Name = "tsServerTime";
            this.tsServerTime.Size = new System.Drawing.Size(69, 20);
            this.tsServerTime.Text = "Server time:";
            // 
            // connectionTimer
            // 
            this.connectionTimer.Interval = 1000;
            this.connectionTimer.Tick += new System.EventHandler(this.connectionTimer_Tick);
            // 
            // categoriesTreeView
            // 
            this.categoriesTreeView.Cursor = System.Windows.Forms.Cursors.Default;
            this.categoriesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.categoriesTreeView.HideSelection = false;
            this.categoriesTreeView.HotTracking = true;
            this.categoriesTreeView.ImageIndex = 0;
            this.categoriesTreeView.ImageList = this.imageList;
            this.categoriesTreeView.Location = new System.Drawing.Point(0, 0);
            this.categoriesTreeView.Name = "categoriesTreeView";
            settingsNode.ImageKey = "settings2.png";
            settingsNode.Name = "settingsNode";
            settingsNode.SelectedImageKey = "settings2.png";
            settingsNode.Text = "Settings";
            symbolsNode.ImageKey = "money_dollar.png";
            symbolsNode.Name = "symbolsNode";
            symbolsNode.SelectedImageKey = "money_dollar.png";
            symbolsNode.Text = "Symbols";
            lpConnectionsNode.ImageKey = "database_connect.png";
            lpConnectionsNode.Name = "lpConnectionsNode";
            lpConnectionsNode.SelectedImageKey = "database_connect.png";
            lpConnectionsNode.Text = "LP Connections";
            lpAggregatorsNode.ImageKey = "database_link.png";
            lpAggregatorsNode.Name = "lpAggregatorsNode";
            lpAggregatorsNode.SelectedImageKey = "database_link.png";
            lpAggregatorsNode.Text = "LP Aggregators";
            executionRoutingsNode.ImageKey = "arrow_branch_bgr.png";
            executionRoutingsNode.Name = "executionRoutingsNode";
            executionRoutingsNode.SelectedImageKey = "arrow_branch_bgr.png";
            executionRoutingsNode.Text = "Execution Routings";
            bbooksControlNode.Name = "bbooksControlNode";
            bbooksControlNode.Text = "B-Books Control";
            ordersControlProfilesNode.ImageKey = "profile.png";
            ordersControlProfilesNode.Name = "ordersControlProfilesNode";
            ordersControlProfilesNode.SelectedImageKey = "profile.png";
            ordersControlProfilesNode.Text = "Profiles";
            ordersControlNode.ImageKey = "order_192.png";
            ordersControlNode.Name = "ordersControlNode";
            ordersControlNode.SelectedImageKey = "order_192.png";
            ordersControlNode.Text = "Orders Control";
            riskManagementNode.ImageKey = "asterisk_orange.png";
            riskManagementNode.Name = "riskManagementNode";
            riskManagementNode.SelectedImageKey = "asterisk_orange.png";
            riskManagementNode.Text = "Risk Management";
            lpMonitoringNode.ImageKey = "activity_monitor.png";
            lpMonitoringNode.Name = "lpMonitoringNode";
            lpMonitoringNode.SelectedImageKey = "activity_monitor.png";
            lpMonitoringNode.Text = "LP Monitoring";
            exposureMonitorNode.ImageKey = "report.png";
            exposureMonitorNode.Name = "exposureMonitorNode";
            exposureMonitorNode.SelectedImageKey = "report.png";
            exposureMonitorNode.Text = "Exposure Monitor";
            tradeHistoryNode.ImageKey = "history.png";
            tradeHistoryNode.Name = "tradeHistoryNode";
            tradeHistoryNode.SelectedImageKey = "history.png";
            tradeHistoryNode.Text = "Trade History";
            fixLogNode.ImageKey = "text.png";
            fixLogNode.Name = "fixLogNode";
            fixLogNode.SelectedImageKey = "text.png";
            fixLogNode.Text = "Fix Log";
            riskManagementLogNode.ImageKey = "text.png";
            riskManagementLogNode.Name = "riskManagementLogNode";
            riskManagementLogNode.SelectedImageKey = "text.png";
            riskManagementLogNode.Text = "Risk Management Log";
            managersNode.ImageKey = "user.png";
            managersNode.Name = "managers";
            managersNode.SelectedImageKey = "user.png";
            managersNode.Text = "Managers";
            this.categoriesTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            settingsNode,
            symbolsNode,
            lpConnectionsNode,
            lpAggregatorsNode,
            executionRoutingsNode,
            riskManagementNode,
            lpMonitoringNode,
            exposureMonitorNode,
            tradeHistoryNode,
            fixLogNode,
            riskManagementLogNode,
            managersNode});
            this.categoriesTreeView.SelectedImageIndex = 0;
            this.categoriesTreeView.ShowLines = false;
            this.categoriesTreeView.ShowPlusMinus = false;
            this.categoriesTreeView.Size = new System.Drawing.Size(185, 607);
            this.categoriesTreeView.TabIndex = 2;
            this.categoriesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.categoriesTreeView_AfterSelect);
            this.categoriesTreeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.categoriesTreeView_MouseMove);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "tick_small_circle.png");
            this.imageList.Images.SetKeyName(1, "settings2.png");
            this.imageList.Images.SetKeyName(2, "database_connect.png");
            this.imageList.Images.SetKeyName(3, "database_link.png");
            this.imageList.Images.SetKeyName(4, "money_dollar.png");
            this.imageList.Images.SetKeyName(5, "report.png");
            this.imageList.Images.SetKeyName(6, "history.png");
            this.imageList.Images.SetKeyName(7, "text.png");
            this.imageList.Images.SetKeyName(8, "arrow_branch_bgr.png");
            this.imageList.Images.SetKeyName(9, "activity_monitor.png");
            this.imageList.Images.SetKeyName(10, "asterisk_orange.png");
            this.imageList.Images.SetKeyName(11, "order_192.png");
            this.imageList.Images.SetKeyName(12, "profile.png");
            this.imageList.Images.SetKeyName(13, "user.png");
            // 
            // mainToolStrip
            // 
            this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConnect,
            this.btnDisconnect,
            this.tsSeparatorBefore,
            this.tsSeparatorAfter,
            this.btnAbout});
            this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
            this.mainToolStrip.Name = "mainToolStrip";
            this.mainToolStrip.Size = new System.Drawing.Size(1264, 25);
            this.mainToolStrip.TabIndex = 3;
            this.mainToolStrip.Text = "toolStrip1";
            // 
            // btnConnect
            // 
            this.btnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnConnect.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.connect;
            this.btnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(23, 22);
            this.btnConnect.Text = "Connect...";
            this.btnConnect.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDisconnect.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.disconnect;
            this.btnDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(23, 22);
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            // 
            // tsSeparatorBefore
            // 
            this.tsSeparatorBefore.Name = "tsSeparatorBefore";
            this.tsSeparatorBefore.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSeparatorAfter
            // 
            this.tsSeparatorAfter.Name = "tsSeparatorAfter";
            this.tsSeparatorAfter.Size = new System.Drawing.Size(6, 25);
            // 
            // btnAbout
            // 
            this.btnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnAbout.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.application;
            this.btnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(23, 22);
            this.btnAbout.Text = "About...";
            this.btnAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 49);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.categoriesTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.managersView);
            this.splitContainer1.Panel2.Controls.Add(this.ordersControlView);
            this.splitContainer1.Panel2.Controls.Add(this.ordersControlProfilesView);
            this.splitContainer1.Panel2.Controls.Add(this.riskManagementLogView);
            this.splitContainer1.Panel2.Controls.Add(this.riskManagementView);
            this.splitContainer1.Panel2.Controls.Add(this.bbooksControlView);
            this.splitContainer1.Panel2.Controls.Add(this.lpMonitoringView);
            this.splitContainer1.Panel2.Controls.Add(this.exposureView);
            this.splitContainer1.Panel2.Controls.Add(this.fixLogView);
            this.splitContainer1.Panel2.Controls.Add(this.tradeHistoryView);
            this.splitContainer1.Panel2.Controls.Add(this.settingsView);
            this.splitContainer1.Panel2.Controls.Add(this.executionRoutingsView);
            this.splitContainer1.Panel2.Controls.Add(this.lpConnectionsView);
            this.splitContainer1.Panel2.Controls.Add(this.lpAggregatorsView);
            this.splitContainer1.Panel2.Controls.Add(this.symbolsView);
            this.splitContainer1.Size = new System.Drawing.Size(1264, 607);
            this.splitContainer1.SplitterDistance = 185;
            this.splitContainer1.TabIndex = 9;
            // 
            // managersView
            // 
            this.managersView.AutoResizeGridColumns = true;
            this.managersView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.managersView.Enabled = false;
            this.managersView.Header = "Header";
            this.managersView.Location = new System.Drawing.Point(0, 0);
            this.managersView.Name = "managersView";
            this.managersView.Node = null;
            this.managersView.Size = new System.Drawing.Size(1075, 607);
            this.managersView.TabIndex = 18;
            // 
            // ordersControlView
            // 
            this.ordersControlView.AutoResizeGridColumns = true;
            this.ordersControlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordersControlView.Enabled = false;
            this.ordersControlView.Header = "Header";
            this.ordersControlView.Location = new System.Drawing.Point(0, 0);
            this.ordersControlView.Name = "ordersControlView";
            this.ordersControlView.Node = null;
            this.ordersControlView.Size = new System.Drawing.Size(1075, 607);
            this.ordersControlView.TabIndex = 17;
            // 
            // ordersControlProfilesView
            // 
            this.ordersControlProfilesView.AutoResizeGridColumns = true;
            this.ordersControlProfilesView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ordersControlProfilesView.Enabled = false;
            this.ordersControlProfilesView.Header = "Header";
            this.ordersControlProfilesView.Location = new System.Drawing.Point(0, 0);
            this.ordersControlProfilesView.Name = "ordersControlProfilesView";
            this.ordersControlProfilesView.Node = null;
            this.ordersControlProfilesView.Size = new System.Drawing.Size(1075, 607);
            this.ordersControlProfilesView.TabIndex = 16;
            // 
            // riskManagementLogView
            // 
            this.riskManagementLogView.AutoResizeGridColumns = true;
            this.riskManagementLogView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.riskManagementLogView.Enabled = false;
            this.riskManagementLogView.Header = "Header";
            this.riskManagementLogView.Location = new System.Drawing.Point(0, 0);
            this.riskManagementLogView.Name = "riskManagementLogView";
            this.riskManagementLogView.Node = null;
            this.riskManagementLogView.Size = new System.Drawing.Size(1075, 607);
            this.riskManagementLogView.TabIndex = 15;
            // 
            // riskManagementView
            // 
            this.riskManagementView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.riskManagementView.Enabled = false;
            this.riskManagementView.Header = "Header";
            this.riskManagementView.Location = new System.Drawing.Point(0, 0);
            this.riskManagementView.Name = "riskManagementView";
            this.riskManagementView.Node = null;
            this.riskManagementView.Size = new System.Drawing.Size(1075, 607);
            this.riskManagementView.TabIndex = 14;
            // 
            // bbooksControlView
            // 
            this.bbooksControlView.AutoResizeGridColumns = true;
            this.bbooksControlView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bbooksControlView.Enabled = false;
            this.bbooksControlView.Header = "Header";
            this.bbooksControlView.Location = new System.Drawing.Point(0, 0);
            this.bbooksControlView.Name = "bbooksControlView";
            this.bbooksControlView.Node = null;
            this.bbooksControlView.Size = new System.Drawing.Size(1075, 607);
            this.bbooksControlView.TabIndex = 13;
            // 
            // lpMonitoringView
            // 
            this.lpMonitoringView.AutoResizeGridColumns = true;
            this.lpMonitoringView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpMonitoringView.Enabled = false;
            this.lpMonitoringView.Header = "Header";
            this.lpMonitoringView.Location = new System.Drawing.Point(0, 0);
            this.lpMonitoringView.Name = "lpMonitoringView";
            this.lpMonitoringView.Node = null;
            this.lpMonitoringView.Size = new System.Drawing.Size(1075, 607);
            this.lpMonitoringView.TabIndex = 12;
            // 
            // exposureView
            // 
            this.exposureView.AutoResizeGridColumns = true;
            this.exposureView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exposureView.Enabled = false;
            this.exposureView.Header = "Header";
            this.exposureView.Location = new System.Drawing.Point(0, 0);
            this.exposureView.Name = "exposureView";
            this.exposureView.Node = null;
            this.exposureView.Size = new System.Drawing.Size(1075, 607);
            this.exposureView.TabIndex = 11;
            // 
            // fixLogView
            // 
            this.fixLogView.AutoResizeGridColumns = true;
            this.fixLogView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fixLogView.Enabled = false;
            this.fixLogView.Header = "Header";
            this.fixLogView.Location = new System.Drawing.Point(0, 0);
            this.fixLogView.Name = "fixLogView";
            this.fixLogView.Node = null;
            this.fixLogView.Size = new System.Drawing.Size(1075, 607);
            this.fixLogView.TabIndex = 10;
            // 
            // tradeHistoryView
            // 
            this.tradeHistoryView.AutoResizeGridColumns = true;
            this.tradeHistoryView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradeHistoryView.Enabled = false;
            this.tradeHistoryView.Header = "Header";
            this.tradeHistoryView.Location = new System.Drawing.Point(0, 0);
            this.tradeHistoryView.Name = "tradeHistoryView";
            this.tradeHistoryView.Node = null;
            this.tradeHistoryView.Size = new System.Drawing.Size(1075, 607);
            this.tradeHistoryView.TabIndex = 9;
            // 
            // settingsView
            // 
            this.settingsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsView.Enabled = false;
            this.settingsView.Header = "Header";
            this.settingsView.Location = new System.Drawing.Point(0, 0);
            this.settingsView.MinimumSize = new System.Drawing.Size(595, 170);
            this.settingsView.Name = "settingsView";
            this.settingsView.Node = null;
            this.settingsView.Size = new System.Drawing.Size(1075, 607);
            this.settingsView.TabIndex = 4;
            // 
            // executionRoutingsView
            // 
            this.executionRoutingsView.AutoResizeGridColumns = true;
            this.executionRoutingsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.executionRoutingsView.Enabled = false;
            this.executionRoutingsView.Header = "Header";
            this.executionRoutingsView.Location = new System.Drawing.Point(0, 0);
            this.executionRoutingsView.Name = "executionRoutingsView";
            this.executionRoutingsView.Node = null;
            this.executionRoutingsView.Size = new System.Drawing.Size(1075, 607);
            this.executionRoutingsView.TabIndex = 8;
            // 
            // lpConnectionsView
            // 
            this.lpConnectionsView.AutoResizeGridColumns = true;
            this.lpConnectionsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpConnectionsView.Enabled = false;
            this.lpConnectionsView.Header = "Header";
            this.lpConnectionsView.Location = new System.Drawing.Point(0, 0);
            this.lpConnectionsView.Name = "lpConnectionsView";
            this.lpConnectionsView.Node = null;
            this.lpConnectionsView.Size = new System.Drawing.Size(1075, 607);
            this.lpConnectionsView.TabIndex = 5;
            // 
            // lpAggregatorsView
            // 
            this.lpAggregatorsView.AutoResizeGridColumns = true;
            this.lpAggregatorsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpAggregatorsView.Enabled = false;
            this.lpAggregatorsView.Header = "Header";
            this.lpAggregatorsView.Location = new System.Drawing.Point(0, 0);
            this.lpAggregatorsView.Name = "lpAggregatorsView";
            this.lpAggregatorsView.Node = null;
            this.lpAggregatorsView.Size = new System.Drawing.Size(1075, 607);
            this.lpAggregatorsView.TabIndex = 6;
            // 
            // symbolsView
            // 
            this.symbolsView.AutoResizeGridColumns = true;
            this.symbolsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.symbolsView.Enabled = false;
            this.symbolsView.Header = "Header";
            this.symbolsView.Location = new System.Drawing.Point(0, 0);
            this.symbolsView.Name = "symbolsView";
            this.symbolsView.Node = null;
            this.symbolsView.Size = new System.Drawing.Size(1075, 607);
            this.symbolsView.TabIndex = 7;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 681);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.mainToolStrip);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.Text = "MT5 Bridge Manager";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainToolStrip.ResumeLayout(false);
            this.mainToolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem serverToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel tsStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsServerName;
        private System.Windows.Forms.ToolStripStatusLabel tsConnectedTime;
        private System.Windows.Forms.ToolStripStatusLabel tsServerTime;
        private System.Windows.Forms.Timer connectionTimer;
        private System.Windows.Forms.TreeView categoriesTreeView;
        private System.Windows.Forms.ToolStrip mainToolStrip;
        private BELRADOR.MT5Bridge.Manager.Views.SettingsView settingsView;
        private BELRADOR.MT5Bridge.Manager.Views.LPConnectionsView lpConnectionsView;
        private BELRADOR.MT5Bridge.Manager.Views.LPAggregatorsView lpAggregatorsView;
        private BELRADOR.MT5Bridge.Manager.Views.SymbolsView symbolsView;
        private BELRADOR.MT5Bridge.Manager.Views.ExecutionRoutingsView executionRoutingsView;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton btnConnect;
        private System.Windows.Forms.ToolStripButton btnDisconnect;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorBefore;
        private System.Windows.Forms.ToolStripSeparator tsSeparatorAfter;
        private System.Windows.Forms.ToolStripButton btnAbout;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private BELRADOR.MT5Bridge.Manager.Views.TradeHistoryView tradeHistoryView;
        private BELRADOR.MT5Bridge.Manager.Views.FixLogView fixLogView;
        private System.Windows.Forms.ImageList imageList;
        private BELRADOR.MT5Bridge.Manager.Views.ExposureView exposureView;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportConfigMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importConfigMenuItem;
        private BELRADOR.MT5Bridge.Manager.Views.LPMonitoringView lpMonitoringView;
        private BELRADOR.MT5Bridge.Manager.Views.BbooksControlView bbooksControlView;
        private BELRADOR.MT5Bridge.Manager.Views.RiskManagementView riskManagementView;
        private BELRADOR.MT5Bridge.Manager.Views.RiskManagementLogView riskManagementLogView;
        private BELRADOR.MT5Bridge.Manager.Views.OrdersControlProfilesView ordersControlProfilesView;
        private BELRADOR.MT5Bridge.Manager.Views.OrdersControlView ordersControlView;
        private System.Windows.Forms.ToolStripStatusLabel tsMT5Status;
        private BELRADOR.MT5Bridge.Manager.Views.ManagersView managersView;
    }
}
