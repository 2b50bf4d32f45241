namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;

	using BELRADOR.MT5Bridge.Manager.Models;

	/// <summary>
	/// Edits one symbol, or several at once through a SymbolModel. The controls write the user's
	/// changes into the model, so ModelEditFormBase can tell an unchanged model on Cancel. With
	/// several symbols the name shows the joined names and is not edited.
	/// </summary>
	public partial class SymbolModelEditForm : ModelEditFormBase
	{
		public SymbolModelEditForm()
		{
			InitializeComponent();

			// The empty entry stands for no connection.
			cbConnection.Items.Add(new ComboBoxItem<long>() { Description = string.Empty });
			cbConnection.Items.AddRange(ApplicationController.Instance.AllAggregators.Select(a => new ComboBoxItem<long>() { Value = a.Id, Description = a.Name }).ToArray());

			RegisterRequiredControl(tbName);
			RegisterUniqueControl(tbName);
		}

		public SymbolModel SymbolModel
		{
			get { return (SymbolModel)Model; }
			set { Model = value; }
		}

		/// <summary>
		/// The controls are filled here, after the view has finished the model (a copy's name).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			var model = SymbolModel;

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

			ControlBinding.Bind(cbConnection, model.AggregatorId, v => model.AggregatorId = v);
			ControlBinding.Bind(tbCurrency, model.Currency, v => model.Currency = v);
			ControlBinding.Bind(chkUseMarkup, model.UseMarkup, v => model.UseMarkup = v);
			ControlBinding.Bind(nudBidMarkup, model.BidMarkup, v => model.BidMarkup = v);
			ControlBinding.Bind(nudAskMarkup, model.AskMarkup, v => model.AskMarkup = v);
			ControlBinding.Bind(nudMinSpread, model.MinSpread, v => model.MinSpread = v);
			ControlBinding.Bind(nudMaxSpread, model.MaxSpread, v => model.MaxSpread = v);
			ControlBinding.Bind(chkPriceBook, model.PriceBook, v => model.PriceBook = v);
			ControlBinding.Bind(chkEnabled, model.IsEnabled, v => model.IsEnabled = v);

			base.OnLoad(e);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
