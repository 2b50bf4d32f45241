namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Edits one orders control rule: the orders it matches and the profile it applies. The
	/// controls write straight into Rule, so EditFormBase can tell an unchanged rule on Cancel.
	/// </summary>
	public partial class OrdersControlEditForm : EditFormBase
	{
		private readonly BindingSource _bindingSource = new BindingSource();

		public OrdersControlEditForm()
		{
			InitializeComponent();

			// The empty entry stands for no profile.
			var profiles = new List<ComboBoxItem<long>> { new ComboBoxItem<long>() { Value = null, Description = string.Empty } };
			profiles.AddRange(ApplicationController.Instance.OrdersControlProfiles.Select(p => new ComboBoxItem<long>() { Value = p.Id, Description = p.Name }));
			cbProfile.DisplayMember = "Description";
			cbProfile.DataSource = profiles;
			cbProfile.SelectedIndexChanged += cbProfile_SelectedIndexChanged;

			tbName.DataBindings.Add("Text", _bindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
			tbGroupFilter.DataBindings.Add("Text", _bindingSource, "GroupFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbAccountFilter.DataBindings.Add("Text", _bindingSource, "AccountFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbSymbolFilter.DataBindings.Add("Text", _bindingSource, "SymbolFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbZipCodeFilter.DataBindings.Add("Text", _bindingSource, "ZipCodeFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			chkEnabled.DataBindings.Add("Checked", _bindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

			RegisterRequiredControl(tbName);
			RegisterUniqueControl(tbName);
		}

		public OrdersControlRule Rule
		{
			get { return (OrdersControlRule)Object; }
			set
			{
				Object = value;
				_bindingSource.DataSource = value;
			}
		}

		/// <summary>
		/// The view may change the rule after setting it (a copy's name), so the controls read it
		/// again before the base validates them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_bindingSource.ResetBindings(false);
			cbProfile.SelectedItem = ((List<ComboBoxItem<long>>)cbProfile.DataSource).FirstOrDefault(i => i.Value == Rule.ProfileId);

			base.OnLoad(e);
		}

		private void cbProfile_SelectedIndexChanged(object sender, EventArgs e)
		{
			var item = cbProfile.SelectedItem as ComboBoxItem<long>;
			if (Rule != null && item != null)
			{
				Rule.ProfileId = item.Value;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
