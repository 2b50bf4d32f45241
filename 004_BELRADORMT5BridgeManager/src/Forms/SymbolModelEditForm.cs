namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	using BELRADOR.MT5Bridge.Manager.Models;

	/// <summary>
	/// Edits one symbol, or several at once through a SymbolModel. The controls write straight into
	/// the model, so ModelEditFormBase can tell an unchanged model on Cancel. With several symbols
	/// the name shows the joined names and is not edited.
	/// </summary>
	public partial class SymbolModelEditForm : ModelEditFormBase
	{
		private readonly BindingSource _bindingSource = new BindingSource();

		public SymbolModelEditForm()
		{
			InitializeComponent();

			// The empty entry stands for no connection.
			var connections = new List<ComboBoxItem<long>> { new ComboBoxItem<long>() { Value = null, Description = string.Empty } };
			connections.AddRange(ApplicationController.Instance.AllAggregators.Select(a => new ComboBoxItem<long>() { Value = a.Id, Description = a.Name }));
			cbConnection.DisplayMember = "Description";
			cbConnection.DataSource = connections;
			cbConnection.SelectedIndexChanged += cbConnection_SelectedIndexChanged;

			tbName.DataBindings.Add("Text", _bindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
			tbCurrency.DataBindings.Add("Text", _bindingSource, "Currency", true, DataSourceUpdateMode.OnPropertyChanged);
			chkUseMarkup.DataBindings.Add("Checked", _bindingSource, "UseMarkup", true, DataSourceUpdateMode.OnPropertyChanged);
			nudBidMarkup.DataBindings.Add("Value", _bindingSource, "BidMarkup", true, DataSourceUpdateMode.OnPropertyChanged);
			nudAskMarkup.DataBindings.Add("Value", _bindingSource, "AskMarkup", true, DataSourceUpdateMode.OnPropertyChanged);
			nudMinSpread.DataBindings.Add("Value", _bindingSource, "MinSpread", true, DataSourceUpdateMode.OnPropertyChanged);
			nudMaxSpread.DataBindings.Add("Value", _bindingSource, "MaxSpread", true, DataSourceUpdateMode.OnPropertyChanged);
			chkPriceBook.DataBindings.Add("Checked", _bindingSource, "PriceBook", true, DataSourceUpdateMode.OnPropertyChanged);
			chkEnabled.DataBindings.Add("Checked", _bindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

			RegisterRequiredControl(tbName);
			RegisterUniqueControl(tbName);
		}

		public SymbolModel SymbolModel
		{
			get { return (SymbolModel)Model; }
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
		/// The view may change the symbol after setting it (a copy's name), so the controls read
		/// the model again before the base validates them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			_bindingSource.ResetBindings(false);
			cbConnection.SelectedItem = ((List<ComboBoxItem<long>>)cbConnection.DataSource).FirstOrDefault(i => i.Value == SymbolModel.AggregatorId);

			base.OnLoad(e);
		}

		private void cbConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			var item = cbConnection.SelectedItem as ComboBoxItem<long>;
			if (SymbolModel != null && item != null)
			{
				SymbolModel.AggregatorId = item.Value;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
