/*
 * Offers the MT5 server's symbols whose names are not yet defined, and on OK adds each checked one
 * through the application controller. A load failure shows the error and then closes the dialog.
 */
namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;
	using System.ServiceModel;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common;
	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Lists the MT5 server's symbols that are not defined yet; OK adds the checked ones.
	/// </summary>
	public partial class ImportSymbolsForm : FormBase
	{
		public ImportSymbolsForm()
		{
			InitializeComponent();

			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = ShowInTaskbar = false;

			clbSymbols.DisplayMember = "Name";
			// Click fires after Checked has toggled, so the loop copies the new state to every
			// item.
			chkAll.Click += (s, e) =>
			{
				for (int i = 0; i < clbSymbols.Items.Count; i++)
				{
					clbSymbols.SetItemChecked(i, chkAll.Checked);
				}
			};
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			try
			{
				var symbols = ApplicationController.Instance.GetMT5Symbols();
				clbSymbols.Items.AddRange(symbols.Where(s => !ApplicationController.Instance.Symbols.Any(d => d.Name == s.Name)).ToArray());
			}
			catch (Exception ex)
			{
				HandleException(ex);
				// Close is deferred through BeginInvoke because the form is still inside OnLoad.
				BeginInvoke(new Action(Close));
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			// Copied to a list because each added symbol is removed from the items inside the
			// loop.
			foreach (MT5Symbol symbol in clbSymbols.CheckedItems.Cast<MT5Symbol>().ToList())
			{
				try
				{
					ApplicationController.Instance.AddSymbol(new Symbol() { Name = symbol.Name, Currency = symbol.Currency });
				}
				catch (Exception ex)
				{
					HandleException(ex);
					// Symbols added before the failure are already gone from the list; the dialog
					// stays open.
					return;
				}

				clbSymbols.Items.Remove(symbol);
			}

			DialogResult = DialogResult.OK;
		}

		private void HandleException(Exception ex)
		{
			var fault = ex as FaultException<ServiceFaultInfo>;
			// Shows the service fault's message, else a server-unavailable text for communication
			// errors, else the exception message.
			MessageBoxEx.Show(this, fault != null ? fault.Detail.Message : (ex is CommunicationException) ? Strings.ServerNotAvailable : ex.Message,
				Strings.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
