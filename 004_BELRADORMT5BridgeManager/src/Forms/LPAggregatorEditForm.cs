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
	/// write the user's changes into Aggregator, so EditFormBase can tell an unchanged one on
	/// Cancel.
	/// </summary>
	public partial class LPAggregatorEditForm : EditFormBase
	{
		public LPAggregatorEditForm()
		{
			InitializeComponent();

			cbType.Items.AddRange(Enum.GetValues(typeof(AggregationType)).Cast<AggregationType>()
				.Select(t => new ComboBoxItem<AggregationType>() { Value = t, Description = t.DisplayName() }).ToArray());

			clbConnections.DisplayMember = "Name";
			clbConnections.Items.AddRange(ApplicationController.Instance.Connections.ToArray());

			RegisterRequiredControls(tbName, cbType);
			RegisterUniqueControl(tbName);
		}

		public Aggregator Aggregator
		{
			get { return (Aggregator)Object; }
			set { Object = value; }
		}

		/// <summary>
		/// The controls are filled here, after the view has finished the aggregator (a copy's
		/// name).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			var aggregator = Aggregator;

			ControlBinding.Bind(tbName, aggregator.Name, v => aggregator.Name = v);
			ControlBinding.Bind(cbType, (AggregationType?)aggregator.Type, v => aggregator.Type = v.Value);
			ControlBinding.Bind(chkEnabled, aggregator.IsEnabled, v => aggregator.IsEnabled = v);

			for (int i = 0; i < clbConnections.Items.Count; i++)
			{
				clbConnections.SetItemChecked(i, aggregator.ConnectionIds.Contains(((Connection)clbConnections.Items[i]).Id));
			}

			clbConnections.ItemCheck += clbConnections_ItemCheck;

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
