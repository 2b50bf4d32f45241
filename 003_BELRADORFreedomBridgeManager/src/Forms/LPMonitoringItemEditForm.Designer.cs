namespace BELRADOR.FreedomBridge.Manager.Forms
{
    partial class LPMonitoringItemEditForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblConnectionId = new System.Windows.Forms.Label();
            this.cbConnection = new System.Windows.Forms.ComboBox();
            this.lblMailList = new System.Windows.Forms.Label();
            this.tbMailList = new System.Windows.Forms.TextBox();
            this.chkIsEnabled = new System.Windows.Forms.CheckBox();
            this.itemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblConnectionId
            // 
            this.lblConnectionId.AutoSize = true;
            this.lblConnectionId.Location = new System.Drawing.Point(12, 15);
            this.lblConnectionId.Name = "lblConnectionId";
            this.lblConnectionId.TabIndex = 0;
            this.lblConnectionId.Text = "Connection:";
            // 
            // cbConnection
            // 
            this.cbConnection.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.itemBindingSource, "ConnectionId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnection.Location = new System.Drawing.Point(120, 12);
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Size = new System.Drawing.Size(260, 20);
            this.cbConnection.TabIndex = 1;
            // 
            // lblMailList
            // 
            this.lblMailList.AutoSize = true;
            this.lblMailList.Location = new System.Drawing.Point(12, 41);
            this.lblMailList.Name = "lblMailList";
            this.lblMailList.TabIndex = 2;
            this.lblMailList.Text = "Mail list:";
            // 
            // tbMailList
            // 
            this.tbMailList.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.itemBindingSource, "MailList", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbMailList.Location = new System.Drawing.Point(120, 38);
            this.tbMailList.Name = "tbMailList";
            this.tbMailList.Size = new System.Drawing.Size(260, 20);
            this.tbMailList.TabIndex = 3;
            // 
            // chkIsEnabled
            // 
            this.chkIsEnabled.AutoSize = true;
            this.chkIsEnabled.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.itemBindingSource, "IsEnabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkIsEnabled.Location = new System.Drawing.Point(120, 64);
            this.chkIsEnabled.Name = "chkIsEnabled";
            this.chkIsEnabled.TabIndex = 4;
            this.chkIsEnabled.Text = "Enabled";
            this.chkIsEnabled.UseVisualStyleBackColor = true;
            // 
            // itemBindingSource
            // 
            this.itemBindingSource.DataSource = typeof(BELRADOR.FreedomBridge.Common.Objects.LPMonitoringItem);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(218, 100);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(299, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // LPMonitoringItemEditForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 135);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblConnectionId);
            this.Controls.Add(this.cbConnection);
            this.Controls.Add(this.lblMailList);
            this.Controls.Add(this.tbMailList);
            this.Controls.Add(this.chkIsEnabled);
            this.Name = "LPMonitoringItemEditForm";
            this.Text = "LP Monitoring Item";
            ((System.ComponentModel.ISupportInitialize)(this.itemBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblConnectionId;
        private System.Windows.Forms.ComboBox cbConnection;
        private System.Windows.Forms.Label lblMailList;
        private System.Windows.Forms.TextBox tbMailList;
        private System.Windows.Forms.CheckBox chkIsEnabled;
        private System.Windows.Forms.BindingSource itemBindingSource;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
