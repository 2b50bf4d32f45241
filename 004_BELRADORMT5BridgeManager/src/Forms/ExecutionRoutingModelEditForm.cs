namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	using BELRADOR.MT5Bridge.Manager.Models;

	/// <summary>
	/// Edits one execution routing, or several at once through an ExecutionRoutingModel. The
	/// controls write straight into the model; with several routings the name shows the joined
	/// names and is not edited.
	/// </summary>
	public partial class ExecutionRoutingModelEditForm : ModelEditFormBase
	{
		private readonly BindingSource _bindingSource = new BindingSource();

		public ExecutionRoutingModelEditForm()
		{
			InitializeComponent();

			// The empty entry stands for no connection.
			var connections = new List<ComboBoxItem<long>> { new ComboBoxItem<long>() { Value = null, Description = string.Empty } };
			connections.AddRange(ApplicationController.Instance.AllAggregators.Select(a => new ComboBoxItem<long>() { Value = a.Id, Description = a.Name }));
			cbConnection.DisplayMember = "Description";
			cbConnection.DataSource = connections;
			cbConnection.SelectedIndexChanged += cbConnection_SelectedIndexChanged;

			tbName.DataBindings.Add("Text", _bindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
			chkLPExecution.DataBindings.Add("Checked", _bindingSource, "LPExecution", true, DataSourceUpdateMode.OnPropertyChanged);
			tbGroupFilter.DataBindings.Add("Text", _bindingSource, "GroupFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbAccountFilter.DataBindings.Add("Text", _bindingSource, "AccountFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbSymbolFilter.DataBindings.Add("Text", _bindingSource, "SymbolFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			tbZipCodeFilter.DataBindings.Add("Text", _bindingSource, "ZipCodeFilter", true, DataSourceUpdateMode.OnPropertyChanged);
			nudBufferValue.DataBindings.Add("Value", _bindingSource, "BufferValue", true, DataSourceUpdateMode.OnPropertyChanged);
			nudProcessingDelay.DataBindings.Add("Value", _bindingSource, "ProcessingDelay", true, DataSourceUpdateMode.OnPropertyChanged);
			nudMultiplier.DataBindings.Add("Value", _bindingSource, "Multiplier", true, DataSourceUpdateMode.OnPropertyChanged);
			chkReverse.DataBindings.Add("Checked", _bindingSource, "Reverse", true, DataSourceUpdateMode.OnPropertyChanged);
			chkEnabled.DataBindings.Add("Checked", _bindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

			RegisterRequiredControl(tbName);
			RegisterUniqueControl(tbName);
		}

		public ExecutionRoutingModel RoutingModel
		{
			get { return (ExecutionRoutingModel)Model; }
			set
			{
				Model = value;

				tbName.ReadOnly = !value.IsNameEditable;
				tbName.DataBindings[0].DataSourceUpdateMode = value.IsNameEditable ? DataSourceUpdateMode.OnPropertyChanged : DataSourceUpdateMode.Never;
				if (!value.IsNameEditable)
				{
					UnregisterRequiredControl(tbName);
				}

				_bindingSource.DataSource = value;
			}
		}

		/// <summary>
		/// The view may change the routing after setting it (a copy's name), so the controls read
		/// the model again before the base validates them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_bindingSource.ResetBindings(false);
			cbConnection.SelectedItem = ((List<ComboBoxItem<long>>)cbConnection.DataSource).FirstOrDefault(i => i.Value == RoutingModel.AggregatorId);

			base.OnLoad(e);
		}

		private void cbConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			var item = cbConnection.SelectedItem as ComboBoxItem<long>;
			if (RoutingModel != null && item != null)
			{
				RoutingModel.AggregatorId = item.Value;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
