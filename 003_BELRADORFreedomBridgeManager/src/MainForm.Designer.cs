namespace BELRADOR.FreedomBridge.Manager
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.TreeNode settingsTreeNode = new System.Windows.Forms.TreeNode("Settings", 22, 22);
      System.Windows.Forms.TreeNode lpConnectionsTreeNode = new System.Windows.Forms.TreeNode("LP Connections", 12, 12);
      System.Windows.Forms.TreeNode lpAggregationsTreeNode = new System.Windows.Forms.TreeNode("LP Aggregations", 17, 17);
      System.Windows.Forms.TreeNode symbolsTreeNode = new System.Windows.Forms.TreeNode("Symbols", 19, 19);
      System.Windows.Forms.TreeNode executionRoutingTreeNode = new System.Windows.Forms.TreeNode("Execution Routing", 16, 16);
      System.Windows.Forms.TreeNode bbooksControlTreeNode = new System.Windows.Forms.TreeNode("B-Books Control", 11, 11);
      System.Windows.Forms.TreeNode profilesTreeNode = new System.Windows.Forms.TreeNode("Profiles");
      System.Windows.Forms.TreeNode ordersControlTreeNode = new System.Windows.Forms.TreeNode("Orders Control", 11, 11, new System.Windows.Forms.TreeNode[] {
            profilesTreeNode});
      System.Windows.Forms.TreeNode riskManagementTreeNode = new System.Windows.Forms.TreeNode("Risk Management", 11, 11, new System.Windows.Forms.TreeNode[] {
            bbooksControlTreeNode,
            ordersControlTreeNode});
      System.Windows.Forms.TreeNode lpMonitoringTreeNode = new System.Windows.Forms.TreeNode("LP Monitoring", 0, 0);
      System.Windows.Forms.TreeNode additionalProcessingTreeNode = new System.Windows.Forms.TreeNode("Additional Processing", 25, 25);
      System.Windows.Forms.TreeNode exposureMonitorTreeNode = new System.Windows.Forms.TreeNode("Exposure Monitor", 20, 20);
      System.Windows.Forms.TreeNode reconciliationTreeNode = new System.Windows.Forms.TreeNode("Reconciliation", 20, 20);
      System.Windows.Forms.TreeNode tradeHistoryTreeNode = new System.Windows.Forms.TreeNode("Trade History", 21, 21);
      System.Windows.Forms.TreeNode fixLogTreeNode = new System.Windows.Forms.TreeNode("FIX Log", 7, 7);
      System.Windows.Forms.TreeNode riskManagementLogTreeNode = new System.Windows.Forms.TreeNode("Risk Management Log", 7, 7);
      System.Windows.Forms.TreeNode reconciliationLogTreeNode = new System.Windows.Forms.TreeNode("Reconciliation Log", 7, 7);
      System.Windows.Forms.TreeNode tradeCopierTreeNode = new System.Windows.Forms.TreeNode("Trade Copier", 24, 24);
      System.Windows.Forms.TreeNode virtualBanksTreeNode = new System.Windows.Forms.TreeNode("Virtual Banks", 14, 14);
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
      this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.applyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.applyAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.edotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.addMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
      this.moveUpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.moveDownMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
      this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.findNextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.refreshMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
      this.enabledMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
      this.autoresizeColumnsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.importOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.addContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.editContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
      this.moveUpContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.moveDownContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.findContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.findNextContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.refreshContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
      this.enabledContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
      this.autoresizeColumnsContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
      this.tsStatus = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsServerName = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsConnectedTime = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsServerTime = new System.Windows.Forms.ToolStripStatusLabel();
      this.mainToolStrip = new System.Windows.Forms.ToolStrip();
      this.btnConnect = new System.Windows.Forms.ToolStripButton();
      this.btnDisconnect = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.btnApply = new System.Windows.Forms.ToolStripButton();
      this.btnApplyAll = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.btnAdd = new System.Windows.Forms.ToolStripButton();
      this.btnEdit = new System.Windows.Forms.ToolStripButton();
      this.btnCopy = new System.Windows.Forms.ToolStripButton();
      this.btnDelete = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
      this.btnMoveUp = new System.Windows.Forms.ToolStripButton();
      this.btnMoveDown = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.btnFind = new System.Windows.Forms.ToolStripButton();
      this.btnFindNext = new System.Windows.Forms.ToolStripButton();
      this.btnRefresh = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.btnAbout = new System.Windows.Forms.ToolStripButton();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.categoriesTreeView = new System.Windows.Forms.TreeView();
      this.imageList = new System.Windows.Forms.ImageList(this.components);
      this.tradeCopierView = new BELRADOR.FreedomBridge.Manager.Views.TradeCopierView();
      this.riskManagementView = new BELRADOR.FreedomBridge.Manager.Views.RiskManagementView();
      this.ordersControlProfilesView = new BELRADOR.FreedomBridge.Manager.Views.OrdersControlProfilesView();
      this.ordersControlView = new BELRADOR.FreedomBridge.Manager.Views.OrdersControlView();
      this.bbooksControlView = new BELRADOR.FreedomBridge.Manager.Views.BbooksControlView();
      this.reconciliationLogView = new BELRADOR.FreedomBridge.Manager.Views.ReconciliationLogView();
      this.fixLogView = new BELRADOR.FreedomBridge.Manager.Views.FixLogView();
      this.lpMonitoringView = new BELRADOR.FreedomBridge.Manager.Views.LPMonitoringView();
      this.riskManagementLogView = new BELRADOR.FreedomBridge.Manager.Views.RiskManagementLogView();
      this.tradeHistoryView = new BELRADOR.FreedomBridge.Manager.Views.TradeHistoryView();
      this.reconciliationView = new BELRADOR.FreedomBridge.Manager.Views.ReconciliationView();
      this.exposureMonitorView = new BELRADOR.FreedomBridge.Manager.Views.ExposureMonitorView();
      this.executionRoutingView = new BELRADOR.FreedomBridge.Manager.Views.ExecutionRoutingView();
      this.symbolsView = new BELRADOR.FreedomBridge.Manager.Views.SymbolsView();
      this.lpAggregationsView = new BELRADOR.FreedomBridge.Manager.Views.LPAggregationsView();
      this.lpConnectionsView = new BELRADOR.FreedomBridge.Manager.Views.LPConnectionsView();
      this.settingsView = new BELRADOR.FreedomBridge.Manager.Views.SettingsView();
      this.additionalProcessingView = new BELRADOR.FreedomBridge.Manager.Views.AdditionalProcessingView();
      this.connectionTimer = new System.Windows.Forms.Timer(this.components);
      this.mainMenuStrip.SuspendLayout();
      this.contextMenu.SuspendLayout();
      this.mainStatusStrip.SuspendLayout();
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
            this.fileToolStripMenuItem,
            this.edotToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
      this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
      this.mainMenuStrip.Name = "mainMenuStrip";
      this.mainMenuStrip.Size = new System.Drawing.Size(1264, 24);
      this.mainMenuStrip.TabIndex = 0;
      this.mainMenuStrip.Text = "menuStrip1";
      // 
      // fileToolStripMenuItem
      // 
      this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.toolStripMenuItem1,
            this.applyToolStripMenuItem,
            this.applyAllToolStripMenuItem,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
      this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
      this.fileToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
      this.fileToolStripMenuItem.Text = "Server";
      // 
      // connectToolStripMenuItem
      // 
      this.connectToolStripMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.connect;
      this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
      this.connectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.connectToolStripMenuItem.Text = "Connect...";
      this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
      // 
      // disconnectToolStripMenuItem
      // 
      this.disconnectToolStripMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.disconnect;
      this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
      this.disconnectToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.disconnectToolStripMenuItem.Text = "Disconnect";
      this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
      // 
      // restartToolStripMenuItem
      // 
      this.restartToolStripMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.restart;
      this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
      this.restartToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.restartToolStripMenuItem.Text = "Restart";
      this.restartToolStripMenuItem.Click += new System.EventHandler(this.restartToolStripMenuItem_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(130, 6);
      // 
      // applyToolStripMenuItem
      // 
      this.applyToolStripMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.save;
      this.applyToolStripMenuItem.Name = "applyToolStripMenuItem";
      this.applyToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.applyToolStripMenuItem.Text = "Apply";
      this.applyToolStripMenuItem.Visible = false;
      this.applyToolStripMenuItem.Click += new System.EventHandler(this.applyToolStripMenuItem_Click);
      // 
      // applyAllToolStripMenuItem
      // 
      this.applyAllToolStripMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.saveall;
      this.applyAllToolStripMenuItem.Name = "applyAllToolStripMenuItem";
      this.applyAllToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.applyAllToolStripMenuItem.Text = "Apply All";
      this.applyAllToolStripMenuItem.Visible = false;
      this.applyAllToolStripMenuItem.Click += new System.EventHandler(this.applyAllToolStripMenuItem_Click);
      // 
      // importToolStripMenuItem
      // 
      this.importToolStripMenuItem.Name = "importToolStripMenuItem";
      this.importToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.importToolStripMenuItem.Text = "Import";
      this.importToolStripMenuItem.Visible = false;
      // 
      // exportToolStripMenuItem
      // 
      this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
      this.exportToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.exportToolStripMenuItem.Text = "Export";
      this.exportToolStripMenuItem.Visible = false;
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(130, 6);
      this.toolStripSeparator3.Visible = false;
      // 
      // exitToolStripMenuItem
      // 
      this.exitToolStripMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.door_open;
      this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
      this.exitToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
      this.exitToolStripMenuItem.Text = "Exit";
      this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
      // 
      // edotToolStripMenuItem
      // 
      this.edotToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMenuItem,
            this.editMenuItem,
            this.copyMenuItem,
            this.deleteMenuItem,
            this.toolStripSeparator11,
            this.moveUpMenuItem,
            this.moveDownMenuItem,
            this.toolStripSeparator12,
            this.findMenuItem,
            this.findNextMenuItem,
            this.refreshMenuItem,
            this.toolStripSeparator13,
            this.enabledMenuItem,
            this.toolStripSeparator14,
            this.autoresizeColumnsMenuItem});
      this.edotToolStripMenuItem.Name = "edotToolStripMenuItem";
      this.edotToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
      this.edotToolStripMenuItem.Text = "Edit";
      // 
      // addMenuItem
      // 
      this.addMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.add;
      this.addMenuItem.Name = "addMenuItem";
      this.addMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
      this.addMenuItem.Size = new System.Drawing.Size(178, 22);
      this.addMenuItem.Text = "Add...";
      this.addMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
      // 
      // editMenuItem
      // 
      this.editMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.pencil;
      this.editMenuItem.Name = "editMenuItem";
      this.editMenuItem.ShortcutKeyDisplayString = "Enter";
      this.editMenuItem.Size = new System.Drawing.Size(178, 22);
      this.editMenuItem.Text = "Edit...";
      this.editMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
      // 
      // copyMenuItem
      // 
      this.copyMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.copy;
      this.copyMenuItem.Name = "copyMenuItem";
      this.copyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Insert)));
      this.copyMenuItem.Size = new System.Drawing.Size(178, 22);
      this.copyMenuItem.Text = "Copy...";
      this.copyMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
      // 
      // deleteMenuItem
      // 
      this.deleteMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.delete;
      this.deleteMenuItem.Name = "deleteMenuItem";
      this.deleteMenuItem.ShortcutKeyDisplayString = "Del";
      this.deleteMenuItem.Size = new System.Drawing.Size(178, 22);
      this.deleteMenuItem.Text = "Delete...";
      this.deleteMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // toolStripSeparator11
      // 
      this.toolStripSeparator11.Name = "toolStripSeparator11";
      this.toolStripSeparator11.Size = new System.Drawing.Size(175, 6);
      // 
      // moveUpMenuItem
      // 
      this.moveUpMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.up;
      this.moveUpMenuItem.Name = "moveUpMenuItem";
      this.moveUpMenuItem.Size = new System.Drawing.Size(178, 22);
      this.moveUpMenuItem.Text = "Move Up";
      this.moveUpMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
      // 
      // moveDownMenuItem
      // 
      this.moveDownMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.down;
      this.moveDownMenuItem.Name = "moveDownMenuItem";
      this.moveDownMenuItem.Size = new System.Drawing.Size(178, 22);
      this.moveDownMenuItem.Text = "Move Down";
      this.moveDownMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
      // 
      // toolStripSeparator12
      // 
      this.toolStripSeparator12.Name = "toolStripSeparator12";
      this.toolStripSeparator12.Size = new System.Drawing.Size(175, 6);
      // 
      // findMenuItem
      // 
      this.findMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.find;
      this.findMenuItem.Name = "findMenuItem";
      this.findMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
      this.findMenuItem.Size = new System.Drawing.Size(178, 22);
      this.findMenuItem.Text = "Find...";
      this.findMenuItem.Click += new System.EventHandler(this.findMenuItem_Click);
      // 
      // findNextMenuItem
      // 
      this.findNextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.find_next;
      this.findNextMenuItem.Name = "findNextMenuItem";
      this.findNextMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
      this.findNextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.findNextMenuItem.Text = "Find Next";
      this.findNextMenuItem.Click += new System.EventHandler(this.findNextMenuItem_Click);
      // 
      // refreshMenuItem
      // 
      this.refreshMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.refresh;
      this.refreshMenuItem.Name = "refreshMenuItem";
      this.refreshMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.refreshMenuItem.Size = new System.Drawing.Size(178, 22);
      this.refreshMenuItem.Text = "Refresh";
      this.refreshMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
      // 
      // toolStripSeparator13
      // 
      this.toolStripSeparator13.Name = "toolStripSeparator13";
      this.toolStripSeparator13.Size = new System.Drawing.Size(175, 6);
      // 
      // enabledMenuItem
      // 
      this.enabledMenuItem.Name = "enabledMenuItem";
      this.enabledMenuItem.Size = new System.Drawing.Size(178, 22);
      this.enabledMenuItem.Text = "Enabled";
      this.enabledMenuItem.Click += new System.EventHandler(this.enabledToolStripMenuItem_Click);
      // 
      // toolStripSeparator14
      // 
      this.toolStripSeparator14.Name = "toolStripSeparator14";
      this.toolStripSeparator14.Size = new System.Drawing.Size(175, 6);
      // 
      // autoresizeColumnsMenuItem
      // 
      this.autoresizeColumnsMenuItem.Name = "autoresizeColumnsMenuItem";
      this.autoresizeColumnsMenuItem.Size = new System.Drawing.Size(178, 22);
      this.autoresizeColumnsMenuItem.Text = "Autoresize columns";
      this.autoresizeColumnsMenuItem.Click += new System.EventHandler(this.autoresizeColumnsToolStripMenuItem_Click);
      // 
      // toolsToolStripMenuItem
      // 
      this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.importOrdersToolStripMenuItem});
      this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
      this.toolsToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
      this.toolsToolStripMenuItem.Text = "Tools";
      // 
      // importOrdersToolStripMenuItem
      // 
      this.importOrdersToolStripMenuItem.Name = "importOrdersToolStripMenuItem";
      this.importOrdersToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
      this.importOrdersToolStripMenuItem.Text = "Import orders...";
      this.importOrdersToolStripMenuItem.Click += new System.EventHandler(this.importOrdersToolStripMenuItem_Click);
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
      this.aboutToolStripMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.application;
      this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      this.aboutToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
      this.aboutToolStripMenuItem.Text = "About...";
      this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Clicked);
      // 
      // contextMenu
      // 
      this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addContextMenuItem,
            this.editContextMenuItem,
            this.copyContextMenuItem,
            this.deleteContextMenuItem,
            this.toolStripSeparator8,
            this.moveUpContextMenuItem,
            this.moveDownContextMenuItem,
            this.toolStripSeparator5,
            this.findContextMenuItem,
            this.findNextContextMenuItem,
            this.refreshContextMenuItem,
            this.toolStripSeparator10,
            this.enabledContextMenuItem,
            this.toolStripSeparator7,
            this.autoresizeColumnsContextMenuItem});
      this.contextMenu.Name = "contextMenu";
      this.contextMenu.Size = new System.Drawing.Size(179, 270);
      // 
      // addContextMenuItem
      // 
      this.addContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.add;
      this.addContextMenuItem.Name = "addContextMenuItem";
      this.addContextMenuItem.ShortcutKeyDisplayString = "";
      this.addContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.addContextMenuItem.Text = "Add...";
      this.addContextMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
      // 
      // editContextMenuItem
      // 
      this.editContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.pencil;
      this.editContextMenuItem.Name = "editContextMenuItem";
      this.editContextMenuItem.ShortcutKeyDisplayString = "";
      this.editContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.editContextMenuItem.Text = "Edit...";
      this.editContextMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
      // 
      // copyContextMenuItem
      // 
      this.copyContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.copy;
      this.copyContextMenuItem.Name = "copyContextMenuItem";
      this.copyContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.copyContextMenuItem.Text = "Copy...";
      this.copyContextMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
      // 
      // deleteContextMenuItem
      // 
      this.deleteContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.delete;
      this.deleteContextMenuItem.Name = "deleteContextMenuItem";
      this.deleteContextMenuItem.ShortcutKeyDisplayString = "";
      this.deleteContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.deleteContextMenuItem.Text = "Delete";
      this.deleteContextMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // toolStripSeparator8
      // 
      this.toolStripSeparator8.Name = "toolStripSeparator8";
      this.toolStripSeparator8.Size = new System.Drawing.Size(175, 6);
      // 
      // moveUpContextMenuItem
      // 
      this.moveUpContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.up;
      this.moveUpContextMenuItem.Name = "moveUpContextMenuItem";
      this.moveUpContextMenuItem.ShortcutKeyDisplayString = "";
      this.moveUpContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.moveUpContextMenuItem.Text = "Move Up";
      this.moveUpContextMenuItem.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
      // 
      // moveDownContextMenuItem
      // 
      this.moveDownContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.down;
      this.moveDownContextMenuItem.Name = "moveDownContextMenuItem";
      this.moveDownContextMenuItem.ShortcutKeyDisplayString = "";
      this.moveDownContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.moveDownContextMenuItem.Text = "Move Down";
      this.moveDownContextMenuItem.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(175, 6);
      // 
      // findContextMenuItem
      // 
      this.findContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.find;
      this.findContextMenuItem.Name = "findContextMenuItem";
      this.findContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.findContextMenuItem.Text = "Find...";
      this.findContextMenuItem.Click += new System.EventHandler(this.findMenuItem_Click);
      // 
      // findNextContextMenuItem
      // 
      this.findNextContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.find_next;
      this.findNextContextMenuItem.Name = "findNextContextMenuItem";
      this.findNextContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.findNextContextMenuItem.Text = "Find Next";
      this.findNextContextMenuItem.Click += new System.EventHandler(this.findNextMenuItem_Click);
      // 
      // refreshContextMenuItem
      // 
      this.refreshContextMenuItem.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.refresh;
      this.refreshContextMenuItem.Name = "refreshContextMenuItem";
      this.refreshContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.refreshContextMenuItem.Text = "Refresh";
      this.refreshContextMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
      // 
      // toolStripSeparator10
      // 
      this.toolStripSeparator10.Name = "toolStripSeparator10";
      this.toolStripSeparator10.Size = new System.Drawing.Size(175, 6);
      // 
      // enabledContextMenuItem
      // 
      this.enabledContextMenuItem.Name = "enabledContextMenuItem";
      this.enabledContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.enabledContextMenuItem.Text = "Enabled";
      this.enabledContextMenuItem.Click += new System.EventHandler(this.enabledToolStripMenuItem_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(175, 6);
      // 
      // autoresizeColumnsContextMenuItem
      // 
      this.autoresizeColumnsContextMenuItem.Name = "autoresizeColumnsContextMenuItem";
      this.autoresizeColumnsContextMenuItem.Size = new System.Drawing.Size(178, 22);
      this.autoresizeColumnsContextMenuItem.Text = "Autoresize columns";
      this.autoresizeColumnsContextMenuItem.Click += new System.EventHandler(this.autoresizeColumnsToolStripMenuItem_Click);
      // 
      // mainStatusStrip
      // 
      this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsStatus,
            this.tsServerName,
            this.tsConnectedTime,
            this.tsServerTime});
      this.mainStatusStrip.Location = new System.Drawing.Point(0, 657);
      this.mainStatusStrip.Name = "mainStatusStrip";
      this.mainStatusStrip.Size = new System.Drawing.Size(1264, 24);
      this.mainStatusStrip.TabIndex = 1;
      // 
      // tsStatus
      // 
      this.tsStatus.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.status_disconnected;
      this.tsStatus.Name = "tsStatus";
      this.tsStatus.Size = new System.Drawing.Size(58, 19);
      this.tsStatus.Text = "Status:";
      // 
      // tsServerName
      // 
      this.tsServerName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
      this.tsServerName.Name = "tsServerName";
      this.tsServerName.Size = new System.Drawing.Size(46, 19);
      this.tsServerName.Text = "Server:";
      // 
      // tsConnectedTime
      // 
      this.tsConnectedTime.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
      this.tsConnectedTime.Name = "tsConnectedTime";
      this.tsConnectedTime.Size = new System.Drawing.Size(1076, 19);
      this.tsConnectedTime.Spring = true;
      this.tsConnectedTime.Text = "Time:";
      this.tsConnectedTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tsServerTime
      // 
      this.tsServerTime.Name = "tsServerTime";
      this.tsServerTime.Size = new System.Drawing.Size(69, 19);
      this.tsServerTime.Text = "Server time:";
      // 
      // mainToolStrip
      // 
      this.mainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnConnect,
            this.btnDisconnect,
            this.toolStripSeparator1,
            this.btnApply,
            this.btnApplyAll,
            this.toolStripSeparator4,
            this.btnAdd,
            this.btnEdit,
            this.btnCopy,
            this.btnDelete,
            this.toolStripSeparator9,
            this.btnMoveUp,
            this.btnMoveDown,
            this.toolStripSeparator6,
            this.btnFind,
            this.btnFindNext,
            this.btnRefresh,
            this.toolStripSeparator2,
            this.btnAbout});
      this.mainToolStrip.Location = new System.Drawing.Point(0, 24);
      this.mainToolStrip.Name = "mainToolStrip";
      this.mainToolStrip.Size = new System.Drawing.Size(1264, 25);
      this.mainToolStrip.TabIndex = 2;
      this.mainToolStrip.Text = "toolStrip1";
      // 
      // btnConnect
      // 
      this.btnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnConnect.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.connect;
      this.btnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnConnect.Name = "btnConnect";
      this.btnConnect.Size = new System.Drawing.Size(23, 22);
      this.btnConnect.Text = "Connect...";
      this.btnConnect.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
      // 
      // btnDisconnect
      // 
      this.btnDisconnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDisconnect.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.disconnect;
      this.btnDisconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDisconnect.Name = "btnDisconnect";
      this.btnDisconnect.Size = new System.Drawing.Size(23, 22);
      this.btnDisconnect.Text = "Disconnect";
      this.btnDisconnect.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // btnApply
      // 
      this.btnApply.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnApply.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.save;
      this.btnApply.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnApply.Name = "btnApply";
      this.btnApply.Size = new System.Drawing.Size(23, 22);
      this.btnApply.Text = "Apply";
      this.btnApply.Visible = false;
      this.btnApply.Click += new System.EventHandler(this.applyToolStripMenuItem_Click);
      // 
      // btnApplyAll
      // 
      this.btnApplyAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnApplyAll.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.saveall;
      this.btnApplyAll.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnApplyAll.Name = "btnApplyAll";
      this.btnApplyAll.Size = new System.Drawing.Size(23, 22);
      this.btnApplyAll.Text = "Apply All";
      this.btnApplyAll.Visible = false;
      this.btnApplyAll.Click += new System.EventHandler(this.applyAllToolStripMenuItem_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
      this.toolStripSeparator4.Visible = false;
      // 
      // btnAdd
      // 
      this.btnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnAdd.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.add;
      this.btnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnAdd.Name = "btnAdd";
      this.btnAdd.Size = new System.Drawing.Size(23, 22);
      this.btnAdd.Text = "Add...";
      this.btnAdd.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
      // 
      // btnEdit
      // 
      this.btnEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnEdit.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.pencil;
      this.btnEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size(23, 22);
      this.btnEdit.Text = "Edit...";
      this.btnEdit.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
      // 
      // btnCopy
      // 
      this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnCopy.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.copy;
      this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnCopy.Name = "btnCopy";
      this.btnCopy.Size = new System.Drawing.Size(23, 22);
      this.btnCopy.Text = "Copy...";
      this.btnCopy.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnDelete.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.delete;
      this.btnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(23, 22);
      this.btnDelete.Text = "Delete";
      this.btnDelete.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
      // 
      // toolStripSeparator9
      // 
      this.toolStripSeparator9.Name = "toolStripSeparator9";
      this.toolStripSeparator9.Size = new System.Drawing.Size(6, 25);
      // 
      // btnMoveUp
      // 
      this.btnMoveUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnMoveUp.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.up;
      this.btnMoveUp.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnMoveUp.Name = "btnMoveUp";
      this.btnMoveUp.Size = new System.Drawing.Size(23, 22);
      this.btnMoveUp.Text = "Move Up";
      this.btnMoveUp.Click += new System.EventHandler(this.moveUpToolStripMenuItem_Click);
      // 
      // btnMoveDown
      // 
      this.btnMoveDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnMoveDown.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.down;
      this.btnMoveDown.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnMoveDown.Name = "btnMoveDown";
      this.btnMoveDown.Size = new System.Drawing.Size(23, 22);
      this.btnMoveDown.Text = "Move Down";
      this.btnMoveDown.Click += new System.EventHandler(this.moveDownToolStripMenuItem_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
      // 
      // btnFind
      // 
      this.btnFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnFind.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.find;
      this.btnFind.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnFind.Name = "btnFind";
      this.btnFind.Size = new System.Drawing.Size(23, 22);
      this.btnFind.Text = "Find...";
      this.btnFind.Click += new System.EventHandler(this.findMenuItem_Click);
      // 
      // btnFindNext
      // 
      this.btnFindNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnFindNext.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.find_next;
      this.btnFindNext.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnFindNext.Name = "btnFindNext";
      this.btnFindNext.Size = new System.Drawing.Size(23, 22);
      this.btnFindNext.Text = "Find Next";
      this.btnFindNext.Click += new System.EventHandler(this.findNextMenuItem_Click);
      // 
      // btnRefresh
      // 
      this.btnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnRefresh.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.refresh;
      this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnRefresh.Name = "btnRefresh";
      this.btnRefresh.Size = new System.Drawing.Size(23, 22);
      this.btnRefresh.Text = "Refresh";
      this.btnRefresh.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
      // 
      // btnAbout
      // 
      this.btnAbout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.btnAbout.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.application;
      this.btnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.btnAbout.Name = "btnAbout";
      this.btnAbout.Size = new System.Drawing.Size(23, 22);
      this.btnAbout.Text = "About...";
      this.btnAbout.Click += new System.EventHandler(this.aboutToolStripMenuItem_Clicked);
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
      this.splitContainer1.Panel2.Controls.Add(this.tradeCopierView);
      this.splitContainer1.Panel2.Controls.Add(this.riskManagementView);
      this.splitContainer1.Panel2.Controls.Add(this.ordersControlProfilesView);
      this.splitContainer1.Panel2.Controls.Add(this.ordersControlView);
      this.splitContainer1.Panel2.Controls.Add(this.bbooksControlView);
      this.splitContainer1.Panel2.Controls.Add(this.reconciliationLogView);
      this.splitContainer1.Panel2.Controls.Add(this.fixLogView);
      this.splitContainer1.Panel2.Controls.Add(this.lpMonitoringView);
      this.splitContainer1.Panel2.Controls.Add(this.riskManagementLogView);
      this.splitContainer1.Panel2.Controls.Add(this.tradeHistoryView);
      this.splitContainer1.Panel2.Controls.Add(this.reconciliationView);
      this.splitContainer1.Panel2.Controls.Add(this.exposureMonitorView);
      this.splitContainer1.Panel2.Controls.Add(this.executionRoutingView);
      this.splitContainer1.Panel2.Controls.Add(this.symbolsView);
      this.splitContainer1.Panel2.Controls.Add(this.lpAggregationsView);
      this.splitContainer1.Panel2.Controls.Add(this.lpConnectionsView);
      this.splitContainer1.Panel2.Controls.Add(this.settingsView);
      this.splitContainer1.Panel2.Controls.Add(this.additionalProcessingView);
      this.splitContainer1.Size = new System.Drawing.Size(1264, 608);
      this.splitContainer1.SplitterDistance = 183;
      this.splitContainer1.TabIndex = 3;
      // 
      // categoriesTreeView
      // 
      this.categoriesTreeView.Cursor = System.Windows.Forms.Cursors.Default;
      this.categoriesTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.categoriesTreeView.HideSelection = false;
      this.categoriesTreeView.ImageIndex = 0;
      this.categoriesTreeView.ImageList = this.imageList;
      this.categoriesTreeView.Location = new System.Drawing.Point(0, 0);
      this.categoriesTreeView.Name = "categoriesTreeView";
      settingsTreeNode.ImageIndex = 22;
      settingsTreeNode.Name = "settingsTreeNode";
      settingsTreeNode.SelectedImageIndex = 22;
      settingsTreeNode.Text = "Settings";
      lpConnectionsTreeNode.ImageIndex = 12;
      lpConnectionsTreeNode.Name = "lpConnectionsTreeNode";
      lpConnectionsTreeNode.SelectedImageIndex = 12;
      lpConnectionsTreeNode.Text = "LP Connections";
      lpAggregationsTreeNode.ImageIndex = 17;
      lpAggregationsTreeNode.Name = "lpAggregationsTreeNode";
      lpAggregationsTreeNode.SelectedImageIndex = 17;
      lpAggregationsTreeNode.Text = "LP Aggregations";
      symbolsTreeNode.ImageIndex = 19;
      symbolsTreeNode.Name = "symbolsTreeNode";
      symbolsTreeNode.SelectedImageIndex = 19;
      symbolsTreeNode.Text = "Symbols";
      executionRoutingTreeNode.ImageIndex = 16;
      executionRoutingTreeNode.Name = "executionRoutingTreeNode";
      executionRoutingTreeNode.SelectedImageIndex = 16;
      executionRoutingTreeNode.Text = "Execution Routing";
      bbooksControlTreeNode.ImageIndex = 11;
      bbooksControlTreeNode.Name = "bbooksControlTreeNode";
      bbooksControlTreeNode.SelectedImageIndex = 11;
      bbooksControlTreeNode.Text = "B-Books Control";
      profilesTreeNode.Name = "profilesTreeNode";
      profilesTreeNode.Text = "Profiles";
      ordersControlTreeNode.ImageIndex = 11;
      ordersControlTreeNode.Name = "ordersControlTreeNode";
      ordersControlTreeNode.SelectedImageIndex = 11;
      ordersControlTreeNode.Text = "Orders Control";
      riskManagementTreeNode.ImageIndex = 11;
      riskManagementTreeNode.Name = "riskManagementTreeNode";
      riskManagementTreeNode.SelectedImageIndex = 11;
      riskManagementTreeNode.Text = "Risk Management";
      lpMonitoringTreeNode.ImageIndex = 0;
      lpMonitoringTreeNode.Name = "lpMonitoringTreeNode";
      lpMonitoringTreeNode.SelectedImageIndex = 0;
      lpMonitoringTreeNode.Text = "LP Monitoring";
      additionalProcessingTreeNode.ImageIndex = 25;
      additionalProcessingTreeNode.Name = "additionalProcessing";
      additionalProcessingTreeNode.SelectedImageIndex = 25;
      additionalProcessingTreeNode.Text = "Additional Processing";
      exposureMonitorTreeNode.ImageIndex = 20;
      exposureMonitorTreeNode.Name = "exposureMonitorTreeNode";
      exposureMonitorTreeNode.SelectedImageIndex = 20;
      exposureMonitorTreeNode.Text = "Exposure Monitor";
      reconciliationTreeNode.ImageIndex = 20;
      reconciliationTreeNode.Name = "reconciliationTreeNode";
      reconciliationTreeNode.SelectedImageIndex = 20;
      reconciliationTreeNode.Text = "Reconciliation";
      tradeHistoryTreeNode.ImageIndex = 21;
      tradeHistoryTreeNode.Name = "tradeHistoryTreeNode";
      tradeHistoryTreeNode.SelectedImageIndex = 21;
      tradeHistoryTreeNode.Text = "Trade History";
      fixLogTreeNode.ImageIndex = 7;
      fixLogTreeNode.Name = "fixLogTreeNode";
      fixLogTreeNode.SelectedImageIndex = 7;
      fixLogTreeNode.Text = "FIX Log";
      riskManagementLogTreeNode.ImageIndex = 7;
      riskManagementLogTreeNode.Name = "riskManagementLogTreeNode";
      riskManagementLogTreeNode.SelectedImageIndex = 7;
      riskManagementLogTreeNode.Text = "Risk Management Log";
      reconciliationLogTreeNode.ImageIndex = 7;
      reconciliationLogTreeNode.Name = "reconciliationLogTreeNode";
      reconciliationLogTreeNode.SelectedImageIndex = 7;
      reconciliationLogTreeNode.Text = "Reconciliation Log";
      tradeCopierTreeNode.ImageIndex = 24;
      tradeCopierTreeNode.Name = "tradeCopierTreeNode";
      tradeCopierTreeNode.SelectedImageIndex = 24;
      tradeCopierTreeNode.Text = "Trade Copier";
      virtualBanksTreeNode.ForeColor = System.Drawing.SystemColors.GrayText;
      virtualBanksTreeNode.ImageIndex = 14;
      virtualBanksTreeNode.Name = "virtualBanksTreeNode";
      virtualBanksTreeNode.SelectedImageIndex = 14;
      virtualBanksTreeNode.Text = "Virtual Banks";
      this.categoriesTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            settingsTreeNode,
            lpConnectionsTreeNode,
            lpAggregationsTreeNode,
            symbolsTreeNode,
            executionRoutingTreeNode,
            riskManagementTreeNode,
            lpMonitoringTreeNode,
            additionalProcessingTreeNode,
            exposureMonitorTreeNode,
            reconciliationTreeNode,
            tradeHistoryTreeNode,
            fixLogTreeNode,
            riskManagementLogTreeNode,
            reconciliationLogTreeNode,
            tradeCopierTreeNode,
            virtualBanksTreeNode});
      this.categoriesTreeView.SelectedImageIndex = 0;
      this.categoriesTreeView.ShowLines = false;
      this.categoriesTreeView.ShowPlusMinus = false;
      this.categoriesTreeView.Size = new System.Drawing.Size(183, 608);
      this.categoriesTreeView.TabIndex = 1;
      this.categoriesTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.categoriesTreeView_BeforeSelect);
      this.categoriesTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.categoriesTreeView_AfterSelect);
      // 
      // imageList
      // 
      this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
      this.imageList.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList.Images.SetKeyName(0, "image319.png");
      this.imageList.Images.SetKeyName(1, "image700.png");
      this.imageList.Images.SetKeyName(2, "image710.png");
      this.imageList.Images.SetKeyName(3, "image820.png");
      this.imageList.Images.SetKeyName(4, "image897.png");
      this.imageList.Images.SetKeyName(5, "image906.png");
      this.imageList.Images.SetKeyName(6, "image919.png");
      this.imageList.Images.SetKeyName(7, "image929.png");
      this.imageList.Images.SetKeyName(8, "connect.png");
      this.imageList.Images.SetKeyName(9, "disconnect.png");
      this.imageList.Images.SetKeyName(10, "arrow_right.png");
      this.imageList.Images.SetKeyName(11, "chart_curve.png");
      this.imageList.Images.SetKeyName(12, "database_connect.png");
      this.imageList.Images.SetKeyName(13, "world.png");
      this.imageList.Images.SetKeyName(14, "money.png");
      this.imageList.Images.SetKeyName(15, "money_add.png");
      this.imageList.Images.SetKeyName(16, "arrow_switch.png");
      this.imageList.Images.SetKeyName(17, "database_link.png");
      this.imageList.Images.SetKeyName(18, "money_dollar.png");
      this.imageList.Images.SetKeyName(19, "money_dollar_add.png");
      this.imageList.Images.SetKeyName(20, "report.png");
      this.imageList.Images.SetKeyName(21, "history.png");
      this.imageList.Images.SetKeyName(22, "settings2.png");
      this.imageList.Images.SetKeyName(23, "settings.png");
      this.imageList.Images.SetKeyName(24, "copy.png");
      this.imageList.Images.SetKeyName(25, "additionalprocessing.png");
      // 
      // tradeCopierView
      // 
      this.tradeCopierView.AutoResizeGridColumns = true;
      this.tradeCopierView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tradeCopierView.Enabled = false;
      this.tradeCopierView.Header = "Header";
      this.tradeCopierView.Location = new System.Drawing.Point(0, 0);
      this.tradeCopierView.Name = "tradeCopierView";
      this.tradeCopierView.Size = new System.Drawing.Size(1077, 608);
      this.tradeCopierView.TabIndex = 23;
      // 
      // riskManagementView
      // 
      this.riskManagementView.AutoResizeGridColumns = true;
      this.riskManagementView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.riskManagementView.Enabled = false;
      this.riskManagementView.Header = "Header";
      this.riskManagementView.Location = new System.Drawing.Point(0, 0);
      this.riskManagementView.Name = "riskManagementView";
      this.riskManagementView.Size = new System.Drawing.Size(1077, 608);
      this.riskManagementView.TabIndex = 22;
      // 
      // ordersControlProfilesView
      // 
      this.ordersControlProfilesView.AutoResizeGridColumns = true;
      this.ordersControlProfilesView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ordersControlProfilesView.Enabled = false;
      this.ordersControlProfilesView.Header = "Header";
      this.ordersControlProfilesView.Location = new System.Drawing.Point(0, 0);
      this.ordersControlProfilesView.Name = "ordersControlProfilesView";
      this.ordersControlProfilesView.Size = new System.Drawing.Size(1077, 608);
      this.ordersControlProfilesView.TabIndex = 21;
      // 
      // ordersControlView
      // 
      this.ordersControlView.AutoResizeGridColumns = true;
      this.ordersControlView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ordersControlView.Enabled = false;
      this.ordersControlView.Header = "Header";
      this.ordersControlView.Location = new System.Drawing.Point(0, 0);
      this.ordersControlView.Name = "ordersControlView";
      this.ordersControlView.Size = new System.Drawing.Size(1077, 608);
      this.ordersControlView.TabIndex = 20;
      // 
      // bbooksControlView
      // 
      this.bbooksControlView.AutoResizeGridColumns = true;
      this.bbooksControlView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bbooksControlView.Enabled = false;
      this.bbooksControlView.Header = "Header";
      this.bbooksControlView.Location = new System.Drawing.Point(0, 0);
      this.bbooksControlView.Name = "bbooksControlView";
      this.bbooksControlView.Size = new System.Drawing.Size(1077, 608);
      this.bbooksControlView.TabIndex = 19;
      // 
      // reconciliationLogView
      // 
      this.reconciliationLogView.AutoResizeGridColumns = true;
      this.reconciliationLogView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.reconciliationLogView.Enabled = false;
      this.reconciliationLogView.Header = "Header";
      this.reconciliationLogView.Location = new System.Drawing.Point(0, 0);
      this.reconciliationLogView.Name = "reconciliationLogView";
      this.reconciliationLogView.Size = new System.Drawing.Size(1077, 608);
      this.reconciliationLogView.TabIndex = 17;
      // 
      // fixLogView
      // 
      this.fixLogView.AutoResizeGridColumns = true;
      this.fixLogView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.fixLogView.Enabled = false;
      this.fixLogView.Header = "Header";
      this.fixLogView.Location = new System.Drawing.Point(0, 0);
      this.fixLogView.Name = "fixLogView";
      this.fixLogView.Size = new System.Drawing.Size(1077, 608);
      this.fixLogView.TabIndex = 16;
      // 
      // lpMonitoringView
      // 
      this.lpMonitoringView.AutoResizeGridColumns = true;
      this.lpMonitoringView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lpMonitoringView.Enabled = false;
      this.lpMonitoringView.Header = "Header";
      this.lpMonitoringView.Location = new System.Drawing.Point(0, 0);
      this.lpMonitoringView.Name = "lpMonitoringView";
      this.lpMonitoringView.Size = new System.Drawing.Size(1077, 608);
      this.lpMonitoringView.TabIndex = 15;
      // 
      // riskManagementLogView
      // 
      this.riskManagementLogView.AutoResizeGridColumns = true;
      this.riskManagementLogView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.riskManagementLogView.Enabled = false;
      this.riskManagementLogView.Header = "Header";
      this.riskManagementLogView.Location = new System.Drawing.Point(0, 0);
      this.riskManagementLogView.Name = "riskManagementLogView";
      this.riskManagementLogView.Size = new System.Drawing.Size(1077, 608);
      this.riskManagementLogView.TabIndex = 14;
      // 
      // tradeHistoryView
      // 
      this.tradeHistoryView.AutoResizeGridColumns = true;
      this.tradeHistoryView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tradeHistoryView.Enabled = false;
      this.tradeHistoryView.Header = "Header";
      this.tradeHistoryView.Location = new System.Drawing.Point(0, 0);
      this.tradeHistoryView.Name = "tradeHistoryView";
      this.tradeHistoryView.Size = new System.Drawing.Size(1077, 608);
      this.tradeHistoryView.TabIndex = 13;
      // 
      // reconciliationView
      // 
      this.reconciliationView.AutoResizeGridColumns = true;
      this.reconciliationView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.reconciliationView.Enabled = false;
      this.reconciliationView.Header = "Header";
      this.reconciliationView.Location = new System.Drawing.Point(0, 0);
      this.reconciliationView.Name = "reconciliationView";
      this.reconciliationView.Size = new System.Drawing.Size(1077, 608);
      this.reconciliationView.TabIndex = 12;
      // 
      // exposureMonitorView
      // 
      this.exposureMonitorView.AutoResizeGridColumns = true;
      this.exposureMonitorView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.exposureMonitorView.Enabled = false;
      this.exposureMonitorView.Header = "Header";
      this.exposureMonitorView.Location = new System.Drawing.Point(0, 0);
      this.exposureMonitorView.Name = "exposureMonitorView";
      this.exposureMonitorView.Size = new System.Drawing.Size(1077, 608);
      this.exposureMonitorView.TabIndex = 11;
      // 
      // executionRoutingView
      // 
      this.executionRoutingView.AutoResizeGridColumns = true;
      this.executionRoutingView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.executionRoutingView.Enabled = false;
      this.executionRoutingView.Header = "Header";
      this.executionRoutingView.Location = new System.Drawing.Point(0, 0);
      this.executionRoutingView.Name = "executionRoutingView";
      this.executionRoutingView.Size = new System.Drawing.Size(1077, 608);
      this.executionRoutingView.TabIndex = 9;
      // 
      // symbolsView
      // 
      this.symbolsView.AutoResizeGridColumns = true;
      this.symbolsView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.symbolsView.Enabled = false;
      this.symbolsView.Header = "Header";
      this.symbolsView.Location = new System.Drawing.Point(0, 0);
      this.symbolsView.Name = "symbolsView";
      this.symbolsView.Size = new System.Drawing.Size(1077, 608);
      this.symbolsView.TabIndex = 8;
      // 
      // lpAggregationsView
      // 
      this.lpAggregationsView.AutoResizeGridColumns = true;
      this.lpAggregationsView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lpAggregationsView.Enabled = false;
      this.lpAggregationsView.Header = "Header";
      this.lpAggregationsView.Location = new System.Drawing.Point(0, 0);
      this.lpAggregationsView.Name = "lpAggregationsView";
      this.lpAggregationsView.Size = new System.Drawing.Size(1077, 608);
      this.lpAggregationsView.TabIndex = 7;
      // 
      // lpConnectionsView
      // 
      this.lpConnectionsView.AutoResizeGridColumns = true;
      this.lpConnectionsView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lpConnectionsView.Enabled = false;
      this.lpConnectionsView.Header = "Header";
      this.lpConnectionsView.Location = new System.Drawing.Point(0, 0);
      this.lpConnectionsView.Name = "lpConnectionsView";
      this.lpConnectionsView.Size = new System.Drawing.Size(1077, 608);
      this.lpConnectionsView.TabIndex = 6;
      // 
      // settingsView
      // 
      this.settingsView.AutoResizeGridColumns = false;
      this.settingsView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.settingsView.Enabled = false;
      this.settingsView.Header = "Header";
      this.settingsView.Location = new System.Drawing.Point(0, 0);
      this.settingsView.MinimumSize = new System.Drawing.Size(595, 576);
      this.settingsView.Name = "settingsView";
      this.settingsView.Size = new System.Drawing.Size(1077, 608);
      this.settingsView.TabIndex = 0;
      // 
      // additionalProcessingView
      // 
      this.additionalProcessingView.AutoResizeGridColumns = true;
      this.additionalProcessingView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.additionalProcessingView.Enabled = false;
      this.additionalProcessingView.Header = "Header";
      this.additionalProcessingView.Location = new System.Drawing.Point(0, 0);
      this.additionalProcessingView.Name = "additionalProcessingView";
      this.additionalProcessingView.Size = new System.Drawing.Size(1077, 608);
      this.additionalProcessingView.TabIndex = 24;
      // 
      // connectionTimer
      // 
      this.connectionTimer.Interval = 1000;
      this.connectionTimer.Tick += new System.EventHandler(this.connectionTimer_Tick);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1264, 681);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.mainToolStrip);
      this.Controls.Add(this.mainStatusStrip);
      this.Controls.Add(this.mainMenuStrip);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MainMenuStrip = this.mainMenuStrip;
      this.Name = "MainForm";
      this.Text = "Freedom Bridge Manager";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
      this.Shown += new System.EventHandler(this.MainForm_Shown);
      this.mainMenuStrip.ResumeLayout(false);
      this.mainMenuStrip.PerformLayout();
      this.contextMenu.ResumeLayout(false);
      this.mainStatusStrip.ResumeLayout(false);
      this.mainStatusStrip.PerformLayout();
      this.mainToolStrip.ResumeLayout(false);
      this.mainToolStrip.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.MenuStrip mainMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.StatusStrip mainStatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel tsStatus;
    private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem edotToolStripMenuItem;
    private System.Windows.Forms.ToolStrip mainToolStrip;
    private System.Windows.Forms.ToolStripButton btnConnect;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ToolStripButton btnDisconnect;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton btnAdd;
    private System.Windows.Forms.ToolStripButton btnEdit;
    private System.Windows.Forms.ToolStripButton btnDelete;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton btnAbout;
    private System.Windows.Forms.ContextMenuStrip contextMenu;
    private System.Windows.Forms.ToolStripMenuItem addContextMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editContextMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteContextMenuItem;
    private System.Windows.Forms.ToolStripButton btnApply;
    private System.Windows.Forms.ToolStripMenuItem applyToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton btnApplyAll;
    private System.Windows.Forms.ToolStripMenuItem applyAllToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripMenuItem refreshContextMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripButton btnRefresh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    private System.Windows.Forms.ToolStripMenuItem autoresizeColumnsContextMenuItem;
    private System.Windows.Forms.TreeView categoriesTreeView;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    private System.Windows.Forms.ToolStripMenuItem moveUpContextMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveDownContextMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
    private System.Windows.Forms.ToolStripButton btnMoveUp;
    private System.Windows.Forms.ToolStripButton btnMoveDown;
    private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyContextMenuItem;
    private System.Windows.Forms.ToolStripButton btnCopy;
    private BELRADOR.FreedomBridge.Manager.Views.SettingsView settingsView;
    private BELRADOR.FreedomBridge.Manager.Views.LPAggregationsView lpAggregationsView;
    private BELRADOR.FreedomBridge.Manager.Views.LPConnectionsView lpConnectionsView;
    private BELRADOR.FreedomBridge.Manager.Views.SymbolsView symbolsView;
    private BELRADOR.FreedomBridge.Manager.Views.ExecutionRoutingView executionRoutingView;
    private BELRADOR.FreedomBridge.Manager.Views.ExposureMonitorView exposureMonitorView;
    private BELRADOR.FreedomBridge.Manager.Views.ReconciliationView reconciliationView;
    private BELRADOR.FreedomBridge.Manager.Views.TradeHistoryView tradeHistoryView;
    private BELRADOR.FreedomBridge.Manager.Views.RiskManagementLogView riskManagementLogView;
    private BELRADOR.FreedomBridge.Manager.Views.LPMonitoringView lpMonitoringView;
    private BELRADOR.FreedomBridge.Manager.Views.FixLogView fixLogView;
    private BELRADOR.FreedomBridge.Manager.Views.ReconciliationLogView reconciliationLogView;
    private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
    private BELRADOR.FreedomBridge.Manager.Views.BbooksControlView bbooksControlView;
    private BELRADOR.FreedomBridge.Manager.Views.OrdersControlView ordersControlView;
    private BELRADOR.FreedomBridge.Manager.Views.OrdersControlProfilesView ordersControlProfilesView;
    private BELRADOR.FreedomBridge.Manager.Views.RiskManagementView riskManagementView;
    private BELRADOR.FreedomBridge.Manager.Views.TradeCopierView tradeCopierView;
    private System.Windows.Forms.ToolStripStatusLabel tsServerName;
    private System.Windows.Forms.ToolStripStatusLabel tsConnectedTime;
    private System.Windows.Forms.ToolStripStatusLabel tsServerTime;
    private System.Windows.Forms.Timer connectionTimer;
    private System.Windows.Forms.ToolStripMenuItem enabledContextMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
    private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem importOrdersToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem addMenuItem;
    private System.Windows.Forms.ToolStripMenuItem editMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
    private System.Windows.Forms.ToolStripMenuItem moveUpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem moveDownMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
    private System.Windows.Forms.ToolStripMenuItem refreshMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
    private System.Windows.Forms.ToolStripMenuItem enabledMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
    private System.Windows.Forms.ToolStripMenuItem autoresizeColumnsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem findMenuItem;
    private System.Windows.Forms.ToolStripMenuItem findNextMenuItem;
    private System.Windows.Forms.ToolStripMenuItem findContextMenuItem;
    private System.Windows.Forms.ToolStripMenuItem findNextContextMenuItem;
    private System.Windows.Forms.ToolStripButton btnFind;
    private System.Windows.Forms.ToolStripButton btnFindNext;
    private BELRADOR.FreedomBridge.Manager.Views.AdditionalProcessingView additionalProcessingView;
  }
}
