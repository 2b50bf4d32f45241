namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class ExecutionRoutingView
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
            System.Windows.Forms.DataGridViewCellStyle multiplierCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExecutionRoutingView));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aggregationIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountFilterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zipCodeFilterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bufferValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.processingDelayColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.multiplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reverseColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lpExecutionDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isEnabledColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.importButton = new BELRADOR.FreedomBridge.UI.Common.Controls.ImportButton();
            this.exportButton = new BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Controls.Add(this.importButton);
            this._headerPanel.Size = new System.Drawing.Size(816, 35);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.aggregationIdDataGridViewTextBoxColumn,
            this.groupFilterDataGridViewTextBoxColumn,
            this.accountFilterColumn,
            this.symbolFilterDataGridViewTextBoxColumn,
            this.zipCodeFilterColumn,
            this.bufferValueColumn,
            this.processingDelayColumn,
            this.multiplierColumn,
            this.reverseColumn,
            this.lpExecutionDataGridViewCheckBoxColumn,
            this.isEnabledColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 35);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(816, 540);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // aggregationIdDataGridViewTextBoxColumn
            // 
            this.aggregationIdDataGridViewTextBoxColumn.DataPropertyName = "AggregationId";
            this.aggregationIdDataGridViewTextBoxColumn.HeaderText = "Connection";
            this.aggregationIdDataGridViewTextBoxColumn.Name = "aggregationIdDataGridViewTextBoxColumn";
            // 
            // groupFilterDataGridViewTextBoxColumn
            // 
            this.groupFilterDataGridViewTextBoxColumn.DataPropertyName = "GroupFilter";
            this.groupFilterDataGridViewTextBoxColumn.HeaderText = "Groups";
            this.groupFilterDataGridViewTextBoxColumn.Name = "groupFilterDataGridViewTextBoxColumn";
            // 
            // accountFilterColumn
            // 
            this.accountFilterColumn.DataPropertyName = "AccountFilter";
            this.accountFilterColumn.HeaderText = "Accounts";
            this.accountFilterColumn.Name = "accountFilterColumn";
            // 
            // symbolFilterDataGridViewTextBoxColumn
            // 
            this.symbolFilterDataGridViewTextBoxColumn.DataPropertyName = "SymbolFilter";
            this.symbolFilterDataGridViewTextBoxColumn.HeaderText = "Symbols";
            this.symbolFilterDataGridViewTextBoxColumn.Name = "symbolFilterDataGridViewTextBoxColumn";
            // 
            // zipCodeFilterColumn
            // 
            this.zipCodeFilterColumn.DataPropertyName = "ZipCodeFilter";
            this.zipCodeFilterColumn.HeaderText = "Zip codes";
            this.zipCodeFilterColumn.Name = "zipCodeFilterColumn";
            // 
            // bufferValueColumn
            // 
            this.bufferValueColumn.DataPropertyName = "BufferValue";
            this.bufferValueColumn.HeaderText = "Buffer value";
            this.bufferValueColumn.Name = "bufferValueColumn";
            // 
            // processingDelayColumn
            // 
            this.processingDelayColumn.DataPropertyName = "ProcessingDelay";
            this.processingDelayColumn.HeaderText = "Processing delay";
            this.processingDelayColumn.Name = "processingDelayColumn";
            this.processingDelayColumn.Width = 110;
            // 
            // multiplierColumn
            // 
            this.multiplierColumn.DataPropertyName = "Multiplier";
            multiplierCellStyle.Format = "N2";
            multiplierCellStyle.NullValue = null;
            this.multiplierColumn.DefaultCellStyle = multiplierCellStyle;
            this.multiplierColumn.HeaderText = "Multiplier";
            this.multiplierColumn.Name = "multiplierColumn";
            // 
            // reverseColumn
            // 
            this.reverseColumn.DataPropertyName = "Reverse";
            this.reverseColumn.HeaderText = "Reverse";
            this.reverseColumn.Name = "reverseColumn";
            // 
            // lpExecutionDataGridViewCheckBoxColumn
            // 
            this.lpExecutionDataGridViewCheckBoxColumn.DataPropertyName = "LPExecution";
            this.lpExecutionDataGridViewCheckBoxColumn.HeaderText = "LP execution";
            this.lpExecutionDataGridViewCheckBoxColumn.Name = "lpExecutionDataGridViewCheckBoxColumn";
            // 
            // isEnabledColumn
            // 
            this.isEnabledColumn.DataPropertyName = "IsEnabled";
            this.isEnabledColumn.HeaderText = "Enabled";
            this.isEnabledColumn.Name = "isEnabledColumn";
            this.isEnabledColumn.Width = 52;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.ExecutionRouting);
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("importButton.Image")));
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importButton.ImportFromXmlVisible = true;
            this.importButton.Location = new System.Drawing.Point(655, 4);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 1;
            this.importButton.Text = "Import from";
            this.importButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.ImportFromXmlClicked += new System.EventHandler(this.importButton_ImportFromXmlClicked);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ExportToHtmlVisible = false;
            this.exportButton.ExportToXmlVisible = true;
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.Location = new System.Drawing.Point(736, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToXmlClicked += new System.EventHandler(this.exportButton_ExportToXmlClicked);
            // 
            // ExecutionRoutingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "ExecutionRoutingView";
            this.Size = new System.Drawing.Size(816, 575);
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
        private BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton exportButton;
        private BELRADOR.FreedomBridge.UI.Common.Controls.ImportButton importButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aggregationIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountFilterColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zipCodeFilterColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bufferValueColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn processingDelayColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn multiplierColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn reverseColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn lpExecutionDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledColumn;
    }
}
