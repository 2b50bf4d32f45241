namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common.Enums;
	using Manager = BELRADOR.FixGateway.FixBridge.Common.Objects.Manager;

	/// <summary>
	/// Edits one manager. A new manager gets its password here; an existing one changes it with
	/// Change Password, so the password field shows only when adding. The controls write the user's
	/// changes into Manager, so EditFormBase can tell an unchanged manager on Cancel.
	/// </summary>
	public partial class ManagerEditForm : EditFormBase
	{
		public ManagerEditForm()
		{
			InitializeComponent();

			RegisterRequiredControl(tbUserName);
			RegisterUniqueControl(tbUserName);
		}

		/// <summary>
		/// True when an existing manager is edited.
		/// </summary>
		public bool Edit { get; set; }

		public Manager Manager
		{
			get { return (Manager)Object; }
			set { Object = value; }
		}

		/// <summary>
		/// The controls are filled here, after the view has finished the manager (a copy's name).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			var manager = Manager;

			ControlBinding.Bind(tbUserName, manager.UserName, v => manager.UserName = v);
			ControlBinding.Bind(tbPassword, manager.Password, v => manager.Password = v);
			ControlBinding.Bind(chkAdmin, (manager.Rights & ManagerAccessRights.Admin) == ManagerAccessRights.Admin,
				v => manager.Rights = v ? ManagerAccessRights.Admin : ManagerAccessRights.None);
			ControlBinding.Bind(chkEnabled, manager.IsEnabled, v => manager.IsEnabled = v);

			lbPassword.Visible = tbPassword.Visible = !Edit;
			if (!Edit)
			{
				RegisterRequiredControl(tbPassword);
			}

			base.OnLoad(e);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
