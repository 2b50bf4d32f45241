namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common.Enums;
	using BELRADOR.FixGateway.FixBridge.Common.Extensions;
	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Edits one B-Books control rule. The connection applies to the rules that send orders to an
	/// LP. The controls write straight into Rule, so EditFormBase can tell an unchanged rule on
	/// Cancel.
	/// </summary>
	public partial class BbooksControlEditForm : EditFormBase
	{
		private readonly BindingSource _bindingSource = new BindingSource();

		public BbooksControlEditForm()
		{
			InitializeComponent();

			cbType.DisplayMember = cbAction.DisplayMember = "Description";
			cbType.ValueMember = cbAction.ValueMember = "Value";
			cbType.DataSource = Enum.GetValues(typeof(BbooksControlRuleType)).Cast<BbooksControlRuleType>()
				.Select(t => new ComboBoxItem<BbooksControlRuleType>() { Value = t, Description = t.DisplayName() }).ToList();
			cbAction.DataSource = Enum.GetValues(typeof(BbooksControlActionType)).Cast<BbooksControlActionType>()
				.Select(a => new ComboBoxItem<BbooksControlActionType>() { Value = a, Description = a.DisplayName() }).ToList();

			// The empty entry stands for no connection.
			var connections = new List<ComboBoxItem<long>> { new ComboBoxItem<long>() { Value = null, Description = string.Empty } };
			connections.AddRange(ApplicationController.Instance.AllAggregators.Select(a => new ComboBoxItem<long>() { Value = a.Id, Description = a.Name }));
			cbConnection.DisplayMember = "Description";
			cbConnection.DataSource = connections;
			cbConnection.SelectedIndexChanged += cbConnection_SelectedIndexChanged;
			cbAction.SelectedIndexChanged += (s, e) => UpdateControls();

			tbName.DataBindings.Add("Text", _bindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
			tbGroupFilter.DataBindings.Add("Text", _bindingSource, "GroupFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbAccountFilter.DataBindings.Add("Text", _bindingSource, "AccountFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbSymbolFilter.DataBindings.Add("Text", _bindingSource, "SymbolFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbZipCodeFilter.DataBindings.Add("Text", _bindingSource, "ZipCodeFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			cbType.DataBindings.Add("SelectedValue", _bindingSource, "Type", true, DataSourceUpdateMode.OnPropertyChanged);
			nudValue.DataBindings.Add("Value", _bindingSource, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
			cbAction.DataBindings.Add("SelectedValue", _bindingSource, "Action", true, DataSourceUpdateMode.OnPropertyChanged);
			chkEnabled.DataBindings.Add("Checked", _bindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

			RegisterRequiredControls(tbName, cbType, cbAction);
			RegisterUniqueControl(tbName);
		}

		public BbooksControlRule Rule
		{
			get { return (BbooksControlRule)Object; }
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
			cbConnection.SelectedItem = ((List<ComboBoxItem<long>>)cbConnection.DataSource).FirstOrDefault(i => i.Value == Rule.AggregatorId);
			UpdateControls();

			base.OnLoad(e);
		}

		private void UpdateControls()
		{
			cbConnection.Enabled = Rule != null && Rule.Action == BbooksControlActionType.SendToLP;
		}

		private void cbConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			var item = cbConnection.SelectedItem as ComboBoxItem<long>;
			if (Rule != null && item != null)
			{
				Rule.AggregatorId = item.Value;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
