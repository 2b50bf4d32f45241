namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class LPConnectionEditForm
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

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.connectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tbHost = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.tbLogin = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tbSender = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.tbTarget = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.nudPort = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tbAccount = new System.Windows.Forms.TextBox();
			this.chkUseAccountInTrades = new System.Windows.Forms.CheckBox();
			this.label12 = new System.Windows.Forms.Label();
			this.nudHBI = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.nubMaxMsgSeqNum = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.label13 = new System.Windows.Forms.Label();
			this.nudInitialMsgSeqNum = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.label14 = new System.Windows.Forms.Label();
			this.chkEnableLogging = new System.Windows.Forms.CheckBox();
			this.nudLogonTimeout = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.dgvSymbols = new System.Windows.Forms.DataGridView();
			this.symbolColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contractMultiplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.securityTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.fokColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.iocColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.returnColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.symbolsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabControl = new System.Windows.Forms.TabControl();
			this.tabCommon = new System.Windows.Forms.TabPage();
			this.chkExcludePriceMessages = new System.Windows.Forms.CheckBox();
			this.chkCopySecurityIDToSymbol = new System.Windows.Forms.CheckBox();
			this.dtpMsgSeqNumResetingTime = new System.Windows.Forms.DateTimePicker();
			this.cbMsgSeqNumResetingDay = new System.Windows.Forms.ComboBox();
			this.cbMsgSeqNumResetingType = new System.Windows.Forms.ComboBox();
			this.chkExcludeHBLogging = new System.Windows.Forms.CheckBox();
			this.chkUseSymbolCOdes = new System.Windows.Forms.CheckBox();
			this.chkUsePrice = new System.Windows.Forms.CheckBox();
			this.label35 = new System.Windows.Forms.Label();
			this.chkResetMsgSeqNumOnLogon = new System.Windows.Forms.CheckBox();
			this.nudConnectDelay = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.tabTrade = new System.Windows.Forms.TabPage();
			this.dtpTradingMsgSeqNumResetingTime = new System.Windows.Forms.DateTimePicker();
			this.cbTradingMsgSeqNumResetingDay = new System.Windows.Forms.ComboBox();
			this.cbTradingMsgSeqNumResetingType = new System.Windows.Forms.ComboBox();
			this.label38 = new System.Windows.Forms.Label();
			this.chkTradingResetMsgSeqNumOnLogon = new System.Windows.Forms.CheckBox();
			this.chkUseTradeSettings = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tbTradeHost = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.textTradeLogin = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.tbTradePassword = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.tbTradeSender = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.tbTradeTarget = new System.Windows.Forms.TextBox();
			this.nudTradePort = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.tabPricing = new System.Windows.Forms.TabPage();
			this.label41 = new System.Windows.Forms.Label();
			this.tbQuoteRequestType = new System.Windows.Forms.TextBox();
			this.cbMethod = new System.Windows.Forms.ComboBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.tbMarketDepth = new System.Windows.Forms.TextBox();
			this.numMaxMDReqIDLength = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.label27 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.tbSubscriptionrequestType = new System.Windows.Forms.TextBox();
			this.label31 = new System.Windows.Forms.Label();
			this.tbMDUpdateType = new System.Windows.Forms.TextBox();
			this.label19 = new System.Windows.Forms.Label();
			this.tbAggregatedBook = new System.Windows.Forms.TextBox();
			this.tabAdvanced = new System.Windows.Forms.TabPage();
			this.chkIgnorePricesMissing = new System.Windows.Forms.CheckBox();
			this.label47 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.tbReturn = new System.Windows.Forms.TextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.tbIoC = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.tbFoK = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.tbSecurityIDSource = new System.Windows.Forms.TextBox();
			this.chkOrderQuantityAsInteger = new System.Windows.Forms.CheckBox();
			this.label26 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.tbPegOffsetValue = new System.Windows.Forms.TextBox();
			this.tbMarketOrderType = new System.Windows.Forms.TextBox();
			this.chkUseCurrency = new System.Windows.Forms.CheckBox();
			this.label33 = new System.Windows.Forms.Label();
			this.tbSecurotyExchange = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.tbBeginString = new System.Windows.Forms.TextBox();
			this.label30 = new System.Windows.Forms.Label();
			this.tbExecInst = new System.Windows.Forms.TextBox();
			this.label29 = new System.Windows.Forms.Label();
			this.tbDeliverToCompID = new System.Windows.Forms.TextBox();
			this.label28 = new System.Windows.Forms.Label();
			this.tbHandInst = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.tbSecurityType = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.tbProduct = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.tbSenderSubID = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tbTargetSubID = new System.Windows.Forms.TextBox();
			this.tabTime = new System.Windows.Forms.TabPage();
			this.btnDownTime = new System.Windows.Forms.Button();
			this.btnUpTime = new System.Windows.Forms.Button();
			this.btnDeleteTime = new System.Windows.Forms.Button();
			this.btnAddTime = new System.Windows.Forms.Button();
			this.dgvTime = new System.Windows.Forms.DataGridView();
			this.dayColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.fromTimeColumn = new BELRADOR.MT5Bridge.Manager.Controls.TimeColumn();
			this.toTImeColumn = new BELRADOR.MT5Bridge.Manager.Controls.TimeColumn();
			this.timeBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.tabSymbols = new System.Windows.Forms.TabPage();
			this.tabCustomTags = new System.Windows.Forms.TabPage();
			this.dgvCustomTags = new System.Windows.Forms.DataGridView();
			this.tagIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.messageTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.positionInMessageColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.commentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.customTagsBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.buttonsPanel = new System.Windows.Forms.Panel();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.connectionBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHBI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nubMaxMsgSeqNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInitialMsgSeqNum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLogonTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.symbolsBindingSource)).BeginInit();
			this.tabControl.SuspendLayout();
			this.tabCommon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudConnectDelay)).BeginInit();
			this.tabTrade.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTradePort)).BeginInit();
			this.tabPricing.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaxMDReqIDLength)).BeginInit();
			this.tabAdvanced.SuspendLayout();
			this.tabTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.timeBindingSource)).BeginInit();
			this.tabSymbols.SuspendLayout();
			this.tabCustomTags.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvCustomTags)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.customTagsBindingSource)).BeginInit();
			this.buttonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(312, 14);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 100;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(393, 14);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 101;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(38, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Name:";
			// 
			// tbName
			// 
			this.tbName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbName.Location = new System.Drawing.Point(144, 6);
			this.tbName.MaxLength = 256;
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(313, 20);
			this.tbName.TabIndex = 1;
			// 
			// connectionBindingSource
			// 
			this.connectionBindingSource.DataSource = typeof(BELRADOR.MT5Bridge.Manager.Models.ConnectionModel);
			// 
			// tbHost
			// 
			this.tbHost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Host", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbHost.Location = new System.Drawing.Point(144, 32);
			this.tbHost.MaxLength = 256;
			this.tbHost.Name = "tbHost";
			this.tbHost.Size = new System.Drawing.Size(313, 20);
			this.tbHost.TabIndex = 4;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Host:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Port:";
			// 
			// tbLogin
			// 
			this.tbLogin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbLogin.Location = new System.Drawing.Point(144, 84);
			this.tbLogin.MaxLength = 256;
			this.tbLogin.Name = "tbLogin";
			this.tbLogin.Size = new System.Drawing.Size(313, 20);
			this.tbLogin.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 87);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(36, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Login:";
			// 
			// tbPassword
			// 
			this.tbPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbPassword.Location = new System.Drawing.Point(144, 110);
			this.tbPassword.MaxLength = 256;
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.Size = new System.Drawing.Size(313, 20);
			this.tbPassword.TabIndex = 7;
			this.tbPassword.UseSystemPasswordChar = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 113);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Password:";
			// 
			// tbSender
			// 
			this.tbSender.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Sender", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbSender.Location = new System.Drawing.Point(144, 136);
			this.tbSender.MaxLength = 256;
			this.tbSender.Name = "tbSender";
			this.tbSender.Size = new System.Drawing.Size(313, 20);
			this.tbSender.TabIndex = 8;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 139);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Sender:";
			// 
			// tbTarget
			// 
			this.tbTarget.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Target", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTarget.Location = new System.Drawing.Point(144, 162);
			this.tbTarget.MaxLength = 256;
			this.tbTarget.Name = "tbTarget";
			this.tbTarget.Size = new System.Drawing.Size(313, 20);
			this.tbTarget.TabIndex = 9;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(6, 165);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(41, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Target:";
			// 
			// nudPort
			// 
			this.nudPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nudPort.Location = new System.Drawing.Point(144, 58);
			this.nudPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nudPort.Name = "nudPort";
			this.nudPort.Size = new System.Drawing.Size(313, 20);
			this.nudPort.TabIndex = 5;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "IsEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkEnabled.Location = new System.Drawing.Point(144, 439);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.Size = new System.Drawing.Size(65, 17);
			this.chkEnabled.TabIndex = 40;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.UseVisualStyleBackColor = true;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(6, 191);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(50, 13);
			this.label8.TabIndex = 15;
			this.label8.Text = "Account:";
			// 
			// tbAccount
			// 
			this.tbAccount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Account", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbAccount.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseAccountInTrades", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbAccount.Location = new System.Drawing.Point(165, 188);
			this.tbAccount.MaxLength = 256;
			this.tbAccount.Name = "tbAccount";
			this.tbAccount.Size = new System.Drawing.Size(292, 20);
			this.tbAccount.TabIndex = 11;
			// 
			// chkUseAccountInTrades
			// 
			this.chkUseAccountInTrades.AutoSize = true;
			this.chkUseAccountInTrades.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UseAccountInTrades", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkUseAccountInTrades.Location = new System.Drawing.Point(144, 191);
			this.chkUseAccountInTrades.Name = "chkUseAccountInTrades";
			this.chkUseAccountInTrades.Size = new System.Drawing.Size(15, 14);
			this.chkUseAccountInTrades.TabIndex = 10;
			this.chkUseAccountInTrades.UseVisualStyleBackColor = true;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(6, 217);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(94, 13);
			this.label12.TabIndex = 32;
			this.label12.Text = "Heartbeat interval:";
			// 
			// nudHBI
			// 
			this.nudHBI.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "HBI", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nudHBI.Location = new System.Drawing.Point(144, 214);
			this.nudHBI.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nudHBI.Name = "nudHBI";
			this.nudHBI.Size = new System.Drawing.Size(313, 20);
			this.nudHBI.TabIndex = 15;
			// 
			// nubMaxMsgSeqNum
			// 
			this.nubMaxMsgSeqNum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "MaxMsgSeqNum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nubMaxMsgSeqNum.Location = new System.Drawing.Point(144, 266);
			this.nubMaxMsgSeqNum.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nubMaxMsgSeqNum.Name = "nubMaxMsgSeqNum";
			this.nubMaxMsgSeqNum.Size = new System.Drawing.Size(313, 20);
			this.nubMaxMsgSeqNum.TabIndex = 19;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(6, 269);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(95, 13);
			this.label13.TabIndex = 36;
			this.label13.Text = "Max msg seq num:";
			// 
			// nudInitialMsgSeqNum
			// 
			this.nudInitialMsgSeqNum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "InitialMsgSeqNum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nudInitialMsgSeqNum.Location = new System.Drawing.Point(144, 240);
			this.nudInitialMsgSeqNum.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nudInitialMsgSeqNum.Name = "nudInitialMsgSeqNum";
			this.nudInitialMsgSeqNum.Size = new System.Drawing.Size(313, 20);
			this.nudInitialMsgSeqNum.TabIndex = 17;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(6, 243);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(99, 13);
			this.label14.TabIndex = 34;
			this.label14.Text = "Initial msg seq num:";
			// 
			// chkEnableLogging
			// 
			this.chkEnableLogging.AutoSize = true;
			this.chkEnableLogging.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "EnableLogging", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkEnableLogging.Location = new System.Drawing.Point(144, 416);
			this.chkEnableLogging.Name = "chkEnableLogging";
			this.chkEnableLogging.Size = new System.Drawing.Size(96, 17);
			this.chkEnableLogging.TabIndex = 33;
			this.chkEnableLogging.Text = "Enable logging";
			this.chkEnableLogging.UseVisualStyleBackColor = true;
			// 
			// nudLogonTimeout
			// 
			this.nudLogonTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "LogonTimeout", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nudLogonTimeout.Location = new System.Drawing.Point(144, 344);
			this.nudLogonTimeout.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nudLogonTimeout.Name = "nudLogonTimeout";
			this.nudLogonTimeout.Size = new System.Drawing.Size(313, 20);
			this.nudLogonTimeout.TabIndex = 27;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(6, 346);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(77, 13);
			this.label15.TabIndex = 39;
			this.label15.Text = "Logon timeout:";
			// 
			// dgvSymbols
			// 
			this.dgvSymbols.AllowUserToAddRows = false;
			this.dgvSymbols.AllowUserToDeleteRows = false;
			this.dgvSymbols.AllowUserToResizeRows = false;
			this.dgvSymbols.AutoGenerateColumns = false;
			this.dgvSymbols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvSymbols.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.symbolColumn,
            this.codeColumn,
            this.contractMultiplierColumn,
            this.securityTypeColumn,
            this.fokColumn,
            this.iocColumn,
            this.returnColumn});
			this.dgvSymbols.ContextMenuStrip = this.contextMenuStrip;
			this.dgvSymbols.DataSource = this.symbolsBindingSource;
			this.dgvSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvSymbols.Location = new System.Drawing.Point(3, 3);
			this.dgvSymbols.Name = "dgvSymbols";
			this.dgvSymbols.RowHeadersVisible = false;
			this.dgvSymbols.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dgvSymbols.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvSymbols.Size = new System.Drawing.Size(466, 487);
			this.dgvSymbols.TabIndex = 40;
			this.dgvSymbols.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValidated);
			this.dgvSymbols.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvSymbols_EditingControlShowing);
			this.dgvSymbols.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_RowsAdded);
			this.dgvSymbols.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
			// 
			// symbolColumn
			// 
			this.symbolColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.symbolColumn.DataPropertyName = "SymbolId";
			this.symbolColumn.HeaderText = "Symbol";
			this.symbolColumn.Name = "symbolColumn";
			this.symbolColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.symbolColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.symbolColumn.Width = 66;
			// 
			// codeColumn
			// 
			this.codeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			this.codeColumn.DataPropertyName = "Code";
			this.codeColumn.HeaderText = "Code";
			this.codeColumn.MaxInputLength = 256;
			this.codeColumn.Name = "codeColumn";
			this.codeColumn.Width = 57;
			// 
			// contractMultiplierColumn
			// 
			this.contractMultiplierColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.contractMultiplierColumn.DataPropertyName = "Multiplier";
			this.contractMultiplierColumn.HeaderText = "Contract multiplier";
			this.contractMultiplierColumn.MaxInputLength = 256;
			this.contractMultiplierColumn.Name = "contractMultiplierColumn";
			// 
			// securityTypeColumn
			// 
			this.securityTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.securityTypeColumn.DataPropertyName = "SecurityType";
			this.securityTypeColumn.HeaderText = "Security type";
			this.securityTypeColumn.MaxInputLength = 256;
			this.securityTypeColumn.Name = "securityTypeColumn";
			// 
			// fokColumn
			// 
			this.fokColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.fokColumn.DataPropertyName = "FoK";
			this.fokColumn.HeaderText = "FoK";
			this.fokColumn.MaxInputLength = 8;
			this.fokColumn.Name = "fokColumn";
			// 
			// iocColumn
			// 
			this.iocColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.iocColumn.DataPropertyName = "IoC";
			this.iocColumn.HeaderText = "IoC";
			this.iocColumn.MaxInputLength = 8;
			this.iocColumn.Name = "iocColumn";
			// 
			// returnColumn
			// 
			this.returnColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.returnColumn.DataPropertyName = "Return";
			this.returnColumn.HeaderText = "Return";
			this.returnColumn.MaxInputLength = 8;
			this.returnColumn.Name = "returnColumn";
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.removeToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.importToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(145, 136);
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// addToolStripMenuItem
			// 
			this.addToolStripMenuItem.Name = "addToolStripMenuItem";
			this.addToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Insert;
			this.addToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.addToolStripMenuItem.Text = "Add";
			this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
			// 
			// removeToolStripMenuItem
			// 
			this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
			this.removeToolStripMenuItem.ShortcutKeyDisplayString = "Del";
			this.removeToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.removeToolStripMenuItem.Text = "Delete";
			this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.copyToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.pasteToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.pasteToolStripMenuItem.Text = "Paste";
			this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// exportToolStripMenuItem
			// 
			this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
			this.exportToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.exportToolStripMenuItem.Text = "Export";
			this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
			this.importToolStripMenuItem.Text = "Import";
			this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.tabCommon);
			this.tabControl.Controls.Add(this.tabTrade);
			this.tabControl.Controls.Add(this.tabPricing);
			this.tabControl.Controls.Add(this.tabAdvanced);
			this.tabControl.Controls.Add(this.tabTime);
			this.tabControl.Controls.Add(this.tabSymbols);
			this.tabControl.Controls.Add(this.tabCustomTags);
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(480, 519);
			this.tabControl.TabIndex = 42;
			// 
			// tabCommon
			// 
			this.tabCommon.BackColor = System.Drawing.SystemColors.Control;
			this.tabCommon.Controls.Add(this.chkExcludePriceMessages);
			this.tabCommon.Controls.Add(this.chkCopySecurityIDToSymbol);
			this.tabCommon.Controls.Add(this.dtpMsgSeqNumResetingTime);
			this.tabCommon.Controls.Add(this.cbMsgSeqNumResetingDay);
			this.tabCommon.Controls.Add(this.cbMsgSeqNumResetingType);
			this.tabCommon.Controls.Add(this.chkExcludeHBLogging);
			this.tabCommon.Controls.Add(this.chkUseSymbolCOdes);
			this.tabCommon.Controls.Add(this.chkUsePrice);
			this.tabCommon.Controls.Add(this.label35);
			this.tabCommon.Controls.Add(this.chkResetMsgSeqNumOnLogon);
			this.tabCommon.Controls.Add(this.nudConnectDelay);
			this.tabCommon.Controls.Add(this.label11);
			this.tabCommon.Controls.Add(this.label1);
			this.tabCommon.Controls.Add(this.tbName);
			this.tabCommon.Controls.Add(this.chkEnableLogging);
			this.tabCommon.Controls.Add(this.nudLogonTimeout);
			this.tabCommon.Controls.Add(this.chkEnabled);
			this.tabCommon.Controls.Add(this.label2);
			this.tabCommon.Controls.Add(this.label15);
			this.tabCommon.Controls.Add(this.tbHost);
			this.tabCommon.Controls.Add(this.label3);
			this.tabCommon.Controls.Add(this.nubMaxMsgSeqNum);
			this.tabCommon.Controls.Add(this.label4);
			this.tabCommon.Controls.Add(this.label13);
			this.tabCommon.Controls.Add(this.tbLogin);
			this.tabCommon.Controls.Add(this.nudInitialMsgSeqNum);
			this.tabCommon.Controls.Add(this.label5);
			this.tabCommon.Controls.Add(this.label14);
			this.tabCommon.Controls.Add(this.tbPassword);
			this.tabCommon.Controls.Add(this.nudHBI);
			this.tabCommon.Controls.Add(this.label6);
			this.tabCommon.Controls.Add(this.label12);
			this.tabCommon.Controls.Add(this.tbSender);
			this.tabCommon.Controls.Add(this.label7);
			this.tabCommon.Controls.Add(this.tbTarget);
			this.tabCommon.Controls.Add(this.nudPort);
			this.tabCommon.Controls.Add(this.label8);
			this.tabCommon.Controls.Add(this.tbAccount);
			this.tabCommon.Controls.Add(this.chkUseAccountInTrades);
			this.tabCommon.Location = new System.Drawing.Point(4, 22);
			this.tabCommon.Name = "tabCommon";
			this.tabCommon.Padding = new System.Windows.Forms.Padding(3);
			this.tabCommon.Size = new System.Drawing.Size(472, 493);
			this.tabCommon.TabIndex = 0;
			this.tabCommon.Text = "Common";
			// 
			// chkExcludePriceMessages
			// 
			this.chkExcludePriceMessages.AutoSize = true;
			this.chkExcludePriceMessages.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "ExcludePriceLogging", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkExcludePriceMessages.Location = new System.Drawing.Point(295, 439);
			this.chkExcludePriceMessages.Name = "chkExcludePriceMessages";
			this.chkExcludePriceMessages.Size = new System.Drawing.Size(140, 17);
			this.chkExcludePriceMessages.TabIndex = 35;
			this.chkExcludePriceMessages.Text = "Exclude price messages";
			this.chkExcludePriceMessages.UseVisualStyleBackColor = true;
			// 
			// chkCopySecurityIDToSymbol
			// 
			this.chkCopySecurityIDToSymbol.AutoSize = true;
			this.chkCopySecurityIDToSymbol.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "CopySecurityIDToSymbol", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkCopySecurityIDToSymbol.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseSymbolCodes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkCopySecurityIDToSymbol.Location = new System.Drawing.Point(295, 393);
			this.chkCopySecurityIDToSymbol.Name = "chkCopySecurityIDToSymbol";
			this.chkCopySecurityIDToSymbol.Size = new System.Drawing.Size(151, 17);
			this.chkCopySecurityIDToSymbol.TabIndex = 32;
			this.chkCopySecurityIDToSymbol.Text = "Copy SecurityID to Symbol";
			this.chkCopySecurityIDToSymbol.UseVisualStyleBackColor = true;
			// 
			// dtpMsgSeqNumResetingTime
			// 
			this.dtpMsgSeqNumResetingTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "MsgSeqNumResetingTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dtpMsgSeqNumResetingTime.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MsgSeqNumResetingTimeEnabled", true));
			this.dtpMsgSeqNumResetingTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpMsgSeqNumResetingTime.Location = new System.Drawing.Point(371, 292);
			this.dtpMsgSeqNumResetingTime.Name = "dtpMsgSeqNumResetingTime";
			this.dtpMsgSeqNumResetingTime.ShowUpDown = true;
			this.dtpMsgSeqNumResetingTime.Size = new System.Drawing.Size(86, 20);
			this.dtpMsgSeqNumResetingTime.TabIndex = 24;
			// 
			// cbMsgSeqNumResetingDay
			// 
			this.cbMsgSeqNumResetingDay.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "MsgSeqNumResetingDay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbMsgSeqNumResetingDay.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MsgSeqNumResetingDayEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbMsgSeqNumResetingDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMsgSeqNumResetingDay.FormattingEnabled = true;
			this.cbMsgSeqNumResetingDay.Location = new System.Drawing.Point(283, 291);
			this.cbMsgSeqNumResetingDay.Name = "cbMsgSeqNumResetingDay";
			this.cbMsgSeqNumResetingDay.Size = new System.Drawing.Size(82, 21);
			this.cbMsgSeqNumResetingDay.TabIndex = 23;
			// 
			// cbMsgSeqNumResetingType
			// 
			this.cbMsgSeqNumResetingType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "MsgSeqNumResetingType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbMsgSeqNumResetingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMsgSeqNumResetingType.FormattingEnabled = true;
			this.cbMsgSeqNumResetingType.Location = new System.Drawing.Point(214, 291);
			this.cbMsgSeqNumResetingType.Name = "cbMsgSeqNumResetingType";
			this.cbMsgSeqNumResetingType.Size = new System.Drawing.Size(63, 21);
			this.cbMsgSeqNumResetingType.TabIndex = 22;
			// 
			// chkExcludeHBLogging
			// 
			this.chkExcludeHBLogging.AutoSize = true;
			this.chkExcludeHBLogging.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "ExcludeHBLogging", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkExcludeHBLogging.Location = new System.Drawing.Point(295, 416);
			this.chkExcludeHBLogging.Name = "chkExcludeHBLogging";
			this.chkExcludeHBLogging.Size = new System.Drawing.Size(162, 17);
			this.chkExcludeHBLogging.TabIndex = 34;
			this.chkExcludeHBLogging.Text = "Exclude heartbeat messages";
			this.chkExcludeHBLogging.UseVisualStyleBackColor = true;
			// 
			// chkUseSymbolCOdes
			// 
			this.chkUseSymbolCOdes.AutoSize = true;
			this.chkUseSymbolCOdes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UseSymbolCodes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkUseSymbolCOdes.Location = new System.Drawing.Point(144, 393);
			this.chkUseSymbolCOdes.Name = "chkUseSymbolCOdes";
			this.chkUseSymbolCOdes.Size = new System.Drawing.Size(112, 17);
			this.chkUseSymbolCOdes.TabIndex = 31;
			this.chkUseSymbolCOdes.Text = "Use symbol codes";
			this.chkUseSymbolCOdes.UseVisualStyleBackColor = true;
			// 
			// chkUsePrice
			// 
			this.chkUsePrice.AutoSize = true;
			this.chkUsePrice.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UsePrice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkUsePrice.Location = new System.Drawing.Point(144, 370);
			this.chkUsePrice.Name = "chkUsePrice";
			this.chkUsePrice.Size = new System.Drawing.Size(71, 17);
			this.chkUsePrice.TabIndex = 30;
			this.chkUsePrice.Text = "Use price";
			this.chkUsePrice.UseVisualStyleBackColor = true;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Location = new System.Drawing.Point(6, 296);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(117, 13);
			this.label35.TabIndex = 44;
			this.label35.Text = "Reseting msg seq num:";
			// 
			// chkResetMsgSeqNumOnLogon
			// 
			this.chkResetMsgSeqNumOnLogon.AutoSize = true;
			this.chkResetMsgSeqNumOnLogon.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "ResetMsgSeqNumOnLogon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkResetMsgSeqNumOnLogon.Location = new System.Drawing.Point(144, 295);
			this.chkResetMsgSeqNumOnLogon.Name = "chkResetMsgSeqNumOnLogon";
			this.chkResetMsgSeqNumOnLogon.Size = new System.Drawing.Size(69, 17);
			this.chkResetMsgSeqNumOnLogon.TabIndex = 21;
			this.chkResetMsgSeqNumOnLogon.Text = "On logon";
			this.chkResetMsgSeqNumOnLogon.UseVisualStyleBackColor = true;
			// 
			// nudConnectDelay
			// 
			this.nudConnectDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "ConnectDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nudConnectDelay.Location = new System.Drawing.Point(144, 318);
			this.nudConnectDelay.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
			this.nudConnectDelay.Name = "nudConnectDelay";
			this.nudConnectDelay.Size = new System.Drawing.Size(313, 20);
			this.nudConnectDelay.TabIndex = 25;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(6, 320);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(78, 13);
			this.label11.TabIndex = 0;
			this.label11.Text = "Connect delay:";
			// 
			// tabTrade
			// 
			this.tabTrade.BackColor = System.Drawing.SystemColors.Control;
			this.tabTrade.Controls.Add(this.dtpTradingMsgSeqNumResetingTime);
			this.tabTrade.Controls.Add(this.cbTradingMsgSeqNumResetingDay);
			this.tabTrade.Controls.Add(this.cbTradingMsgSeqNumResetingType);
			this.tabTrade.Controls.Add(this.label38);
			this.tabTrade.Controls.Add(this.chkTradingResetMsgSeqNumOnLogon);
			this.tabTrade.Controls.Add(this.chkUseTradeSettings);
			this.tabTrade.Controls.Add(this.label9);
			this.tabTrade.Controls.Add(this.tbTradeHost);
			this.tabTrade.Controls.Add(this.label10);
			this.tabTrade.Controls.Add(this.label17);
			this.tabTrade.Controls.Add(this.textTradeLogin);
			this.tabTrade.Controls.Add(this.label20);
			this.tabTrade.Controls.Add(this.tbTradePassword);
			this.tabTrade.Controls.Add(this.label23);
			this.tabTrade.Controls.Add(this.tbTradeSender);
			this.tabTrade.Controls.Add(this.label24);
			this.tabTrade.Controls.Add(this.tbTradeTarget);
			this.tabTrade.Controls.Add(this.nudTradePort);
			this.tabTrade.Location = new System.Drawing.Point(4, 22);
			this.tabTrade.Name = "tabTrade";
			this.tabTrade.Padding = new System.Windows.Forms.Padding(3);
			this.tabTrade.Size = new System.Drawing.Size(472, 493);
			this.tabTrade.TabIndex = 4;
			this.tabTrade.Text = "Trading";
			// 
			// dtpTradingMsgSeqNumResetingTime
			// 
			this.dtpTradingMsgSeqNumResetingTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "TradingMsgSeqNumResetingTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dtpTradingMsgSeqNumResetingTime.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "TradingMsgSeqNumResetingTimeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.dtpTradingMsgSeqNumResetingTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dtpTradingMsgSeqNumResetingTime.Location = new System.Drawing.Point(371, 189);
			this.dtpTradingMsgSeqNumResetingTime.Name = "dtpTradingMsgSeqNumResetingTime";
			this.dtpTradingMsgSeqNumResetingTime.ShowUpDown = true;
			this.dtpTradingMsgSeqNumResetingTime.Size = new System.Drawing.Size(86, 20);
			this.dtpTradingMsgSeqNumResetingTime.TabIndex = 49;
			// 
			// cbTradingMsgSeqNumResetingDay
			// 
			this.cbTradingMsgSeqNumResetingDay.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "TradingMsgSeqNumResetingDay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbTradingMsgSeqNumResetingDay.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "TradingMsgSeqNumResetingDayEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbTradingMsgSeqNumResetingDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTradingMsgSeqNumResetingDay.FormattingEnabled = true;
			this.cbTradingMsgSeqNumResetingDay.Location = new System.Drawing.Point(283, 188);
			this.cbTradingMsgSeqNumResetingDay.Name = "cbTradingMsgSeqNumResetingDay";
			this.cbTradingMsgSeqNumResetingDay.Size = new System.Drawing.Size(82, 21);
			this.cbTradingMsgSeqNumResetingDay.TabIndex = 48;
			// 
			// cbTradingMsgSeqNumResetingType
			// 
			this.cbTradingMsgSeqNumResetingType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "TradingMsgSeqNumResetingType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbTradingMsgSeqNumResetingType.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbTradingMsgSeqNumResetingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTradingMsgSeqNumResetingType.FormattingEnabled = true;
			this.cbTradingMsgSeqNumResetingType.Location = new System.Drawing.Point(214, 188);
			this.cbTradingMsgSeqNumResetingType.Name = "cbTradingMsgSeqNumResetingType";
			this.cbTradingMsgSeqNumResetingType.Size = new System.Drawing.Size(63, 21);
			this.cbTradingMsgSeqNumResetingType.TabIndex = 47;
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label38.Location = new System.Drawing.Point(6, 193);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(117, 13);
			this.label38.TabIndex = 50;
			this.label38.Text = "Reseting msg seq num:";
			// 
			// chkTradingResetMsgSeqNumOnLogon
			// 
			this.chkTradingResetMsgSeqNumOnLogon.AutoSize = true;
			this.chkTradingResetMsgSeqNumOnLogon.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "TradingResetMsgSeqNumOnLogon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkTradingResetMsgSeqNumOnLogon.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkTradingResetMsgSeqNumOnLogon.Location = new System.Drawing.Point(144, 192);
			this.chkTradingResetMsgSeqNumOnLogon.Name = "chkTradingResetMsgSeqNumOnLogon";
			this.chkTradingResetMsgSeqNumOnLogon.Size = new System.Drawing.Size(69, 17);
			this.chkTradingResetMsgSeqNumOnLogon.TabIndex = 46;
			this.chkTradingResetMsgSeqNumOnLogon.Text = "On logon";
			this.chkTradingResetMsgSeqNumOnLogon.UseVisualStyleBackColor = true;
			// 
			// chkUseTradeSettings
			// 
			this.chkUseTradeSettings.AutoSize = true;
			this.chkUseTradeSettings.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkUseTradeSettings.Location = new System.Drawing.Point(144, 9);
			this.chkUseTradeSettings.Name = "chkUseTradeSettings";
			this.chkUseTradeSettings.Size = new System.Drawing.Size(177, 17);
			this.chkUseTradeSettings.TabIndex = 27;
			this.chkUseTradeSettings.Text = "Use separate session for trading";
			this.chkUseTradeSettings.UseVisualStyleBackColor = true;
			this.chkUseTradeSettings.CheckedChanged += new System.EventHandler(this.chkUseTradeSettings_CheckedChanged);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label9.Location = new System.Drawing.Point(6, 35);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(32, 13);
			this.label9.TabIndex = 15;
			this.label9.Text = "Host:";
			// 
			// tbTradeHost
			// 
			this.tbTradeHost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TradingHost", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradeHost.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradeHost.Location = new System.Drawing.Point(144, 32);
			this.tbTradeHost.MaxLength = 256;
			this.tbTradeHost.Name = "tbTradeHost";
			this.tbTradeHost.Size = new System.Drawing.Size(313, 20);
			this.tbTradeHost.TabIndex = 16;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label10.Location = new System.Drawing.Point(6, 60);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 13);
			this.label10.TabIndex = 18;
			this.label10.Text = "Port:";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label17.Location = new System.Drawing.Point(6, 87);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(36, 13);
			this.label17.TabIndex = 21;
			this.label17.Text = "Login:";
			// 
			// textTradeLogin
			// 
			this.textTradeLogin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TradingUserName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.textTradeLogin.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.textTradeLogin.Location = new System.Drawing.Point(144, 84);
			this.textTradeLogin.MaxLength = 256;
			this.textTradeLogin.Name = "textTradeLogin";
			this.textTradeLogin.Size = new System.Drawing.Size(313, 20);
			this.textTradeLogin.TabIndex = 19;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label20.Location = new System.Drawing.Point(6, 113);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(56, 13);
			this.label20.TabIndex = 24;
			this.label20.Text = "Password:";
			// 
			// tbTradePassword
			// 
			this.tbTradePassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TradingPassword", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradePassword.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradePassword.Location = new System.Drawing.Point(144, 110);
			this.tbTradePassword.MaxLength = 256;
			this.tbTradePassword.Name = "tbTradePassword";
			this.tbTradePassword.Size = new System.Drawing.Size(313, 20);
			this.tbTradePassword.TabIndex = 20;
			this.tbTradePassword.UseSystemPasswordChar = true;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label23.Location = new System.Drawing.Point(6, 139);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(44, 13);
			this.label23.TabIndex = 25;
			this.label23.Text = "Sender:";
			// 
			// tbTradeSender
			// 
			this.tbTradeSender.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TradingSender", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradeSender.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradeSender.Location = new System.Drawing.Point(144, 136);
			this.tbTradeSender.MaxLength = 256;
			this.tbTradeSender.Name = "tbTradeSender";
			this.tbTradeSender.Size = new System.Drawing.Size(313, 20);
			this.tbTradeSender.TabIndex = 22;
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.label24.Location = new System.Drawing.Point(6, 165);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(41, 13);
			this.label24.TabIndex = 26;
			this.label24.Text = "Target:";
			// 
			// tbTradeTarget
			// 
			this.tbTradeTarget.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TradingTarget", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradeTarget.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTradeTarget.Location = new System.Drawing.Point(144, 162);
			this.tbTradeTarget.MaxLength = 256;
			this.tbTradeTarget.Name = "tbTradeTarget";
			this.tbTradeTarget.Size = new System.Drawing.Size(313, 20);
			this.tbTradeTarget.TabIndex = 23;
			// 
			// nudTradePort
			// 
			this.nudTradePort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "TradingPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nudTradePort.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "UseTradingSession", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.nudTradePort.Location = new System.Drawing.Point(144, 58);
			this.nudTradePort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.nudTradePort.Name = "nudTradePort";
			this.nudTradePort.Size = new System.Drawing.Size(313, 20);
			this.nudTradePort.TabIndex = 17;
			// 
			// tabPricing
			// 
			this.tabPricing.BackColor = System.Drawing.SystemColors.Control;
			this.tabPricing.Controls.Add(this.label41);
			this.tabPricing.Controls.Add(this.tbQuoteRequestType);
			this.tabPricing.Controls.Add(this.cbMethod);
			this.tabPricing.Controls.Add(this.label40);
			this.tabPricing.Controls.Add(this.label39);
			this.tabPricing.Controls.Add(this.tbMarketDepth);
			this.tabPricing.Controls.Add(this.numMaxMDReqIDLength);
			this.tabPricing.Controls.Add(this.label27);
			this.tabPricing.Controls.Add(this.label37);
			this.tabPricing.Controls.Add(this.tbSubscriptionrequestType);
			this.tabPricing.Controls.Add(this.label31);
			this.tabPricing.Controls.Add(this.tbMDUpdateType);
			this.tabPricing.Controls.Add(this.label19);
			this.tabPricing.Controls.Add(this.tbAggregatedBook);
			this.tabPricing.Location = new System.Drawing.Point(4, 22);
			this.tabPricing.Name = "tabPricing";
			this.tabPricing.Padding = new System.Windows.Forms.Padding(3);
			this.tabPricing.Size = new System.Drawing.Size(472, 493);
			this.tabPricing.TabIndex = 5;
			this.tabPricing.Text = "Pricing";
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Location = new System.Drawing.Point(6, 140);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(103, 13);
			this.label41.TabIndex = 70;
			this.label41.Text = "QuoteRequestType:";
			// 
			// tbQuoteRequestType
			// 
			this.tbQuoteRequestType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "QuoteRequestType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbQuoteRequestType.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "QuotePricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbQuoteRequestType.Location = new System.Drawing.Point(144, 137);
			this.tbQuoteRequestType.Name = "tbQuoteRequestType";
			this.tbQuoteRequestType.Size = new System.Drawing.Size(313, 20);
			this.tbQuoteRequestType.TabIndex = 25;
			// 
			// cbMethod
			// 
			this.cbMethod.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "PricingMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMethod.FormattingEnabled = true;
			this.cbMethod.Location = new System.Drawing.Point(144, 6);
			this.cbMethod.Name = "cbMethod";
			this.cbMethod.Size = new System.Drawing.Size(313, 21);
			this.cbMethod.TabIndex = 1;
			this.cbMethod.SelectedIndexChanged += new System.EventHandler(this.cbMethod_SelectedIndexChanged);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(6, 9);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(46, 13);
			this.label40.TabIndex = 68;
			this.label40.Text = "Method:";
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Location = new System.Drawing.Point(6, 88);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(72, 13);
			this.label39.TabIndex = 67;
			this.label39.Text = "MarketDepth:";
			// 
			// tbMarketDepth
			// 
			this.tbMarketDepth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "MarketDepth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbMarketDepth.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbMarketDepth.Location = new System.Drawing.Point(144, 85);
			this.tbMarketDepth.Name = "tbMarketDepth";
			this.tbMarketDepth.Size = new System.Drawing.Size(313, 20);
			this.tbMarketDepth.TabIndex = 16;
			// 
			// numMaxMDReqIDLength
			// 
			this.numMaxMDReqIDLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "MaxMDreqIDLength", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.numMaxMDReqIDLength.Location = new System.Drawing.Point(144, 163);
			this.numMaxMDReqIDLength.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
			this.numMaxMDReqIDLength.Name = "numMaxMDReqIDLength";
			this.numMaxMDReqIDLength.Size = new System.Drawing.Size(313, 20);
			this.numMaxMDReqIDLength.TabIndex = 30;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(6, 165);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(113, 13);
			this.label27.TabIndex = 66;
			this.label27.Text = "Max MDReqID length:";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Location = new System.Drawing.Point(6, 62);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(132, 13);
			this.label37.TabIndex = 65;
			this.label37.Text = "SubscriptionRequestType:";
			// 
			// tbSubscriptionrequestType
			// 
			this.tbSubscriptionrequestType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SubscriptionRequestType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbSubscriptionrequestType.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbSubscriptionrequestType.Location = new System.Drawing.Point(144, 59);
			this.tbSubscriptionrequestType.Name = "tbSubscriptionrequestType";
			this.tbSubscriptionrequestType.Size = new System.Drawing.Size(313, 20);
			this.tbSubscriptionrequestType.TabIndex = 10;
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Location = new System.Drawing.Point(6, 36);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(86, 13);
			this.label31.TabIndex = 46;
			this.label31.Text = "MDUpdateType:";
			// 
			// tbMDUpdateType
			// 
			this.tbMDUpdateType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "MDUpdateType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbMDUpdateType.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbMDUpdateType.Location = new System.Drawing.Point(144, 33);
			this.tbMDUpdateType.MaxLength = 256;
			this.tbMDUpdateType.Name = "tbMDUpdateType";
			this.tbMDUpdateType.Size = new System.Drawing.Size(313, 20);
			this.tbMDUpdateType.TabIndex = 5;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(6, 114);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(90, 13);
			this.label19.TabIndex = 34;
			this.label19.Text = "AggregatedBook:";
			// 
			// tbAggregatedBook
			// 
			this.tbAggregatedBook.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "AggregatedBook", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbAggregatedBook.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbAggregatedBook.Location = new System.Drawing.Point(144, 111);
			this.tbAggregatedBook.MaxLength = 256;
			this.tbAggregatedBook.Name = "tbAggregatedBook";
			this.tbAggregatedBook.Size = new System.Drawing.Size(313, 20);
			this.tbAggregatedBook.TabIndex = 20;
			// 
			// tabAdvanced
			// 
			this.tabAdvanced.BackColor = System.Drawing.SystemColors.Control;
			this.tabAdvanced.Controls.Add(this.chkIgnorePricesMissing);
			this.tabAdvanced.Controls.Add(this.label47);
			this.tabAdvanced.Controls.Add(this.label46);
			this.tabAdvanced.Controls.Add(this.tbReturn);
			this.tabAdvanced.Controls.Add(this.label44);
			this.tabAdvanced.Controls.Add(this.tbIoC);
			this.tabAdvanced.Controls.Add(this.label43);
			this.tabAdvanced.Controls.Add(this.tbFoK);
			this.tabAdvanced.Controls.Add(this.label42);
			this.tabAdvanced.Controls.Add(this.tbSecurityIDSource);
			this.tabAdvanced.Controls.Add(this.chkOrderQuantityAsInteger);
			this.tabAdvanced.Controls.Add(this.label26);
			this.tabAdvanced.Controls.Add(this.label25);
			this.tabAdvanced.Controls.Add(this.tbPegOffsetValue);
			this.tabAdvanced.Controls.Add(this.tbMarketOrderType);
			this.tabAdvanced.Controls.Add(this.chkUseCurrency);
			this.tabAdvanced.Controls.Add(this.label33);
			this.tabAdvanced.Controls.Add(this.tbSecurotyExchange);
			this.tabAdvanced.Controls.Add(this.label32);
			this.tabAdvanced.Controls.Add(this.tbBeginString);
			this.tabAdvanced.Controls.Add(this.label30);
			this.tabAdvanced.Controls.Add(this.tbExecInst);
			this.tabAdvanced.Controls.Add(this.label29);
			this.tabAdvanced.Controls.Add(this.tbDeliverToCompID);
			this.tabAdvanced.Controls.Add(this.label28);
			this.tabAdvanced.Controls.Add(this.tbHandInst);
			this.tabAdvanced.Controls.Add(this.label22);
			this.tabAdvanced.Controls.Add(this.tbSecurityType);
			this.tabAdvanced.Controls.Add(this.label21);
			this.tabAdvanced.Controls.Add(this.tbProduct);
			this.tabAdvanced.Controls.Add(this.label18);
			this.tabAdvanced.Controls.Add(this.tbSenderSubID);
			this.tabAdvanced.Controls.Add(this.label16);
			this.tabAdvanced.Controls.Add(this.tbTargetSubID);
			this.tabAdvanced.Location = new System.Drawing.Point(4, 22);
			this.tabAdvanced.Name = "tabAdvanced";
			this.tabAdvanced.Padding = new System.Windows.Forms.Padding(3);
			this.tabAdvanced.Size = new System.Drawing.Size(472, 493);
			this.tabAdvanced.TabIndex = 3;
			this.tabAdvanced.Text = "Advanced";
			// 
			// chkIgnorePricesMissing
			// 
			this.chkIgnorePricesMissing.AutoSize = true;
			this.chkIgnorePricesMissing.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "IgnorePricesMissing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkIgnorePricesMissing.Location = new System.Drawing.Point(144, 390);
			this.chkIgnorePricesMissing.Name = "chkIgnorePricesMissing";
			this.chkIgnorePricesMissing.Size = new System.Drawing.Size(124, 17);
			this.chkIgnorePricesMissing.TabIndex = 67;
			this.chkIgnorePricesMissing.Text = "Ignore prices missing";
			this.chkIgnorePricesMissing.UseVisualStyleBackColor = true;
			// 
			// label47
			// 
			this.label47.AutoSize = true;
			this.label47.Location = new System.Drawing.Point(349, 321);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(42, 13);
			this.label47.TabIndex = 66;
			this.label47.Text = "Return:";
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Location = new System.Drawing.Point(248, 321);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(26, 13);
			this.label46.TabIndex = 65;
			this.label46.Text = "IoC:";
			// 
			// tbReturn
			// 
			this.tbReturn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TimeInForceReturn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbReturn.Location = new System.Drawing.Point(397, 318);
			this.tbReturn.MaxLength = 8;
			this.tbReturn.Name = "tbReturn";
			this.tbReturn.Size = new System.Drawing.Size(60, 20);
			this.tbReturn.TabIndex = 53;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(141, 321);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(29, 13);
			this.label44.TabIndex = 62;
			this.label44.Text = "FoK:";
			// 
			// tbIoC
			// 
			this.tbIoC.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TimeInForceIoC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbIoC.Location = new System.Drawing.Point(280, 318);
			this.tbIoC.MaxLength = 8;
			this.tbIoC.Name = "tbIoC";
			this.tbIoC.Size = new System.Drawing.Size(60, 20);
			this.tbIoC.TabIndex = 52;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(6, 321);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(69, 13);
			this.label43.TabIndex = 60;
			this.label43.Text = "TimeInForce:";
			// 
			// tbFoK
			// 
			this.tbFoK.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TimeInForceFoK", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbFoK.Location = new System.Drawing.Point(176, 318);
			this.tbFoK.MaxLength = 8;
			this.tbFoK.Name = "tbFoK";
			this.tbFoK.Size = new System.Drawing.Size(60, 20);
			this.tbFoK.TabIndex = 51;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(6, 295);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(93, 13);
			this.label42.TabIndex = 58;
			this.label42.Text = "SecurityIDSource:";
			// 
			// tbSecurityIDSource
			// 
			this.tbSecurityIDSource.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SecurityIDSource", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbSecurityIDSource.Location = new System.Drawing.Point(144, 292);
			this.tbSecurityIDSource.MaxLength = 16;
			this.tbSecurityIDSource.Name = "tbSecurityIDSource";
			this.tbSecurityIDSource.Size = new System.Drawing.Size(313, 20);
			this.tbSecurityIDSource.TabIndex = 50;
			// 
			// chkOrderQuantityAsInteger
			// 
			this.chkOrderQuantityAsInteger.AutoSize = true;
			this.chkOrderQuantityAsInteger.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "OrderQuantityAsInteger", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkOrderQuantityAsInteger.Location = new System.Drawing.Point(144, 367);
			this.chkOrderQuantityAsInteger.Name = "chkOrderQuantityAsInteger";
			this.chkOrderQuantityAsInteger.Size = new System.Drawing.Size(141, 17);
			this.chkOrderQuantityAsInteger.TabIndex = 57;
			this.chkOrderQuantityAsInteger.Text = "Order quantity as integer";
			this.chkOrderQuantityAsInteger.UseVisualStyleBackColor = true;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(6, 269);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(84, 13);
			this.label26.TabIndex = 52;
			this.label26.Text = "PegOffsetValue:";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Location = new System.Drawing.Point(6, 243);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(101, 13);
			this.label25.TabIndex = 51;
			this.label25.Text = "OrderType (market):";
			// 
			// tbPegOffsetValue
			// 
			this.tbPegOffsetValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "PegOffsetValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbPegOffsetValue.Location = new System.Drawing.Point(144, 266);
			this.tbPegOffsetValue.Name = "tbPegOffsetValue";
			this.tbPegOffsetValue.Size = new System.Drawing.Size(313, 20);
			this.tbPegOffsetValue.TabIndex = 49;
			// 
			// tbMarketOrderType
			// 
			this.tbMarketOrderType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "MarketOrderType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbMarketOrderType.Location = new System.Drawing.Point(144, 240);
			this.tbMarketOrderType.Name = "tbMarketOrderType";
			this.tbMarketOrderType.Size = new System.Drawing.Size(313, 20);
			this.tbMarketOrderType.TabIndex = 48;
			// 
			// chkUseCurrency
			// 
			this.chkUseCurrency.AutoSize = true;
			this.chkUseCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UseCurrency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.chkUseCurrency.Location = new System.Drawing.Point(144, 344);
			this.chkUseCurrency.Name = "chkUseCurrency";
			this.chkUseCurrency.Size = new System.Drawing.Size(89, 17);
			this.chkUseCurrency.TabIndex = 55;
			this.chkUseCurrency.Text = "Use currency";
			this.chkUseCurrency.UseVisualStyleBackColor = true;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Location = new System.Drawing.Point(6, 217);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(96, 13);
			this.label33.TabIndex = 36;
			this.label33.Text = "SecurityExchange:";
			// 
			// tbSecurotyExchange
			// 
			this.tbSecurotyExchange.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SecurityExchange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbSecurotyExchange.Location = new System.Drawing.Point(144, 214);
			this.tbSecurotyExchange.MaxLength = 256;
			this.tbSecurotyExchange.Name = "tbSecurotyExchange";
			this.tbSecurotyExchange.Size = new System.Drawing.Size(313, 20);
			this.tbSecurotyExchange.TabIndex = 46;
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Location = new System.Drawing.Point(6, 9);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(64, 13);
			this.label32.TabIndex = 34;
			this.label32.Text = "BeginString:";
			// 
			// tbBeginString
			// 
			this.tbBeginString.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "BeginString", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbBeginString.Location = new System.Drawing.Point(144, 6);
			this.tbBeginString.MaxLength = 256;
			this.tbBeginString.Name = "tbBeginString";
			this.tbBeginString.Size = new System.Drawing.Size(313, 20);
			this.tbBeginString.TabIndex = 30;
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Location = new System.Drawing.Point(6, 191);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(51, 13);
			this.label30.TabIndex = 30;
			this.label30.Text = "ExecInst:";
			// 
			// tbExecInst
			// 
			this.tbExecInst.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "ExecInst", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbExecInst.Location = new System.Drawing.Point(144, 188);
			this.tbExecInst.MaxLength = 256;
			this.tbExecInst.Name = "tbExecInst";
			this.tbExecInst.Size = new System.Drawing.Size(313, 20);
			this.tbExecInst.TabIndex = 44;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(6, 165);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(94, 13);
			this.label29.TabIndex = 28;
			this.label29.Text = "DeliverToCompID:";
			// 
			// tbDeliverToCompID
			// 
			this.tbDeliverToCompID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "DeliverToCompID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbDeliverToCompID.Location = new System.Drawing.Point(144, 162);
			this.tbDeliverToCompID.MaxLength = 256;
			this.tbDeliverToCompID.Name = "tbDeliverToCompID";
			this.tbDeliverToCompID.Size = new System.Drawing.Size(313, 20);
			this.tbDeliverToCompID.TabIndex = 43;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(6, 139);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(53, 13);
			this.label28.TabIndex = 26;
			this.label28.Text = "HandInst:";
			// 
			// tbHandInst
			// 
			this.tbHandInst.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "HandInst", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbHandInst.Location = new System.Drawing.Point(144, 136);
			this.tbHandInst.MaxLength = 256;
			this.tbHandInst.Name = "tbHandInst";
			this.tbHandInst.Size = new System.Drawing.Size(313, 20);
			this.tbHandInst.TabIndex = 42;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(6, 113);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(109, 13);
			this.label22.TabIndex = 14;
			this.label22.Text = "Default SecurityType:";
			// 
			// tbSecurityType
			// 
			this.tbSecurityType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SecurityType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbSecurityType.Location = new System.Drawing.Point(144, 110);
			this.tbSecurityType.MaxLength = 256;
			this.tbSecurityType.Name = "tbSecurityType";
			this.tbSecurityType.Size = new System.Drawing.Size(313, 20);
			this.tbSecurityType.TabIndex = 36;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(6, 87);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(47, 13);
			this.label21.TabIndex = 12;
			this.label21.Text = "Product:";
			// 
			// tbProduct
			// 
			this.tbProduct.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Product", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbProduct.Location = new System.Drawing.Point(144, 84);
			this.tbProduct.MaxLength = 256;
			this.tbProduct.Name = "tbProduct";
			this.tbProduct.Size = new System.Drawing.Size(313, 20);
			this.tbProduct.TabIndex = 35;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(6, 61);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(74, 13);
			this.label18.TabIndex = 6;
			this.label18.Text = "SenderSubID:";
			// 
			// tbSenderSubID
			// 
			this.tbSenderSubID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SenderSubID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbSenderSubID.Location = new System.Drawing.Point(144, 58);
			this.tbSenderSubID.MaxLength = 256;
			this.tbSenderSubID.Name = "tbSenderSubID";
			this.tbSenderSubID.Size = new System.Drawing.Size(313, 20);
			this.tbSenderSubID.TabIndex = 32;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(6, 35);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(71, 13);
			this.label16.TabIndex = 4;
			this.label16.Text = "TargetSubID:";
			// 
			// tbTargetSubID
			// 
			this.tbTargetSubID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TargetSubID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.tbTargetSubID.Location = new System.Drawing.Point(144, 32);
			this.tbTargetSubID.MaxLength = 256;
			this.tbTargetSubID.Name = "tbTargetSubID";
			this.tbTargetSubID.Size = new System.Drawing.Size(313, 20);
			this.tbTargetSubID.TabIndex = 31;
			// 
			// tabTime
			// 
			this.tabTime.BackColor = System.Drawing.SystemColors.Control;
			this.tabTime.Controls.Add(this.btnDownTime);
			this.tabTime.Controls.Add(this.btnUpTime);
			this.tabTime.Controls.Add(this.btnDeleteTime);
			this.tabTime.Controls.Add(this.btnAddTime);
			this.tabTime.Controls.Add(this.dgvTime);
			this.tabTime.Location = new System.Drawing.Point(4, 22);
			this.tabTime.Name = "tabTime";
			this.tabTime.Padding = new System.Windows.Forms.Padding(3);
			this.tabTime.Size = new System.Drawing.Size(472, 493);
			this.tabTime.TabIndex = 6;
			this.tabTime.Text = "Time (UTC)";
			// 
			// btnDownTime
			// 
			this.btnDownTime.Location = new System.Drawing.Point(389, 110);
			this.btnDownTime.Name = "btnDownTime";
			this.btnDownTime.Size = new System.Drawing.Size(75, 23);
			this.btnDownTime.TabIndex = 4;
			this.btnDownTime.Text = "Down";
			this.btnDownTime.UseVisualStyleBackColor = true;
			this.btnDownTime.Click += new System.EventHandler(this.btnDownTime_Click);
			// 
			// btnUpTime
			// 
			this.btnUpTime.Location = new System.Drawing.Point(389, 81);
			this.btnUpTime.Name = "btnUpTime";
			this.btnUpTime.Size = new System.Drawing.Size(75, 23);
			this.btnUpTime.TabIndex = 3;
			this.btnUpTime.Text = "Up";
			this.btnUpTime.UseVisualStyleBackColor = true;
			this.btnUpTime.Click += new System.EventHandler(this.btnUpTime_Click);
			// 
			// btnDeleteTime
			// 
			this.btnDeleteTime.Location = new System.Drawing.Point(389, 52);
			this.btnDeleteTime.Name = "btnDeleteTime";
			this.btnDeleteTime.Size = new System.Drawing.Size(75, 23);
			this.btnDeleteTime.TabIndex = 2;
			this.btnDeleteTime.Text = "Delete";
			this.btnDeleteTime.UseVisualStyleBackColor = true;
			this.btnDeleteTime.Click += new System.EventHandler(this.btnDeleteTime_Click);
			// 
			// btnAddTime
			// 
			this.btnAddTime.Location = new System.Drawing.Point(389, 23);
			this.btnAddTime.Name = "btnAddTime";
			this.btnAddTime.Size = new System.Drawing.Size(75, 23);
			this.btnAddTime.TabIndex = 1;
			this.btnAddTime.Text = "Add";
			this.btnAddTime.UseVisualStyleBackColor = true;
			this.btnAddTime.Click += new System.EventHandler(this.btnAddTime_Click);
			// 
			// dgvTime
			// 
			this.dgvTime.AllowUserToAddRows = false;
			this.dgvTime.AllowUserToDeleteRows = false;
			this.dgvTime.AllowUserToResizeRows = false;
			this.dgvTime.AutoGenerateColumns = false;
			this.dgvTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dayColumn,
            this.fromTimeColumn,
            this.toTImeColumn});
			this.dgvTime.DataSource = this.timeBindingSource;
			this.dgvTime.Location = new System.Drawing.Point(3, 3);
			this.dgvTime.MultiSelect = false;
			this.dgvTime.Name = "dgvTime";
			this.dgvTime.RowHeadersVisible = false;
			this.dgvTime.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgvTime.Size = new System.Drawing.Size(380, 487);
			this.dgvTime.TabIndex = 0;
			// 
			// dayColumn
			// 
			this.dayColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dayColumn.DataPropertyName = "Day";
			this.dayColumn.HeaderText = "Day";
			this.dayColumn.Name = "dayColumn";
			// 
			// fromTimeColumn
			// 
			this.fromTimeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.fromTimeColumn.DataPropertyName = "FromTIme";
			dataGridViewCellStyle1.NullValue = null;
			this.fromTimeColumn.DefaultCellStyle = dataGridViewCellStyle1;
			this.fromTimeColumn.HeaderText = "From";
			this.fromTimeColumn.Name = "fromTimeColumn";
			// 
			// toTImeColumn
			// 
			this.toTImeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.toTImeColumn.DataPropertyName = "ToTime";
			dataGridViewCellStyle2.NullValue = null;
			this.toTImeColumn.DefaultCellStyle = dataGridViewCellStyle2;
			this.toTImeColumn.HeaderText = "To";
			this.toTImeColumn.Name = "toTImeColumn";
			// 
			// tabSymbols
			// 
			this.tabSymbols.BackColor = System.Drawing.SystemColors.Control;
			this.tabSymbols.Controls.Add(this.dgvSymbols);
			this.tabSymbols.Location = new System.Drawing.Point(4, 22);
			this.tabSymbols.Name = "tabSymbols";
			this.tabSymbols.Padding = new System.Windows.Forms.Padding(3);
			this.tabSymbols.Size = new System.Drawing.Size(472, 493);
			this.tabSymbols.TabIndex = 1;
			this.tabSymbols.Text = "Symbols";
			// 
			// tabCustomTags
			// 
			this.tabCustomTags.BackColor = System.Drawing.SystemColors.Control;
			this.tabCustomTags.Controls.Add(this.dgvCustomTags);
			this.tabCustomTags.Location = new System.Drawing.Point(4, 22);
			this.tabCustomTags.Name = "tabCustomTags";
			this.tabCustomTags.Padding = new System.Windows.Forms.Padding(3);
			this.tabCustomTags.Size = new System.Drawing.Size(472, 493);
			this.tabCustomTags.TabIndex = 2;
			this.tabCustomTags.Text = "Custom Tags";
			// 
			// dgvCustomTags
			// 
			this.dgvCustomTags.AllowUserToAddRows = false;
			this.dgvCustomTags.AllowUserToDeleteRows = false;
			this.dgvCustomTags.AllowUserToResizeRows = false;
			this.dgvCustomTags.AutoGenerateColumns = false;
			this.dgvCustomTags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvCustomTags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tagIdColumn,
            this.valueColumn,
            this.messageTypeColumn,
            this.positionInMessageColumn,
            this.commentColumn});
			this.dgvCustomTags.ContextMenuStrip = this.contextMenuStrip;
			this.dgvCustomTags.DataSource = this.customTagsBindingSource;
			this.dgvCustomTags.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvCustomTags.Location = new System.Drawing.Point(3, 3);
			this.dgvCustomTags.Name = "dgvCustomTags";
			this.dgvCustomTags.RowHeadersVisible = false;
			this.dgvCustomTags.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCustomTags.Size = new System.Drawing.Size(466, 487);
			this.dgvCustomTags.TabIndex = 25;
			this.dgvCustomTags.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellValidated);
			this.dgvCustomTags.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgv_RowsAdded);
			this.dgvCustomTags.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgv_KeyDown);
			// 
			// tagIdColumn
			// 
			this.tagIdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.tagIdColumn.DataPropertyName = "TagId";
			this.tagIdColumn.HeaderText = "Tag";
			this.tagIdColumn.MaxInputLength = 9;
			this.tagIdColumn.Name = "tagIdColumn";
			// 
			// valueColumn
			// 
			this.valueColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.valueColumn.DataPropertyName = "Value";
			this.valueColumn.HeaderText = "Value";
			this.valueColumn.MaxInputLength = 256;
			this.valueColumn.Name = "valueColumn";
			// 
			// messageTypeColumn
			// 
			this.messageTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.messageTypeColumn.DataPropertyName = "MessageType";
			this.messageTypeColumn.HeaderText = "Message";
			this.messageTypeColumn.Name = "messageTypeColumn";
			// 
			// positionInMessageColumn
			// 
			this.positionInMessageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.positionInMessageColumn.DataPropertyName = "PositionInMessage";
			this.positionInMessageColumn.HeaderText = "Position in message";
			this.positionInMessageColumn.Name = "positionInMessageColumn";
			// 
			// commentColumn
			// 
			this.commentColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.commentColumn.DataPropertyName = "Comment";
			this.commentColumn.HeaderText = "Comment";
			this.commentColumn.MaxInputLength = 256;
			this.commentColumn.Name = "commentColumn";
			this.commentColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.commentColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// buttonsPanel
			// 
			this.buttonsPanel.Controls.Add(this.btnOk);
			this.buttonsPanel.Controls.Add(this.btnCancel);
			this.buttonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.buttonsPanel.Location = new System.Drawing.Point(0, 519);
			this.buttonsPanel.Name = "buttonsPanel";
			this.buttonsPanel.Size = new System.Drawing.Size(480, 49);
			this.buttonsPanel.TabIndex = 43;
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "*.xml";
			this.openFileDialog.Filter = "XML Files|*.xml";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.xml";
			this.saveFileDialog.FileName = "ConnectionSymbols";
			this.saveFileDialog.Filter = "XML Files|*.xml";
			// 
			// LPConnectionEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(480, 568);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.buttonsPanel);
			this.Name = "LPConnectionEditForm";
			this.Text = "LP connection";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LPConnectionEditForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.connectionBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudHBI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nubMaxMsgSeqNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudInitialMsgSeqNum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLogonTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.symbolsBindingSource)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.tabCommon.ResumeLayout(false);
			this.tabCommon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudConnectDelay)).EndInit();
			this.tabTrade.ResumeLayout(false);
			this.tabTrade.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTradePort)).EndInit();
			this.tabPricing.ResumeLayout(false);
			this.tabPricing.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMaxMDReqIDLength)).EndInit();
			this.tabAdvanced.ResumeLayout(false);
			this.tabAdvanced.PerformLayout();
			this.tabTime.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.timeBindingSource)).EndInit();
			this.tabSymbols.ResumeLayout(false);
			this.tabCustomTags.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvCustomTags)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.customTagsBindingSource)).EndInit();
			this.buttonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.TextBox tbHost;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox tbLogin;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.BindingSource connectionBindingSource;
		private System.Windows.Forms.TextBox tbSender;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox tbTarget;
		private System.Windows.Forms.Label label7;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudPort;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tbAccount;
		private System.Windows.Forms.CheckBox chkUseAccountInTrades;
		private System.Windows.Forms.Label label12;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudHBI;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nubMaxMsgSeqNum;
		private System.Windows.Forms.Label label13;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudInitialMsgSeqNum;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.CheckBox chkEnableLogging;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudLogonTimeout;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.DataGridView dgvSymbols;
		private System.Windows.Forms.BindingSource symbolsBindingSource;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage tabCommon;
		private System.Windows.Forms.TabPage tabSymbols;
		private System.Windows.Forms.TabPage tabCustomTags;
		private System.Windows.Forms.Panel buttonsPanel;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
		private System.Windows.Forms.TabPage tabAdvanced;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.TextBox tbTargetSubID;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox tbSecurityType;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.TextBox tbProduct;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox tbSenderSubID;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox tbExecInst;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.TextBox tbDeliverToCompID;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox tbHandInst;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox tbBeginString;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox tbSecurotyExchange;
		private System.Windows.Forms.DataGridView dgvCustomTags;
		private System.Windows.Forms.BindingSource customTagsBindingSource;
		private System.Windows.Forms.DataGridViewTextBoxColumn tagIdColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
		private System.Windows.Forms.DataGridViewComboBoxColumn messageTypeColumn;
		private System.Windows.Forms.DataGridViewComboBoxColumn positionInMessageColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn commentColumn;
		private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudConnectDelay;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
		private System.Windows.Forms.CheckBox chkUseCurrency;
		private System.Windows.Forms.TabPage tabTrade;
		private System.Windows.Forms.CheckBox chkUseTradeSettings;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox tbTradeHost;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox textTradeLogin;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox tbTradePassword;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.TextBox tbTradeSender;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox tbTradeTarget;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudTradePort;
		private System.Windows.Forms.CheckBox chkOrderQuantityAsInteger;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox tbPegOffsetValue;
		private System.Windows.Forms.TextBox tbMarketOrderType;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.CheckBox chkResetMsgSeqNumOnLogon;
		private System.Windows.Forms.CheckBox chkUseSymbolCOdes;
		private System.Windows.Forms.CheckBox chkUsePrice;
		private System.Windows.Forms.CheckBox chkExcludeHBLogging;
		private System.Windows.Forms.ComboBox cbMsgSeqNumResetingType;
		private System.Windows.Forms.DateTimePicker dtpMsgSeqNumResetingTime;
		private System.Windows.Forms.ComboBox cbMsgSeqNumResetingDay;
		private System.Windows.Forms.DateTimePicker dtpTradingMsgSeqNumResetingTime;
		private System.Windows.Forms.ComboBox cbTradingMsgSeqNumResetingDay;
		private System.Windows.Forms.ComboBox cbTradingMsgSeqNumResetingType;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.CheckBox chkTradingResetMsgSeqNumOnLogon;
		private System.Windows.Forms.TabPage tabPricing;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox tbMarketDepth;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown numMaxMDReqIDLength;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.TextBox tbSubscriptionrequestType;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.TextBox tbMDUpdateType;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox tbAggregatedBook;
		private System.Windows.Forms.ComboBox cbMethod;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.TextBox tbQuoteRequestType;
		private System.Windows.Forms.CheckBox chkCopySecurityIDToSymbol;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.TextBox tbSecurityIDSource;
		private System.Windows.Forms.TabPage tabTime;
		private System.Windows.Forms.DataGridView dgvTime;
		private System.Windows.Forms.BindingSource timeBindingSource;
		private System.Windows.Forms.Button btnAddTime;
		private System.Windows.Forms.Button btnDeleteTime;
		private System.Windows.Forms.Button btnDownTime;
		private System.Windows.Forms.Button btnUpTime;
		private System.Windows.Forms.DataGridViewComboBoxColumn dayColumn;
		private BELRADOR.MT5Bridge.Manager.Controls.TimeColumn fromTimeColumn;
		private BELRADOR.MT5Bridge.Manager.Controls.TimeColumn toTImeColumn;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.TextBox tbReturn;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TextBox tbIoC;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.TextBox tbFoK;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.DataGridViewComboBoxColumn symbolColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn codeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn contractMultiplierColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn securityTypeColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn fokColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn iocColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn returnColumn;
		private System.Windows.Forms.CheckBox chkExcludePriceMessages;
		private System.Windows.Forms.CheckBox chkIgnorePricesMissing;
	}
}
