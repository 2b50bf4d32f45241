namespace BELRADOR.MT5Bridge.Manager.Forms
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	using BELRADOR.FixGateway.FixBridge.Common.Enums;
	using BELRADOR.FixGateway.FixBridge.Common.Extensions;
	using BELRADOR.FixGateway.FixBridge.Common.Objects;

	/// <summary>
	/// Edits one orders control profile: the delay and the slippage, each with the order types and
	/// commands it applies to (flags, one check box each). The controls write the user's changes
	/// into Profile, so EditFormBase can tell an unchanged profile on Cancel.
	/// </summary>
	public partial class OrdersControlProfileEditForm : EditFormBase
	{
		private bool _loading;

		public OrdersControlProfileEditForm()
		{
			InitializeComponent();

			foreach (var list in new[] { clbDelayTypes, clbSlippageTypes })
			{
				list.DisplayMember = "Description";
				list.Items.AddRange(Enum.GetValues(typeof(OrdersControlType)).Cast<OrdersControlType>()
					.Select(t => new ComboBoxItem<int>() { Value = (int)t, Description = t.DisplayName() }).ToArray());
			}

			foreach (var list in new[] { clbDelayCommands, clbSlippageCommands })
			{
				list.DisplayMember = "Description";
				list.Items.AddRange(Enum.GetValues(typeof(Command)).Cast<Command>()
					.Select(c => new ComboBoxItem<int>() { Value = (int)c, Description = c.DisplayName() }).ToArray());
			}

			clbDelayTypes.ItemCheck += (s, e) => { if (!_loading) { Profile.DelayType = (OrdersControlType)GetFlags(clbDelayTypes, e); } };
			clbSlippageTypes.ItemCheck += (s, e) => { if (!_loading) { Profile.SlippageType = (OrdersControlType)GetFlags(clbSlippageTypes, e); } };
			clbDelayCommands.ItemCheck += (s, e) => { if (!_loading) { Profile.DelayCommand = (Command)GetFlags(clbDelayCommands, e); } };
			clbSlippageCommands.ItemCheck += (s, e) => { if (!_loading) { Profile.SlippageCommand = (Command)GetFlags(clbSlippageCommands, e); } };

			RegisterRequiredControl(tbName);
			RegisterUniqueControl(tbName);
		}

		public OrdersControlProfile Profile
		{
			get { return (OrdersControlProfile)Object; }
			set { Object = value; }
		}

		/// <summary>
		/// The controls are filled here, after the view has finished the profile (a copy's name).
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			var profile = Profile;

			ControlBinding.Bind(tbName, profile.Name, v => profile.Name = v);
			ControlBinding.Bind(nudDelayValue, profile.DelayValue, v => profile.DelayValue = (int)v);
			ControlBinding.Bind(nudSlippageValue, profile.SlippageValue, v => profile.SlippageValue = (int)v);
			ControlBinding.Bind(chkEnabled, profile.IsEnabled, v => profile.IsEnabled = v);

			_loading = true;
			SetFlags(clbDelayTypes, (int)Profile.DelayType);
			SetFlags(clbSlippageTypes, (int)Profile.SlippageType);
			SetFlags(clbDelayCommands, (int)Profile.DelayCommand);
			SetFlags(clbSlippageCommands, (int)Profile.SlippageCommand);
			_loading = false;

			base.OnLoad(e);
		}

		private static void SetFlags(CheckedListBox list, int flags)
		{
			for (int i = 0; i < list.Items.Count; i++)
			{
				int flag = GetFlag(list, i);
				list.SetItemChecked(i, (flags & flag) == flag);
			}
		}

		/// <summary>
		/// ItemCheck comes before the item's state changes, so the changing item counts by its new
		/// value.
		/// </summary>
		private static int GetFlags(CheckedListBox list, ItemCheckEventArgs e)
		{
			int flags = 0;
			for (int i = 0; i < list.Items.Count; i++)
			{
				if ((i == e.Index) ? (e.NewValue == CheckState.Checked) : list.GetItemChecked(i))
				{
					flags |= GetFlag(list, i);
				}
			}

			return flags;
		}

		private static int GetFlag(CheckedListBox list, int index)
		{
			return ((ComboBoxItem<int>)list.Items[index]).Value.Value;
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			OnOKClicked();
		}
	}
}
