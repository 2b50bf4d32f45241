namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class OrdersControlProfileEditForm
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
			this.lbDelayValue = new System.Windows.Forms.Label();
			this.nudDelayValue = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbDelayTypes = new System.Windows.Forms.Label();
			this.clbDelayTypes = new System.Windows.Forms.CheckedListBox();
			this.lbDelayCommands = new System.Windows.Forms.Label();
			this.clbDelayCommands = new System.Windows.Forms.CheckedListBox();
			this.lbSlippageValue = new System.Windows.Forms.Label();
			this.nudSlippageValue = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbSlippageTypes = new System.Windows.Forms.Label();
			this.clbSlippageTypes = new System.Windows.Forms.CheckedListBox();
			this.lbSlippageCommands = new System.Windows.Forms.Label();
			this.clbSlippageCommands = new System.Windows.Forms.CheckedListBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudDelayValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSlippageValue)).BeginInit();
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
			// lbDelayValue
			// 
			this.lbDelayValue.AutoSize = true;
			this.lbDelayValue.Location = new System.Drawing.Point(12, 41);
			this.lbDelayValue.Name = "lbDelayValue";
			this.lbDelayValue.TabIndex = 2;
			this.lbDelayValue.Text = "Delay value:";
			// 
			// nudDelayValue
			// 
			this.nudDelayValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudDelayValue.Size = new System.Drawing.Size(120, 20);
			this.nudDelayValue.Location = new System.Drawing.Point(130, 38);
			this.nudDelayValue.Name = "nudDelayValue";
			this.nudDelayValue.TabIndex = 3;
			// 
			// lbDelayTypes
			// 
			this.lbDelayTypes.AutoSize = true;
			this.lbDelayTypes.Location = new System.Drawing.Point(12, 67);
			this.lbDelayTypes.Name = "lbDelayTypes";
			this.lbDelayTypes.TabIndex = 4;
			this.lbDelayTypes.Text = "Delay order types:";
			// 
			// clbDelayTypes
			// 
			this.clbDelayTypes.CheckOnClick = true;
			this.clbDelayTypes.FormattingEnabled = true;
			this.clbDelayTypes.Size = new System.Drawing.Size(260, 84);
			this.clbDelayTypes.Location = new System.Drawing.Point(130, 64);
			this.clbDelayTypes.Name = "clbDelayTypes";
			this.clbDelayTypes.TabIndex = 5;
			// 
			// lbDelayCommands
			// 
			this.lbDelayCommands.AutoSize = true;
			this.lbDelayCommands.Location = new System.Drawing.Point(12, 157);
			this.lbDelayCommands.Name = "lbDelayCommands";
			this.lbDelayCommands.TabIndex = 6;
			this.lbDelayCommands.Text = "Delay commands:";
			// 
			// clbDelayCommands
			// 
			this.clbDelayCommands.CheckOnClick = true;
			this.clbDelayCommands.FormattingEnabled = true;
			this.clbDelayCommands.Size = new System.Drawing.Size(260, 36);
			this.clbDelayCommands.Location = new System.Drawing.Point(130, 154);
			this.clbDelayCommands.Name = "clbDelayCommands";
			this.clbDelayCommands.TabIndex = 7;
			// 
			// lbSlippageValue
			// 
			this.lbSlippageValue.AutoSize = true;
			this.lbSlippageValue.Location = new System.Drawing.Point(12, 199);
			this.lbSlippageValue.Name = "lbSlippageValue";
			this.lbSlippageValue.TabIndex = 8;
			this.lbSlippageValue.Text = "Slippage value:";
			// 
			// nudSlippageValue
			// 
			this.nudSlippageValue.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudSlippageValue.Size = new System.Drawing.Size(120, 20);
			this.nudSlippageValue.Location = new System.Drawing.Point(130, 196);
			this.nudSlippageValue.Name = "nudSlippageValue";
			this.nudSlippageValue.TabIndex = 9;
			// 
			// lbSlippageTypes
			// 
			this.lbSlippageTypes.AutoSize = true;
			this.lbSlippageTypes.Location = new System.Drawing.Point(12, 225);
			this.lbSlippageTypes.Name = "lbSlippageTypes";
			this.lbSlippageTypes.TabIndex = 10;
			this.lbSlippageTypes.Text = "Slippage order types:";
			// 
			// clbSlippageTypes
			// 
			this.clbSlippageTypes.CheckOnClick = true;
			this.clbSlippageTypes.FormattingEnabled = true;
			this.clbSlippageTypes.Size = new System.Drawing.Size(260, 84);
			this.clbSlippageTypes.Location = new System.Drawing.Point(130, 222);
			this.clbSlippageTypes.Name = "clbSlippageTypes";
			this.clbSlippageTypes.TabIndex = 11;
			// 
			// lbSlippageCommands
			// 
			this.lbSlippageCommands.AutoSize = true;
			this.lbSlippageCommands.Location = new System.Drawing.Point(12, 315);
			this.lbSlippageCommands.Name = "lbSlippageCommands";
			this.lbSlippageCommands.TabIndex = 12;
			this.lbSlippageCommands.Text = "Slippage commands:";
			// 
			// clbSlippageCommands
			// 
			this.clbSlippageCommands.CheckOnClick = true;
			this.clbSlippageCommands.FormattingEnabled = true;
			this.clbSlippageCommands.Size = new System.Drawing.Size(260, 36);
			this.clbSlippageCommands.Location = new System.Drawing.Point(130, 312);
			this.clbSlippageCommands.Name = "clbSlippageCommands";
			this.clbSlippageCommands.TabIndex = 13;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.Location = new System.Drawing.Point(130, 354);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.TabIndex = 14;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(246, 388);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 15;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(327, 388);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// OrdersControlProfileEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 423);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lbDelayValue);
			this.Controls.Add(this.nudDelayValue);
			this.Controls.Add(this.lbDelayTypes);
			this.Controls.Add(this.clbDelayTypes);
			this.Controls.Add(this.lbDelayCommands);
			this.Controls.Add(this.clbDelayCommands);
			this.Controls.Add(this.lbSlippageValue);
			this.Controls.Add(this.nudSlippageValue);
			this.Controls.Add(this.lbSlippageTypes);
			this.Controls.Add(this.clbSlippageTypes);
			this.Controls.Add(this.lbSlippageCommands);
			this.Controls.Add(this.clbSlippageCommands);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "OrdersControlProfileEditForm";
			this.Text = "Orders control profile";
			((System.ComponentModel.ISupportInitialize)(this.nudDelayValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSlippageValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lbDelayValue;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudDelayValue;
		private System.Windows.Forms.Label lbDelayTypes;
		private System.Windows.Forms.CheckedListBox clbDelayTypes;
		private System.Windows.Forms.Label lbDelayCommands;
		private System.Windows.Forms.CheckedListBox clbDelayCommands;
		private System.Windows.Forms.Label lbSlippageValue;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudSlippageValue;
		private System.Windows.Forms.Label lbSlippageTypes;
		private System.Windows.Forms.CheckedListBox clbSlippageTypes;
		private System.Windows.Forms.Label lbSlippageCommands;
		private System.Windows.Forms.CheckedListBox clbSlippageCommands;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
