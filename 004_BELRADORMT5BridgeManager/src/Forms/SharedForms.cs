namespace BELRADOR.MT5Bridge.Manager.Forms
{
	/// <summary>
	/// The shared forms of UI.Common under the names 004's files use.
	/// </summary>
	public class ProgressDialog : FreedomBridge.UI.Common.Forms.ProgressDialog
	{
	}

	public class FindForm : FreedomBridge.UI.Common.Forms.FindForm
	{
	}

	public class AboutBox : FreedomBridge.UI.Common.Forms.AboutBox
	{
	}

	/// <summary>
	/// Asks for the server (host or host:port), the login and the password.
	/// </summary>
	public class LoginForm : FreedomBridge.UI.Common.Forms.ConnectForm
	{
	}

	public class ComboBoxItem<T> : FreedomBridge.UI.Common.ComboBoxItem<T> where T : struct
	{
	}
}
