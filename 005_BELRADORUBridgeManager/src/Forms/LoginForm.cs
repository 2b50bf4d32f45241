/*
 * Adds a platform drop-down to the inherited connect form and exposes the choice as a Platform
 * value. The list holds the enum values themselves, so the getter casts SelectedItem straight back
 * to the enum.
 */
using System.Windows.Forms;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.UBridge.Manager.Enums;

namespace BELRADOR.UBridge.Manager.Forms
{
	/// <summary>
	/// The connect form with the platform whose bridge manager connects.
	/// </summary>
	public class LoginForm : ConnectForm
	{
		private readonly ComboBox _cbPlatform = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "_cbPlatform" };

		public LoginForm()
		{
			_cbPlatform.Items.AddRange(new object[] { Platform.MetaTrader4, Platform.MetaTrader5 });
			// Index 0 preselects MetaTrader4, so the getter has a selection to cast before any
			// set.
			_cbPlatform.SelectedIndex = 0;
			AddField("Platform:", _cbPlatform);
		}

		public Platform Platform
		{
			get { return (Platform)_cbPlatform.SelectedItem; }
			set { _cbPlatform.SelectedItem = value; }
		}
	}
}
