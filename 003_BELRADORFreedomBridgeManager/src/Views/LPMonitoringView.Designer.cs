namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class LPMonitoringView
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
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.connectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mailListColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isEnabledColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnSmtpSettings = new System.Windows.Forms.Button();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.btnSmtpSettings);
            this._headerPanel.Size = new System.Drawing.Size(800, 35);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.btnSmtpSettings, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.connectionColumn,
            this.mailListColumn,
            this.isEnabledColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 35);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(800, 565);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            // 
            // connectionColumn
            // 
            this.connectionColumn.DataPropertyName = "ConnectionId";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            this.connectionColumn.ReadOnly = true;
            // 
            // mailListColumn
            // 
            this.mailListColumn.DataPropertyName = "MailList";
            this.mailListColumn.HeaderText = "Mail list";
            this.mailListColumn.Name = "mailListColumn";
            this.mailListColumn.ReadOnly = true;
            // 
            // isEnabledColumn
            // 
            this.isEnabledColumn.DataPropertyName = "IsEnabled";
            this.isEnabledColumn.HeaderText = "Enabled";
            this.isEnabledColumn.Name = "isEnabledColumn";
            this.isEnabledColumn.ReadOnly = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.LPMonitoringItem);
            // 
            // btnSmtpSettings
            // 
            this.btnSmtpSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSmtpSettings.Location = new System.Drawing.Point(680, 4);
            this.btnSmtpSettings.Name = "btnSmtpSettings";
            this.btnSmtpSettings.Size = new System.Drawing.Size(115, 23);
            this.btnSmtpSettings.TabIndex = 1;
            this.btnSmtpSettings.Text = "SMTP settings...";
            this.btnSmtpSettings.UseVisualStyleBackColor = true;
            this.btnSmtpSettings.Click += new System.EventHandler(this.btnSmtpSettings_Click);
            // 
            // LPMonitoringView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "LPMonitoringView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.Button btnSmtpSettings;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mailListColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledColumn;
    }
}
