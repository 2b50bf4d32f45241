namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class FixLogView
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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.dateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.lblConnection = new System.Windows.Forms.ToolStripLabel();
            this.cbConnection = new System.Windows.Forms.ToolStripComboBox();
            this.lblDate = new System.Windows.Forms.ToolStripLabel();
            this.tbStartDate = new System.Windows.Forms.ToolStripTextBox();
            this.lblDateSeparator = new System.Windows.Forms.ToolStripLabel();
            this.tbEndDate = new System.Windows.Forms.ToolStripTextBox();
            this.lblMessage = new System.Windows.Forms.ToolStripLabel();
            this.tbMessage = new System.Windows.Forms.ToolStripTextBox();
            this.btnIncludeExceptions = new System.Windows.Forms.ToolStripButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.toolStrip);
            this._headerPanel.Size = new System.Drawing.Size(800, 60);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.toolStrip, 0);
            // 
            // alternatingRowsStyle
            // 
            alternatingRowsStyle.BackColor = System.Drawing.SystemColors.Control;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateTimeColumn,
            this.connectionColumn,
            this.messageColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 60);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(800, 540);
            this.dataGridView.TabIndex = 1;
            // 
            // dateTimeColumn
            // 
            this.dateTimeColumn.DataPropertyName = "DateTime";
            this.dateTimeColumn.HeaderText = "DateTime";
            this.dateTimeColumn.Name = "dateTimeColumn";
            this.dateTimeColumn.ReadOnly = true;
            // 
            // connectionColumn
            // 
            this.connectionColumn.DataPropertyName = "Connection";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            this.connectionColumn.ReadOnly = true;
            // 
            // messageColumn
            // 
            this.messageColumn.DataPropertyName = "Message";
            this.messageColumn.HeaderText = "Message";
            this.messageColumn.Name = "messageColumn";
            this.messageColumn.ReadOnly = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.FixLogItem);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.lblConnection,
            this.cbConnection,
            this.lblDate,
            this.tbStartDate,
            this.lblDateSeparator,
            this.tbEndDate,
            this.lblMessage,
            this.tbMessage,
            this.btnIncludeExceptions});
            this.toolStrip.Location = new System.Drawing.Point(0, 31);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(798, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefresh.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "Refresh";
            // 
            // lblConnection
            // 
            this.lblConnection.Name = "lblConnection";
            this.lblConnection.Text = "Connection:";
            // 
            // cbConnection
            // 
            this.cbConnection.Size = new System.Drawing.Size(100, 25);
            this.cbConnection.Name = "cbConnection";
            // 
            // lblDate
            // 
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Date:";
            // 
            // tbStartDate
            // 
            this.tbStartDate.Size = new System.Drawing.Size(75, 25);
            this.tbStartDate.Name = "tbStartDate";
            // 
            // lblDateSeparator
            // 
            this.lblDateSeparator.Name = "lblDateSeparator";
            this.lblDateSeparator.Text = "-";
            // 
            // tbEndDate
            // 
            this.tbEndDate.Size = new System.Drawing.Size(75, 25);
            this.tbEndDate.Name = "tbEndDate";
            // 
            // lblMessage
            // 
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "Message:";
            // 
            // tbMessage
            // 
            this.tbMessage.Size = new System.Drawing.Size(150, 25);
            this.tbMessage.Name = "tbMessage";
            // 
            // btnIncludeExceptions
            // 
            this.btnIncludeExceptions.CheckOnClick = true;
            this.btnIncludeExceptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnIncludeExceptions.Name = "btnIncludeExceptions";
            this.btnIncludeExceptions.Text = "Include exceptions";
            // 
            // FixLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "FixLogView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn messageColumn;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripLabel lblConnection;
        private System.Windows.Forms.ToolStripComboBox cbConnection;
        private System.Windows.Forms.ToolStripLabel lblDate;
        private System.Windows.Forms.ToolStripTextBox tbStartDate;
        private System.Windows.Forms.ToolStripLabel lblDateSeparator;
        private System.Windows.Forms.ToolStripTextBox tbEndDate;
        private System.Windows.Forms.ToolStripLabel lblMessage;
        private System.Windows.Forms.ToolStripTextBox tbMessage;
        private System.Windows.Forms.ToolStripButton btnIncludeExceptions;
    }
}
