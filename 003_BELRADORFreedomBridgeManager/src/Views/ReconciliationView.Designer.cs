namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class ReconciliationView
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
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.symbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buySizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sellSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.btnRun = new System.Windows.Forms.ToolStripButton();
            this.lblConnection = new System.Windows.Forms.ToolStripLabel();
            this.cbConnection = new System.Windows.Forms.ToolStripComboBox();
            this.lblSymbol = new System.Windows.Forms.ToolStripLabel();
            this.cbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.lblLastUpdate = new System.Windows.Forms.ToolStripLabel();
            this.lblLastUpdateValue = new System.Windows.Forms.ToolStripLabel();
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
            // numberCellStyle
            // 
            numberCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            numberCellStyle.Format = "N2";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.symbolColumn,
            this.buySizeColumn,
            this.sellSizeColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 60);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(800, 540);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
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
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Manager.ExposureMonitorViewItem);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.btnRun,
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
            // btnRun
            // 
            this.btnRun.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            this.btnRun.Name = "btnRun";
            this.btnRun.Text = "Run reconciliation";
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
            // ReconciliationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "ReconciliationView";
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
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn buySizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sellSizeColumn;
        private System.Windows.Forms.BindingSource bindingSource;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripButton btnRun;
        private System.Windows.Forms.ToolStripLabel lblConnection;
        private System.Windows.Forms.ToolStripComboBox cbConnection;
        private System.Windows.Forms.ToolStripLabel lblSymbol;
        private System.Windows.Forms.ToolStripComboBox cbSymbol;
        private System.Windows.Forms.ToolStripLabel lblLastUpdate;
        private System.Windows.Forms.ToolStripLabel lblLastUpdateValue;
    }
}
