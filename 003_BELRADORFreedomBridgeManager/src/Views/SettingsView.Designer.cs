namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class SettingsView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.lblManagerAccount = new System.Windows.Forms.Label();
            this.nudManagerAccount = new System.Windows.Forms.NumericUpDown();
            this.lblMonitorPort = new System.Windows.Forms.Label();
            this.nudMonitorPort = new System.Windows.Forms.NumericUpDown();
            this.lblStartTimeout = new System.Windows.Forms.Label();
            this.nudStartTimeout = new System.Windows.Forms.NumericUpDown();
            this.lblDebugLogLevel = new System.Windows.Forms.Label();
            this.cbDebugLogLevel = new System.Windows.Forms.ComboBox();
            this.lblLogPath = new System.Windows.Forms.Label();
            this.tbLogPath = new System.Windows.Forms.TextBox();
            this.lblDataBasePath = new System.Windows.Forms.Label();
            this.tbDataBasePath = new System.Windows.Forms.TextBox();
            this.lblArchivationDays = new System.Windows.Forms.Label();
            this.nudArchivationDays = new System.Windows.Forms.NumericUpDown();
            this.lblArchivationPath = new System.Windows.Forms.Label();
            this.tbArchivationPath = new System.Windows.Forms.TextBox();
            this.chkUseUniFeeder = new System.Windows.Forms.CheckBox();
            this.lblUniFeederPort = new System.Windows.Forms.Label();
            this.nudUniFeederPort = new System.Windows.Forms.NumericUpDown();
            this.chkUseBELRADORFeeder = new System.Windows.Forms.CheckBox();
            this.lblBELRADORFeederName = new System.Windows.Forms.Label();
            this.tbBELRADORFeederName = new System.Windows.Forms.TextBox();
            this.chkIsSpreadDifferenceEnabled = new System.Windows.Forms.CheckBox();
            this.chkRejectCloseBy = new System.Windows.Forms.CheckBox();
            this.chkThrowPrices = new System.Windows.Forms.CheckBox();
            this.chkDisablePendings = new System.Windows.Forms.CheckBox();
            this.chkProcessDealerOpens = new System.Windows.Forms.CheckBox();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._headerPanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudManagerAccount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudArchivationDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUniFeederPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Size = new System.Drawing.Size(800, 35);
            // 
            // settingsPanel
            // 
            this.settingsPanel.AutoScroll = true;
            this.settingsPanel.Controls.Add(this.lblManagerAccount);
            this.settingsPanel.Controls.Add(this.nudManagerAccount);
            this.settingsPanel.Controls.Add(this.lblMonitorPort);
            this.settingsPanel.Controls.Add(this.nudMonitorPort);
            this.settingsPanel.Controls.Add(this.lblStartTimeout);
            this.settingsPanel.Controls.Add(this.nudStartTimeout);
            this.settingsPanel.Controls.Add(this.lblDebugLogLevel);
            this.settingsPanel.Controls.Add(this.cbDebugLogLevel);
            this.settingsPanel.Controls.Add(this.lblLogPath);
            this.settingsPanel.Controls.Add(this.tbLogPath);
            this.settingsPanel.Controls.Add(this.lblDataBasePath);
            this.settingsPanel.Controls.Add(this.tbDataBasePath);
            this.settingsPanel.Controls.Add(this.lblArchivationDays);
            this.settingsPanel.Controls.Add(this.nudArchivationDays);
            this.settingsPanel.Controls.Add(this.lblArchivationPath);
            this.settingsPanel.Controls.Add(this.tbArchivationPath);
            this.settingsPanel.Controls.Add(this.chkUseUniFeeder);
            this.settingsPanel.Controls.Add(this.lblUniFeederPort);
            this.settingsPanel.Controls.Add(this.nudUniFeederPort);
            this.settingsPanel.Controls.Add(this.chkUseBELRADORFeeder);
            this.settingsPanel.Controls.Add(this.lblBELRADORFeederName);
            this.settingsPanel.Controls.Add(this.tbBELRADORFeederName);
            this.settingsPanel.Controls.Add(this.chkIsSpreadDifferenceEnabled);
            this.settingsPanel.Controls.Add(this.chkRejectCloseBy);
            this.settingsPanel.Controls.Add(this.chkThrowPrices);
            this.settingsPanel.Controls.Add(this.chkDisablePendings);
            this.settingsPanel.Controls.Add(this.chkProcessDealerOpens);
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel.Location = new System.Drawing.Point(0, 35);
            this.settingsPanel.Name = "settingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(800, 565);
            this.settingsPanel.TabIndex = 1;
            // 
            // lblManagerAccount
            // 
            this.lblManagerAccount.AutoSize = true;
            this.lblManagerAccount.Location = new System.Drawing.Point(12, 15);
            this.lblManagerAccount.Name = "lblManagerAccount";
            this.lblManagerAccount.TabIndex = 0;
            this.lblManagerAccount.Text = "Manager account:";
            // 
            // nudManagerAccount
            // 
            this.nudManagerAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ManagerAccount", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudManagerAccount.Location = new System.Drawing.Point(170, 12);
            this.nudManagerAccount.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudManagerAccount.Name = "nudManagerAccount";
            this.nudManagerAccount.Size = new System.Drawing.Size(300, 20);
            this.nudManagerAccount.TabIndex = 1;
            // 
            // lblMonitorPort
            // 
            this.lblMonitorPort.AutoSize = true;
            this.lblMonitorPort.Location = new System.Drawing.Point(12, 41);
            this.lblMonitorPort.Name = "lblMonitorPort";
            this.lblMonitorPort.TabIndex = 2;
            this.lblMonitorPort.Text = "Monitor port:";
            // 
            // nudMonitorPort
            // 
            this.nudMonitorPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "MonitorPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudMonitorPort.Location = new System.Drawing.Point(170, 38);
            this.nudMonitorPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudMonitorPort.Name = "nudMonitorPort";
            this.nudMonitorPort.Size = new System.Drawing.Size(300, 20);
            this.nudMonitorPort.TabIndex = 3;
            // 
            // lblStartTimeout
            // 
            this.lblStartTimeout.AutoSize = true;
            this.lblStartTimeout.Location = new System.Drawing.Point(12, 67);
            this.lblStartTimeout.Name = "lblStartTimeout";
            this.lblStartTimeout.TabIndex = 4;
            this.lblStartTimeout.Text = "Start timeout:";
            // 
            // nudStartTimeout
            // 
            this.nudStartTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "StartTimeout", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudStartTimeout.Location = new System.Drawing.Point(170, 64);
            this.nudStartTimeout.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudStartTimeout.Name = "nudStartTimeout";
            this.nudStartTimeout.Size = new System.Drawing.Size(300, 20);
            this.nudStartTimeout.TabIndex = 5;
            // 
            // lblDebugLogLevel
            // 
            this.lblDebugLogLevel.AutoSize = true;
            this.lblDebugLogLevel.Location = new System.Drawing.Point(12, 93);
            this.lblDebugLogLevel.Name = "lblDebugLogLevel";
            this.lblDebugLogLevel.TabIndex = 6;
            this.lblDebugLogLevel.Text = "Debug log level:";
            // 
            // cbDebugLogLevel
            // 
            this.cbDebugLogLevel.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bindingSource, "DebugLogLevel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbDebugLogLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDebugLogLevel.Location = new System.Drawing.Point(170, 90);
            this.cbDebugLogLevel.Name = "cbDebugLogLevel";
            this.cbDebugLogLevel.Size = new System.Drawing.Size(300, 20);
            this.cbDebugLogLevel.TabIndex = 7;
            // 
            // lblLogPath
            // 
            this.lblLogPath.AutoSize = true;
            this.lblLogPath.Location = new System.Drawing.Point(12, 119);
            this.lblLogPath.Name = "lblLogPath";
            this.lblLogPath.TabIndex = 8;
            this.lblLogPath.Text = "Log path:";
            // 
            // tbLogPath
            // 
            this.tbLogPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "LogPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbLogPath.Location = new System.Drawing.Point(170, 116);
            this.tbLogPath.Name = "tbLogPath";
            this.tbLogPath.Size = new System.Drawing.Size(300, 20);
            this.tbLogPath.TabIndex = 9;
            // 
            // lblDataBasePath
            // 
            this.lblDataBasePath.AutoSize = true;
            this.lblDataBasePath.Location = new System.Drawing.Point(12, 145);
            this.lblDataBasePath.Name = "lblDataBasePath";
            this.lblDataBasePath.TabIndex = 10;
            this.lblDataBasePath.Text = "Database path:";
            // 
            // tbDataBasePath
            // 
            this.tbDataBasePath.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "DataBasePath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbDataBasePath.Location = new System.Drawing.Point(170, 142);
            this.tbDataBasePath.Name = "tbDataBasePath";
            this.tbDataBasePath.Size = new System.Drawing.Size(300, 20);
            this.tbDataBasePath.TabIndex = 11;
            // 
            // lblArchivationDays
            // 
            this.lblArchivationDays.AutoSize = true;
            this.lblArchivationDays.Location = new System.Drawing.Point(12, 171);
            this.lblArchivationDays.Name = "lblArchivationDays";
            this.lblArchivationDays.TabIndex = 12;
            this.lblArchivationDays.Text = "Archivation days:";
            // 
            // nudArchivationDays
            // 
            this.nudArchivationDays.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "ArchivationDays", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudArchivationDays.Location = new System.Drawing.Point(170, 168);
            this.nudArchivationDays.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.nudArchivationDays.Name = "nudArchivationDays";
            this.nudArchivationDays.Size = new System.Drawing.Size(300, 20);
            this.nudArchivationDays.TabIndex = 13;
            // 
            // lblArchivationPath
            // 
            this.lblArchivationPath.AutoSize = true;
            this.lblArchivationPath.Location = new System.Drawing.Point(12, 197);
            this.lblArchivationPath.Name = "lblArchivationPath";
            this.lblArchivationPath.TabIndex = 14;
            this.lblArchivationPath.Text = "Archivation path:";
            // 
            // tbArchivationPath
            // 
            this.tbArchivationPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ArchivationPath", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbArchivationPath.Location = new System.Drawing.Point(170, 194);
            this.tbArchivationPath.Name = "tbArchivationPath";
            this.tbArchivationPath.Size = new System.Drawing.Size(300, 20);
            this.tbArchivationPath.TabIndex = 15;
            // 
            // chkUseUniFeeder
            // 
            this.chkUseUniFeeder.AutoSize = true;
            this.chkUseUniFeeder.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "UseUniFeeder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseUniFeeder.Location = new System.Drawing.Point(170, 220);
            this.chkUseUniFeeder.Name = "chkUseUniFeeder";
            this.chkUseUniFeeder.TabIndex = 16;
            this.chkUseUniFeeder.Text = "Use UniFeeder";
            this.chkUseUniFeeder.UseVisualStyleBackColor = true;
            // 
            // lblUniFeederPort
            // 
            this.lblUniFeederPort.AutoSize = true;
            this.lblUniFeederPort.Location = new System.Drawing.Point(12, 249);
            this.lblUniFeederPort.Name = "lblUniFeederPort";
            this.lblUniFeederPort.TabIndex = 17;
            this.lblUniFeederPort.Text = "UniFeeder port:";
            // 
            // nudUniFeederPort
            // 
            this.nudUniFeederPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource, "UniFeederPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.nudUniFeederPort.Location = new System.Drawing.Point(170, 246);
            this.nudUniFeederPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudUniFeederPort.Name = "nudUniFeederPort";
            this.nudUniFeederPort.Size = new System.Drawing.Size(300, 20);
            this.nudUniFeederPort.TabIndex = 18;
            // 
            // chkUseBELRADORFeeder
            // 
            this.chkUseBELRADORFeeder.AutoSize = true;
            this.chkUseBELRADORFeeder.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "UseBELRADORFeeder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkUseBELRADORFeeder.Location = new System.Drawing.Point(170, 272);
            this.chkUseBELRADORFeeder.Name = "chkUseBELRADORFeeder";
            this.chkUseBELRADORFeeder.TabIndex = 19;
            this.chkUseBELRADORFeeder.Text = "Use BELRADOR feeder";
            this.chkUseBELRADORFeeder.UseVisualStyleBackColor = true;
            // 
            // lblBELRADORFeederName
            // 
            this.lblBELRADORFeederName.AutoSize = true;
            this.lblBELRADORFeederName.Location = new System.Drawing.Point(12, 301);
            this.lblBELRADORFeederName.Name = "lblBELRADORFeederName";
            this.lblBELRADORFeederName.TabIndex = 20;
            this.lblBELRADORFeederName.Text = "BELRADOR feeder name:";
            // 
            // tbBELRADORFeederName
            // 
            this.tbBELRADORFeederName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "BELRADORFeederName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbBELRADORFeederName.Location = new System.Drawing.Point(170, 298);
            this.tbBELRADORFeederName.Name = "tbBELRADORFeederName";
            this.tbBELRADORFeederName.Size = new System.Drawing.Size(300, 20);
            this.tbBELRADORFeederName.TabIndex = 21;
            // 
            // chkIsSpreadDifferenceEnabled
            // 
            this.chkIsSpreadDifferenceEnabled.AutoSize = true;
            this.chkIsSpreadDifferenceEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "IsSpreadDifferenceEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkIsSpreadDifferenceEnabled.Location = new System.Drawing.Point(170, 324);
            this.chkIsSpreadDifferenceEnabled.Name = "chkIsSpreadDifferenceEnabled";
            this.chkIsSpreadDifferenceEnabled.TabIndex = 22;
            this.chkIsSpreadDifferenceEnabled.Text = "Spread difference enabled";
            this.chkIsSpreadDifferenceEnabled.UseVisualStyleBackColor = true;
            // 
            // chkRejectCloseBy
            // 
            this.chkRejectCloseBy.AutoSize = true;
            this.chkRejectCloseBy.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "RejectCloseBy", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkRejectCloseBy.Location = new System.Drawing.Point(170, 350);
            this.chkRejectCloseBy.Name = "chkRejectCloseBy";
            this.chkRejectCloseBy.TabIndex = 23;
            this.chkRejectCloseBy.Text = "Reject close by";
            this.chkRejectCloseBy.UseVisualStyleBackColor = true;
            // 
            // chkThrowPrices
            // 
            this.chkThrowPrices.AutoSize = true;
            this.chkThrowPrices.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ThrowPrices", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkThrowPrices.Location = new System.Drawing.Point(170, 376);
            this.chkThrowPrices.Name = "chkThrowPrices";
            this.chkThrowPrices.TabIndex = 24;
            this.chkThrowPrices.Text = "Throw prices";
            this.chkThrowPrices.UseVisualStyleBackColor = true;
            // 
            // chkDisablePendings
            // 
            this.chkDisablePendings.AutoSize = true;
            this.chkDisablePendings.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "DisablePendings", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkDisablePendings.Location = new System.Drawing.Point(170, 402);
            this.chkDisablePendings.Name = "chkDisablePendings";
            this.chkDisablePendings.TabIndex = 25;
            this.chkDisablePendings.Text = "Disable pendings";
            this.chkDisablePendings.UseVisualStyleBackColor = true;
            // 
            // chkProcessDealerOpens
            // 
            this.chkProcessDealerOpens.AutoSize = true;
            this.chkProcessDealerOpens.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bindingSource, "ProcessDealerOpens", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkProcessDealerOpens.Location = new System.Drawing.Point(170, 428);
            this.chkProcessDealerOpens.Name = "chkProcessDealerOpens";
            this.chkProcessDealerOpens.TabIndex = 26;
            this.chkProcessDealerOpens.Text = "Process dealer opens";
            this.chkProcessDealerOpens.UseVisualStyleBackColor = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.CommonSettings);
            // 
            // SettingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.settingsPanel);
            this.Name = "SettingsView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.settingsPanel, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            this.settingsPanel.ResumeLayout(false);
            this.settingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudManagerAccount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonitorPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudArchivationDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUniFeederPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Label lblManagerAccount;
        private System.Windows.Forms.NumericUpDown nudManagerAccount;
        private System.Windows.Forms.Label lblMonitorPort;
        private System.Windows.Forms.NumericUpDown nudMonitorPort;
        private System.Windows.Forms.Label lblStartTimeout;
        private System.Windows.Forms.NumericUpDown nudStartTimeout;
        private System.Windows.Forms.Label lblDebugLogLevel;
        private System.Windows.Forms.ComboBox cbDebugLogLevel;
        private System.Windows.Forms.Label lblLogPath;
        private System.Windows.Forms.TextBox tbLogPath;
        private System.Windows.Forms.Label lblDataBasePath;
        private System.Windows.Forms.TextBox tbDataBasePath;
        private System.Windows.Forms.Label lblArchivationDays;
        private System.Windows.Forms.NumericUpDown nudArchivationDays;
        private System.Windows.Forms.Label lblArchivationPath;
        private System.Windows.Forms.TextBox tbArchivationPath;
        private System.Windows.Forms.CheckBox chkUseUniFeeder;
        private System.Windows.Forms.Label lblUniFeederPort;
        private System.Windows.Forms.NumericUpDown nudUniFeederPort;
        private System.Windows.Forms.CheckBox chkUseBELRADORFeeder;
        private System.Windows.Forms.Label lblBELRADORFeederName;
        private System.Windows.Forms.TextBox tbBELRADORFeederName;
        private System.Windows.Forms.CheckBox chkIsSpreadDifferenceEnabled;
        private System.Windows.Forms.CheckBox chkRejectCloseBy;
        private System.Windows.Forms.CheckBox chkThrowPrices;
        private System.Windows.Forms.CheckBox chkDisablePendings;
        private System.Windows.Forms.CheckBox chkProcessDealerOpens;
    }
}
