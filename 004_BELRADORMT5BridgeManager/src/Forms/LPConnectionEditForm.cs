/*
 * Edits one Connection through a ConnectionModel. Setting Connection binds the model to the form's
 * controls and fills three BindingLists of grid rows: symbols, custom tags and session times. The
 * grids are checked cell by cell and row by row; a bad cell or duplicate key gets ErrorText, and
 * the OK button uses these checks to pick the tab to show. Copy and paste move lists of rows
 * through the clipboard, and export and import move them through XML files. When the form closes,
 * the row lists are converted back into the model's lists, so Model must be set before the form is
 * closed.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Models;

#endregion  

namespace BELRADOR.MT5Bridge.Manager.Forms
{
	public partial class LPConnectionEditForm : EditFormBase
	{
		#region Ctors

		/// <summary>
		/// The combo columns and combo boxes are filled from enum values paired with their
		/// DisplayName text. ValueMember "Value" makes the bound property receive the enum value
		/// while the description is shown.
		/// </summary>
		public LPConnectionEditForm()
		{
			InitializeComponent();

			var messageTypes = new List<ComboBoxItem<FixMessageType>>();
			foreach (FixMessageType type in Enum.GetValues(typeof(FixMessageType)))
			{
				messageTypes.Add(new ComboBoxItem<FixMessageType>() { Value = type, Description = type.DisplayName() });
			}
			messageTypeColumn.ValueMember = "Value";
			messageTypeColumn.DisplayMember = "Description";
			messageTypeColumn.DataSource = messageTypes;

			var positions = new List<ComboBoxItem<CustomTagPositionInMessage>>();
			foreach (CustomTagPositionInMessage position in Enum.GetValues(typeof(CustomTagPositionInMessage)))
			{
				positions.Add(new ComboBoxItem<CustomTagPositionInMessage>() { Value = position, Description = position.DisplayName() });
			}
			positionInMessageColumn.ValueMember = "Value";
			positionInMessageColumn.DisplayMember = "Description";
			positionInMessageColumn.DataSource = positions;

			// ToList gives a new list, so inserting the placeholder below does not touch the
			// controller's own symbol collection.
			List<Symbol> symbolsList = ApplicationController.Instance.Symbols.ToList();
			// The placeholder has Id 0, so a new SymbolRow, whose SymbolId is 0, shows this entry.
			// ValidateCell treats 0 as "nothing chosen".
			symbolsList.Insert(0, new Symbol() { Name = Strings.NotSelectedString, Id = 0 });
			symbolColumn.DataSource = symbolsList;
			symbolColumn.DisplayMember = "Name";
			symbolColumn.ValueMember = "Id";

			var msgSeqNumResetingTypes = new List<ComboBoxItem<MsgSeqNumResetingType>>();
			foreach (MsgSeqNumResetingType type in Enum.GetValues(typeof(MsgSeqNumResetingType)))
			{
				msgSeqNumResetingTypes.Add(new ComboBoxItem<MsgSeqNumResetingType>() { Value = type, Description = type.DisplayName() });
			}
			cbMsgSeqNumResetingType.ValueMember = cbTradingMsgSeqNumResetingType.ValueMember = "Value";
			cbMsgSeqNumResetingType.DisplayMember = cbTradingMsgSeqNumResetingType.DisplayMember = "Description";
			cbMsgSeqNumResetingType.DataSource = msgSeqNumResetingTypes;
			// The trading combo gets its own copy of the list. If both combos used the same list
			// object, they would share one currency manager through the form's BindingContext, and
			// choosing an item in one would move the other.
			cbTradingMsgSeqNumResetingType.DataSource = msgSeqNumResetingTypes.ToList();

			var msgSeqNumResetingDays = new List<ComboBoxItem<MsgSeqNumResetingDay>>();
			foreach (MsgSeqNumResetingDay type in Enum.GetValues(typeof(MsgSeqNumResetingDay)))
			{
				msgSeqNumResetingDays.Add(new ComboBoxItem<MsgSeqNumResetingDay>() { Value = type, Description = type.DisplayName() });
			}
			cbMsgSeqNumResetingDay.ValueMember = cbTradingMsgSeqNumResetingDay.ValueMember = "Value";
			cbMsgSeqNumResetingDay.DisplayMember = cbTradingMsgSeqNumResetingDay.DisplayMember = "Description";
			cbMsgSeqNumResetingDay.DataSource = msgSeqNumResetingDays;
			// A separate copy is made for the same reason as the reset-type lists above.
			cbTradingMsgSeqNumResetingDay.DataSource = msgSeqNumResetingDays.ToList();

			//----- Pricing

			var pricingMethods = new List<ComboBoxItem<PricingMethod>>();
			foreach (PricingMethod e in Enum.GetValues(typeof(PricingMethod)))
			{
				pricingMethods.Add(new ComboBoxItem<PricingMethod>() { Value = e, Description = e.DisplayName() });
			}
			cbMethod.ValueMember = "Value";
			cbMethod.DisplayMember = "Description";
			cbMethod.DataSource = pricingMethods;

			#region Validation

			//----- Common tab
			RegisterUniqueControl(tbName);
			// tbMarketOrderType and tbSubscriptionrequestType sit on other tabs.
			// SubscriptionRequestType starts as required, and cbMethod_SelectedIndexChanged later
			// swaps it with QuoteRequestType depending on the pricing method.
			RegisterRequiredControls(tbName, tbHost, nudPort, tbSender, tbTarget, tbMarketOrderType, tbSubscriptionrequestType);

			#endregion
			
			//----- Time tab
			var days = new List<ComboBoxItem<DayOfWeek>>();
			// DayOfWeek values run from Sunday (0) to Saturday (6), so the day list is shown in
			// that order.
			foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
				days.Add(new ComboBoxItem<DayOfWeek>() { Value = day, Description = day.DisplayName() });
			dayColumn.ValueMember = "Value";
			dayColumn.DisplayMember = "Description";
			dayColumn.DataSource = days;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The getter casts the base Object. The setter stores the raw connection and builds the
		/// ConnectionModel that all bindings use. A null value gives a null Model, and the grids
		/// then show empty lists.
		/// </summary>
		public Connection Connection
		{
			get { return (Connection)Object; }
			set
			{
				OnConnectionChanging();
				Object = value;
				Model = value == null ? null : new ConnectionModel(value);
				OnConnectionChanged();
			}
		}

		private ConnectionModel Model { get; set; }

		#endregion

		#region Methods

		private void OnConnectionChanging()
		{ }

		/// <summary>
		/// Each To*Rows helper returns an empty BindingList when given null, so every grid always
		/// gets a list it can add rows to.
		/// </summary>
		private void OnConnectionChanged()
		{
			connectionBindingSource.DataSource = Model;
			symbolsBindingSource.DataSource = ToSymbolRows(Model == null ? null : Model.Symbols);
			customTagsBindingSource.DataSource = ToCustomTagRows(Model == null ? null : Model.CustomTags);
			timeBindingSource.DataSource = ToSessionTimeRows(Model == null ? null : Model.Times);
		}

		#endregion

		#region Handlers

		/// <summary>
		/// The first tab with an error is brought to front before OnOKClicked runs, so a failed
		/// check leaves the user looking at the problem.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			SelectTabPageWithError();
			OnOKClicked();
		}

		#region Rows Manipulation (for Symbols and CustomTags)

		/// <summary>
		/// One handler serves both grids, because the context menu is shared. The selected tab
		/// decides which list the new row goes into.
		/// </summary>
		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab == tabSymbols)
			{
				var row = new SymbolRow();

				// The `as` cast works because OnConnectionChanged always assigns a
				// BindingList<SymbolRow>, which implements IList<SymbolRow>.
				var rows = symbolsBindingSource.DataSource as IList<SymbolRow>;
				if (rows != null && rows.Count > 0)
				{
					// The new row takes FoK, IoC, Multiplier, Return and SecurityType from the
					// last row to speed up entry. SymbolId and Code stay at their defaults and are
					// then flagged as required by dgv_RowsAdded.
					row.FoK = rows.Last().FoK;
					row.IoC = rows.Last().IoC;
					row.Multiplier = rows.Last().Multiplier;
					row.Return = rows.Last().Return;
					row.SecurityType = rows.Last().SecurityType;
				}

				symbolsBindingSource.Add(row);
				// MoveLast makes the new row current, so the grid scrolls to it.
				symbolsBindingSource.MoveLast();
			}
			else if (tabControl.SelectedTab == tabCustomTags)
			{
				customTagsBindingSource.Add(new CustomTagRow());
				customTagsBindingSource.MoveLast();
			}
		}

		private void removeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab == tabSymbols)
			{
				foreach (DataGridViewRow dgvRow in dgvSymbols.SelectedRows)
				{
					var row = dgvRow.DataBoundItem as SymbolRow;
					if (row != null)
					{
						symbolsBindingSource.Remove(row);
						// Re-running the duplicate check after each removal clears the
						// unique-value error from a row whose twin was just deleted.
						ValidateRows(dgvSymbols);
					}
				}
			}
			else if (tabControl.SelectedTab == tabCustomTags)
			{
				foreach (DataGridViewRow dgvRow in dgvCustomTags.SelectedRows)
				{
					var row = dgvRow.DataBoundItem as CustomTagRow;
					if (row != null)
					{
						customTagsBindingSource.Remove(row);
						ValidateRows(dgvCustomTags);
					}
				}
			}
		}

		/// <summary>
		/// The Delete menu item only displays "Del" and has no ShortcutKeys, so this handler is
		/// what makes the Delete key remove rows.
		/// </summary>
		private void dgv_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				removeToolStripMenuItem_Click(this, e);
			}
		}

		#endregion

		private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			if (tabControl.SelectedTab == tabSymbols)
			{
				// Copy and Delete need a selection. Paste is enabled only when the clipboard holds
				// a list of the row type of the current grid.
				copyToolStripMenuItem.Enabled = removeToolStripMenuItem.Enabled = dgvSymbols.SelectedRows.Count > 0;
				IDataObject data = Clipboard.GetDataObject();
				pasteToolStripMenuItem.Enabled = data.GetDataPresent(typeof(List<SymbolRow>));
			}
			else if (tabControl.SelectedTab == tabCustomTags)
			{
				copyToolStripMenuItem.Enabled = removeToolStripMenuItem.Enabled = dgvCustomTags.SelectedRows.Count > 0;
				IDataObject data = Clipboard.GetDataObject();
				pasteToolStripMenuItem.Enabled = data.GetDataPresent(typeof(List<CustomTagRow>));
			}
		}

		/// <summary>
		/// Every cell of each new row is checked right away, so required fields show errors at
		/// once. For example, RowIndex 3 with RowCount 2 checks rows 3 and 4.
		/// </summary>
		private void dgv_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			if (e.RowCount > 0)
			{
				for (int rowIndex = e.RowIndex; rowIndex < e.RowIndex + e.RowCount; rowIndex++)
				{
					DataGridViewRow row = ((DataGridView)sender).Rows[rowIndex];
					foreach (DataGridViewCell cell in row.Cells)
					{
						ValidateCell(cell);
					}
				}
			}
		}

		/// <summary>
		/// This handler runs on every close, Cancel included. Fields that do not apply to the
		/// chosen options are cleared so they are not kept. Quote pricing drops the
		/// market-data fields, and MarketData pricing drops QuoteRequestType.
		/// </summary>
		private void LPConnectionEditForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (!Model.UseAccountInTrades)
				Model.Account = null;

			if (Model.PricingMethod == PricingMethod.Quote)
				Model.MDUpdateType = Model.SubscriptionRequestType = Model.MarketDepth = Model.AggregatedBook = null;

			if (Model.PricingMethod == PricingMethod.MarketData)
				Model.QuoteRequestType = null;

			if (!Model.UseSymbolCodes)
				Model.CopySecurityIDToSymbol = false;

			// These casts assume the binding sources still hold the BindingLists set in
			// OnConnectionChanged. The model's three lists are replaced with the current grid
			// contents.
			Model.Symbols = FromSymbolRows((BindingList<SymbolRow>)symbolsBindingSource.DataSource);
			Model.CustomTags = FromCustomTagRows((BindingList<CustomTagRow>)customTagsBindingSource.DataSource);
			Model.Times = FromSessionTimeRow((BindingList<SessionTimeRow>)timeBindingSource.DataSource);
		}

		private void chkUseTradeSettings_CheckedChanged(object sender, EventArgs e)
		{
			// The trading host, sender, target and port are required only while a separate trading
			// session is on. Their Enabled state follows UseTradingSession through the designer
			// bindings.
			if (chkUseTradeSettings.Checked)
			{
				RegisterRequiredControl(tbTradeHost);
				RegisterRequiredControl(tbTradeSender);
				RegisterRequiredControl(tbTradeTarget);
				RegisterRequiredControl(nudTradePort);
			}
			else
			{
				UnregisterRequiredControl(tbTradeHost);
				UnregisterRequiredControl(tbTradeSender);
				UnregisterRequiredControl(tbTradeTarget);
				UnregisterRequiredControl(nudTradePort);
			}

			// Everything is validated again, so errors on the trading fields appear or vanish as
			// soon as the box is toggled.
			ValidateAll();
		}

		private void cbMethod_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The handler can run while no Connection is set, so a null Model is skipped.
			if (Model != null)
			{
				// Only the request-type field of the active method is required. Pricing methods
				// other than MarketData and Quote leave the registrations unchanged.
				if (Model.PricingMethod == PricingMethod.MarketData)
				{
					RegisterRequiredControl(tbSubscriptionrequestType);
					ValidateControl(tbSubscriptionrequestType);
					UnregisterRequiredControl(tbQuoteRequestType);
				}
				else if (Model.PricingMethod == PricingMethod.Quote)
				{
					RegisterRequiredControl(tbQuoteRequestType);
					ValidateControl(tbQuoteRequestType);
					UnregisterRequiredControl(tbSubscriptionrequestType);
				}
			}
		}

		private void dgv_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// The edited cell is checked first, then the whole grid for duplicate keys, because
			// one edit can create or resolve a duplicate in other rows.
			ValidateCell(((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex]);
			ValidateRows((DataGridView)sender);
		}

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab == tabSymbols)
			{
				var list = new List<SymbolRow>();
				var selectedRows = new List<DataGridViewRow>();
				foreach (DataGridViewRow item in this.dgvSymbols.SelectedRows)
				{
					selectedRows.Add(item);
				}
				// SelectedRows is not in grid order, so rows are sorted by Index to make paste
				// keep their order. The list holds the bound row objects themselves.
				selectedRows.OrderBy(r => r.Index).ToList()
					.ForEach(row =>
						{
							var symbol = row.DataBoundItem as SymbolRow;
							list.Add(symbol);
						});
				Clipboard.SetDataObject(list);
			}
			else if (tabControl.SelectedTab == tabCustomTags)
			{
				var list = new List<CustomTagRow>();
				var selectedRows = new List<DataGridViewRow>();
				foreach (DataGridViewRow item in this.dgvCustomTags.SelectedRows)
				{
					selectedRows.Add(item);
				}
				selectedRows.OrderBy(r => r.Index).ToList()
					.ForEach(row =>
						{
							var tag = row.DataBoundItem as CustomTagRow;
							list.Add(tag);
						});
				Clipboard.SetDataObject(list);
			}
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (tabControl.SelectedTab == tabSymbols)
			{
				IDataObject data = Clipboard.GetDataObject();
				if (data.GetDataPresent(typeof(List<SymbolRow>)))
				{
					var list = data.GetData(typeof(List<SymbolRow>)) as List<SymbolRow>;
					if (list != null)
					{
						foreach (var s in list)
						{
							// Pasted rows are new entries: Id is set to 0 and only the editable
							// fields are copied from the clipboard row.
							symbolsBindingSource.Add(new SymbolRow()
							{
								Id = 0,
								Multiplier = s.Multiplier,
								Code = s.Code,
								SymbolId = s.SymbolId,
								SecurityType = s.SecurityType,
								FoK = s.FoK,
								IoC = s.IoC,
								Return = s.Return
							});
							symbolsBindingSource.MoveLast();
						}
						// The duplicate check runs once after all rows are added. Pasting rows
						// into the same connection therefore marks both copies of each SymbolId as
						// not unique.
						ValidateRows(dgvSymbols);
					}
				}
			}
			else if (tabControl.SelectedTab == tabCustomTags)
			{
				IDataObject data = Clipboard.GetDataObject();
				if (data.GetDataPresent(typeof(List<CustomTagRow>)))
				{
					var list = data.GetData(typeof(List<CustomTagRow>)) as List<CustomTagRow>;
					if (list != null)
					{
						foreach (var t in list)
						{
							customTagsBindingSource.Add(new CustomTagRow()
							{
								Comment = t.Comment,
								Id = 0,
								MessageType = t.MessageType,
								PositionInMessage = t.PositionInMessage,
								TagId = t.TagId,
								Value = t.Value
							});
							customTagsBindingSource.MoveLast();
						}
						// Duplicates here are rows with the same TagId and MessageType, as checked
						// in ValidateRows.
						ValidateRows(dgvCustomTags);
					}
				}
			}
		}

		private void exportToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The dialog is built here, not taken from the designer's saveFileDialog. Errors,
			// including those thrown by ExportSymbols, go through CallWithExceptinsHandling with
			// Strings.ErrorTitle.
			CallWithExceptinsHandling(() =>
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.DefaultExt = "*.xml";
					saveFileDialog.Filter = Strings.XMLFilesFilter;
					if (tabControl.SelectedTab == tabSymbols)
					{
						// The file name is prefixed with the connection name. For example, Name
						// "Main" gives "Main_ConnectionSymbols".
						saveFileDialog.FileName = string.Format("{0}_ConnectionSymbols", Model.Name);
					}
					else if (tabControl.SelectedTab == tabCustomTags)
					{
						saveFileDialog.FileName = string.Format("{0}_ConnectionCustomTags", Model.Name);
					}

					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						if (tabControl.SelectedTab == tabSymbols)
						{
							ExportSymbols(saveFileDialog.FileName);
						}
						else if (tabControl.SelectedTab == tabCustomTags)
						{
							ExportCustomTags(saveFileDialog.FileName);
						}
					}
				}, Strings.ErrorTitle);
		}

		/// <summary>
		/// Imported rows are appended to the rows already in the grid; nothing is replaced.
		/// </summary>
		private void importToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CallWithExceptinsHandling(() =>
				{
					OpenFileDialog openFileDialog = new OpenFileDialog();
					openFileDialog.DefaultExt = "*.xml";
					openFileDialog.Filter = Strings.XMLFilesFilter;

					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						if (tabControl.SelectedTab == tabSymbols)
						{
							ImportSymbols(openFileDialog.FileName);
						}
						else if (tabControl.SelectedTab == tabCustomTags)
						{
							ImportCustomTags(openFileDialog.FileName);
						}
					}
				}, Strings.ErrorTitle);
		}

		private void dgvSymbols_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			var columIndex = this.dgvSymbols.CurrentCell.ColumnIndex;
			var combo = e.Control as ComboBox;
			// Only the symbol combo column is changed. It becomes editable with Suggest
			// autocomplete from its list items, so a symbol can be found by typing its name.
			if (combo != null && columIndex == symbolColumn.Index)
			{
				combo.DropDownStyle = ComboBoxStyle.DropDown;
				combo.AutoCompleteSource = AutoCompleteSource.ListItems;
				combo.AutoCompleteMode = AutoCompleteMode.Suggest;
			}
		}

		private void btnAddTime_Click(object sender, EventArgs e)
		{
			// AddNew creates a SessionTimeRow with its parameterless constructor, so its day and
			// times start at their defaults.
			timeBindingSource.AddNew();
		}

		private void btnDeleteTime_Click(object sender, EventArgs e)
		{
			// RemoveCurrent needs a current item, so an empty list is skipped.
			if (timeBindingSource.Current != null)
				timeBindingSource.RemoveCurrent();
		}

		private void btnUpTime_Click(object sender, EventArgs e)
		{
			// Up swaps the current item with the one above it. For example, with [A,B,C] and C
			// current (index 2): B is removed, giving [A,C], then B is inserted at 2, giving
			// [A,C,B].
			var index = timeBindingSource.IndexOf(timeBindingSource.Current);
			if (index > 0)
			{
				var backup = timeBindingSource[index - 1];
				timeBindingSource.RemoveAt(index - 1);
				timeBindingSource.Insert(index, backup);
			}
		}

		private void btnDownTime_Click(object sender, EventArgs e)
		{
			// Down swaps with the item below. For example, with [A,B,C] and A current (index 0): B
			// is removed, giving [A,C], then B is inserted at 0, giving [B,A,C]. The last item
			// does nothing.
			var index = timeBindingSource.IndexOf(timeBindingSource.Current);
			if (index < timeBindingSource.Count - 1)
			{
				var backup = timeBindingSource[index + 1];
				timeBindingSource.RemoveAt(index + 1);
				timeBindingSource.Insert(index, backup);
			}
		}

		#endregion

		#region Validation

		/// <summary>
		/// Rows are grouped by key: SymbolId for symbols, TagId plus MessageType for tags. rowsCopy
		/// shrinks as each group is handled, so every group is processed once. For SymbolIds
		/// [5,7,5]: row 0 finds rows 0 and 2 and marks both; row 1 finds only itself and clears its
		/// mark; row 2 finds nothing left.
		/// </summary>
		private void ValidateRows(DataGridView dgv)
		{
			List<DataGridViewRow> rows = new List<DataGridViewRow>();
			foreach (DataGridViewRow item in dgv.Rows)
			{
				rows.Add(item);
			}
			var rowsCopy = rows.ToList();
			rows.ForEach(row =>
			{
				if (dgv == dgvSymbols)
				{
					var duplicateSymbol = rowsCopy.Where(r => ((SymbolRow)r.DataBoundItem).SymbolId == ((SymbolRow)row.DataBoundItem).SymbolId).ToList();
					duplicateSymbol.ForEach(dr =>
						{
							// A duplicate mark is set only on a cell with no error, so a
							// required-field error is not overwritten. A mark is cleared only when
							// the text is the unique message itself.
							if (duplicateSymbol.Count > 1 && string.IsNullOrEmpty(dr.Cells[symbolColumn.Index].ErrorText))
								dr.Cells[symbolColumn.Index].ErrorText = Strings.UniqueValidationMessage;
							else if (duplicateSymbol.Count == 1 && dr.Cells[symbolColumn.Index].ErrorText == Strings.UniqueValidationMessage)
								dr.Cells[symbolColumn.Index].ErrorText = "";

							// Removing the row from rowsCopy keeps later rows of the same group
							// from being counted again.
							rowsCopy.Remove(dr);
						});
				}
				else
				{
					var duplicateList = rowsCopy.Where(r => ((CustomTagRow)r.DataBoundItem).TagId == ((CustomTagRow)row.DataBoundItem).TagId &&
					                                       ((CustomTagRow)r.DataBoundItem).MessageType == ((CustomTagRow)row.DataBoundItem).MessageType).ToList();
					duplicateList.ForEach(dr =>
						{
							if (duplicateList.Count > 1 && string.IsNullOrEmpty(dr.Cells[tagIdColumn.Index].ErrorText))
								dr.Cells[tagIdColumn.Index].ErrorText = Strings.UniqueCustomTagValidationMessage;
							else if (duplicateList.Count == 1 && dr.Cells[tagIdColumn.Index].ErrorText == Strings.UniqueCustomTagValidationMessage)
								dr.Cells[tagIdColumn.Index].ErrorText = "";

							rowsCopy.Remove(dr);
						});
				}
			});
		}

		/// <summary>
		/// formattedValue, when given, replaces the cell value. A null value becomes an empty
		/// string, so every rule below can call ToString safely.
		/// </summary>
		private void ValidateCell(DataGridViewCell cell, object formattedValue = null)
		{
			object value = cell.Value;
			if (formattedValue != null)
				value = formattedValue;
			if (value == null)
				value = String.Empty;

			if (cell.DataGridView == dgvSymbols)
			{
				if (cell.ColumnIndex == codeColumn.Index)
				{
					if (String.IsNullOrWhiteSpace(value.ToString()))
					{
						cell.ErrorText = Strings.RequiredValidationMessage;
					}
					else
					{
						cell.ErrorText = String.Empty;
					}
				}
				else if (cell.ColumnIndex == symbolColumn.Index)
				{
					long i;
					// The value must parse as a long and must not be 0. The placeholder Id 0 and
					// an empty cell therefore both count as missing.
					if ((!long.TryParse(value.ToString(), out i)) || i == 0)
					{
						cell.ErrorText = Strings.RequiredValidationMessage;
					}
					else
					{
						cell.ErrorText = String.Empty;
					}
				}
				else if (cell.ColumnIndex == contractMultiplierColumn.Index)
				{
					int i;
					// Only whole numbers up to 100000 pass. For example, "100" passes, while "2.5"
					// and "200000" fail. Negative numbers pass this check.
					if (!Int32.TryParse(value.ToString(), out i))
					{
						cell.ErrorText = Strings.InvalidValueValidationMessage;
					}
					else
					{
						if (i > 100000)
						{
							cell.ErrorText = Strings.ConnectionSymbolMultiplierValidationMessage;
						}
						else
						{
							cell.ErrorText = String.Empty;
						}
					}
				}
			}
			else if (cell.DataGridView == dgvCustomTags)
			{
				if (cell.ColumnIndex == valueColumn.Index || cell.ColumnIndex == messageTypeColumn.Index || cell.ColumnIndex == positionInMessageColumn.Index)
				{
					if (String.IsNullOrWhiteSpace(value.ToString()))
					{
						cell.ErrorText = Strings.RequiredValidationMessage;
					}
					else
					{
						cell.ErrorText = String.Empty;
					}
				}
				else if (cell.ColumnIndex == tagIdColumn.Index)
				{
					int i;
					if (!Int32.TryParse(value.ToString(), out i) || Enum.IsDefined(typeof(FixMessageTag), i))
					{
						cell.ErrorText = Strings.InvalidValueValidationMessage;
					}
					else
					{
						cell.ErrorText = String.Empty;
					}
				}
			}
		}

		/// <summary>
		/// All cells are checked first, then duplicates across rows, so cell errors are in place
		/// before ValidateRows decides whether to add its unique mark.
		/// </summary>
		private void ValidateGrid(DataGridView dgv)
		{
			foreach (DataGridViewRow row in dgv.Rows)
			{
				foreach (DataGridViewCell cell in row.Cells)
				{
					ValidateCell(cell);
				}
			}
			ValidateRows(dgv);
		}

		/// <summary>
		/// Tabs are checked in display order and the first invalid one is selected. The Time tab is
		/// not checked.
		/// </summary>
		private void SelectTabPageWithError()
		{
			if (!CommonPageIsValid)
			{
				tabControl.SelectTab(tabCommon);
				return;
			}
			if (!TradingPageIsValid)
			{
				tabControl.SelectTab(tabTrade);
				return;
			}
			if (!PricingTabIsValid)
			{
				tabControl.SelectTab(tabPricing);
				return;
			}
			if (!AdvancedPageIsValid)
			{
				tabControl.SelectTab(tabAdvanced);
				return;
			}
			if (!IsSymbolsGridValid)
			{
				tabControl.SelectTab(tabSymbols);
				return;
			}
			if (!IsCustomTagsGridValid)
			{
				tabControl.SelectTab(tabCustomTags);
				return;
			}
		}

		#region Aux Methods

		private bool CommonPageIsValid
		{
			get
			{
				// Only direct children of the page are checked. A control nested inside a
				// container on the page is not reached. The loop reads a copy: Mono's
				// ErrorProvider adds its icon to the page the first time it is asked about a
				// control.
				foreach (var c in tabCommon.Controls.Cast<Control>().ToList())
				{
					if (!string.IsNullOrEmpty(GetError(c)))
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Reads a copy of the control list, as the Common tab check does.
		/// </summary>
		private bool TradingPageIsValid
		{
			get
			{
				foreach (var c in tabTrade.Controls.Cast<Control>().ToList())
				{
					if (!string.IsNullOrEmpty(this.GetError(c)))
						return false;
				}
				return true;
			}
		}

		private bool PricingTabIsValid
		{
			get
			{
				foreach (var c in tabPricing.Controls.Cast<Control>().ToList())
				{
					if (!string.IsNullOrEmpty(GetError(c)))
						return false;
				}
				return true;
			}
		}

		private bool AdvancedPageIsValid
		{
			get
			{
				foreach (var c in tabAdvanced.Controls.Cast<Control>().ToList())
				{
					if (!string.IsNullOrEmpty(GetError(c)))
						return false;
				}
				return true;
			}
		}

		private bool IsSymbolsGridValid
		{
			get { return IsGridValid(dgvSymbols); }
		}

		private bool IsCustomTagsGridValid
		{
			get { return IsGridValid(dgvCustomTags); }
		}

		/// <summary>
		/// A row fails if the row itself or any of its cells has ErrorText.
		/// </summary>
		private static bool IsGridValid(DataGridView dgv)
		{
			foreach (DataGridViewRow r in dgv.Rows)
			{
				if (!string.IsNullOrEmpty(r.ErrorText))
					return false;
				foreach (DataGridViewCell c in r.Cells)
				{
					if (!string.IsNullOrEmpty(c.ErrorText))
						return false;
				}
			}
			return true;
		}
		#endregion

		#endregion

		#region Overrides

		protected override void OnLoad(EventArgs e)
		{
			// Each tab is selected in turn so the controls on every page are created before
			// base.OnLoad runs. The first tab is then shown again.
			for (int i = 0; i < this.tabControl.TabPages.Count; i++)
			{
				this.tabControl.SelectedIndex = i;
			}
			this.tabControl.SelectedIndex = 0;

			base.OnLoad(e);
		}

		protected override void ValidateAll()
		{
			// The grids are not part of the base checks, so both are revalidated here, including
			// duplicates.
			base.ValidateAll();
			ValidateGrid(dgvSymbols);
			ValidateGrid(dgvCustomTags);
		}

		/// <summary>
		/// Adds the two grid checks to the base result, so any cell or row error makes the form
		/// invalid.
		/// </summary>
		public override bool IsValid
		{
			get
			{
				if (!base.IsValid)
					return false;
				if (!IsSymbolsGridValid)
					return false;
				if (!IsCustomTagsGridValid)
					return false;
				return true;
			}
		}

		#endregion

		#region ImportExport

		private void ExportSymbols(string fileName)
		{
			using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("ConnectionSymbols");

				foreach (SymbolRow sym in ((BindingList<SymbolRow>)symbolsBindingSource.DataSource))
				{
					// Symbols are written by name, and ImportSymbols maps names back to ids. A row
					// whose SymbolId matches no known symbol, such as the placeholder 0, throws
					// and stops the export.
					Symbol s = ApplicationController.Instance.Symbols.FirstOrDefault(_ => _.Id == sym.SymbolId);
					if (s == null)
						throw new ApplicationException(String.Format("Symbol with Id = '{0}' not found", sym.SymbolId));

					writer.WriteStartElement("ConnectionSymbol");
					writer.WriteAttributeString("Symbol", s.Name);
					writer.WriteAttributeString("Code", sym.Code);
					writer.WriteAttributeString("Multiplier", sym.Multiplier);
					// The optional attributes are written only when not null, and ImportSymbols
					// reads them only when present.
					if (sym.SecurityType != null)
						writer.WriteAttributeString("SecurityType", sym.SecurityType);
					if (sym.FoK != null)
						writer.WriteAttributeString("FoK", sym.FoK);
					if (sym.IoC != null)
						writer.WriteAttributeString("IoC", sym.IoC);
					if (sym.Return != null)
						writer.WriteAttributeString("Return", sym.Return);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}

		private void ExportCustomTags(string fileName)
		{
			using (XmlTextWriter writer = new XmlTextWriter(fileName, Encoding.UTF8))
			{
				writer.Formatting = Formatting.Indented;
				writer.WriteStartDocument();
				writer.WriteStartElement("ConnectionCustomTags");

				foreach (CustomTagRow tag in ((BindingList<CustomTagRow>)customTagsBindingSource.DataSource))
				{
					writer.WriteStartElement("ConnectionCustomTag");
					writer.WriteAttributeString("TagId", tag.TagId);
					writer.WriteAttributeString("Value", tag.Value);
					// The enums are written as their names, which ImportCustomTags reads back with
					// Enum.Parse.
					writer.WriteAttributeString("MessageType", tag.MessageType.ToString());
					writer.WriteAttributeString("PositionInMessage", tag.PositionInMessage.ToString());
					if (tag.Comment != null)
						writer.WriteAttributeString("Comment", tag.Comment);
					writer.WriteEndElement();
				}
				writer.WriteEndElement();
			}
		}

		private void ImportSymbols(string fileName)
		{
			int importedCount = 0;
			using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
			{
				while (reader.Read())
				{
					// Any node named ConnectionSymbol matches, wherever it is in the file. An end
					// tag has the same name and no attributes, so elements must be self-closing,
					// as ExportSymbols writes them.
					if (reader.Name != "ConnectionSymbol")
						continue;

					// MoveToElement returns from any attribute to the element before the next
					// attributes are read.
					reader.MoveToElement();
					SymbolRow row = new SymbolRow();
					// Symbol, Code and Multiplier are required, and a missing one throws
					// FormatException. Rows added before a failure stay in the grid.
					MoveToAttribute(reader, "Symbol");
					// The lambda reads reader.Value on each comparison. At this point that is the
					// Symbol attribute, since the reader is positioned on it.
					Symbol s = ApplicationController.Instance.Symbols.FirstOrDefault(_ => _.Name == reader.Value);
					if (s == null)
					{
						throw new ApplicationException(String.Format("Invalid symbol name: {0}", reader.Value));
					}
					row.SymbolId = s.Id;

					MoveToAttribute(reader, "Code");
					row.Code = reader.Value;
					MoveToAttribute(reader, "Multiplier");
					row.Multiplier = reader.Value;
					if (reader.MoveToAttribute("SecurityType"))
						row.SecurityType = reader.Value;
					if (reader.MoveToAttribute("FoK"))
						row.FoK = reader.Value;
					if (reader.MoveToAttribute("IoC"))
						row.IoC = reader.Value;
					if (reader.MoveToAttribute("Return"))
						row.Return = reader.Value;
					symbolsBindingSource.Add(row);
					symbolsBindingSource.MoveLast();
					importedCount++;
				}
			}

			// Cells are checked only when something was imported. The count message is shown only
			// if no exception escaped first.
			if (importedCount > 0)
				ValidateGrid(dgvSymbols);

			MessageBoxEx.Show(this, String.Format(Strings.ConnectionSymbolsImported, importedCount), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void ImportCustomTags(string fileName)
		{
			int importedCount = 0;
			using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
			{
				while (reader.Read())
				{
					if (reader.Name != "ConnectionCustomTag")
						continue;

					reader.MoveToElement();
					CustomTagRow row = new CustomTagRow();
					MoveToAttribute(reader, "TagId");
					row.TagId = reader.Value;
					MoveToAttribute(reader, "Value");
					row.Value = reader.Value;
					MoveToAttribute(reader, "MessageType");
					// Enum.Parse is case-sensitive and also accepts numeric text. An unknown name
					// throws, which CallWithExceptinsHandling reports.
					row.MessageType = (FixMessageType)Enum.Parse(typeof(FixMessageType), reader.Value);
					MoveToAttribute(reader, "PositionInMessage");
					// TagId stays as text and is checked later by ValidateCell.
					row.PositionInMessage = (CustomTagPositionInMessage)Enum.Parse(typeof(CustomTagPositionInMessage), reader.Value);
					if (reader.MoveToAttribute("Comment"))
						row.Comment = reader.Value;

					customTagsBindingSource.Add(row);
					customTagsBindingSource.MoveLast();
					importedCount++;
				}
			}

			if (importedCount > 0)
				ValidateGrid(dgvCustomTags);

			MessageBoxEx.Show(this, String.Format(Strings.ConnectionTagsImported, importedCount), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Turns a missing required attribute into a FormatException whose message names the
		/// attribute.
		/// </summary>
		private void MoveToAttribute(XmlReader reader, string attribute)
		{
			if (!reader.MoveToAttribute(attribute))
				throw new FormatException(string.Format(Strings.AttributeNotFound, attribute));
		}

		#endregion

		#region Helpers

		/// <summary>
		/// The multiplier becomes text so the grid can edit it. FromSymbolRows parses it back as a
		/// double.
		/// </summary>
		private static BindingList<SymbolRow> ToSymbolRows(List<SessionSymbol> symbols)
		{
			var rows = new BindingList<SymbolRow>();
			if (symbols != null)
			{
				symbols.ForEach(s =>
				                	{
				                		rows.Add(new SymbolRow
				                		         	{
				                		         		Id = s.Id,
				                		         		SymbolId = s.SymbolId,
				                		         		Code = s.SymbolCode,
				                		         		Multiplier = s.ContractMultiplier.ToString(),
														SecurityType = s.SecurityType,
				                		         		FoK = s.TimeInForceFoK,
				                		         		IoC = s.TimeInForceIoC,
				                		         		Return = s.TimeInForceReturn
				                		         	});
				                	});
			}
			return rows;
		}

		private List<SessionSymbol> FromSymbolRows(BindingList<SymbolRow> rows)
		{
			var list = new List<SessionSymbol>();
			foreach (SymbolRow row in rows)
			{
				double multiplier;
				// Text that does not parse as a double is stored as 0. For example, an empty
				// multiplier becomes 0.
				if (!Double.TryParse(row.Multiplier, out multiplier))
				{
					multiplier = 0;
				}

				list.Add(new SessionSymbol
				         	{
				         		Id = row.Id,
								ContractMultiplier = multiplier,
				         		SymbolCode = row.Code,
				         		SymbolId = row.SymbolId,
								SecurityType = row.SecurityType,
								TimeInForceFoK = row.FoK,
								TimeInForceIoC = row.IoC,
								TimeInForceReturn = row.Return
				         	});
			}

			return list;
		}

		private static BindingList<CustomTagRow> ToCustomTagRows(List<SessionCustomTag> tags)
		{
			var rows = new BindingList<CustomTagRow>();
			if (tags != null)
			{
				tags.ForEach(t =>
				             	{
				             		rows.Add(new CustomTagRow
				             		         	{
				             		         		Id = t.Id,
				             		         		TagId = t.TagId.ToString(),
				             		         		Value = t.Value,
				             		         		MessageType = t.MessageType,
				             		         		PositionInMessage = t.PositionInMessage,
				             		         		Comment = t.Comment
				             		         	});
				             	});
			}
			return rows;
		}

		private List<SessionCustomTag> FromCustomTagRows(BindingList<CustomTagRow> rows)
		{
			var list = new List<SessionCustomTag>();
			foreach (CustomTagRow row in rows)
			{
				int tagId;
				// A TagId that does not parse is stored as 0.
				if (!Int32.TryParse(row.TagId, out tagId))
				{
					tagId = 0;
				}
				list.Add(new SessionCustomTag
				         	{
				         		Id = row.Id,
				         		TagId = tagId,
				         		Value = row.Value,
				         		MessageType = row.MessageType,
				         		PositionInMessage = row.PositionInMessage,
				         		Comment = row.Comment
				         	});
			}

			return list;
		}

		private static BindingList<SessionTimeRow> ToSessionTimeRows(List<SessionTime> times)
		{
			var rows = new BindingList<SessionTimeRow>();
			var now = DateTime.UtcNow;
			if (times != null)
			{
				times.ForEach(t =>
								{
									// The TimeSpan offsets are placed on today's UTC date, because
									// the TimeColumn edits DateTime values. For example, 09:30
									// becomes today 09:30. Only values under 24 hours come back
									// unchanged: 24:00 would become 00:00 of the next day.
									rows.Add(new SessionTimeRow(){ Id = t.Id, Day = t.Day, FromTime = now.Date + t.FromTime, ToTime = now.Date + t.ToTime});
								});
			}
			return rows;
		}

		private List<SessionTime> FromSessionTimeRow(BindingList<SessionTimeRow> rows)
		{
			var list = new List<SessionTime>();
			foreach (SessionTimeRow row in rows)
			{
				// TimeOfDay drops the date added in ToSessionTimeRows, leaving only the time.
				list.Add(new SessionTime(){ Id = row.Id, Day = row.Day, FromTime = row.FromTime.TimeOfDay, ToTime = row.ToTime.TimeOfDay});
			}

			return list;
		}
		
		#endregion	
	}
}
