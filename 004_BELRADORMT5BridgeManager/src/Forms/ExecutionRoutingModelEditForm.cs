namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;

	using BELRADOR.MT5Bridge.Manager.Models;

	/// <summary>
	/// Edits one execution routing, or several at once through an ExecutionRoutingModel. The
	/// controls write the user's changes into the model; with several routings the name shows the
	/// joined names and is not edited.
	/// </summary>
	public partial class ExecutionRoutingModelEditForm : ModelEditFormBase
	{
		public ExecutionRoutingModelEditForm()
		{
			InitializeComponent();

			// The empty entry stands for no connection.
			cbConnection.Items.Add(new ComboBoxItem<long>() { Description = string.Empty });
			cbConnection.Items.AddRange(ApplicationController.Instance.AllAggregators.Select(a => new ComboBoxItem<long>() { Value = a.Id, Description = a.Name }).ToArray());

			RegisterRequiredControl(tbName);
			RegisterUniqueControl(tbName);
		}

		public ExecutionRoutingModel RoutingModel
		{
			get { return (ExecutionRoutingModel)Model; }
			set { Model = value; }
		}

		/// <summary>
		/// The controls are filled here, after the view has finished the model (a copy's name).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			var model = RoutingModel;

			if (model.IsNameEditable)
			{
				ControlBinding.Bind(tbName, model.Name, v => model.Name = v);
			}
			else
			{
				tbName.Text = model.Name;
				tbName.ReadOnly = true;
				UnregisterRequiredControl(tbName);
			}

			ControlBinding.Bind(chkLPExecution, model.LPExecution, v => model.LPExecution = v);
			ControlBinding.Bind(cbConnection, model.AggregatorId, v => model.AggregatorId = v);
			ControlBinding.Bind(tbGroupFilter, model.GroupFilter, v => model.GroupFilter = v);
			ControlBinding.Bind(tbAccountFilter, model.AccountFilter, v => model.AccountFilter = v);
			ControlBinding.Bind(tbSymbolFilter, model.SymbolFilter, v => model.SymbolFilter = v);
			ControlBinding.Bind(tbZipCodeFilter, model.ZipCodeFilter, v => model.ZipCodeFilter = v);
			ControlBinding.Bind(nudBufferValue, model.BufferValue, v => model.BufferValue = (int)v);
			ControlBinding.Bind(nudProcessingDelay, model.ProcessingDelay, v => model.ProcessingDelay = (int)v);
			ControlBinding.Bind(nudMultiplier, model.Multiplier, v => model.Multiplier = v);
			ControlBinding.Bind(chkReverse, model.Reverse, v => model.Reverse = v);
			ControlBinding.Bind(chkEnabled, model.IsEnabled, v => model.IsEnabled = v);

			base.OnLoad(e);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
