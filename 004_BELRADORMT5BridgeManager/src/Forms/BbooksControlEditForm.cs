namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;

	using BELRADOR.FixGateway.FixBridge.Common.Enums;
	using BELRADOR.FixGateway.FixBridge.Common.Extensions;
	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Edits one B-Books control rule. The connection applies to the rules that send orders to an
	/// LP. The controls write the user's changes into Rule, so EditFormBase can tell an unchanged
	/// rule on Cancel.
	/// </summary>
	public partial class BbooksControlEditForm : EditFormBase
	{
		public BbooksControlEditForm()
		{
			InitializeComponent();

			cbType.Items.AddRange(Enum.GetValues(typeof(BbooksControlRuleType)).Cast<BbooksControlRuleType>()
				.Select(t => new ComboBoxItem<BbooksControlRuleType>() { Value = t, Description = t.DisplayName() }).ToArray());
			cbAction.Items.AddRange(Enum.GetValues(typeof(BbooksControlActionType)).Cast<BbooksControlActionType>()
				.Select(a => new ComboBoxItem<BbooksControlActionType>() { Value = a, Description = a.DisplayName() }).ToArray());

			// The empty entry stands for no connection.
			cbConnection.Items.Add(new ComboBoxItem<long>() { Description = string.Empty });
			cbConnection.Items.AddRange(ApplicationController.Instance.AllAggregators.Select(a => new ComboBoxItem<long>() { Value = a.Id, Description = a.Name }).ToArray());

			RegisterRequiredControls(tbName, cbType, cbAction);
			RegisterUniqueControl(tbName);
		}

		public BbooksControlRule Rule
		{
			get { return (BbooksControlRule)Object; }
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
			ControlBinding.Bind(cbType, (BbooksControlRuleType?)rule.Type, v => rule.Type = v.Value);
			ControlBinding.Bind(nudValue, rule.Value, v => rule.Value = v);
			ControlBinding.Bind(cbAction, (BbooksControlActionType?)rule.Action, v => { rule.Action = v.Value; UpdateControls(); });
			ControlBinding.Bind(cbConnection, rule.AggregatorId, v => rule.AggregatorId = v);
			ControlBinding.Bind(chkEnabled, rule.IsEnabled, v => rule.IsEnabled = v);
			UpdateControls();

			base.OnLoad(e);
		}

		private void UpdateControls()
		{
			lbConnection.Enabled = cbConnection.Enabled = Rule.Action == BbooksControlActionType.SendToLP;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
