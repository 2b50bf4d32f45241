namespace BELRADOR.FreedomBridge.Manager.Views
{
    partial class OrdersControlProfilesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrdersControlProfilesView));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayTypeStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.delayActionStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slipValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slipTypeStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.slipActionStringDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isEnabledDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnExport = new BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton();
            this.btnImport = new BELRADOR.FreedomBridge.UI.Common.Controls.ImportButton();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.btnImport);
            this._headerPanel.Controls.Add(this.btnExport);
            this._headerPanel.Size = new System.Drawing.Size(683, 34);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.btnExport, 0);
            this._headerPanel.Controls.SetChildIndex(this.btnImport, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.AutoGenerateColumns = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.delayValueDataGridViewTextBoxColumn,
            this.delayTypeStringDataGridViewTextBoxColumn,
            this.delayActionStringDataGridViewTextBoxColumn,
            this.slipValueDataGridViewTextBoxColumn,
            this.slipTypeStringDataGridViewTextBoxColumn,
            this.slipActionStringDataGridViewTextBoxColumn,
            this.isEnabledDataGridViewCheckBoxColumn});
            this.dataGridView.DataSource = this.bindingSource;
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 34);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(683, 341);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView_CellPainting);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Name";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // delayValueDataGridViewTextBoxColumn
            // 
            this.delayValueDataGridViewTextBoxColumn.DataPropertyName = "DelayValue";
            this.delayValueDataGridViewTextBoxColumn.HeaderText = "Delay";
            this.delayValueDataGridViewTextBoxColumn.Name = "delayValueDataGridViewTextBoxColumn";
            // 
            // delayTypeStringDataGridViewTextBoxColumn
            // 
            this.delayTypeStringDataGridViewTextBoxColumn.DataPropertyName = "DelayTypeString";
            this.delayTypeStringDataGridViewTextBoxColumn.HeaderText = "Delay type";
            this.delayTypeStringDataGridViewTextBoxColumn.Name = "delayTypeStringDataGridViewTextBoxColumn";
            this.delayTypeStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // delayActionStringDataGridViewTextBoxColumn
            // 
            this.delayActionStringDataGridViewTextBoxColumn.DataPropertyName = "DelayActionString";
            this.delayActionStringDataGridViewTextBoxColumn.HeaderText = "Delay action";
            this.delayActionStringDataGridViewTextBoxColumn.Name = "delayActionStringDataGridViewTextBoxColumn";
            this.delayActionStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // slipValueDataGridViewTextBoxColumn
            // 
            this.slipValueDataGridViewTextBoxColumn.DataPropertyName = "SlipValue";
            this.slipValueDataGridViewTextBoxColumn.HeaderText = "Slippage";
            this.slipValueDataGridViewTextBoxColumn.Name = "slipValueDataGridViewTextBoxColumn";
            // 
            // slipTypeStringDataGridViewTextBoxColumn
            // 
            this.slipTypeStringDataGridViewTextBoxColumn.DataPropertyName = "SlipTypeString";
            this.slipTypeStringDataGridViewTextBoxColumn.HeaderText = "Slippage type";
            this.slipTypeStringDataGridViewTextBoxColumn.Name = "slipTypeStringDataGridViewTextBoxColumn";
            this.slipTypeStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // slipActionStringDataGridViewTextBoxColumn
            // 
            this.slipActionStringDataGridViewTextBoxColumn.DataPropertyName = "SlipActionString";
            this.slipActionStringDataGridViewTextBoxColumn.HeaderText = "Slipage action";
            this.slipActionStringDataGridViewTextBoxColumn.Name = "slipActionStringDataGridViewTextBoxColumn";
            this.slipActionStringDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // isEnabledDataGridViewCheckBoxColumn
            // 
            this.isEnabledDataGridViewCheckBoxColumn.DataPropertyName = "IsEnabled";
            this.isEnabledDataGridViewCheckBoxColumn.HeaderText = "Enabled";
            this.isEnabledDataGridViewCheckBoxColumn.Name = "isEnabledDataGridViewCheckBoxColumn";
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.OrdersControlProfile);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.ExportToHtmlVisible = false;
            this.btnExport.ExportToXmlVisible = true;
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.Location = new System.Drawing.Point(603, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export to";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.ExportToXmlClicked += new System.EventHandler(this.btnExport_ExportToXmlClicked);
            // 
            // btnImport
            // 
            this.btnImport.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.ImportFromXmlVisible = true;
            this.btnImport.Location = new System.Drawing.Point(522, 4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(75, 23);
            this.btnImport.TabIndex = 1;
            this.btnImport.Text = "Import from";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.ImportFromXmlClicked += new System.EventHandler(this.btnImport_ImportFromXmlClicked);
            // 
            // OrdersControlProfilesView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "OrdersControlProfilesView";
            this.Size = new System.Drawing.Size(683, 375);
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
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn delayValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn delayTypeStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn delayActionStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn slipValueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn slipTypeStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn slipActionStringDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isEnabledDataGridViewCheckBoxColumn;
        private BELRADOR.FreedomBridge.UI.Common.Controls.ExportButton btnExport;
        private BELRADOR.FreedomBridge.UI.Common.Controls.ImportButton btnImport;

    }
}
