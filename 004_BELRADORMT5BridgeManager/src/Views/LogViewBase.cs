/*
 * Adds a right-click menu and an Edit-menu Copy item to a grid-based log view, and enables each
 * item from connection state, row selection and search support. When the base class swaps the
 * grid, the menu and the selection handler move from the old grid to the new one, and each
 * selection change re-runs the enable logic.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using BELRADOR.MT5Bridge.Manager.Properties;

namespace BELRADOR.MT5Bridge.Manager.Views {
	public partial class LogViewBase : GridViewBase {
		public LogViewBase() {
			InitializeComponent();
			UpdateControls();
			_autoresizeColumnsContextMenuItem.Checked = AutoResizeGridColumns;
		}

		/// <summary>
		/// The null check skips this if it runs before InitializeComponent has created the menu
		/// items.
		/// </summary>
		protected override void UpdateControls() {
			base.UpdateControls();
			if (_copyMenuItem != null) {
				bool connected = ApplicationController.Instance.IsConnected;
				// Both copy items share one state: they need a grid, at least one selected row and
				// a live connection.
				_copyContextMenuItem.Enabled = _copyMenuItem.Enabled = DataGridView != null && DataGridView.SelectedRows.Count > 0 && connected;
				_findContextMenuItem.Enabled = _findNextContextMenuItem.Enabled = connected && SupportSearch;
				_refreshContextMenuItem.Enabled = connected;
				_findContextMenuItem.Visible = _findNextContextMenuItem.Visible = SupportSearch;
			}
		}

		/// <summary>
		/// Detaches the menu and handler from the outgoing grid so it stops calling UpdateControls,
		/// and OnDataGridViewChanged attaches them to the new grid.
		/// </summary>
		protected override void OnDataGridViewChanging() {
			base.OnDataGridViewChanging();
			if (DataGridView != null) {
				DataGridView.ContextMenuStrip = null;
				DataGridView.SelectionChanged -= new EventHandler(DataGridView_SelectionChanged);
			}
		}

		protected override void OnDataGridViewChanged() {
			base.OnDataGridViewChanged();
			if (DataGridView != null) {
				DataGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
				DataGridView.ContextMenuStrip = _contextMenuStrip;
				DataGridView.SelectionChanged += new EventHandler(DataGridView_SelectionChanged);
			}
		}

		public override ToolStripItem[] EditMenuItems {
			get {
				// Puts Copy first, ahead of the base class's items.
				var list = new List<ToolStripItem>(base.EditMenuItems);
				list.Insert(0, _copyMenuItem);
				return list.ToArray();
			}
		}
		private void Copy_Click(object sender, EventArgs e) {
			// Tests selected cells rather than rows, and any exception from the clipboard is
			// swallowed.
			if (DataGridView != null && DataGridView.GetCellCount(DataGridViewElementStates.Selected) > 0) {
				try {
					Clipboard.SetDataObject(DataGridView.GetClipboardContent());
				}
				catch (Exception) {
					// ignore
				}
			}
		}
		private void Refresh_Click(object sender, EventArgs e) {
			OnRefreshClick();
		}
		private void Find_Click(object sender, EventArgs e) {
			OnFindClick();
		}
		private void FindNext_Click(object sender, EventArgs e) {
			OnFindNextClick();
		}
		private void AutoresizeColumns_Click(object sender, EventArgs e) {
			OnAutoresizeGridColumnsClick();
			// Re-reads the setting after the base toggles it so the check mark matches.
			_autoresizeColumnsContextMenuItem.Checked = AutoResizeGridColumns;
		}
		private void DataGridView_SelectionChanged(object sender, EventArgs e) {
			UpdateControls();
		}
	}
}
