namespace BELRADOR.MT5Bridge.Manager.Views
{
	partial class ExposureView
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExposureView));
            this.dgvDetails = new System.Windows.Forms.DataGridView();
            this.symbolCOlumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reconciliationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.lblMode = new System.Windows.Forms.ToolStripLabel();
            this.btnMode = new System.Windows.Forms.ToolStripDropDownButton();
            this.btnTotals = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cbConnection = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.lblLastRefreshedDateTime = new System.Windows.Forms.ToolStripLabel();
            this.dgvTotals = new System.Windows.Forms.DataGridView();
            this.totalSymbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalMTSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalLPSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalBSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exportButton = new BELRADOR.MT5Bridge.Manager.Controls.ExportButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).BeginInit();
            this.toolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotals)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Controls.Add(this.toolBar);
            this._headerPanel.Size = new System.Drawing.Size(755, 60);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.toolBar, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            // 
            // dgvDetails
            // 
            this.dgvDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.symbolCOlumn,
            this.sizeColumn,
            this.typeColumn,
            this.connectionColumn,
            this.reconciliationColumn,
            this.tradingColumn});
            this.dgvDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDetails.Location = new System.Drawing.Point(0, 60);
            this.dgvDetails.Name = "dgvDetails";
            this.dgvDetails.Size = new System.Drawing.Size(755, 186);
            this.dgvDetails.TabIndex = 2;
            this.dgvDetails.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDetails_CellContentClick);
            this.dgvDetails.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvDetails_CellFormatting);
            this.dgvDetails.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvDetails_DataBindingComplete);
            // 
            // symbolCOlumn
            // 
            this.symbolCOlumn.DataPropertyName = "Symbol";
            this.symbolCOlumn.HeaderText = "Symbol";
            this.symbolCOlumn.Name = "symbolCOlumn";
            // 
            // sizeColumn
            // 
            this.sizeColumn.DataPropertyName = "Size";
            dataGridViewCellStyle1.Format = "N0";
            this.sizeColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.sizeColumn.HeaderText = "Size";
            this.sizeColumn.Name = "sizeColumn";
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = "Side";
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";
            // 
            // connectionColumn
            // 
            this.connectionColumn.DataPropertyName = "Connection";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            // 
            // reconciliationColumn
            // 
            this.reconciliationColumn.HeaderText = "";
            this.reconciliationColumn.Name = "reconciliationColumn";
            this.reconciliationColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tradingColumn
            // 
            this.tradingColumn.HeaderText = "";
            this.tradingColumn.Name = "tradingColumn";
            this.tradingColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.lblMode,
            this.btnMode,
            this.toolStripSeparator2,
            this.toolStripLabel2,
            this.cbConnection,
            this.toolStripLabel1,
            this.cbSymbol,
            this.lblLastRefreshedDateTime});
            this.toolBar.Location = new System.Drawing.Point(0, 31);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(753, 25);
            this.toolBar.TabIndex = 1;
            this.toolBar.Text = "toolStrip1";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefresh.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 22);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblMode
            // 
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(41, 22);
            this.lblMode.Text = "Mode:";
            // 
            // btnMode
            // 
            this.btnMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnTotals,
            this.btnDetails});
            this.btnMode.Image = ((System.Drawing.Image)(resources.GetObject("btnMode.Image")));
            this.btnMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnMode.Name = "btnMode";
            this.btnMode.Size = new System.Drawing.Size(51, 22);
            this.btnMode.Text = "Mode";
            // 
            // btnTotals
            // 
            this.btnTotals.Name = "btnTotals";
            this.btnTotals.Size = new System.Drawing.Size(152, 22);
            this.btnTotals.Text = "Totals";
            this.btnTotals.Click += new System.EventHandler(this.btnTotals_Click);
            // 
            // btnDetails
            // 
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(152, 22);
            this.btnDetails.Text = "Details";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(72, 22);
            this.toolStripLabel2.Text = "Connection:";
            this.toolStripLabel2.Visible = false;
            // 
            // cbConnection
            // 
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Size = new System.Drawing.Size(121, 25);
            this.cbConnection.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel1.Text = "Symbol:";
            this.toolStripLabel1.Visible = false;
            // 
            // cbSymbol
            // 
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new System.Drawing.Size(121, 25);
            this.cbSymbol.Visible = false;
            // 
            // lblLastRefreshedDateTime
            // 
            this.lblLastRefreshedDateTime.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblLastRefreshedDateTime.Name = "lblLastRefreshedDateTime";
            this.lblLastRefreshedDateTime.Size = new System.Drawing.Size(194, 15);
            this.lblLastRefreshedDateTime.Text = "Last update time: 01.01.0001 0:00:00";
            this.lblLastRefreshedDateTime.Visible = false;
            // 
            // dgvTotals
            // 
            this.dgvTotals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTotals.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.totalSymbolColumn,
            this.totalMTSizeColumn,
            this.totalLPSizeColumn,
            this.totalBSizeColumn});
            this.dgvTotals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTotals.Location = new System.Drawing.Point(0, 60);
            this.dgvTotals.Name = "dgvTotals";
            this.dgvTotals.Size = new System.Drawing.Size(755, 186);
            this.dgvTotals.TabIndex = 3;
            // 
            // totalSymbolColumn
            // 
            this.totalSymbolColumn.DataPropertyName = "Symbol";
            this.totalSymbolColumn.HeaderText = "Symbol";
            this.totalSymbolColumn.Name = "totalSymbolColumn";
            // 
            // totalMTSizeColumn
            // 
            this.totalMTSizeColumn.DataPropertyName = "MTSize";
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.totalMTSizeColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.totalMTSizeColumn.HeaderText = "MT size";
            this.totalMTSizeColumn.Name = "totalMTSizeColumn";
            // 
            // totalLPSizeColumn
            // 
            this.totalLPSizeColumn.DataPropertyName = "LPSize";
            dataGridViewCellStyle3.Format = "N0";
            this.totalLPSizeColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.totalLPSizeColumn.HeaderText = "LP size";
            this.totalLPSizeColumn.Name = "totalLPSizeColumn";
            // 
            // totalBSizeColumn
            // 
            this.totalBSizeColumn.DataPropertyName = "BSize";
            dataGridViewCellStyle4.Format = "N0";
            this.totalBSizeColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.totalBSizeColumn.HeaderText = "B-Books size";
            this.totalBSizeColumn.Name = "totalBSizeColumn";
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ExportToHtmlVisible = true;
            this.exportButton.ExportToXmlVisible = false;
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.Location = new System.Drawing.Point(675, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToHtmlClicked += new System.EventHandler(this.exportButton_ExportToHtmlClicked);
            // 
            // ExposureView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dgvTotals);
            this.Controls.Add(this.dgvDetails);
            this.Name = "ExposureView";
            this.Size = new System.Drawing.Size(755, 246);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dgvDetails, 0);
            this.Controls.SetChildIndex(this.dgvTotals, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDetails)).EndInit();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTotals)).EndInit();
            this.ResumeLayout(false);
		}

		#endregion

        private System.Windows.Forms.DataGridView dgvDetails;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripLabel lblMode;
        private System.Windows.Forms.ToolStripDropDownButton btnMode;
        private System.Windows.Forms.ToolStripMenuItem btnTotals;
        private System.Windows.Forms.ToolStripMenuItem btnDetails;
        private System.Windows.Forms.DataGridView dgvTotals;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        protected System.Windows.Forms.ToolStripComboBox cbConnection;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        protected System.Windows.Forms.ToolStripComboBox cbSymbol;
        protected System.Windows.Forms.ToolStripLabel lblLastRefreshedDateTime;
        private BELRADOR.MT5Bridge.Manager.Controls.ExportButton exportButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolCOlumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectionColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reconciliationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalSymbolColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalMTSizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalLPSizeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn totalBSizeColumn;
	}
}
