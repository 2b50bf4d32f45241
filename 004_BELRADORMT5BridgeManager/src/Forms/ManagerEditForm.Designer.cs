namespace BELRADOR.MT5Bridge.Manager.Forms
{
	partial class ManagerEditForm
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
			this.lbUserName = new System.Windows.Forms.Label();
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.lbPassword = new System.Windows.Forms.Label();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.chkAdmin = new System.Windows.Forms.CheckBox();
			this.chkEnabled = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbUserName
			// 
			this.lbUserName.AutoSize = true;
			this.lbUserName.Location = new System.Drawing.Point(12, 15);
			this.lbUserName.Name = "lbUserName";
			this.lbUserName.TabIndex = 0;
			this.lbUserName.Text = "User name:";
			// 
			// tbUserName
			// 
			this.tbUserName.Size = new System.Drawing.Size(260, 20);
			this.tbUserName.Location = new System.Drawing.Point(130, 12);
			this.tbUserName.Name = "tbUserName";
			this.tbUserName.TabIndex = 1;
			// 
			// lbPassword
			// 
			this.lbPassword.AutoSize = true;
			this.lbPassword.Location = new System.Drawing.Point(12, 41);
			this.lbPassword.Name = "lbPassword";
			this.lbPassword.TabIndex = 2;
			this.lbPassword.Text = "Password:";
			// 
			// tbPassword
			// 
			this.tbPassword.UseSystemPasswordChar = true;
			this.tbPassword.Size = new System.Drawing.Size(260, 20);
			this.tbPassword.Location = new System.Drawing.Point(130, 38);
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.TabIndex = 3;
			// 
			// chkAdmin
			// 
			this.chkAdmin.AutoSize = true;
			this.chkAdmin.Text = "Administrator";
			this.chkAdmin.Location = new System.Drawing.Point(130, 64);
			this.chkAdmin.Name = "chkAdmin";
			this.chkAdmin.TabIndex = 4;
			// 
			// chkEnabled
			// 
			this.chkEnabled.AutoSize = true;
			this.chkEnabled.Text = "Enabled";
			this.chkEnabled.Location = new System.Drawing.Point(130, 90);
			this.chkEnabled.Name = "chkEnabled";
			this.chkEnabled.TabIndex = 5;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(246, 124);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "OK";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(327, 124);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// ManagerEditForm
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(420, 159);
			this.Controls.Add(this.lbUserName);
			this.Controls.Add(this.tbUserName);
			this.Controls.Add(this.lbPassword);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.chkAdmin);
			this.Controls.Add(this.chkEnabled);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Name = "ManagerEditForm";
			this.Text = "Manager";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lbUserName;
		private System.Windows.Forms.TextBox tbUserName;
		private System.Windows.Forms.Label lbPassword;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.CheckBox chkAdmin;
		private System.Windows.Forms.CheckBox chkEnabled;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
