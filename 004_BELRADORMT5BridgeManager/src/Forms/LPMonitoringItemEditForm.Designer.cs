namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class LPMonitoringItemEditForm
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbConnection = new System.Windows.Forms.Label();
			this.cbConnection = new System.Windows.Forms.ComboBox();
			this.lbMailList = new System.Windows.Forms.Label();
			this.tbMailList = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbConnection
			// 
			this.lbConnection.AutoSize = true;
			this.lbConnection.Location = new System.Drawing.Point(12, 15);
			this.lbConnection.Name = "lbConnection";
			this.lbConnection.Size = new System.Drawing.Size(64, 13);
			this.lbConnection.TabIndex = 0;
			this.lbConnection.Text = "Connection:";
			// 
			// cbConnection
			// 
			this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbConnection.Location = new System.Drawing.Point(90, 12);
			this.cbConnection.Name = "cbConnection";
			this.cbConnection.Size = new System.Drawing.Size(260, 21);
			this.cbConnection.TabIndex = 1;
			this.cbConnection.SelectedIndexChanged += new System.EventHandler(this.cbConnection_SelectedIndexChanged);
			// 
			// lbMailList
			// 
			this.lbMailList.AutoSize = true;
			this.lbMailList.Location = new System.Drawing.Point(12, 42);
			this.lbMailList.Name = "lbMailList";
			this.lbMailList.Size = new System.Drawing.Size(46, 13);
			this.lbMailList.TabIndex = 2;
			this.lbMailList.Text = "Mail list:";
			// 
			// tbMailList
			// 
			this.tbMailList.Location = new System.Drawing.Point(90, 39);
			this.tbMailList.Name = "tbMailList";
			this.tbMailList.Size = new System.Drawing.Size(260, 20);
			this.tbMailList.TabIndex = 3;
			this.tbMailList.TextChanged += new System.EventHandler(this.tbMailList_TextChanged);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(214, 72);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(295, 72);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// LPMonitoringItemEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(382, 107);
			this.Controls.Add(this.lbConnection);
			this.Controls.Add(this.cbConnection);
			this.Controls.Add(this.lbMailList);
			this.Controls.Add(this.tbMailList);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "LPMonitoringItemEditForm";
			this.Text = "LP monitoring item";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbConnection;
		private System.Windows.Forms.ComboBox cbConnection;
		private System.Windows.Forms.Label lbMailList;
		private System.Windows.Forms.TextBox tbMailList;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
