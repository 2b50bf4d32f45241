namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common.Enums;
	using BELRADOR.FixGateway.FixBridge.Common.Extensions;
	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Edits one aggregator: its name, type and the LP connections it aggregates. The controls
	/// write straight into Aggregator, so EditFormBase can tell an unchanged one on Cancel.
	/// </summary>
	public partial class LPAggregatorEditForm : EditFormBase
	{
		private readonly BindingSource _bindingSource = new BindingSource();

		public LPAggregatorEditForm()
		{
			InitializeComponent();

			cbType.DisplayMember = "Description";
			cbType.ValueMember = "Value";
			cbType.DataSource = Enum.GetValues(typeof(AggregationType)).Cast<AggregationType>()
				.Select(t => new ComboBoxItem<AggregationType>() { Value = t, Description = t.DisplayName() }).ToList();
			cbType.DataBindings.Add("SelectedValue", _bindingSource, "Type", true, DataSourceUpdateMode.OnPropertyChanged);

			clbConnections.DisplayMember = "Name";
			clbConnections.Items.AddRange(ApplicationController.Instance.Connections.ToArray());
			clbConnections.ItemCheck += clbConnections_ItemCheck;

			tbName.DataBindings.Add("Text", _bindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
			chkEnabled.DataBindings.Add("Checked", _bindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

			RegisterRequiredControls(tbName, cbType);
			RegisterUniqueControl(tbName);
		}

		public Aggregator Aggregator
		{
			get { return (Aggregator)Object; }
			set
			{
				Object = value;
				_bindingSource.DataSource = value;
			}
		}

		/// <summary>
		/// The view may change the aggregator after setting it (a copy's name), so the controls
		/// read it again before the base validates them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_bindingSource.ResetBindings(false);

			for (int i = 0; i < clbConnections.Items.Count; i++)
			{
				clbConnections.SetItemChecked(i, Aggregator.ConnectionIds.Contains(((Connection)clbConnections.Items[i]).Id));
			}

			base.OnLoad(e);
		}

		private void clbConnections_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			long id = ((Connection)clbConnections.Items[e.Index]).Id;

			Aggregator.ConnectionIds.Remove(id);
			if (e.NewValue == CheckState.Checked)
			{
				Aggregator.ConnectionIds.Add(id);
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
