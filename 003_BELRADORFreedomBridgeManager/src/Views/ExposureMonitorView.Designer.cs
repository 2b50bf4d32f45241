namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class ExposureMonitorView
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
            System.Windows.Forms.DataGridViewCellStyle numberCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.dgvItems = new System.Windows.Forms.DataGridView();
            this.symbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buySizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sellSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgvTotals = new System.Windows.Forms.DataGridView();
            this.totalSymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aBuySizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aSellSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bBuySizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bSellSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.lblConnection = new System.Windows.Forms.ToolStripLabel();
            this.cbConnection = new System.Windows.Forms.ToolStripComboBox();
            this.lblSymbol = new System.Windows.Forms.ToolStripLabel();
            this.cbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.lblLastUpdate = new System.Windows.Forms.ToolStripLabel();
            this.lblLastUpdateValue = new System.Windows.Forms.ToolStripLabel();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalsBindingSource)).BeginInit();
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
            // numberCellStyle
            // 
            numberCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            numberCellStyle.Format = "N2";
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 60);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.dgvItems);
            this.splitContainer.Panel2.Controls.Add(this.dgvTotals);
            this.splitContainer.Size = new System.Drawing.Size(800, 540);
            this.splitContainer.SplitterDistance = 300;
            this.splitContainer.TabIndex = 1;
            // 
            // dgvItems
            // 
            this.dgvItems.AllowUserToAddRows = false;
            this.dgvItems.AllowUserToDeleteRows = false;
            this.dgvItems.AutoGenerateColumns = false;
            this.dgvItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.symbolColumn,
            this.buySizeColumn,
            this.sellSizeColumn});
            this.dgvItems.DataSource = this.itemsBindingSource;
            this.dgvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvItems.Location = new System.Drawing.Point(0, 0);
            this.dgvItems.Name = "dgvItems";
            this.dgvItems.ReadOnly = true;
            this.dgvItems.RowHeadersVisible = false;
            this.dgvItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvItems.Size = new System.Drawing.Size(800, 300);
            this.dgvItems.TabIndex = 1;
            this.dgvItems.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvItems_CellFormatting);
            // 
            // symbolColumn
            // 
            this.symbolColumn.DataPropertyName = "Symbol";
            this.symbolColumn.HeaderText = "Symbol";
            this.symbolColumn.Name = "symbolColumn";
            this.symbolColumn.ReadOnly = true;
            // 
            // buySizeColumn
            // 
            this.buySizeColumn.DataPropertyName = "ABuySize";
            this.buySizeColumn.DefaultCellStyle = numberCellStyle;
            this.buySizeColumn.HeaderText = "Buy";
            this.buySizeColumn.Name = "buySizeColumn";
            this.buySizeColumn.ReadOnly = true;
            // 
            // sellSizeColumn
            // 
            this.sellSizeColumn.DataPropertyName = "ASellSize";
            this.sellSizeColumn.DefaultCellStyle = numberCellStyle;
            this.sellSizeColumn.HeaderText = "Sell";
            this.sellSizeColumn.Name = "sellSizeColumn";
            this.sellSizeColumn.ReadOnly = true;
            // 
            // itemsBindingSource
            // 
            this.itemsBindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Manager.ExposureMonitorViewItem);
            // 
            // dgvTotals
            // 
            this.dgvTotals.AllowUserToAddRows = false;
            this.dgvTotals.AllowUserToDeleteRows = false;
            this.dgvTotals.AutoGenerateColumns = false;
            this.dgvTotals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTotals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.totalSymbolColumn,
            this.aBuySizeColumn,
            this.aSellSizeColumn,
            this.bBuySizeColumn,
            this.bSellSizeColumn});
            this.dgvTotals.DataSource = this.totalsBindingSource;
            this.dgvTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTotals.Location = new System.Drawing.Point(0, 0);
            this.dgvTotals.Name = "dgvTotals";
            this.dgvTotals.ReadOnly = true;
            this.dgvTotals.RowHeadersVisible = false;
            this.dgvTotals.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTotals.Size = new System.Drawing.Size(800, 300);
            this.dgvTotals.TabIndex = 2;
            this.dgvTotals.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvTotals_CellFormatting);
            // 
            // totalSymbolColumn
            // 
            this.totalSymbolColumn.DataPropertyName = "Symbol";
            this.totalSymbolColumn.HeaderText = "Symbol";
            this.totalSymbolColumn.Name = "totalSymbolColumn";
            this.totalSymbolColumn.ReadOnly = true;
            // 
            // aBuySizeColumn
            // 
            this.aBuySizeColumn.DataPropertyName = "ABuySize";
            this.aBuySizeColumn.DefaultCellStyle = numberCellStyle;
            this.aBuySizeColumn.HeaderText = "A-Books buy";
            this.aBuySizeColumn.Name = "aBuySizeColumn";
            this.aBuySizeColumn.ReadOnly = true;
            // 
            // aSellSizeColumn
            // 
            this.aSellSizeColumn.DataPropertyName = "ASellSize";
            this.aSellSizeColumn.DefaultCellStyle = numberCellStyle;
            this.aSellSizeColumn.HeaderText = "A-Books sell";
            this.aSellSizeColumn.Name = "aSellSizeColumn";
            this.aSellSizeColumn.ReadOnly = true;
            // 
            // bBuySizeColumn
            // 
            this.bBuySizeColumn.DataPropertyName = "BBuySize";
            this.bBuySizeColumn.DefaultCellStyle = numberCellStyle;
            this.bBuySizeColumn.HeaderText = "B-Books buy";
            this.bBuySizeColumn.Name = "bBuySizeColumn";
            this.bBuySizeColumn.ReadOnly = true;
            // 
            // bSellSizeColumn
            // 
            this.bSellSizeColumn.DataPropertyName = "BSellSize";
            this.bSellSizeColumn.DefaultCellStyle = numberCellStyle;
            this.bSellSizeColumn.HeaderText = "B-Books sell";
            this.bSellSizeColumn.Name = "bSellSizeColumn";
            this.bSellSizeColumn.ReadOnly = true;
            // 
            // totalsBindingSource
            // 
            this.totalsBindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Manager.ExposureMonitorViewItem);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.lblConnection,
            this.cbConnection,
            this.lblSymbol,
            this.cbSymbol,
            this.lblLastUpdate,
            this.lblLastUpdateValue});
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
            // lblSymbol
            // 
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Text = "Symbol:";
            // 
            // cbSymbol
            // 
            this.cbSymbol.Size = new System.Drawing.Size(100, 25);
            this.cbSymbol.Name = "cbSymbol";
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.Name = "lblLastUpdate";
            this.lblLastUpdate.Text = "Last update:";
            // 
            // lblLastUpdateValue
            // 
            this.lblLastUpdateValue.Name = "lblLastUpdateValue";
            this.lblLastUpdateValue.Text = "";
            // 
            // ExposureMonitorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer);
            this.Name = "ExposureMonitorView";
            this.Size = new System.Drawing.Size(800, 600);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalsBindingSource)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.DataGridView dgvItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn buySizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sellSizeColumn;
        private System.Windows.Forms.BindingSource itemsBindingSource;
        private System.Windows.Forms.DataGridView dgvTotals;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalSymbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aBuySizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aSellSizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bBuySizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bSellSizeColumn;
        private System.Windows.Forms.BindingSource totalsBindingSource;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripLabel lblConnection;
        private System.Windows.Forms.ToolStripComboBox cbConnection;
        private System.Windows.Forms.ToolStripLabel lblSymbol;
        private System.Windows.Forms.ToolStripComboBox cbSymbol;
        private System.Windows.Forms.ToolStripLabel lblLastUpdate;
        private System.Windows.Forms.ToolStripLabel lblLastUpdateValue;
    }
}
