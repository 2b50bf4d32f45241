namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class ExecutionRoutingModelEditForm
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
			this.chkLPExecution = new System.Windows.Forms.CheckBox();
			this.lbConnection = new System.Windows.Forms.Label();
			this.cbConnection = new System.Windows.Forms.ComboBox();
			this.lbGroupFilter = new System.Windows.Forms.Label();
			this.tbGroupFilter = new System.Windows.Forms.TextBox();
			this.lbAccountFilter = new System.Windows.Forms.Label();
			this.tbAccountFilter = new System.Windows.Forms.TextBox();
			this.lbSymbolFilter = new System.Windows.Forms.Label();
			this.tbSymbolFilter = new System.Windows.Forms.TextBox();
			this.lbZipCodeFilter = new System.Windows.Forms.Label();
			this.tbZipCodeFilter = new System.Windows.Forms.TextBox();
			this.lbBufferValue = new System.Windows.Forms.Label();
			this.nudBufferValue = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbProcessingDelay = new System.Windows.Forms.Label();
			this.nudProcessingDelay = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbMultiplier = new System.Windows.Forms.Label();
			this.nudMultiplier = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.chkReverse = new System.Windows.Forms.CheckBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudBufferValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudProcessingDelay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMultiplier)).BeginInit();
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
			// chkLPExecution
			// 
			this.chkLPExecution.AutoSize = true;
			this.chkLPExecution.Text = "LP execution";
			this.chkLPExecution.Location = new System.Drawing.Point(130, 38);
			this.chkLPExecution.Name = "chkLPExecution";
			this.chkLPExecution.TabIndex = 2;
			// 
			// lbConnection
			// 
			this.lbConnection.AutoSize = true;
			this.lbConnection.Location = new System.Drawing.Point(12, 67);
			this.lbConnection.Name = "lbConnection";
			this.lbConnection.TabIndex = 3;
			this.lbConnection.Text = "Connection:";
			// 
			// cbConnection
			// 
			this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbConnection.Size = new System.Drawing.Size(260, 21);
			this.cbConnection.Location = new System.Drawing.Point(130, 64);
			this.cbConnection.Name = "cbConnection";
			this.cbConnection.TabIndex = 4;
			// 
			// lbGroupFilter
			// 
			this.lbGroupFilter.AutoSize = true;
			this.lbGroupFilter.Location = new System.Drawing.Point(12, 93);
			this.lbGroupFilter.Name = "lbGroupFilter";
			this.lbGroupFilter.TabIndex = 5;
			this.lbGroupFilter.Text = "Group filter:";
			// 
			// tbGroupFilter
			// 
			this.tbGroupFilter.Size = new System.Drawing.Size(260, 20);
			this.tbGroupFilter.Location = new System.Drawing.Point(130, 90);
			this.tbGroupFilter.Name = "tbGroupFilter";
			this.tbGroupFilter.TabIndex = 6;
			// 
			// lbAccountFilter
			// 
			this.lbAccountFilter.AutoSize = true;
			this.lbAccountFilter.Location = new System.Drawing.Point(12, 119);
			this.lbAccountFilter.Name = "lbAccountFilter";
			this.lbAccountFilter.TabIndex = 7;
			this.lbAccountFilter.Text = "Account filter:";
			// 
			// tbAccountFilter
			// 
			this.tbAccountFilter.Size = new System.Drawing.Size(260, 20);
			this.tbAccountFilter.Location = new System.Drawing.Point(130, 116);
			this.tbAccountFilter.Name = "tbAccountFilter";
			this.tbAccountFilter.TabIndex = 8;
			// 
			// lbSymbolFilter
			// 
			this.lbSymbolFilter.AutoSize = true;
			this.lbSymbolFilter.Location = new System.Drawing.Point(12, 145);
			this.lbSymbolFilter.Name = "lbSymbolFilter";
			this.lbSymbolFilter.TabIndex = 9;
			this.lbSymbolFilter.Text = "Symbol filter:";
			// 
			// tbSymbolFilter
			// 
			this.tbSymbolFilter.Size = new System.Drawing.Size(260, 20);
			this.tbSymbolFilter.Location = new System.Drawing.Point(130, 142);
			this.tbSymbolFilter.Name = "tbSymbolFilter";
			this.tbSymbolFilter.TabIndex = 10;
			// 
			// lbZipCodeFilter
			// 
			this.lbZipCodeFilter.AutoSize = true;
			this.lbZipCodeFilter.Location = new System.Drawing.Point(12, 171);
			this.lbZipCodeFilter.Name = "lbZipCodeFilter";
			this.lbZipCodeFilter.TabIndex = 11;
			this.lbZipCodeFilter.Text = "Zip code filter:";
			// 
			// tbZipCodeFilter
			// 
			this.tbZipCodeFilter.Size = new System.Drawing.Size(260, 20);
			this.tbZipCodeFilter.Location = new System.Drawing.Point(130, 168);
			this.tbZipCodeFilter.Name = "tbZipCodeFilter";
			this.tbZipCodeFilter.TabIndex = 12;
			// 
			// lbBufferValue
			// 
			this.lbBufferValue.AutoSize = true;
			this.lbBufferValue.Location = new System.Drawing.Point(12, 197);
			this.lbBufferValue.Name = "lbBufferValue";
			this.lbBufferValue.TabIndex = 13;
			this.lbBufferValue.Text = "Buffer value:";
			// 
			// nudBufferValue
			// 
			this.nudBufferValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudBufferValue.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.nudBufferValue.Size = new System.Drawing.Size(120, 20);
			this.nudBufferValue.Location = new System.Drawing.Point(130, 194);
			this.nudBufferValue.Name = "nudBufferValue";
			this.nudBufferValue.TabIndex = 14;
			// 
			// lbProcessingDelay
			// 
			this.lbProcessingDelay.AutoSize = true;
			this.lbProcessingDelay.Location = new System.Drawing.Point(12, 223);
			this.lbProcessingDelay.Name = "lbProcessingDelay";
			this.lbProcessingDelay.TabIndex = 15;
			this.lbProcessingDelay.Text = "Processing delay:";
			// 
			// nudProcessingDelay
			// 
			this.nudProcessingDelay.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudProcessingDelay.Size = new System.Drawing.Size(120, 20);
			this.nudProcessingDelay.Location = new System.Drawing.Point(130, 220);
			this.nudProcessingDelay.Name = "nudProcessingDelay";
			this.nudProcessingDelay.TabIndex = 16;
			// 
			// lbMultiplier
			// 
			this.lbMultiplier.AutoSize = true;
			this.lbMultiplier.Location = new System.Drawing.Point(12, 249);
			this.lbMultiplier.Name = "lbMultiplier";
			this.lbMultiplier.TabIndex = 17;
			this.lbMultiplier.Text = "Multiplier:";
			// 
			// nudMultiplier
			// 
			this.nudMultiplier.DecimalPlaces = 2;
			this.nudMultiplier.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudMultiplier.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.nudMultiplier.Size = new System.Drawing.Size(120, 20);
			this.nudMultiplier.Location = new System.Drawing.Point(130, 246);
			this.nudMultiplier.Name = "nudMultiplier";
			this.nudMultiplier.TabIndex = 18;
			// 
			// chkReverse
			// 
			this.chkReverse.AutoSize = true;
			this.chkReverse.Text = "Reverse";
			this.chkReverse.Location = new System.Drawing.Point(130, 272);
			this.chkReverse.Name = "chkReverse";
			this.chkReverse.TabIndex = 19;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.Location = new System.Drawing.Point(130, 298);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.TabIndex = 20;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(246, 332);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 21;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(327, 332);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 22;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ExecutionRoutingModelEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 367);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.chkLPExecution);
			this.Controls.Add(this.lbConnection);
			this.Controls.Add(this.cbConnection);
			this.Controls.Add(this.lbGroupFilter);
			this.Controls.Add(this.tbGroupFilter);
			this.Controls.Add(this.lbAccountFilter);
			this.Controls.Add(this.tbAccountFilter);
			this.Controls.Add(this.lbSymbolFilter);
			this.Controls.Add(this.tbSymbolFilter);
			this.Controls.Add(this.lbZipCodeFilter);
			this.Controls.Add(this.tbZipCodeFilter);
			this.Controls.Add(this.lbBufferValue);
			this.Controls.Add(this.nudBufferValue);
			this.Controls.Add(this.lbProcessingDelay);
			this.Controls.Add(this.nudProcessingDelay);
			this.Controls.Add(this.lbMultiplier);
			this.Controls.Add(this.nudMultiplier);
			this.Controls.Add(this.chkReverse);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "ExecutionRoutingModelEditForm";
			this.Text = "Execution routing";
			((System.ComponentModel.ISupportInitialize)(this.nudBufferValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudProcessingDelay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMultiplier)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.CheckBox chkLPExecution;
		private System.Windows.Forms.Label lbConnection;
		private System.Windows.Forms.ComboBox cbConnection;
		private System.Windows.Forms.Label lbGroupFilter;
		private System.Windows.Forms.TextBox tbGroupFilter;
		private System.Windows.Forms.Label lbAccountFilter;
		private System.Windows.Forms.TextBox tbAccountFilter;
		private System.Windows.Forms.Label lbSymbolFilter;
		private System.Windows.Forms.TextBox tbSymbolFilter;
		private System.Windows.Forms.Label lbZipCodeFilter;
		private System.Windows.Forms.TextBox tbZipCodeFilter;
		private System.Windows.Forms.Label lbBufferValue;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudBufferValue;
		private System.Windows.Forms.Label lbProcessingDelay;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudProcessingDelay;
		private System.Windows.Forms.Label lbMultiplier;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudMultiplier;
		private System.Windows.Forms.CheckBox chkReverse;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
