namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class LPAggregatorEditForm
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
			this.lbName = new System.Windows.Forms.Label();
			this.tbName = new System.Windows.Forms.TextBox();
			this.lbType = new System.Windows.Forms.Label();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.lbConnections = new System.Windows.Forms.Label();
			this.clbConnections = new System.Windows.Forms.CheckedListBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbName
			// 
			this.lbName.AutoSize = true;
			this.lbName.Location = new System.Drawing.Point(12, 15);
			this.lbName.Name = "lbName";
			this.lbName.TabIndex = 0;
			this.lbName.Text = "Name:";
			// 
			// tbName
			// 
			this.tbName.Size = new System.Drawing.Size(260, 20);
			this.tbName.Location = new System.Drawing.Point(130, 12);
			this.tbName.Name = "tbName";
			this.tbName.TabIndex = 1;
			// 
			// lbType
			// 
			this.lbType.AutoSize = true;
			this.lbType.Location = new System.Drawing.Point(12, 41);
			this.lbType.Name = "lbType";
			this.lbType.TabIndex = 2;
			this.lbType.Text = "Type:";
			// 
			// cbType
			// 
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.Size = new System.Drawing.Size(260, 21);
			this.cbType.Location = new System.Drawing.Point(130, 38);
			this.cbType.Name = "cbType";
			this.cbType.TabIndex = 3;
			// 
			// lbConnections
			// 
			this.lbConnections.AutoSize = true;
			this.lbConnections.Location = new System.Drawing.Point(12, 67);
			this.lbConnections.Name = "lbConnections";
			this.lbConnections.TabIndex = 4;
			this.lbConnections.Text = "Connections:";
			// 
			// clbConnections
			// 
			this.clbConnections.CheckOnClick = true;
			this.clbConnections.FormattingEnabled = true;
			this.clbConnections.Size = new System.Drawing.Size(260, 120);
			this.clbConnections.Location = new System.Drawing.Point(130, 64);
			this.clbConnections.Name = "clbConnections";
			this.clbConnections.TabIndex = 5;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.Location = new System.Drawing.Point(130, 190);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.TabIndex = 6;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(246, 224);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(327, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// LPAggregatorEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 259);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lbType);
			this.Controls.Add(this.cbType);
			this.Controls.Add(this.lbConnections);
			this.Controls.Add(this.clbConnections);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "LPAggregatorEditForm";
			this.Text = "LP aggregator";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.ComboBox cbType;
		private System.Windows.Forms.Label lbConnections;
		private System.Windows.Forms.CheckedListBox clbConnections;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
