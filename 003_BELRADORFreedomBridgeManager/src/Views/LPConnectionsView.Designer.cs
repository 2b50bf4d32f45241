namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class LPConnectionsView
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
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeConnectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hostColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.portColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.senderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.targetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isConnectedColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isEnabledColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Size = new System.Drawing.Size(800, 35);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.typeColumn,
            this.tradeConnectionColumn,
            this.hostColumn,
            this.portColumn,
            this.senderColumn,
            this.targetColumn,
            this.isConnectedColumn,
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
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            this.nameColumn.ReadOnly = true;
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = "Type";
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";
            this.typeColumn.ReadOnly = true;
            // 
            // tradeConnectionColumn
            // 
            this.tradeConnectionColumn.HeaderText = "Trade connection";
            this.tradeConnectionColumn.Name = "tradeConnectionColumn";
            this.tradeConnectionColumn.ReadOnly = true;
            // 
            // hostColumn
            // 
            this.hostColumn.DataPropertyName = "Host";
            this.hostColumn.HeaderText = "Host";
            this.hostColumn.Name = "hostColumn";
            this.hostColumn.ReadOnly = true;
            // 
            // portColumn
            // 
            this.portColumn.DataPropertyName = "Port";
            this.portColumn.HeaderText = "Port";
            this.portColumn.Name = "portColumn";
            this.portColumn.ReadOnly = true;
            // 
            // senderColumn
            // 
            this.senderColumn.DataPropertyName = "Sender";
            this.senderColumn.HeaderText = "Sender";
            this.senderColumn.Name = "senderColumn";
            this.senderColumn.ReadOnly = true;
            // 
            // targetColumn
            // 
            this.targetColumn.DataPropertyName = "Target";
            this.targetColumn.HeaderText = "Target";
            this.targetColumn.Name = "targetColumn";
            this.targetColumn.ReadOnly = true;
            // 
            // isConnectedColumn
            // 
            this.isConnectedColumn.DataPropertyName = "IsConnected";
            this.isConnectedColumn.HeaderText = "Connected";
            this.isConnectedColumn.Name = "isConnectedColumn";
            this.isConnectedColumn.ReadOnly = true;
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
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.Connection);
            // 
            // LPConnectionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "LPConnectionsView";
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
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeConnectionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn hostColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn portColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn senderColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn targetColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isConnectedColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledColumn;
    }
}
