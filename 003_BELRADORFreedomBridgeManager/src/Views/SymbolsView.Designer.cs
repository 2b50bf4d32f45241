using System;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.UI.Common.Controls;

namespace BELRADOR.FreedomBridge.Manager.Views {
    partial class SymbolsView {
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView;
        private BindingSource bindingSource;
        private DataGridViewTextBoxColumn nameDataGridViewtextBoxItem;
        private DataGridViewTextBoxColumn lpSymbolNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn aggregationDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn useMarkupDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn bidMarkupDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn askMarkupDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn minSpreadDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maxSpreadDataGridViewTextBoxColumn;
        private DataGridViewCheckBoxColumn isEnabledColumn;
        private ImportButton importButton;
        private ExportButton exportButton;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolsView));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewtextBoxItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lpSymbolNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aggregationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.useMarkupDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bidMarkupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.askMarkupDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minSpreadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxSpreadDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isEnabledColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.exportButton = new BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton();
            this.importButton = new BELRADOR.FreedomBridge.UI.Common.Controls.ImportButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.importButton);
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Size = new System.Drawing.Size(790, 35);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewtextBoxItem,
            this.lpSymbolNameDataGridViewTextBoxColumn,
            this.aggregationDataGridViewTextBoxColumn,
            this.useMarkupDataGridViewCheckBoxColumn,
            this.bidMarkupDataGridViewTextBoxColumn,
            this.askMarkupDataGridViewTextBoxColumn,
            this.minSpreadDataGridViewTextBoxColumn,
            this.maxSpreadDataGridViewTextBoxColumn,
            this.isEnabledColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 35);
            this.dataGridView.MultiSelect = false;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(790, 568);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            // 
            // nameDataGridViewtextBoxItem
            // 
            this.nameDataGridViewtextBoxItem.DataPropertyName = "Name";
            this.nameDataGridViewtextBoxItem.HeaderText = "Name";
            this.nameDataGridViewtextBoxItem.Name = "nameDataGridViewtextBoxItem";
            // 
            // lpSymbolNameDataGridViewTextBoxColumn
            // 
            this.lpSymbolNameDataGridViewTextBoxColumn.DataPropertyName = "LPSymbolName";
            this.lpSymbolNameDataGridViewTextBoxColumn.HeaderText = "LP symbol";
            this.lpSymbolNameDataGridViewTextBoxColumn.Name = "lpSymbolNameDataGridViewTextBoxColumn";
            // 
            // aggregationDataGridViewTextBoxColumn
            // 
            this.aggregationDataGridViewTextBoxColumn.DataPropertyName = "AggregationId";
            this.aggregationDataGridViewTextBoxColumn.HeaderText = "Connection";
            this.aggregationDataGridViewTextBoxColumn.Name = "aggregationDataGridViewTextBoxColumn";
            // 
            // useMarkupDataGridViewCheckBoxColumn
            // 
            this.useMarkupDataGridViewCheckBoxColumn.DataPropertyName = "UseMarkup";
            this.useMarkupDataGridViewCheckBoxColumn.HeaderText = "Use markup";
            this.useMarkupDataGridViewCheckBoxColumn.Name = "useMarkupDataGridViewCheckBoxColumn";
            // 
            // bidMarkupDataGridViewTextBoxColumn
            // 
            this.bidMarkupDataGridViewTextBoxColumn.DataPropertyName = "BidMarkup";
            this.bidMarkupDataGridViewTextBoxColumn.HeaderText = "Bid markup";
            this.bidMarkupDataGridViewTextBoxColumn.Name = "bidMarkupDataGridViewTextBoxColumn";
            // 
            // askMarkupDataGridViewTextBoxColumn
            // 
            this.askMarkupDataGridViewTextBoxColumn.DataPropertyName = "AskMarkup";
            this.askMarkupDataGridViewTextBoxColumn.HeaderText = "Ask markup";
            this.askMarkupDataGridViewTextBoxColumn.Name = "askMarkupDataGridViewTextBoxColumn";
            // 
            // minSpreadDataGridViewTextBoxColumn
            // 
            this.minSpreadDataGridViewTextBoxColumn.DataPropertyName = "MinSpread";
            this.minSpreadDataGridViewTextBoxColumn.HeaderText = "Min spread";
            this.minSpreadDataGridViewTextBoxColumn.Name = "minSpreadDataGridViewTextBoxColumn";
            // 
            // maxSpreadDataGridViewTextBoxColumn
            // 
            this.maxSpreadDataGridViewTextBoxColumn.DataPropertyName = "MaxSpread";
            this.maxSpreadDataGridViewTextBoxColumn.HeaderText = "Max spread";
            this.maxSpreadDataGridViewTextBoxColumn.Name = "maxSpreadDataGridViewTextBoxColumn";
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
            this.bindingSource.DataSource = typeof(Symbol);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ExportToHtmlVisible = false;
            this.exportButton.ExportToXmlVisible = true;
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.Location = new System.Drawing.Point(710, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToXmlClicked += new System.EventHandler(this.exportButton_ExportToXmlClicked);
            // 
            // importButton
            // 
            this.importButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.importButton.Image = ((System.Drawing.Image)(resources.GetObject("importButton.Image")));
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importButton.ImportFromXmlVisible = true;
            this.importButton.Location = new System.Drawing.Point(629, 4);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 1;
            this.importButton.Text = "Import from";
            this.importButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.ImportFromXmlClicked += new System.EventHandler(this.importButton_ImportFromXmlClicked);
            // 
            // SymbolsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "SymbolsView";
            this.Size = new System.Drawing.Size(790, 603);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
