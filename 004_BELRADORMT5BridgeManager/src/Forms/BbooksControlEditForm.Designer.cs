namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class BbooksControlEditForm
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
			this.lbGroupFilter = new System.Windows.Forms.Label();
			this.tbGroupFilter = new System.Windows.Forms.TextBox();
			this.lbAccountFilter = new System.Windows.Forms.Label();
			this.tbAccountFilter = new System.Windows.Forms.TextBox();
			this.lbSymbolFilter = new System.Windows.Forms.Label();
			this.tbSymbolFilter = new System.Windows.Forms.TextBox();
			this.lbZipCodeFilter = new System.Windows.Forms.Label();
			this.tbZipCodeFilter = new System.Windows.Forms.TextBox();
			this.lbType = new System.Windows.Forms.Label();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.lbValue = new System.Windows.Forms.Label();
			this.nudValue = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbAction = new System.Windows.Forms.Label();
			this.cbAction = new System.Windows.Forms.ComboBox();
			this.lbConnection = new System.Windows.Forms.Label();
			this.cbConnection = new System.Windows.Forms.ComboBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudValue)).BeginInit();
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
			// lbGroupFilter
			// 
			this.lbGroupFilter.AutoSize = true;
			this.lbGroupFilter.Location = new System.Drawing.Point(12, 41);
			this.lbGroupFilter.Name = "lbGroupFilter";
			this.lbGroupFilter.TabIndex = 2;
			this.lbGroupFilter.Text = "Group filter:";
			// 
			// tbGroupFilter
			// 
			this.tbGroupFilter.Size = new System.Drawing.Size(260, 20);
			this.tbGroupFilter.Location = new System.Drawing.Point(130, 38);
			this.tbGroupFilter.Name = "tbGroupFilter";
			this.tbGroupFilter.TabIndex = 3;
			// 
			// lbAccountFilter
			// 
			this.lbAccountFilter.AutoSize = true;
			this.lbAccountFilter.Location = new System.Drawing.Point(12, 67);
			this.lbAccountFilter.Name = "lbAccountFilter";
			this.lbAccountFilter.TabIndex = 4;
			this.lbAccountFilter.Text = "Account filter:";
			// 
			// tbAccountFilter
			// 
			this.tbAccountFilter.Size = new System.Drawing.Size(260, 20);
			this.tbAccountFilter.Location = new System.Drawing.Point(130, 64);
			this.tbAccountFilter.Name = "tbAccountFilter";
			this.tbAccountFilter.TabIndex = 5;
			// 
			// lbSymbolFilter
			// 
			this.lbSymbolFilter.AutoSize = true;
			this.lbSymbolFilter.Location = new System.Drawing.Point(12, 93);
			this.lbSymbolFilter.Name = "lbSymbolFilter";
			this.lbSymbolFilter.TabIndex = 6;
			this.lbSymbolFilter.Text = "Symbol filter:";
			// 
			// tbSymbolFilter
			// 
			this.tbSymbolFilter.Size = new System.Drawing.Size(260, 20);
			this.tbSymbolFilter.Location = new System.Drawing.Point(130, 90);
			this.tbSymbolFilter.Name = "tbSymbolFilter";
			this.tbSymbolFilter.TabIndex = 7;
			// 
			// lbZipCodeFilter
			// 
			this.lbZipCodeFilter.AutoSize = true;
			this.lbZipCodeFilter.Location = new System.Drawing.Point(12, 119);
			this.lbZipCodeFilter.Name = "lbZipCodeFilter";
			this.lbZipCodeFilter.TabIndex = 8;
			this.lbZipCodeFilter.Text = "Zip code filter:";
			// 
			// tbZipCodeFilter
			// 
			this.tbZipCodeFilter.Size = new System.Drawing.Size(260, 20);
			this.tbZipCodeFilter.Location = new System.Drawing.Point(130, 116);
			this.tbZipCodeFilter.Name = "tbZipCodeFilter";
			this.tbZipCodeFilter.TabIndex = 9;
			// 
			// lbType
			// 
			this.lbType.AutoSize = true;
			this.lbType.Location = new System.Drawing.Point(12, 145);
			this.lbType.Name = "lbType";
			this.lbType.TabIndex = 10;
			this.lbType.Text = "Type:";
			// 
			// cbType
			// 
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.Size = new System.Drawing.Size(260, 21);
			this.cbType.Location = new System.Drawing.Point(130, 142);
			this.cbType.Name = "cbType";
			this.cbType.TabIndex = 11;
			// 
			// lbValue
			// 
			this.lbValue.AutoSize = true;
			this.lbValue.Location = new System.Drawing.Point(12, 171);
			this.lbValue.Name = "lbValue";
			this.lbValue.TabIndex = 12;
			this.lbValue.Text = "Value:";
			// 
			// nudValue
			// 
			this.nudValue.DecimalPlaces = 2;
			this.nudValue.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
			this.nudValue.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
			this.nudValue.Size = new System.Drawing.Size(120, 20);
			this.nudValue.Location = new System.Drawing.Point(130, 168);
			this.nudValue.Name = "nudValue";
			this.nudValue.TabIndex = 13;
			// 
			// lbAction
			// 
			this.lbAction.AutoSize = true;
			this.lbAction.Location = new System.Drawing.Point(12, 197);
			this.lbAction.Name = "lbAction";
			this.lbAction.TabIndex = 14;
			this.lbAction.Text = "Action:";
			// 
			// cbAction
			// 
			this.cbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAction.Size = new System.Drawing.Size(260, 21);
			this.cbAction.Location = new System.Drawing.Point(130, 194);
			this.cbAction.Name = "cbAction";
			this.cbAction.TabIndex = 15;
			// 
			// lbConnection
			// 
			this.lbConnection.AutoSize = true;
			this.lbConnection.Location = new System.Drawing.Point(12, 223);
			this.lbConnection.Name = "lbConnection";
			this.lbConnection.TabIndex = 16;
			this.lbConnection.Text = "Connection:";
			// 
			// cbConnection
			// 
			this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbConnection.Size = new System.Drawing.Size(260, 21);
			this.cbConnection.Location = new System.Drawing.Point(130, 220);
			this.cbConnection.Name = "cbConnection";
			this.cbConnection.TabIndex = 17;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.Location = new System.Drawing.Point(130, 246);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.TabIndex = 18;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(246, 280);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 19;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(327, 280);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 20;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// BbooksControlEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 315);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lbGroupFilter);
			this.Controls.Add(this.tbGroupFilter);
			this.Controls.Add(this.lbAccountFilter);
			this.Controls.Add(this.tbAccountFilter);
			this.Controls.Add(this.lbSymbolFilter);
			this.Controls.Add(this.tbSymbolFilter);
			this.Controls.Add(this.lbZipCodeFilter);
			this.Controls.Add(this.tbZipCodeFilter);
			this.Controls.Add(this.lbType);
			this.Controls.Add(this.cbType);
			this.Controls.Add(this.lbValue);
			this.Controls.Add(this.nudValue);
			this.Controls.Add(this.lbAction);
			this.Controls.Add(this.cbAction);
			this.Controls.Add(this.lbConnection);
			this.Controls.Add(this.cbConnection);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "BbooksControlEditForm";
			this.Text = "B-Books control rule";
			((System.ComponentModel.ISupportInitialize)(this.nudValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lbGroupFilter;
		private System.Windows.Forms.TextBox tbGroupFilter;
		private System.Windows.Forms.Label lbAccountFilter;
		private System.Windows.Forms.TextBox tbAccountFilter;
		private System.Windows.Forms.Label lbSymbolFilter;
		private System.Windows.Forms.TextBox tbSymbolFilter;
		private System.Windows.Forms.Label lbZipCodeFilter;
		private System.Windows.Forms.TextBox tbZipCodeFilter;
		private System.Windows.Forms.Label lbType;
		private System.Windows.Forms.ComboBox cbType;
		private System.Windows.Forms.Label lbValue;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudValue;
		private System.Windows.Forms.Label lbAction;
		private System.Windows.Forms.ComboBox cbAction;
		private System.Windows.Forms.Label lbConnection;
		private System.Windows.Forms.ComboBox cbConnection;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
