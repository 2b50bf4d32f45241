namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common.Enums;
	using Manager = BELRADOR.FixGateway.FixBridge.Common.Objects.Manager;

	/// <summary>
	/// Edits one manager. A new manager gets its password here; an existing one changes it with
	/// Change Password, so the password field shows only when adding. The controls write straight
	/// into Manager, so EditFormBase can tell an unchanged manager on Cancel.
	/// </summary>
	public partial class ManagerEditForm : EditFormBase
	{
		private readonly BindingSource _bindingSource = new BindingSource();

		public ManagerEditForm()
		{
			InitializeComponent();

			tbUserName.DataBindings.Add("Text", _bindingSource, "UserName", true, DataSourceUpdateMode.OnPropertyChanged);
			tbPassword.DataBindings.Add("Text", _bindingSource, "Password", true, DataSourceUpdateMode.OnPropertyChanged);
			chkEnabled.DataBindings.Add("Checked", _bindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
			chkAdmin.CheckedChanged += (s, e) => { if (Manager != null) { Manager.Rights = chkAdmin.Checked ? ManagerAccessRights.Admin : ManagerAccessRights.None; } };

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
			set
			{
				Object = value;
				_bindingSource.DataSource = value;
			}
		}

		/// <summary>
		/// The view may change the manager after setting it (a copy's name), so the controls read
		/// it again before the base validates them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_bindingSource.ResetBindings(false);
			chkAdmin.Checked = (Manager.Rights & ManagerAccessRights.Admin) == ManagerAccessRights.Admin;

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
