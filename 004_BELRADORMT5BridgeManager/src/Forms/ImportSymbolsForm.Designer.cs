namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class ImportSymbolsForm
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
			this.lbSymbols = new System.Windows.Forms.Label();
			this.clbSymbols = new System.Windows.Forms.CheckedListBox();
			this.chkAll = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbSymbols
			// 
			this.lbSymbols.AutoSize = true;
			this.lbSymbols.Location = new System.Drawing.Point(12, 15);
			this.lbSymbols.Name = "lbSymbols";
			this.lbSymbols.TabIndex = 0;
			this.lbSymbols.Text = "MT5 symbols:";
			// 
			// clbSymbols
			// 
			this.clbSymbols.CheckOnClick = true;
			this.clbSymbols.FormattingEnabled = true;
			this.clbSymbols.Size = new System.Drawing.Size(260, 250);
			this.clbSymbols.Location = new System.Drawing.Point(130, 12);
			this.clbSymbols.Name = "clbSymbols";
			this.clbSymbols.TabIndex = 1;
			// 
			// chkAll
			// 
			this.chkAll.AutoSize = true;
			this.chkAll.Text = "Select all";
			this.chkAll.Location = new System.Drawing.Point(130, 268);
			this.chkAll.Name = "chkAll";
			this.chkAll.TabIndex = 2;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(246, 302);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(327, 302);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ImportSymbolsForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 337);
			this.Controls.Add(this.lbSymbols);
			this.Controls.Add(this.clbSymbols);
			this.Controls.Add(this.chkAll);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "ImportSymbolsForm";
			this.Text = "Import symbols from MT5";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbSymbols;
		private System.Windows.Forms.CheckedListBox clbSymbols;
		private System.Windows.Forms.CheckBox chkAll;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
