namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;

	/// <summary>
	/// Edits the SMTP server and account the LP monitoring mails are sent with.
	/// </summary>
	public partial class LPMonitoringSMTPSettingsForm : FormBase
	{
		public LPMonitoringSMTPSettingsForm()
		{
			InitializeComponent();
		}

		public LPMonitoringSMTPSettings Settings
		{
			get
			{
				return new LPMonitoringSMTPSettings() { Server = tbServer.Text, UserName = tbUserName.Text, Password = tbPassword.Text };
			}
			set
			{
				tbServer.Text = value.Server;
				tbUserName.Text = value.UserName;
				tbPassword.Text = value.Password;
			}
		}
	}
}
