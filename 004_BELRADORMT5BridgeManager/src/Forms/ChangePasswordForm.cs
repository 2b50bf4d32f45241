/*
 * Collects a new password twice beside a read-only user name set through UserName; Password
 * returns the first entry, and OK can only be pressed once both entries match.
 */
namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;

	/// <summary>
	/// Asks for a manager's new password twice; OK is enabled once both entries match.
	/// </summary>
	public partial class ChangePasswordForm : FormBase
	{
		public ChangePasswordForm()
		{
			InitializeComponent();

			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;
			tbUserName.ReadOnly = true;
			tbUserName.TabStop = false;
			tbPassword.TextChanged += (s, e) => UpdateControls();
			tbConfirmPassword.TextChanged += (s, e) => UpdateControls();
			// Runs once here so OK starts disabled while both boxes are still empty.
			UpdateControls();
		}

		public string UserName
		{
			get { return tbUserName.Text; }
			set { tbUserName.Text = value; }
		}

		public string Password
		{
			get { return tbPassword.Text; }
		}

		private void UpdateControls()
		{
			// The length check rejects an empty password, even though two empty boxes would
			// compare equal.
			btnOk.Enabled = tbPassword.Text.Length > 0 && tbPassword.Text == tbConfirmPassword.Text;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Setting DialogResult closes the dialog when it is shown modally.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
