namespace BELRADOR.FreedomBridge.Manager.Views {
    partial class AdditionalProcessingView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdditionalProcessingView));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.groupFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zipCodeFilterDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.closeAllOrdersOnStopoutDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.isEnabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnExport = new UI.Common.Controls.ExportButton();
            this.btnImport = new UI.Common.Controls.ImportButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.btnExport);
            this._headerPanel.Controls.Add(this.btnImport);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.btnImport, 0);
            this._headerPanel.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.groupFilterDataGridViewTextBoxColumn,
            this.accountFilterDataGridViewTextBoxColumn,
            this.zipCodeFilterDataGridViewTextBoxColumn,
            this.closeAllOrdersOnStopoutDataGridViewCheckBoxColumn,
            this.isEnabledDataGridViewCheckBoxColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 34);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(460, 308);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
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
            // zipCodeFilterDataGridViewTextBoxColumn
            // 
            this.zipCodeFilterDataGridViewTextBoxColumn.DataPropertyName = "ZipCodeFilter";
            this.zipCodeFilterDataGridViewTextBoxColumn.HeaderText = "Zip codes";
            this.zipCodeFilterDataGridViewTextBoxColumn.Name = "zipCodeFilterDataGridViewTextBoxColumn";
            // 
            // closeAllOrdersOnStopoutDataGridViewCheckBoxColumn
            // 
            this.closeAllOrdersOnStopoutDataGridViewCheckBoxColumn.DataPropertyName = "CloseAllOrdersOnStopout";
            this.closeAllOrdersOnStopoutDataGridViewCheckBoxColumn.HeaderText = "Close all orders on stopout";
            this.closeAllOrdersOnStopoutDataGridViewCheckBoxColumn.Name = "closeAllOrdersOnStopoutDataGridViewCheckBoxColumn";
            // 
            // isEnabledDataGridViewCheckBoxColumn
            // 
            this.isEnabledDataGridViewCheckBoxColumn.DataPropertyName = "IsEnabled";
            this.isEnabledDataGridViewCheckBoxColumn.HeaderText = "Enabled";
            this.isEnabledDataGridViewCheckBoxColumn.Name = "isEnabledDataGridViewCheckBoxColumn";
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.AdditionalProcessingItem);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.ExportToHtmlVisible = false;
            this.btnExport.ExportToXmlVisible = true;
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.Location = new System.Drawing.Point(380, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export to";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.ExportToXmlClicked += new System.EventHandler(this.btnExport_ExportToXmlClicked);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.ImportFromXmlVisible = true;
            this.btnImport.Location = new System.Drawing.Point(299, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import from";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.ImportFromXmlClicked += new System.EventHandler(this.btnImport_ImportFromXmlClicked);
            // 
            // AdditionalProcessingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "AdditionalProcessingView";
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
        private System.Windows.Forms.DataGridViewTextBoxColumn groupFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn accountFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn zipCodeFilterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn closeAllOrdersOnStopoutDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledDataGridViewCheckBoxColumn;
        private UI.Common.Controls.ExportButton btnExport;
        private UI.Common.Controls.ImportButton btnImport;
    }
}
