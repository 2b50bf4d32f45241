namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class TradeHistoryView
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
            System.Windows.Forms.DataGridViewCellStyle sizeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeHistoryView));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbTicket = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cbConnection = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tbStartDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tbEndDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.cbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.cbStatus = new System.Windows.Forms.ToolStripComboBox();
            this.treeGridView = new AdvancedDataGridView.TreeGridView();
            this.ticketColumn = new AdvancedDataGridView.TreeGridColumn();
            this.fromTicketColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.executionTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exportButton = new BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton();
            this._headerPanel.SuspendLayout();
            this.toolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Controls.Add(this.toolStrip);
            this._headerPanel.Size = new System.Drawing.Size(1000, 60);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.toolStrip, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.toolStripLabel1,
            this.tbTicket,
            this.toolStripLabel2,
            this.cbConnection,
            this.toolStripLabel3,
            this.tbStartDate,
            this.toolStripLabel4,
            this.tbEndDate,
            this.toolStripLabel5,
            this.cbSymbol,
            this.toolStripLabel6,
            this.cbStatus});
            this.toolStrip.Location = new System.Drawing.Point(0, 31);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(998, 25);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip1";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefresh.Image = global::BELRADOR.FreedomBridge.Manager.Properties.Resources.refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 22);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel1.Text = "Ticket:";
            // 
            // tbTicket
            // 
            // Mono sizes a tool strip text box by its text box, which has no width of its own.
            this.tbTicket.TextBox.MinimumSize = new System.Drawing.Size(60, 0);
            this.tbTicket.Name = "tbTicket";
            this.tbTicket.Size = new System.Drawing.Size(60, 25);
            this.tbTicket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTicket_KeyPress);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(72, 22);
            this.toolStripLabel2.Text = "Connection:";
            // 
            // cbConnection
            // 
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(34, 22);
            this.toolStripLabel3.Text = "Date:";
            // 
            // tbStartDate
            // 
            this.tbStartDate.Name = "tbStartDate";
            this.tbStartDate.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(12, 22);
            this.toolStripLabel4.Text = "-";
            // 
            // tbEndDate
            // 
            this.tbEndDate.Name = "tbEndDate";
            this.tbEndDate.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel5.Text = "Symbol:";
            // 
            // cbSymbol
            // 
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel6.Text = "Status:";
            // 
            // cbStatus
            // 
            this.cbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(75, 25);
            // 
            // treeGridView
            // 
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.treeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ticketColumn,
            this.fromTicketColumn,
            this.dateTimeColumn,
            this.typeColumn,
            this.sizeColumn,
            this.symbolColumn,
            this.priceColumn,
            this.statusColumn,
            this.connectionColumn,
            this.executionTimeColumn});
            this.treeGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.treeGridView.ImageList = null;
            this.treeGridView.Location = new System.Drawing.Point(0, 60);
            this.treeGridView.Name = "treeGridView";
            this.treeGridView.ShowLines = false;
            this.treeGridView.Size = new System.Drawing.Size(1000, 540);
            this.treeGridView.TabIndex = 3;
            this.treeGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.treeGridView_CellPainting);
            this.treeGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeGridView_KeyDown);
            // 
            // ticketColumn
            // 
            this.ticketColumn.DefaultNodeImage = null;
            this.ticketColumn.HeaderText = "Ticket";
            this.ticketColumn.Name = "ticketColumn";
            this.ticketColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // fromTicketColumn
            // 
            this.fromTicketColumn.HeaderText = "From ticket";
            this.fromTicketColumn.Name = "fromTicketColumn";
            // 
            // dateTimeColumn
            // 
            this.dateTimeColumn.HeaderText = "DateTime";
            this.dateTimeColumn.Name = "dateTimeColumn";
            // 
            // typeColumn
            // 
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";
            // 
            // sizeColumn
            // 
            sizeCellStyle.Format = "N2";
            sizeCellStyle.NullValue = null;
            this.sizeColumn.DefaultCellStyle = sizeCellStyle;
            this.sizeColumn.HeaderText = "Size";
            this.sizeColumn.Name = "sizeColumn";
            // 
            // symbolColumn
            // 
            this.symbolColumn.HeaderText = "Symbol";
            this.symbolColumn.Name = "symbolColumn";
            // 
            // priceColumn
            // 
            this.priceColumn.HeaderText = "Price";
            this.priceColumn.Name = "priceColumn";
            // 
            // statusColumn
            // 
            this.statusColumn.HeaderText = "Status";
            this.statusColumn.Name = "statusColumn";
            // 
            // connectionColumn
            // 
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            // 
            // executionTimeColumn
            // 
            this.executionTimeColumn.HeaderText = "ExecutionTime";
            this.executionTimeColumn.Name = "executionTimeColumn";
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ExportToHtmlVisible = true;
            this.exportButton.ExportToXmlVisible = false;
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.Location = new System.Drawing.Point(920, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 1;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToHtmlClicked += new System.EventHandler(this.exportButton_ExportToHtmlClicked);
            // 
            // TradeHistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeGridView);
            this.Name = "TradeHistoryView";
            this.Size = new System.Drawing.Size(1000, 600);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.treeGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox tbTicket;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripComboBox cbStatus;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripTextBox tbStartDate;
        private System.Windows.Forms.ToolStripTextBox tbEndDate;
        private System.Windows.Forms.ToolStripComboBox cbConnection;
        private System.Windows.Forms.ToolStripComboBox cbSymbol;
        private AdvancedDataGridView.TreeGridView treeGridView;
        private BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton exportButton;
        private AdvancedDataGridView.TreeGridColumn ticketColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fromTicketColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateTimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn executionTimeColumn;
    }
}
