namespace BELRADOR.MT5Bridge.Manager.Views
{
    partial class SymbolsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridView;
        private Controls.ExportButton exportButton;
        private Controls.ImportButton importButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn currencyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn connectionColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn useMarkupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bidMarkupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn askMarkupColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minSpreadColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxSpreadColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn priceBookColumn;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolsView));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currencyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.useMarkupColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bidMarkupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.askMarkupColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minSpreadColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxSpreadColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceBookColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.importButton = new BELRADOR.MT5Bridge.Manager.Controls.ImportButton();
            this.exportButton = new BELRADOR.MT5Bridge.Manager.Controls.ExportButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Controls.Add(this.importButton);
            this._headerPanel.Size = new System.Drawing.Size(445, 34);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.currencyColumn,
            this.connectionColumn,
            this.useMarkupColumn,
            this.bidMarkupColumn,
            this.askMarkupColumn,
            this.minSpreadColumn,
            this.maxSpreadColumn,
            this.priceBookColumn});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 34);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(445, 332);
            this.dataGridView.TabIndex = 2;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            // 
            // currencyColumn
            // 
            this.currencyColumn.DataPropertyName = "Currency";
            this.currencyColumn.HeaderText = "Currency";
            this.currencyColumn.Name = "currencyColumn";
            // 
            // connectionColumn
            // 
            this.connectionColumn.DataPropertyName = "AggregatorId";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            // 
            // useMarkupColumn
            // 
            this.useMarkupColumn.DataPropertyName = "UseMarkup";
            this.useMarkupColumn.HeaderText = "Use markup";
            this.useMarkupColumn.Name = "useMarkupColumn";
            // 
            // bidMarkupColumn
            // 
            this.bidMarkupColumn.DataPropertyName = "BidMarkup";
            this.bidMarkupColumn.HeaderText = "Bid markup";
            this.bidMarkupColumn.Name = "bidMarkupColumn";
            this.bidMarkupColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bidMarkupColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // askMarkupColumn
            // 
            this.askMarkupColumn.DataPropertyName = "AskMarkup";
            this.askMarkupColumn.HeaderText = "Ask markup";
            this.askMarkupColumn.Name = "askMarkupColumn";
            // 
            // minSpreadColumn
            // 
            this.minSpreadColumn.DataPropertyName = "MinSpread";
            this.minSpreadColumn.HeaderText = "Min spread";
            this.minSpreadColumn.Name = "minSpreadColumn";
            // 
            // maxSpreadColumn
            // 
            this.maxSpreadColumn.DataPropertyName = "MaxSpread";
            this.maxSpreadColumn.HeaderText = "Max spread";
            this.maxSpreadColumn.Name = "maxSpreadColumn";
            // 
            // priceBookColumn
            // 
            this.priceBookColumn.DataPropertyName = "PriceBook";
            this.priceBookColumn.HeaderText = "Price book";
            this.priceBookColumn.Name = "priceBookColumn";
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("importButton.Image")));
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importButton.ImportFromXmlVisible = true;
            this.importButton.Location = new System.Drawing.Point(284, 4);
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
            this.exportButton.Location = new System.Drawing.Point(365, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToXmlClicked += new System.EventHandler(this.exportButton_ExportToXmlClicked);
            // 
            // SymbolsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "SymbolsView";
            this.Size = new System.Drawing.Size(445, 366);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
