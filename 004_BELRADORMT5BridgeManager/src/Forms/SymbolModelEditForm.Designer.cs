namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class SymbolModelEditForm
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
			this.lbConnection = new System.Windows.Forms.Label();
			this.cbConnection = new System.Windows.Forms.ComboBox();
			this.lbCurrency = new System.Windows.Forms.Label();
			this.tbCurrency = new System.Windows.Forms.TextBox();
			this.chkUseMarkup = new System.Windows.Forms.CheckBox();
			this.lbBidMarkup = new System.Windows.Forms.Label();
			this.nudBidMarkup = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbAskMarkup = new System.Windows.Forms.Label();
			this.nudAskMarkup = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbMinSpread = new System.Windows.Forms.Label();
			this.nudMinSpread = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.lbMaxSpread = new System.Windows.Forms.Label();
			this.nudMaxSpread = new BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown();
			this.chkPriceBook = new System.Windows.Forms.CheckBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudBidMarkup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAskMarkup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinSpread)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxSpread)).BeginInit();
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
			// lbConnection
			// 
			this.lbConnection.AutoSize = true;
			this.lbConnection.Location = new System.Drawing.Point(12, 41);
			this.lbConnection.Name = "lbConnection";
			this.lbConnection.TabIndex = 2;
			this.lbConnection.Text = "Connection:";
			// 
			// cbConnection
			// 
			this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbConnection.Size = new System.Drawing.Size(260, 21);
			this.cbConnection.Location = new System.Drawing.Point(130, 38);
			this.cbConnection.Name = "cbConnection";
			this.cbConnection.TabIndex = 3;
			// 
			// lbCurrency
			// 
			this.lbCurrency.AutoSize = true;
			this.lbCurrency.Location = new System.Drawing.Point(12, 67);
			this.lbCurrency.Name = "lbCurrency";
			this.lbCurrency.TabIndex = 4;
			this.lbCurrency.Text = "Currency:";
			// 
			// tbCurrency
			// 
			this.tbCurrency.Size = new System.Drawing.Size(260, 20);
			this.tbCurrency.Location = new System.Drawing.Point(130, 64);
			this.tbCurrency.Name = "tbCurrency";
			this.tbCurrency.TabIndex = 5;
			// 
			// chkUseMarkup
			// 
			this.chkUseMarkup.AutoSize = true;
			this.chkUseMarkup.Text = "Use markup";
			this.chkUseMarkup.Location = new System.Drawing.Point(130, 90);
			this.chkUseMarkup.Name = "chkUseMarkup";
			this.chkUseMarkup.TabIndex = 6;
			// 
			// lbBidMarkup
			// 
			this.lbBidMarkup.AutoSize = true;
			this.lbBidMarkup.Location = new System.Drawing.Point(12, 119);
			this.lbBidMarkup.Name = "lbBidMarkup";
			this.lbBidMarkup.TabIndex = 7;
			this.lbBidMarkup.Text = "Bid markup:";
			// 
			// nudBidMarkup
			// 
			this.nudBidMarkup.DecimalPlaces = 5;
			this.nudBidMarkup.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudBidMarkup.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.nudBidMarkup.Size = new System.Drawing.Size(120, 20);
			this.nudBidMarkup.Location = new System.Drawing.Point(130, 116);
			this.nudBidMarkup.Name = "nudBidMarkup";
			this.nudBidMarkup.TabIndex = 8;
			// 
			// lbAskMarkup
			// 
			this.lbAskMarkup.AutoSize = true;
			this.lbAskMarkup.Location = new System.Drawing.Point(12, 145);
			this.lbAskMarkup.Name = "lbAskMarkup";
			this.lbAskMarkup.TabIndex = 9;
			this.lbAskMarkup.Text = "Ask markup:";
			// 
			// nudAskMarkup
			// 
			this.nudAskMarkup.DecimalPlaces = 5;
			this.nudAskMarkup.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudAskMarkup.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.nudAskMarkup.Size = new System.Drawing.Size(120, 20);
			this.nudAskMarkup.Location = new System.Drawing.Point(130, 142);
			this.nudAskMarkup.Name = "nudAskMarkup";
			this.nudAskMarkup.TabIndex = 10;
			// 
			// lbMinSpread
			// 
			this.lbMinSpread.AutoSize = true;
			this.lbMinSpread.Location = new System.Drawing.Point(12, 171);
			this.lbMinSpread.Name = "lbMinSpread";
			this.lbMinSpread.TabIndex = 11;
			this.lbMinSpread.Text = "Min spread:";
			// 
			// nudMinSpread
			// 
			this.nudMinSpread.DecimalPlaces = 5;
			this.nudMinSpread.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudMinSpread.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.nudMinSpread.Size = new System.Drawing.Size(120, 20);
			this.nudMinSpread.Location = new System.Drawing.Point(130, 168);
			this.nudMinSpread.Name = "nudMinSpread";
			this.nudMinSpread.TabIndex = 12;
			// 
			// lbMaxSpread
			// 
			this.lbMaxSpread.AutoSize = true;
			this.lbMaxSpread.Location = new System.Drawing.Point(12, 197);
			this.lbMaxSpread.Name = "lbMaxSpread";
			this.lbMaxSpread.TabIndex = 13;
			this.lbMaxSpread.Text = "Max spread:";
			// 
			// nudMaxSpread
			// 
			this.nudMaxSpread.DecimalPlaces = 5;
			this.nudMaxSpread.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.nudMaxSpread.Minimum = new decimal(new int[] { 1000000, 0, 0, -2147483648 });
			this.nudMaxSpread.Size = new System.Drawing.Size(120, 20);
			this.nudMaxSpread.Location = new System.Drawing.Point(130, 194);
			this.nudMaxSpread.Name = "nudMaxSpread";
			this.nudMaxSpread.TabIndex = 14;
			// 
			// chkPriceBook
			// 
			this.chkPriceBook.AutoSize = true;
			this.chkPriceBook.Text = "Price book";
			this.chkPriceBook.Location = new System.Drawing.Point(130, 220);
			this.chkPriceBook.Name = "chkPriceBook";
			this.chkPriceBook.TabIndex = 15;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.Location = new System.Drawing.Point(130, 246);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.TabIndex = 16;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(246, 280);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 17;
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
			this.btnCancel.TabIndex = 18;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// SymbolModelEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 315);
			this.Controls.Add(this.lbName);
			this.Controls.Add(this.tbName);
			this.Controls.Add(this.lbConnection);
			this.Controls.Add(this.cbConnection);
			this.Controls.Add(this.lbCurrency);
			this.Controls.Add(this.tbCurrency);
			this.Controls.Add(this.chkUseMarkup);
			this.Controls.Add(this.lbBidMarkup);
			this.Controls.Add(this.nudBidMarkup);
			this.Controls.Add(this.lbAskMarkup);
			this.Controls.Add(this.nudAskMarkup);
			this.Controls.Add(this.lbMinSpread);
			this.Controls.Add(this.nudMinSpread);
			this.Controls.Add(this.lbMaxSpread);
			this.Controls.Add(this.nudMaxSpread);
			this.Controls.Add(this.chkPriceBook);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "SymbolModelEditForm";
			this.Text = "Symbol";
			((System.ComponentModel.ISupportInitialize)(this.nudBidMarkup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudAskMarkup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMinSpread)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudMaxSpread)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.TextBox tbName;
		private System.Windows.Forms.Label lbConnection;
		private System.Windows.Forms.ComboBox cbConnection;
		private System.Windows.Forms.Label lbCurrency;
		private System.Windows.Forms.TextBox tbCurrency;
		private System.Windows.Forms.CheckBox chkUseMarkup;
		private System.Windows.Forms.Label lbBidMarkup;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudBidMarkup;
		private System.Windows.Forms.Label lbAskMarkup;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudAskMarkup;
		private System.Windows.Forms.Label lbMinSpread;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudMinSpread;
		private System.Windows.Forms.Label lbMaxSpread;
		private BELRADOR.MT5Bridge.Manager.Controls.RoundedNumericUpDown nudMaxSpread;
		private System.Windows.Forms.CheckBox chkPriceBook;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
