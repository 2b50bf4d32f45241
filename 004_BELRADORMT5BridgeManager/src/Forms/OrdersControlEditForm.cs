namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;

	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Edits one orders control rule: the orders it matches and the profile it applies. The
	/// controls write the user's changes into Rule, so EditFormBase can tell an unchanged rule on
	/// Cancel.
	/// </summary>
	public partial class OrdersControlEditForm : EditFormBase
	{
		public OrdersControlEditForm()
		{
			InitializeComponent();

			// The empty entry stands for no profile.
			cbProfile.Items.Add(new ComboBoxItem<long>() { Description = string.Empty });
			cbProfile.Items.AddRange(ApplicationController.Instance.OrdersControlProfiles.Select(p => new ComboBoxItem<long>() { Value = p.Id, Description = p.Name }).ToArray());

			RegisterRequiredControl(tbName);
			RegisterUniqueControl(tbName);
		}

		public OrdersControlRule Rule
		{
			get { return (OrdersControlRule)Object; }
			set { Object = value; }
		}

		/// <summary>
		/// The controls are filled here, after the view has finished the rule (a copy's name).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			var rule = Rule;

			ControlBinding.Bind(tbName, rule.Name, v => rule.Name = v);
			ControlBinding.Bind(tbGroupFilter, rule.GroupFilter, v => rule.GroupFilter = v);
			ControlBinding.Bind(tbAccountFilter, rule.AccountFilter, v => rule.AccountFilter = v);
			ControlBinding.Bind(tbSymbolFilter, rule.SymbolFilter, v => rule.SymbolFilter = v);
			ControlBinding.Bind(tbZipCodeFilter, rule.ZipCodeFilter, v => rule.ZipCodeFilter = v);
			ControlBinding.Bind(cbProfile, rule.ProfileId, v => rule.ProfileId = v);
			ControlBinding.Bind(chkEnabled, rule.IsEnabled, v => rule.IsEnabled = v);

			base.OnLoad(e);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
