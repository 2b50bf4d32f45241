namespace BELRADOR.FreedomBridge.Manager.Forms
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
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabCommon = new System.Windows.Forms.TabPage();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblType = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.lblTradeConnectionId = new System.Windows.Forms.Label();
            this.cbTradeConnectionId = new System.Windows.Forms.ComboBox();
            this.lblHost = new System.Windows.Forms.Label();
            this.tbHost = new System.Windows.Forms.TextBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.nudPort = new System.Windows.Forms.NumericUpDown();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblSender = new System.Windows.Forms.Label();
            this.tbSender = new System.Windows.Forms.TextBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.tbTarget = new System.Windows.Forms.TextBox();
            this.lblSenderSubID = new System.Windows.Forms.Label();
            this.tbSenderSubID = new System.Windows.Forms.TextBox();
            this.lblTargetSubID = new System.Windows.Forms.Label();
            this.tbTargetSubID = new System.Windows.Forms.TextBox();
            this.lblDeliverToCompID = new System.Windows.Forms.Label();
            this.tbDeliverToCompID = new System.Windows.Forms.TextBox();
            this.lblBeginString = new System.Windows.Forms.Label();
            this.tbBeginString = new System.Windows.Forms.TextBox();
            this.chkUseAccountInTrades = new System.Windows.Forms.CheckBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.tbAccount = new System.Windows.Forms.TextBox();
            this.chkIsEnabled = new System.Windows.Forms.CheckBox();
            this.tabSession = new System.Windows.Forms.TabPage();
            this.lblHBI = new System.Windows.Forms.Label();
            this.nudHBI = new System.Windows.Forms.NumericUpDown();
            this.lblLogonTimeout = new System.Windows.Forms.Label();
            this.nudLogonTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblConnectDelay = new System.Windows.Forms.Label();
            this.nudConnectDelay = new System.Windows.Forms.NumericUpDown();
            this.lblInitialMsgSeqNum = new System.Windows.Forms.Label();
            this.nudInitialMsgSeqNum = new System.Windows.Forms.NumericUpDown();
            this.lblMaxMsgSeqNum = new System.Windows.Forms.Label();
            this.nudMaxMsgSeqNum = new System.Windows.Forms.NumericUpDown();
            this.chkResetMsgSeqNumOnLogon = new System.Windows.Forms.CheckBox();
            this.lblMsgSeqNumResetingType = new System.Windows.Forms.Label();
            this.cbMsgSeqNumResetingType = new System.Windows.Forms.ComboBox();
            this.lblMsgSeqNumResetingDay = new System.Windows.Forms.Label();
            this.cbMsgSeqNumResetingDay = new System.Windows.Forms.ComboBox();
            this.lblMsgSeqNumResetingTime = new System.Windows.Forms.Label();
            this.dtpMsgSeqNumResetingTime = new System.Windows.Forms.DateTimePicker();
            this.chkEnableLogging = new System.Windows.Forms.CheckBox();
            this.chkExcludeHBLogging = new System.Windows.Forms.CheckBox();
            this.chkExcludePriceLogging = new System.Windows.Forms.CheckBox();
            this.tabTrading = new System.Windows.Forms.TabPage();
            this.lblHandInst = new System.Windows.Forms.Label();
            this.tbHandInst = new System.Windows.Forms.TextBox();
            this.lblExecInst = new System.Windows.Forms.Label();
            this.tbExecInst = new System.Windows.Forms.TextBox();
            this.lblMarketOrderType = new System.Windows.Forms.Label();
            this.tbMarketOrderType = new System.Windows.Forms.TextBox();
            this.lblTimeInForce = new System.Windows.Forms.Label();
            this.tbTimeInForce = new System.Windows.Forms.TextBox();
            this.lblPegOffsetValue = new System.Windows.Forms.Label();
            this.tbPegOffsetValue = new System.Windows.Forms.TextBox();
            this.chkOrderQuantityAsInteger = new System.Windows.Forms.CheckBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.tbProduct = new System.Windows.Forms.TextBox();
            this.lblSecurityType = new System.Windows.Forms.Label();
            this.tbSecurityType = new System.Windows.Forms.TextBox();
            this.lblSecurityExchange = new System.Windows.Forms.Label();
            this.tbSecurityExchange = new System.Windows.Forms.TextBox();
            this.lblSecurityIDSource = new System.Windows.Forms.Label();
            this.tbSecurityIDSource = new System.Windows.Forms.TextBox();
            this.chkUseCurrency = new System.Windows.Forms.CheckBox();
            this.chkUsePrice = new System.Windows.Forms.CheckBox();
            this.chkUseSymbolCodes = new System.Windows.Forms.CheckBox();
            this.chkCopySecurityIDToSymbol = new System.Windows.Forms.CheckBox();
            this.tabPricing = new System.Windows.Forms.TabPage();
            this.lblPricingMethod = new System.Windows.Forms.Label();
            this.cbPricingMethod = new System.Windows.Forms.ComboBox();
            this.lblSubscriptionRequestType = new System.Windows.Forms.Label();
            this.tbSubscriptionRequestType = new System.Windows.Forms.TextBox();
            this.lblMDUpdateType = new System.Windows.Forms.Label();
            this.tbMDUpdateType = new System.Windows.Forms.TextBox();
            this.lblMarketDepth = new System.Windows.Forms.Label();
            this.tbMarketDepth = new System.Windows.Forms.TextBox();
            this.lblAggregatedBook = new System.Windows.Forms.Label();
            this.tbAggregatedBook = new System.Windows.Forms.TextBox();
            this.lblQuoteRequestType = new System.Windows.Forms.Label();
            this.tbQuoteRequestType = new System.Windows.Forms.TextBox();
            this.lblMaxMDReqIDLength = new System.Windows.Forms.Label();
            this.nudMaxMDReqIDLength = new System.Windows.Forms.NumericUpDown();
            this.lblPricesExpirationReconnectInterval = new System.Windows.Forms.Label();
            this.nudPricesExpirationReconnectInterval = new System.Windows.Forms.NumericUpDown();
            this.chkIgnorePricesMissing = new System.Windows.Forms.CheckBox();
            this.tabSymbols = new System.Windows.Forms.TabPage();
            this.dgvSymbols = new System.Windows.Forms.DataGridView();
            this.symbolNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contractMultiplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolSecurityTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.connectionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.tabCommon.SuspendLayout();
            this.tabSession.SuspendLayout();
            this.tabTrading.SuspendLayout();
            this.tabPricing.SuspendLayout();
            this.tabSymbols.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHBI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogonTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudConnectDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInitialMsgSeqNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxMsgSeqNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxMDReqIDLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPricesExpirationReconnectInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabCommon);
            this.tabControl.Controls.Add(this.tabSession);
            this.tabControl.Controls.Add(this.tabTrading);
            this.tabControl.Controls.Add(this.tabPricing);
            this.tabControl.Controls.Add(this.tabSymbols);
            this.tabControl.Location = new System.Drawing.Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(420, 470);
            this.tabControl.TabIndex = 0;
            // 
            // tabCommon
            // 
            this.tabCommon.Controls.Add(this.lblName);
            this.tabCommon.Controls.Add(this.tbName);
            this.tabCommon.Controls.Add(this.lblType);
            this.tabCommon.Controls.Add(this.cbType);
            this.tabCommon.Controls.Add(this.lblTradeConnectionId);
            this.tabCommon.Controls.Add(this.cbTradeConnectionId);
            this.tabCommon.Controls.Add(this.lblHost);
            this.tabCommon.Controls.Add(this.tbHost);
            this.tabCommon.Controls.Add(this.lblPort);
            this.tabCommon.Controls.Add(this.nudPort);
            this.tabCommon.Controls.Add(this.lblUserName);
            this.tabCommon.Controls.Add(this.tbUserName);
            this.tabCommon.Controls.Add(this.lblPassword);
            this.tabCommon.Controls.Add(this.tbPassword);
            this.tabCommon.Controls.Add(this.lblSender);
            this.tabCommon.Controls.Add(this.tbSender);
            this.tabCommon.Controls.Add(this.lblTarget);
            this.tabCommon.Controls.Add(this.tbTarget);
            this.tabCommon.Controls.Add(this.lblSenderSubID);
            this.tabCommon.Controls.Add(this.tbSenderSubID);
            this.tabCommon.Controls.Add(this.lblTargetSubID);
            this.tabCommon.Controls.Add(this.tbTargetSubID);
            this.tabCommon.Controls.Add(this.lblDeliverToCompID);
            this.tabCommon.Controls.Add(this.tbDeliverToCompID);
            this.tabCommon.Controls.Add(this.lblBeginString);
            this.tabCommon.Controls.Add(this.tbBeginString);
            this.tabCommon.Controls.Add(this.chkUseAccountInTrades);
            this.tabCommon.Controls.Add(this.lblAccount);
            this.tabCommon.Controls.Add(this.tbAccount);
            this.tabCommon.Controls.Add(this.chkIsEnabled);
            this.tabCommon.Location = new System.Drawing.Point(4, 22);
            this.tabCommon.Name = "tabCommon";
            this.tabCommon.Padding = new System.Windows.Forms.Padding(3);
            this.tabCommon.Size = new System.Drawing.Size(412, 444);
            this.tabCommon.TabIndex = 0;
            this.tabCommon.Text = "Common";
            this.tabCommon.UseVisualStyleBackColor = true;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // tbName
            // 
            this.tbName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbName.Location = new System.Drawing.Point(180, 12);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(220, 20);
            this.tbName.TabIndex = 1;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(12, 41);
            this.lblType.Name = "lblType";
            this.lblType.TabIndex = 2;
            this.lblType.Text = "Type:";
            // 
            // cbType
            // 
            this.cbType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType.Location = new System.Drawing.Point(180, 38);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(220, 20);
            this.cbType.TabIndex = 3;
            // 
            // lblTradeConnectionId
            // 
            this.lblTradeConnectionId.AutoSize = true;
            this.lblTradeConnectionId.Location = new System.Drawing.Point(12, 67);
            this.lblTradeConnectionId.Name = "lblTradeConnectionId";
            this.lblTradeConnectionId.TabIndex = 4;
            this.lblTradeConnectionId.Text = "Trade connection:";
            // 
            // cbTradeConnectionId
            // 
            this.cbTradeConnectionId.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "TradeConnectionId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbTradeConnectionId.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "TradeConnectionEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cbTradeConnectionId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTradeConnectionId.Location = new System.Drawing.Point(180, 64);
            this.cbTradeConnectionId.Name = "cbTradeConnectionId";
            this.cbTradeConnectionId.Size = new System.Drawing.Size(220, 20);
            this.cbTradeConnectionId.TabIndex = 5;
            // 
            // lblHost
            // 
            this.lblHost.AutoSize = true;
            this.lblHost.Location = new System.Drawing.Point(12, 93);
            this.lblHost.Name = "lblHost";
            this.lblHost.TabIndex = 6;
            this.lblHost.Text = "Host:";
            // 
            // tbHost
            // 
            this.tbHost.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Host", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbHost.Location = new System.Drawing.Point(180, 90);
            this.tbHost.Name = "tbHost";
            this.tbHost.Size = new System.Drawing.Size(220, 20);
            this.tbHost.TabIndex = 7;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 119);
            this.lblPort.Name = "lblPort";
            this.lblPort.TabIndex = 8;
            this.lblPort.Text = "Port:";
            // 
            // nudPort
            // 
            this.nudPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "Port", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudPort.Location = new System.Drawing.Point(180, 116);
            this.nudPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudPort.Name = "nudPort";
            this.nudPort.Size = new System.Drawing.Size(220, 20);
            this.nudPort.TabIndex = 9;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(12, 145);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.TabIndex = 10;
            this.lblUserName.Text = "User name:";
            // 
            // tbUserName
            // 
            this.tbUserName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "UserName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbUserName.Location = new System.Drawing.Point(180, 142);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(220, 20);
            this.tbUserName.TabIndex = 11;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 171);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 12;
            this.lblPassword.Text = "Password:";
            // 
            // tbPassword
            // 
            this.tbPassword.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Password", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbPassword.Location = new System.Drawing.Point(180, 168);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(220, 20);
            this.tbPassword.TabIndex = 13;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new System.Drawing.Point(12, 197);
            this.lblSender.Name = "lblSender";
            this.lblSender.TabIndex = 14;
            this.lblSender.Text = "Sender:";
            // 
            // tbSender
            // 
            this.tbSender.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Sender", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbSender.Location = new System.Drawing.Point(180, 194);
            this.tbSender.Name = "tbSender";
            this.tbSender.Size = new System.Drawing.Size(220, 20);
            this.tbSender.TabIndex = 15;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(12, 223);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.TabIndex = 16;
            this.lblTarget.Text = "Target:";
            // 
            // tbTarget
            // 
            this.tbTarget.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Target", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbTarget.Location = new System.Drawing.Point(180, 220);
            this.tbTarget.Name = "tbTarget";
            this.tbTarget.Size = new System.Drawing.Size(220, 20);
            this.tbTarget.TabIndex = 17;
            // 
            // lblSenderSubID
            // 
            this.lblSenderSubID.AutoSize = true;
            this.lblSenderSubID.Location = new System.Drawing.Point(12, 249);
            this.lblSenderSubID.Name = "lblSenderSubID";
            this.lblSenderSubID.TabIndex = 18;
            this.lblSenderSubID.Text = "Sender sub ID:";
            // 
            // tbSenderSubID
            // 
            this.tbSenderSubID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SenderSubID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbSenderSubID.Location = new System.Drawing.Point(180, 246);
            this.tbSenderSubID.Name = "tbSenderSubID";
            this.tbSenderSubID.Size = new System.Drawing.Size(220, 20);
            this.tbSenderSubID.TabIndex = 19;
            // 
            // lblTargetSubID
            // 
            this.lblTargetSubID.AutoSize = true;
            this.lblTargetSubID.Location = new System.Drawing.Point(12, 275);
            this.lblTargetSubID.Name = "lblTargetSubID";
            this.lblTargetSubID.TabIndex = 20;
            this.lblTargetSubID.Text = "Target sub ID:";
            // 
            // tbTargetSubID
            // 
            this.tbTargetSubID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TargetSubID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbTargetSubID.Location = new System.Drawing.Point(180, 272);
            this.tbTargetSubID.Name = "tbTargetSubID";
            this.tbTargetSubID.Size = new System.Drawing.Size(220, 20);
            this.tbTargetSubID.TabIndex = 21;
            // 
            // lblDeliverToCompID
            // 
            this.lblDeliverToCompID.AutoSize = true;
            this.lblDeliverToCompID.Location = new System.Drawing.Point(12, 301);
            this.lblDeliverToCompID.Name = "lblDeliverToCompID";
            this.lblDeliverToCompID.TabIndex = 22;
            this.lblDeliverToCompID.Text = "Deliver to comp ID:";
            // 
            // tbDeliverToCompID
            // 
            this.tbDeliverToCompID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "DeliverToCompID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbDeliverToCompID.Location = new System.Drawing.Point(180, 298);
            this.tbDeliverToCompID.Name = "tbDeliverToCompID";
            this.tbDeliverToCompID.Size = new System.Drawing.Size(220, 20);
            this.tbDeliverToCompID.TabIndex = 23;
            // 
            // lblBeginString
            // 
            this.lblBeginString.AutoSize = true;
            this.lblBeginString.Location = new System.Drawing.Point(12, 327);
            this.lblBeginString.Name = "lblBeginString";
            this.lblBeginString.TabIndex = 24;
            this.lblBeginString.Text = "Begin string:";
            // 
            // tbBeginString
            // 
            this.tbBeginString.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "BeginString", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbBeginString.Location = new System.Drawing.Point(180, 324);
            this.tbBeginString.Name = "tbBeginString";
            this.tbBeginString.Size = new System.Drawing.Size(220, 20);
            this.tbBeginString.TabIndex = 25;
            // 
            // chkUseAccountInTrades
            // 
            this.chkUseAccountInTrades.AutoSize = true;
            this.chkUseAccountInTrades.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UseAccountInTrades", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseAccountInTrades.Location = new System.Drawing.Point(180, 350);
            this.chkUseAccountInTrades.Name = "chkUseAccountInTrades";
            this.chkUseAccountInTrades.TabIndex = 26;
            this.chkUseAccountInTrades.Text = "Use account in trades";
            this.chkUseAccountInTrades.UseVisualStyleBackColor = true;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(12, 379);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.TabIndex = 27;
            this.lblAccount.Text = "Account:";
            // 
            // tbAccount
            // 
            this.tbAccount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Account", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbAccount.Location = new System.Drawing.Point(180, 376);
            this.tbAccount.Name = "tbAccount";
            this.tbAccount.Size = new System.Drawing.Size(220, 20);
            this.tbAccount.TabIndex = 28;
            // 
            // chkIsEnabled
            // 
            this.chkIsEnabled.AutoSize = true;
            this.chkIsEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "IsEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkIsEnabled.Location = new System.Drawing.Point(180, 402);
            this.chkIsEnabled.Name = "chkIsEnabled";
            this.chkIsEnabled.TabIndex = 29;
            this.chkIsEnabled.Text = "Enabled";
            this.chkIsEnabled.UseVisualStyleBackColor = true;
            // 
            // tabSession
            // 
            this.tabSession.Controls.Add(this.lblHBI);
            this.tabSession.Controls.Add(this.nudHBI);
            this.tabSession.Controls.Add(this.lblLogonTimeout);
            this.tabSession.Controls.Add(this.nudLogonTimeout);
            this.tabSession.Controls.Add(this.lblConnectDelay);
            this.tabSession.Controls.Add(this.nudConnectDelay);
            this.tabSession.Controls.Add(this.lblInitialMsgSeqNum);
            this.tabSession.Controls.Add(this.nudInitialMsgSeqNum);
            this.tabSession.Controls.Add(this.lblMaxMsgSeqNum);
            this.tabSession.Controls.Add(this.nudMaxMsgSeqNum);
            this.tabSession.Controls.Add(this.chkResetMsgSeqNumOnLogon);
            this.tabSession.Controls.Add(this.lblMsgSeqNumResetingType);
            this.tabSession.Controls.Add(this.cbMsgSeqNumResetingType);
            this.tabSession.Controls.Add(this.lblMsgSeqNumResetingDay);
            this.tabSession.Controls.Add(this.cbMsgSeqNumResetingDay);
            this.tabSession.Controls.Add(this.lblMsgSeqNumResetingTime);
            this.tabSession.Controls.Add(this.dtpMsgSeqNumResetingTime);
            this.tabSession.Controls.Add(this.chkEnableLogging);
            this.tabSession.Controls.Add(this.chkExcludeHBLogging);
            this.tabSession.Controls.Add(this.chkExcludePriceLogging);
            this.tabSession.Location = new System.Drawing.Point(4, 22);
            this.tabSession.Name = "tabSession";
            this.tabSession.Padding = new System.Windows.Forms.Padding(3);
            this.tabSession.Size = new System.Drawing.Size(412, 444);
            this.tabSession.TabIndex = 1;
            this.tabSession.Text = "Session";
            this.tabSession.UseVisualStyleBackColor = true;
            // 
            // lblHBI
            // 
            this.lblHBI.AutoSize = true;
            this.lblHBI.Location = new System.Drawing.Point(12, 15);
            this.lblHBI.Name = "lblHBI";
            this.lblHBI.TabIndex = 0;
            this.lblHBI.Text = "Heartbeat interval:";
            // 
            // nudHBI
            // 
            this.nudHBI.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "HBI", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudHBI.Location = new System.Drawing.Point(180, 12);
            this.nudHBI.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudHBI.Name = "nudHBI";
            this.nudHBI.Size = new System.Drawing.Size(220, 20);
            this.nudHBI.TabIndex = 1;
            // 
            // lblLogonTimeout
            // 
            this.lblLogonTimeout.AutoSize = true;
            this.lblLogonTimeout.Location = new System.Drawing.Point(12, 41);
            this.lblLogonTimeout.Name = "lblLogonTimeout";
            this.lblLogonTimeout.TabIndex = 2;
            this.lblLogonTimeout.Text = "Logon timeout:";
            // 
            // nudLogonTimeout
            // 
            this.nudLogonTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "LogonTimeout", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudLogonTimeout.Location = new System.Drawing.Point(180, 38);
            this.nudLogonTimeout.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudLogonTimeout.Name = "nudLogonTimeout";
            this.nudLogonTimeout.Size = new System.Drawing.Size(220, 20);
            this.nudLogonTimeout.TabIndex = 3;
            // 
            // lblConnectDelay
            // 
            this.lblConnectDelay.AutoSize = true;
            this.lblConnectDelay.Location = new System.Drawing.Point(12, 67);
            this.lblConnectDelay.Name = "lblConnectDelay";
            this.lblConnectDelay.TabIndex = 4;
            this.lblConnectDelay.Text = "Connect delay:";
            // 
            // nudConnectDelay
            // 
            this.nudConnectDelay.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "ConnectDelay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudConnectDelay.Location = new System.Drawing.Point(180, 64);
            this.nudConnectDelay.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudConnectDelay.Name = "nudConnectDelay";
            this.nudConnectDelay.Size = new System.Drawing.Size(220, 20);
            this.nudConnectDelay.TabIndex = 5;
            // 
            // lblInitialMsgSeqNum
            // 
            this.lblInitialMsgSeqNum.AutoSize = true;
            this.lblInitialMsgSeqNum.Location = new System.Drawing.Point(12, 93);
            this.lblInitialMsgSeqNum.Name = "lblInitialMsgSeqNum";
            this.lblInitialMsgSeqNum.TabIndex = 6;
            this.lblInitialMsgSeqNum.Text = "Initial MsgSeqNum:";
            // 
            // nudInitialMsgSeqNum
            // 
            this.nudInitialMsgSeqNum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "InitialMsgSeqNum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudInitialMsgSeqNum.Location = new System.Drawing.Point(180, 90);
            this.nudInitialMsgSeqNum.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudInitialMsgSeqNum.Name = "nudInitialMsgSeqNum";
            this.nudInitialMsgSeqNum.Size = new System.Drawing.Size(220, 20);
            this.nudInitialMsgSeqNum.TabIndex = 7;
            // 
            // lblMaxMsgSeqNum
            // 
            this.lblMaxMsgSeqNum.AutoSize = true;
            this.lblMaxMsgSeqNum.Location = new System.Drawing.Point(12, 119);
            this.lblMaxMsgSeqNum.Name = "lblMaxMsgSeqNum";
            this.lblMaxMsgSeqNum.TabIndex = 8;
            this.lblMaxMsgSeqNum.Text = "Max MsgSeqNum:";
            // 
            // nudMaxMsgSeqNum
            // 
            this.nudMaxMsgSeqNum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "MaxMsgSeqNum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudMaxMsgSeqNum.Location = new System.Drawing.Point(180, 116);
            this.nudMaxMsgSeqNum.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudMaxMsgSeqNum.Name = "nudMaxMsgSeqNum";
            this.nudMaxMsgSeqNum.Size = new System.Drawing.Size(220, 20);
            this.nudMaxMsgSeqNum.TabIndex = 9;
            // 
            // chkResetMsgSeqNumOnLogon
            // 
            this.chkResetMsgSeqNumOnLogon.AutoSize = true;
            this.chkResetMsgSeqNumOnLogon.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "ResetMsgSeqNumOnLogon", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkResetMsgSeqNumOnLogon.Location = new System.Drawing.Point(180, 142);
            this.chkResetMsgSeqNumOnLogon.Name = "chkResetMsgSeqNumOnLogon";
            this.chkResetMsgSeqNumOnLogon.TabIndex = 10;
            this.chkResetMsgSeqNumOnLogon.Text = "Reset MsgSeqNum on logon";
            this.chkResetMsgSeqNumOnLogon.UseVisualStyleBackColor = true;
            // 
            // lblMsgSeqNumResetingType
            // 
            this.lblMsgSeqNumResetingType.AutoSize = true;
            this.lblMsgSeqNumResetingType.Location = new System.Drawing.Point(12, 171);
            this.lblMsgSeqNumResetingType.Name = "lblMsgSeqNumResetingType";
            this.lblMsgSeqNumResetingType.TabIndex = 11;
            this.lblMsgSeqNumResetingType.Text = "MsgSeqNum reset:";
            // 
            // cbMsgSeqNumResetingType
            // 
            this.cbMsgSeqNumResetingType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "MsgSeqNumResetingType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbMsgSeqNumResetingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMsgSeqNumResetingType.Location = new System.Drawing.Point(180, 168);
            this.cbMsgSeqNumResetingType.Name = "cbMsgSeqNumResetingType";
            this.cbMsgSeqNumResetingType.Size = new System.Drawing.Size(220, 20);
            this.cbMsgSeqNumResetingType.TabIndex = 12;
            // 
            // lblMsgSeqNumResetingDay
            // 
            this.lblMsgSeqNumResetingDay.AutoSize = true;
            this.lblMsgSeqNumResetingDay.Location = new System.Drawing.Point(12, 197);
            this.lblMsgSeqNumResetingDay.Name = "lblMsgSeqNumResetingDay";
            this.lblMsgSeqNumResetingDay.TabIndex = 13;
            this.lblMsgSeqNumResetingDay.Text = "MsgSeqNum reset day:";
            // 
            // cbMsgSeqNumResetingDay
            // 
            this.cbMsgSeqNumResetingDay.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "MsgSeqNumResetingDay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbMsgSeqNumResetingDay.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MsgSeqNumResetingDayEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cbMsgSeqNumResetingDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMsgSeqNumResetingDay.Location = new System.Drawing.Point(180, 194);
            this.cbMsgSeqNumResetingDay.Name = "cbMsgSeqNumResetingDay";
            this.cbMsgSeqNumResetingDay.Size = new System.Drawing.Size(220, 20);
            this.cbMsgSeqNumResetingDay.TabIndex = 14;
            // 
            // lblMsgSeqNumResetingTime
            // 
            this.lblMsgSeqNumResetingTime.AutoSize = true;
            this.lblMsgSeqNumResetingTime.Location = new System.Drawing.Point(12, 223);
            this.lblMsgSeqNumResetingTime.Name = "lblMsgSeqNumResetingTime";
            this.lblMsgSeqNumResetingTime.TabIndex = 15;
            this.lblMsgSeqNumResetingTime.Text = "MsgSeqNum reset time (UTC):";
            // 
            // dtpMsgSeqNumResetingTime
            // 
            this.dtpMsgSeqNumResetingTime.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "MsgSeqNumResetingTime", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.dtpMsgSeqNumResetingTime.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MsgSeqNumResetingTimeEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtpMsgSeqNumResetingTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpMsgSeqNumResetingTime.ShowUpDown = true;
            this.dtpMsgSeqNumResetingTime.Location = new System.Drawing.Point(180, 220);
            this.dtpMsgSeqNumResetingTime.Name = "dtpMsgSeqNumResetingTime";
            this.dtpMsgSeqNumResetingTime.Size = new System.Drawing.Size(220, 20);
            this.dtpMsgSeqNumResetingTime.TabIndex = 16;
            // 
            // chkEnableLogging
            // 
            this.chkEnableLogging.AutoSize = true;
            this.chkEnableLogging.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "EnableLogging", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkEnableLogging.Location = new System.Drawing.Point(180, 246);
            this.chkEnableLogging.Name = "chkEnableLogging";
            this.chkEnableLogging.TabIndex = 17;
            this.chkEnableLogging.Text = "Enable logging";
            this.chkEnableLogging.UseVisualStyleBackColor = true;
            // 
            // chkExcludeHBLogging
            // 
            this.chkExcludeHBLogging.AutoSize = true;
            this.chkExcludeHBLogging.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "ExcludeHBLogging", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkExcludeHBLogging.Location = new System.Drawing.Point(180, 272);
            this.chkExcludeHBLogging.Name = "chkExcludeHBLogging";
            this.chkExcludeHBLogging.TabIndex = 18;
            this.chkExcludeHBLogging.Text = "Exclude heartbeats from log";
            this.chkExcludeHBLogging.UseVisualStyleBackColor = true;
            // 
            // chkExcludePriceLogging
            // 
            this.chkExcludePriceLogging.AutoSize = true;
            this.chkExcludePriceLogging.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "ExcludePriceLogging", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkExcludePriceLogging.Location = new System.Drawing.Point(180, 298);
            this.chkExcludePriceLogging.Name = "chkExcludePriceLogging";
            this.chkExcludePriceLogging.TabIndex = 19;
            this.chkExcludePriceLogging.Text = "Exclude prices from log";
            this.chkExcludePriceLogging.UseVisualStyleBackColor = true;
            // 
            // tabTrading
            // 
            this.tabTrading.Controls.Add(this.lblHandInst);
            this.tabTrading.Controls.Add(this.tbHandInst);
            this.tabTrading.Controls.Add(this.lblExecInst);
            this.tabTrading.Controls.Add(this.tbExecInst);
            this.tabTrading.Controls.Add(this.lblMarketOrderType);
            this.tabTrading.Controls.Add(this.tbMarketOrderType);
            this.tabTrading.Controls.Add(this.lblTimeInForce);
            this.tabTrading.Controls.Add(this.tbTimeInForce);
            this.tabTrading.Controls.Add(this.lblPegOffsetValue);
            this.tabTrading.Controls.Add(this.tbPegOffsetValue);
            this.tabTrading.Controls.Add(this.chkOrderQuantityAsInteger);
            this.tabTrading.Controls.Add(this.lblProduct);
            this.tabTrading.Controls.Add(this.tbProduct);
            this.tabTrading.Controls.Add(this.lblSecurityType);
            this.tabTrading.Controls.Add(this.tbSecurityType);
            this.tabTrading.Controls.Add(this.lblSecurityExchange);
            this.tabTrading.Controls.Add(this.tbSecurityExchange);
            this.tabTrading.Controls.Add(this.lblSecurityIDSource);
            this.tabTrading.Controls.Add(this.tbSecurityIDSource);
            this.tabTrading.Controls.Add(this.chkUseCurrency);
            this.tabTrading.Controls.Add(this.chkUsePrice);
            this.tabTrading.Controls.Add(this.chkUseSymbolCodes);
            this.tabTrading.Controls.Add(this.chkCopySecurityIDToSymbol);
            this.tabTrading.Location = new System.Drawing.Point(4, 22);
            this.tabTrading.Name = "tabTrading";
            this.tabTrading.Padding = new System.Windows.Forms.Padding(3);
            this.tabTrading.Size = new System.Drawing.Size(412, 444);
            this.tabTrading.TabIndex = 2;
            this.tabTrading.Text = "Trading";
            this.tabTrading.UseVisualStyleBackColor = true;
            // 
            // lblHandInst
            // 
            this.lblHandInst.AutoSize = true;
            this.lblHandInst.Location = new System.Drawing.Point(12, 15);
            this.lblHandInst.Name = "lblHandInst";
            this.lblHandInst.TabIndex = 0;
            this.lblHandInst.Text = "HandInst:";
            // 
            // tbHandInst
            // 
            this.tbHandInst.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "HandInst", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbHandInst.Location = new System.Drawing.Point(180, 12);
            this.tbHandInst.Name = "tbHandInst";
            this.tbHandInst.Size = new System.Drawing.Size(220, 20);
            this.tbHandInst.TabIndex = 1;
            // 
            // lblExecInst
            // 
            this.lblExecInst.AutoSize = true;
            this.lblExecInst.Location = new System.Drawing.Point(12, 41);
            this.lblExecInst.Name = "lblExecInst";
            this.lblExecInst.TabIndex = 2;
            this.lblExecInst.Text = "ExecInst:";
            // 
            // tbExecInst
            // 
            this.tbExecInst.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "ExecInst", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbExecInst.Location = new System.Drawing.Point(180, 38);
            this.tbExecInst.Name = "tbExecInst";
            this.tbExecInst.Size = new System.Drawing.Size(220, 20);
            this.tbExecInst.TabIndex = 3;
            // 
            // lblMarketOrderType
            // 
            this.lblMarketOrderType.AutoSize = true;
            this.lblMarketOrderType.Location = new System.Drawing.Point(12, 67);
            this.lblMarketOrderType.Name = "lblMarketOrderType";
            this.lblMarketOrderType.TabIndex = 4;
            this.lblMarketOrderType.Text = "Market order type:";
            // 
            // tbMarketOrderType
            // 
            this.tbMarketOrderType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "MarketOrderType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbMarketOrderType.Location = new System.Drawing.Point(180, 64);
            this.tbMarketOrderType.Name = "tbMarketOrderType";
            this.tbMarketOrderType.Size = new System.Drawing.Size(220, 20);
            this.tbMarketOrderType.TabIndex = 5;
            // 
            // lblTimeInForce
            // 
            this.lblTimeInForce.AutoSize = true;
            this.lblTimeInForce.Location = new System.Drawing.Point(12, 93);
            this.lblTimeInForce.Name = "lblTimeInForce";
            this.lblTimeInForce.TabIndex = 6;
            this.lblTimeInForce.Text = "Time in force:";
            // 
            // tbTimeInForce
            // 
            this.tbTimeInForce.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "TimeInForce", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbTimeInForce.Location = new System.Drawing.Point(180, 90);
            this.tbTimeInForce.Name = "tbTimeInForce";
            this.tbTimeInForce.Size = new System.Drawing.Size(220, 20);
            this.tbTimeInForce.TabIndex = 7;
            // 
            // lblPegOffsetValue
            // 
            this.lblPegOffsetValue.AutoSize = true;
            this.lblPegOffsetValue.Location = new System.Drawing.Point(12, 119);
            this.lblPegOffsetValue.Name = "lblPegOffsetValue";
            this.lblPegOffsetValue.TabIndex = 8;
            this.lblPegOffsetValue.Text = "Peg offset value:";
            // 
            // tbPegOffsetValue
            // 
            this.tbPegOffsetValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "PegOffsetValue", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbPegOffsetValue.Location = new System.Drawing.Point(180, 116);
            this.tbPegOffsetValue.Name = "tbPegOffsetValue";
            this.tbPegOffsetValue.Size = new System.Drawing.Size(220, 20);
            this.tbPegOffsetValue.TabIndex = 9;
            // 
            // chkOrderQuantityAsInteger
            // 
            this.chkOrderQuantityAsInteger.AutoSize = true;
            this.chkOrderQuantityAsInteger.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "OrderQuantityAsInteger", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkOrderQuantityAsInteger.Location = new System.Drawing.Point(180, 142);
            this.chkOrderQuantityAsInteger.Name = "chkOrderQuantityAsInteger";
            this.chkOrderQuantityAsInteger.TabIndex = 10;
            this.chkOrderQuantityAsInteger.Text = "Order quantity as integer";
            this.chkOrderQuantityAsInteger.UseVisualStyleBackColor = true;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 171);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 11;
            this.lblProduct.Text = "Product:";
            // 
            // tbProduct
            // 
            this.tbProduct.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "Product", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbProduct.Location = new System.Drawing.Point(180, 168);
            this.tbProduct.Name = "tbProduct";
            this.tbProduct.Size = new System.Drawing.Size(220, 20);
            this.tbProduct.TabIndex = 12;
            // 
            // lblSecurityType
            // 
            this.lblSecurityType.AutoSize = true;
            this.lblSecurityType.Location = new System.Drawing.Point(12, 197);
            this.lblSecurityType.Name = "lblSecurityType";
            this.lblSecurityType.TabIndex = 13;
            this.lblSecurityType.Text = "Security type:";
            // 
            // tbSecurityType
            // 
            this.tbSecurityType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SecurityType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbSecurityType.Location = new System.Drawing.Point(180, 194);
            this.tbSecurityType.Name = "tbSecurityType";
            this.tbSecurityType.Size = new System.Drawing.Size(220, 20);
            this.tbSecurityType.TabIndex = 14;
            // 
            // lblSecurityExchange
            // 
            this.lblSecurityExchange.AutoSize = true;
            this.lblSecurityExchange.Location = new System.Drawing.Point(12, 223);
            this.lblSecurityExchange.Name = "lblSecurityExchange";
            this.lblSecurityExchange.TabIndex = 15;
            this.lblSecurityExchange.Text = "Security exchange:";
            // 
            // tbSecurityExchange
            // 
            this.tbSecurityExchange.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SecurityExchange", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbSecurityExchange.Location = new System.Drawing.Point(180, 220);
            this.tbSecurityExchange.Name = "tbSecurityExchange";
            this.tbSecurityExchange.Size = new System.Drawing.Size(220, 20);
            this.tbSecurityExchange.TabIndex = 16;
            // 
            // lblSecurityIDSource
            // 
            this.lblSecurityIDSource.AutoSize = true;
            this.lblSecurityIDSource.Location = new System.Drawing.Point(12, 249);
            this.lblSecurityIDSource.Name = "lblSecurityIDSource";
            this.lblSecurityIDSource.TabIndex = 17;
            this.lblSecurityIDSource.Text = "Security ID source:";
            // 
            // tbSecurityIDSource
            // 
            this.tbSecurityIDSource.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SecurityIDSource", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbSecurityIDSource.Location = new System.Drawing.Point(180, 246);
            this.tbSecurityIDSource.Name = "tbSecurityIDSource";
            this.tbSecurityIDSource.Size = new System.Drawing.Size(220, 20);
            this.tbSecurityIDSource.TabIndex = 18;
            // 
            // chkUseCurrency
            // 
            this.chkUseCurrency.AutoSize = true;
            this.chkUseCurrency.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UseCurrency", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseCurrency.Location = new System.Drawing.Point(180, 272);
            this.chkUseCurrency.Name = "chkUseCurrency";
            this.chkUseCurrency.TabIndex = 19;
            this.chkUseCurrency.Text = "Use currency";
            this.chkUseCurrency.UseVisualStyleBackColor = true;
            // 
            // chkUsePrice
            // 
            this.chkUsePrice.AutoSize = true;
            this.chkUsePrice.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UsePrice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUsePrice.Location = new System.Drawing.Point(180, 298);
            this.chkUsePrice.Name = "chkUsePrice";
            this.chkUsePrice.TabIndex = 20;
            this.chkUsePrice.Text = "Use price";
            this.chkUsePrice.UseVisualStyleBackColor = true;
            // 
            // chkUseSymbolCodes
            // 
            this.chkUseSymbolCodes.AutoSize = true;
            this.chkUseSymbolCodes.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "UseSymbolCodes", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseSymbolCodes.Location = new System.Drawing.Point(180, 324);
            this.chkUseSymbolCodes.Name = "chkUseSymbolCodes";
            this.chkUseSymbolCodes.TabIndex = 21;
            this.chkUseSymbolCodes.Text = "Use symbol codes";
            this.chkUseSymbolCodes.UseVisualStyleBackColor = true;
            // 
            // chkCopySecurityIDToSymbol
            // 
            this.chkCopySecurityIDToSymbol.AutoSize = true;
            this.chkCopySecurityIDToSymbol.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "CopySecurityIDToSymbol", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkCopySecurityIDToSymbol.Location = new System.Drawing.Point(180, 350);
            this.chkCopySecurityIDToSymbol.Name = "chkCopySecurityIDToSymbol";
            this.chkCopySecurityIDToSymbol.TabIndex = 22;
            this.chkCopySecurityIDToSymbol.Text = "Copy security ID to symbol";
            this.chkCopySecurityIDToSymbol.UseVisualStyleBackColor = true;
            // 
            // tabPricing
            // 
            this.tabPricing.Controls.Add(this.lblPricingMethod);
            this.tabPricing.Controls.Add(this.cbPricingMethod);
            this.tabPricing.Controls.Add(this.lblSubscriptionRequestType);
            this.tabPricing.Controls.Add(this.tbSubscriptionRequestType);
            this.tabPricing.Controls.Add(this.lblMDUpdateType);
            this.tabPricing.Controls.Add(this.tbMDUpdateType);
            this.tabPricing.Controls.Add(this.lblMarketDepth);
            this.tabPricing.Controls.Add(this.tbMarketDepth);
            this.tabPricing.Controls.Add(this.lblAggregatedBook);
            this.tabPricing.Controls.Add(this.tbAggregatedBook);
            this.tabPricing.Controls.Add(this.lblQuoteRequestType);
            this.tabPricing.Controls.Add(this.tbQuoteRequestType);
            this.tabPricing.Controls.Add(this.lblMaxMDReqIDLength);
            this.tabPricing.Controls.Add(this.nudMaxMDReqIDLength);
            this.tabPricing.Controls.Add(this.lblPricesExpirationReconnectInterval);
            this.tabPricing.Controls.Add(this.nudPricesExpirationReconnectInterval);
            this.tabPricing.Controls.Add(this.chkIgnorePricesMissing);
            this.tabPricing.Location = new System.Drawing.Point(4, 22);
            this.tabPricing.Name = "tabPricing";
            this.tabPricing.Padding = new System.Windows.Forms.Padding(3);
            this.tabPricing.Size = new System.Drawing.Size(412, 444);
            this.tabPricing.TabIndex = 3;
            this.tabPricing.Text = "Pricing";
            this.tabPricing.UseVisualStyleBackColor = true;
            // 
            // lblPricingMethod
            // 
            this.lblPricingMethod.AutoSize = true;
            this.lblPricingMethod.Location = new System.Drawing.Point(12, 15);
            this.lblPricingMethod.Name = "lblPricingMethod";
            this.lblPricingMethod.TabIndex = 0;
            this.lblPricingMethod.Text = "Pricing method:";
            // 
            // cbPricingMethod
            // 
            this.cbPricingMethod.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.connectionBindingSource, "PricingMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbPricingMethod.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "PricingMethodEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.cbPricingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPricingMethod.Location = new System.Drawing.Point(180, 12);
            this.cbPricingMethod.Name = "cbPricingMethod";
            this.cbPricingMethod.Size = new System.Drawing.Size(220, 20);
            this.cbPricingMethod.TabIndex = 1;
            // 
            // lblSubscriptionRequestType
            // 
            this.lblSubscriptionRequestType.AutoSize = true;
            this.lblSubscriptionRequestType.Location = new System.Drawing.Point(12, 41);
            this.lblSubscriptionRequestType.Name = "lblSubscriptionRequestType";
            this.lblSubscriptionRequestType.TabIndex = 2;
            this.lblSubscriptionRequestType.Text = "Subscription request type:";
            // 
            // tbSubscriptionRequestType
            // 
            this.tbSubscriptionRequestType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "SubscriptionRequestType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbSubscriptionRequestType.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tbSubscriptionRequestType.Location = new System.Drawing.Point(180, 38);
            this.tbSubscriptionRequestType.Name = "tbSubscriptionRequestType";
            this.tbSubscriptionRequestType.Size = new System.Drawing.Size(220, 20);
            this.tbSubscriptionRequestType.TabIndex = 3;
            // 
            // lblMDUpdateType
            // 
            this.lblMDUpdateType.AutoSize = true;
            this.lblMDUpdateType.Location = new System.Drawing.Point(12, 67);
            this.lblMDUpdateType.Name = "lblMDUpdateType";
            this.lblMDUpdateType.TabIndex = 4;
            this.lblMDUpdateType.Text = "MD update type:";
            // 
            // tbMDUpdateType
            // 
            this.tbMDUpdateType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "MDUpdateType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbMDUpdateType.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tbMDUpdateType.Location = new System.Drawing.Point(180, 64);
            this.tbMDUpdateType.Name = "tbMDUpdateType";
            this.tbMDUpdateType.Size = new System.Drawing.Size(220, 20);
            this.tbMDUpdateType.TabIndex = 5;
            // 
            // lblMarketDepth
            // 
            this.lblMarketDepth.AutoSize = true;
            this.lblMarketDepth.Location = new System.Drawing.Point(12, 93);
            this.lblMarketDepth.Name = "lblMarketDepth";
            this.lblMarketDepth.TabIndex = 6;
            this.lblMarketDepth.Text = "Market depth:";
            // 
            // tbMarketDepth
            // 
            this.tbMarketDepth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "MarketDepth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbMarketDepth.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tbMarketDepth.Location = new System.Drawing.Point(180, 90);
            this.tbMarketDepth.Name = "tbMarketDepth";
            this.tbMarketDepth.Size = new System.Drawing.Size(220, 20);
            this.tbMarketDepth.TabIndex = 7;
            // 
            // lblAggregatedBook
            // 
            this.lblAggregatedBook.AutoSize = true;
            this.lblAggregatedBook.Location = new System.Drawing.Point(12, 119);
            this.lblAggregatedBook.Name = "lblAggregatedBook";
            this.lblAggregatedBook.TabIndex = 8;
            this.lblAggregatedBook.Text = "Aggregated book:";
            // 
            // tbAggregatedBook
            // 
            this.tbAggregatedBook.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "AggregatedBook", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbAggregatedBook.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MarketDataPricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tbAggregatedBook.Location = new System.Drawing.Point(180, 116);
            this.tbAggregatedBook.Name = "tbAggregatedBook";
            this.tbAggregatedBook.Size = new System.Drawing.Size(220, 20);
            this.tbAggregatedBook.TabIndex = 9;
            // 
            // lblQuoteRequestType
            // 
            this.lblQuoteRequestType.AutoSize = true;
            this.lblQuoteRequestType.Location = new System.Drawing.Point(12, 145);
            this.lblQuoteRequestType.Name = "lblQuoteRequestType";
            this.lblQuoteRequestType.TabIndex = 10;
            this.lblQuoteRequestType.Text = "Quote request type:";
            // 
            // tbQuoteRequestType
            // 
            this.tbQuoteRequestType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.connectionBindingSource, "QuoteRequestType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbQuoteRequestType.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "QuotePricingEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tbQuoteRequestType.Location = new System.Drawing.Point(180, 142);
            this.tbQuoteRequestType.Name = "tbQuoteRequestType";
            this.tbQuoteRequestType.Size = new System.Drawing.Size(220, 20);
            this.tbQuoteRequestType.TabIndex = 11;
            // 
            // lblMaxMDReqIDLength
            // 
            this.lblMaxMDReqIDLength.AutoSize = true;
            this.lblMaxMDReqIDLength.Location = new System.Drawing.Point(12, 171);
            this.lblMaxMDReqIDLength.Name = "lblMaxMDReqIDLength";
            this.lblMaxMDReqIDLength.TabIndex = 12;
            this.lblMaxMDReqIDLength.Text = "Max MDReqID length:";
            // 
            // nudMaxMDReqIDLength
            // 
            this.nudMaxMDReqIDLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "MaxMDReqIDLength", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudMaxMDReqIDLength.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.connectionBindingSource, "MaxReqIDLengthEnabled", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.nudMaxMDReqIDLength.Location = new System.Drawing.Point(180, 168);
            this.nudMaxMDReqIDLength.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudMaxMDReqIDLength.Name = "nudMaxMDReqIDLength";
            this.nudMaxMDReqIDLength.Size = new System.Drawing.Size(220, 20);
            this.nudMaxMDReqIDLength.TabIndex = 13;
            // 
            // lblPricesExpirationReconnectInterval
            // 
            this.lblPricesExpirationReconnectInterval.AutoSize = true;
            this.lblPricesExpirationReconnectInterval.Location = new System.Drawing.Point(12, 197);
            this.lblPricesExpirationReconnectInterval.Name = "lblPricesExpirationReconnectInterval";
            this.lblPricesExpirationReconnectInterval.TabIndex = 14;
            this.lblPricesExpirationReconnectInterval.Text = "Prices expiration reconnect:";
            // 
            // nudPricesExpirationReconnectInterval
            // 
            this.nudPricesExpirationReconnectInterval.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.connectionBindingSource, "PricesExpirationReconnectInterval", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudPricesExpirationReconnectInterval.Location = new System.Drawing.Point(180, 194);
            this.nudPricesExpirationReconnectInterval.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudPricesExpirationReconnectInterval.Name = "nudPricesExpirationReconnectInterval";
            this.nudPricesExpirationReconnectInterval.Size = new System.Drawing.Size(220, 20);
            this.nudPricesExpirationReconnectInterval.TabIndex = 15;
            // 
            // chkIgnorePricesMissing
            // 
            this.chkIgnorePricesMissing.AutoSize = true;
            this.chkIgnorePricesMissing.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.connectionBindingSource, "IgnorePricesMissing", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkIgnorePricesMissing.Location = new System.Drawing.Point(180, 220);
            this.chkIgnorePricesMissing.Name = "chkIgnorePricesMissing";
            this.chkIgnorePricesMissing.TabIndex = 16;
            this.chkIgnorePricesMissing.Text = "Ignore missing prices";
            this.chkIgnorePricesMissing.UseVisualStyleBackColor = true;
            // 
            // tabSymbols
            // 
            this.tabSymbols.Controls.Add(this.dgvSymbols);
            this.tabSymbols.Location = new System.Drawing.Point(4, 22);
            this.tabSymbols.Name = "tabSymbols";
            this.tabSymbols.Padding = new System.Windows.Forms.Padding(3);
            this.tabSymbols.Size = new System.Drawing.Size(412, 444);
            this.tabSymbols.TabIndex = 4;
            this.tabSymbols.Text = "Symbols";
            this.tabSymbols.UseVisualStyleBackColor = true;
            // 
            // dgvSymbols
            // 
            this.dgvSymbols.AutoGenerateColumns = false;
            this.dgvSymbols.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSymbols.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSymbols.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.symbolNameColumn,
            this.symbolCodeColumn,
            this.contractMultiplierColumn,
            this.symbolSecurityTypeColumn});
            this.dgvSymbols.DataSource = this.symbolsBindingSource;
            this.dgvSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSymbols.Location = new System.Drawing.Point(3, 3);
            this.dgvSymbols.Name = "dgvSymbols";
            this.dgvSymbols.Size = new System.Drawing.Size(406, 438);
            this.dgvSymbols.TabIndex = 0;
            // 
            // symbolNameColumn
            // 
            this.symbolNameColumn.DataPropertyName = "SymbolName";
            this.symbolNameColumn.HeaderText = "Symbol";
            this.symbolNameColumn.Name = "symbolNameColumn";
            // 
            // symbolCodeColumn
            // 
            this.symbolCodeColumn.DataPropertyName = "SymbolCode";
            this.symbolCodeColumn.HeaderText = "Code";
            this.symbolCodeColumn.Name = "symbolCodeColumn";
            // 
            // contractMultiplierColumn
            // 
            this.contractMultiplierColumn.DataPropertyName = "ContractMultiplier";
            this.contractMultiplierColumn.HeaderText = "Multiplier";
            this.contractMultiplierColumn.Name = "contractMultiplierColumn";
            // 
            // symbolSecurityTypeColumn
            // 
            this.symbolSecurityTypeColumn.DataPropertyName = "SecurityType";
            this.symbolSecurityTypeColumn.HeaderText = "Security type";
            this.symbolSecurityTypeColumn.Name = "symbolSecurityTypeColumn";
            // 
            // symbolsBindingSource
            // 
            this.symbolsBindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.ConnectionSymbol);
            // 
            // connectionBindingSource
            // 
            this.connectionBindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Manager.Models.ConnectionModel);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(270, 490);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(351, 490);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // LPConnectionEditForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 525);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tabControl);
            this.Name = "LPConnectionEditForm";
            this.Text = "LP Connection";
            this.tabControl.ResumeLayout(false);
            this.tabCommon.ResumeLayout(false);
            this.tabCommon.PerformLayout();
            this.tabSession.ResumeLayout(false);
            this.tabSession.PerformLayout();
            this.tabTrading.ResumeLayout(false);
            this.tabTrading.PerformLayout();
            this.tabPricing.ResumeLayout(false);
            this.tabPricing.PerformLayout();
            this.tabSymbols.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHBI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudLogonTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudConnectDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInitialMsgSeqNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxMsgSeqNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxMDReqIDLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPricesExpirationReconnectInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.symbolsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.connectionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabCommon;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Label lblTradeConnectionId;
        private System.Windows.Forms.ComboBox cbTradeConnectionId;
        private System.Windows.Forms.Label lblHost;
        private System.Windows.Forms.TextBox tbHost;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.NumericUpDown nudPort;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox tbUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.TextBox tbSender;
        private System.Windows.Forms.Label lblTarget;
        private System.Windows.Forms.TextBox tbTarget;
        private System.Windows.Forms.Label lblSenderSubID;
        private System.Windows.Forms.TextBox tbSenderSubID;
        private System.Windows.Forms.Label lblTargetSubID;
        private System.Windows.Forms.TextBox tbTargetSubID;
        private System.Windows.Forms.Label lblDeliverToCompID;
        private System.Windows.Forms.TextBox tbDeliverToCompID;
        private System.Windows.Forms.Label lblBeginString;
        private System.Windows.Forms.TextBox tbBeginString;
        private System.Windows.Forms.CheckBox chkUseAccountInTrades;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TextBox tbAccount;
        private System.Windows.Forms.CheckBox chkIsEnabled;
        private System.Windows.Forms.TabPage tabSession;
        private System.Windows.Forms.Label lblHBI;
        private System.Windows.Forms.NumericUpDown nudHBI;
        private System.Windows.Forms.Label lblLogonTimeout;
        private System.Windows.Forms.NumericUpDown nudLogonTimeout;
        private System.Windows.Forms.Label lblConnectDelay;
        private System.Windows.Forms.NumericUpDown nudConnectDelay;
        private System.Windows.Forms.Label lblInitialMsgSeqNum;
        private System.Windows.Forms.NumericUpDown nudInitialMsgSeqNum;
        private System.Windows.Forms.Label lblMaxMsgSeqNum;
        private System.Windows.Forms.NumericUpDown nudMaxMsgSeqNum;
        private System.Windows.Forms.CheckBox chkResetMsgSeqNumOnLogon;
        private System.Windows.Forms.Label lblMsgSeqNumResetingType;
        private System.Windows.Forms.ComboBox cbMsgSeqNumResetingType;
        private System.Windows.Forms.Label lblMsgSeqNumResetingDay;
        private System.Windows.Forms.ComboBox cbMsgSeqNumResetingDay;
        private System.Windows.Forms.Label lblMsgSeqNumResetingTime;
        private System.Windows.Forms.DateTimePicker dtpMsgSeqNumResetingTime;
        private System.Windows.Forms.CheckBox chkEnableLogging;
        private System.Windows.Forms.CheckBox chkExcludeHBLogging;
        private System.Windows.Forms.CheckBox chkExcludePriceLogging;
        private System.Windows.Forms.TabPage tabTrading;
        private System.Windows.Forms.Label lblHandInst;
        private System.Windows.Forms.TextBox tbHandInst;
        private System.Windows.Forms.Label lblExecInst;
        private System.Windows.Forms.TextBox tbExecInst;
        private System.Windows.Forms.Label lblMarketOrderType;
        private System.Windows.Forms.TextBox tbMarketOrderType;
        private System.Windows.Forms.Label lblTimeInForce;
        private System.Windows.Forms.TextBox tbTimeInForce;
        private System.Windows.Forms.Label lblPegOffsetValue;
        private System.Windows.Forms.TextBox tbPegOffsetValue;
        private System.Windows.Forms.CheckBox chkOrderQuantityAsInteger;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.TextBox tbProduct;
        private System.Windows.Forms.Label lblSecurityType;
        private System.Windows.Forms.TextBox tbSecurityType;
        private System.Windows.Forms.Label lblSecurityExchange;
        private System.Windows.Forms.TextBox tbSecurityExchange;
        private System.Windows.Forms.Label lblSecurityIDSource;
        private System.Windows.Forms.TextBox tbSecurityIDSource;
        private System.Windows.Forms.CheckBox chkUseCurrency;
        private System.Windows.Forms.CheckBox chkUsePrice;
        private System.Windows.Forms.CheckBox chkUseSymbolCodes;
        private System.Windows.Forms.CheckBox chkCopySecurityIDToSymbol;
        private System.Windows.Forms.TabPage tabPricing;
        private System.Windows.Forms.Label lblPricingMethod;
        private System.Windows.Forms.ComboBox cbPricingMethod;
        private System.Windows.Forms.Label lblSubscriptionRequestType;
        private System.Windows.Forms.TextBox tbSubscriptionRequestType;
        private System.Windows.Forms.Label lblMDUpdateType;
        private System.Windows.Forms.TextBox tbMDUpdateType;
        private System.Windows.Forms.Label lblMarketDepth;
        private System.Windows.Forms.TextBox tbMarketDepth;
        private System.Windows.Forms.Label lblAggregatedBook;
        private System.Windows.Forms.TextBox tbAggregatedBook;
        private System.Windows.Forms.Label lblQuoteRequestType;
        private System.Windows.Forms.TextBox tbQuoteRequestType;
        private System.Windows.Forms.Label lblMaxMDReqIDLength;
        private System.Windows.Forms.NumericUpDown nudMaxMDReqIDLength;
        private System.Windows.Forms.Label lblPricesExpirationReconnectInterval;
        private System.Windows.Forms.NumericUpDown nudPricesExpirationReconnectInterval;
        private System.Windows.Forms.CheckBox chkIgnorePricesMissing;
        private System.Windows.Forms.TabPage tabSymbols;
        private System.Windows.Forms.DataGridView dgvSymbols;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contractMultiplierColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolSecurityTypeColumn;
        private System.Windows.Forms.BindingSource symbolsBindingSource;
        private System.Windows.Forms.BindingSource connectionBindingSource;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
