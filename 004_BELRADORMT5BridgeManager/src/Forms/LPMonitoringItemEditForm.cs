namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Edits one LP monitoring item: the watched connection and the mail recipients. The controls
	/// write straight into Item, so EditFormBase can tell an unchanged item on Cancel.
	/// </summary>
	public partial class LPMonitoringItemEditForm : EditFormBase
	{
		public LPMonitoringItemEditForm()
		{
			InitializeComponent();

			cbConnection.DisplayMember = "Name";
			cbConnection.ValueMember = "Id";
			cbConnection.DataSource = ApplicationController.Instance.Connections.ToList();

			RegisterRequiredControls(cbConnection, tbMailList);
		}

		public LPMonitoringItem Item
		{
			get { return (LPMonitoringItem)Object; }
			set
			{
				Object = value;

				cbConnection.SelectedValue = value.ConnectionId;
				// An unknown or unset connection leaves no selection, so the field stays required.
				if (cbConnection.SelectedValue == null || (long)cbConnection.SelectedValue != value.ConnectionId)
				{
					cbConnection.SelectedIndex = -1;
				}
				tbMailList.Text = value.MailList;
			}
		}

		private void cbConnection_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (Item != null && cbConnection.SelectedValue is long)
			{
				Item.ConnectionId = (long)cbConnection.SelectedValue;
			}
		}

		private void tbMailList_TextChanged(object sender, EventArgs e)
		{
			if (Item != null)
			{
				Item.MailList = tbMailList.Text;
			}
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
