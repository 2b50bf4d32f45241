namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class OrdersControlView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersControlView));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zipCodeFilterColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.profileIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isEnabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnImport = new BELRADOR.FreedomBridge.UI.Common.Controls.ImportButton();
            this.btnExport = new BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.btnExport);
            this._headerPanel.Controls.Add(this.btnImport);
            this._headerPanel.Size = new System.Drawing.Size(567, 34);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.btnImport, 0);
            this._headerPanel.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.groupFilterDataGridViewTextBoxColumn,
            this.accountFilterDataGridViewTextBoxColumn,
            this.symbolFilterDataGridViewTextBoxColumn,
            this.zipCodeFilterColumn,
            this.profileIdDataGridViewTextBoxColumn,
            this.isEnabledDataGridViewCheckBoxColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 34);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(567, 344);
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
            // groupFilterDataGridViewTextBoxColumn
            // 
            this.groupFilterDataGridViewTextBoxColumn.DataPropertyName = "GroupFilter";
            this.groupFilterDataGridViewTextBoxColumn.HeaderText = "Groups";
            this.groupFilterDataGridViewTextBoxColumn.Name = "groupFilterDataGridViewTextBoxColumn";
            // 
            // accountFilterDataGridViewTextBoxColumn
            // 
            this.accountFilterDataGridViewTextBoxColumn.DataPropertyName = "AccountFilter";
            this.accountFilterDataGridViewTextBoxColumn.HeaderText = "Accounts";
            this.accountFilterDataGridViewTextBoxColumn.Name = "accountFilterDataGridViewTextBoxColumn";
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
            // profileIdDataGridViewTextBoxColumn
            // 
            this.profileIdDataGridViewTextBoxColumn.DataPropertyName = "ProfileId";
            this.profileIdDataGridViewTextBoxColumn.HeaderText = "Profile";
            this.profileIdDataGridViewTextBoxColumn.Name = "profileIdDataGridViewTextBoxColumn";
            // 
            // isEnabledDataGridViewCheckBoxColumn
            // 
            this.isEnabledDataGridViewCheckBoxColumn.DataPropertyName = "IsEnabled";
            this.isEnabledDataGridViewCheckBoxColumn.HeaderText = "Enabled";
            this.isEnabledDataGridViewCheckBoxColumn.Name = "isEnabledDataGridViewCheckBoxColumn";
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.OrdersControlRule);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.ImportFromXmlVisible = true;
            this.btnImport.Location = new System.Drawing.Point(406, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import from";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.ImportFromXmlClicked += new System.EventHandler(this.btnImport_ImportFromXmlClicked);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.ExportToHtmlVisible = false;
            this.btnExport.ExportToXmlVisible = true;
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.Location = new System.Drawing.Point(487, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export to";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.ExportToXmlClicked += new System.EventHandler(this.btnExport_ExportToXmlClicked);
            // 
            // OrdersControlView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "OrdersControlView";
            this.Size = new System.Drawing.Size(567, 378);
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
        private BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton btnExport;
        private BELRADOR.FreedomBridge.UI.Common.Controls.ImportButton btnImport;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn groupFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn symbolFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zipCodeFilterColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn profileIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledDataGridViewCheckBoxColumn;
    }
}
