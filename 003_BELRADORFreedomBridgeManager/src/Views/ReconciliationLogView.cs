/*
 * Shows reconciliation log entries in a grid, filtered by a date range, connection, symbol and
 * status, and can export the loaded entries as an HTML report. The constructor swaps the
 * designer's placeholder text boxes for date pickers, fills the status filter and binds the grid
 * to the controller's item list. LoadData reads the filter controls, passes them to the
 * controller, rebuilds the connection and symbol choices, and then records which filters were
 * applied. The report header uses that record, so edits the user has not yet submitted do not
 * appear in it. Grid events turn status and exposure into display text and colour the status cell.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Properties;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Controls;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.FreedomBridge.UI.Common.Views;

namespace BELRADOR.FreedomBridge.Manager.Views
{
	public class ReconciliationLogView : ManagerViewBase
	{
		/// <summary>
		/// Created in the constructor rather than in InitializeComponent; they take the tool strip
		/// slots of tbStartDate and tbEndDate.
		/// </summary>
		private DateTimePicker _startDateTimePicker;
		private DateTimePicker _endDateTimePicker;
		/// <summary>
		/// Upper bound on the rows requested per load; GetRefreshLimit takes the smaller of this
		/// and the user setting, so a setting of 10000 yields 4000 and a setting of 500 yields 500.
		/// </summary>
		private const int _maxItemsCount = 4000;
		private const int _maxExportLines = 4000;
		private System.ComponentModel.IContainer components;
		private DataGridView dataGridView;
		private BindingSource bindingSource;
		private ToolStrip toolStrip;
		private ToolStripButton btnRefresh;
		private ToolStripLabel toolStripLabel1;
		private ToolStripTextBox tbStartDate;
		private ToolStripLabel toolStripLabel2;
		private ToolStripTextBox tbEndDate;
		private ToolStripLabel toolStripLabel3;
		private ToolStripComboBox cbSymbol;
		private ToolStripLabel toolStripLabel4;
		private ToolStripComboBox cbConnection;
		private ToolStripLabel toolStripLabel5;
		private ToolStripComboBox cbStatus;
		private ExportButton exportButton;
		private DataGridViewTextBoxColumn dateTimeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn connectionDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn symbolDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sideDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sizeColumn;
		private DataGridViewTextBoxColumn statusColumn;
		private DataGridViewTextBoxColumn exposureColumn;

		/// <summary>
		/// Filters in effect at the last LoadData, used only for the report header; before the
		/// first load the period prints as DateTime.MinValue twice.
		/// </summary>
		private string _appliedConnection = string.Empty;
		private string _appliedSymbol = string.Empty;
		private DateTime _appliedStartDateTime = DateTime.MinValue;
		private DateTime _appliedEndDateTime = DateTime.MinValue;
		private ReconciliationStatus? _appliedStatus = null;

		public ReconciliationLogView()
		{
			InitializeComponent();

			dateTimeDataGridViewTextBoxColumn.DefaultCellStyle = new DataGridViewCellStyle { Format = ViewBase.LogDateTimeFormat };
			DataGridView = dataGridView;
			BindingSource = bindingSource;

			// The default range is one whole UTC day: at 14:30 UTC the start is 00:00 of that day
			// and the end is 00:00 of the next day.
			var utcNow = DateTime.UtcNow;
			var startDate = utcNow.Date;
			var endDate = startDate.Date.AddDays(1);
			_startDateTimePicker = new AutoResizedDateTimePicker { Value = startDate };
			_endDateTimePicker = new AutoResizedDateTimePicker { Value = endDate };

			// The index is read before the placeholder is removed, so the picker takes the text
			// box's exact position between the "Date:" and "-" labels.
			toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbStartDate), new ToolStripControlHost(_startDateTimePicker));
			toolStrip.Items.Remove(tbStartDate);

			toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbEndDate), new ToolStripControlHost(_endDateTimePicker));
			toolStrip.Items.Remove(tbEndDate);

			var cmbData = new System.Collections.Generic.List<ComboBoxItem<ReconciliationStatus>>();
			// The leading entry has a null Value, so choosing it makes LoadData pass a null
			// status, meaning no status filter.
			cmbData.Add(new ComboBoxItem<ReconciliationStatus> { Value = null, Description = Strings.AllString });
			foreach (ReconciliationStatus status in Enum.GetValues(typeof(ReconciliationStatus)))
			{
				cmbData.Add(new ComboBoxItem<ReconciliationStatus> { Value = status, Description = status.DisplayName() });
			}
			cbStatus.ComboBox.ValueMember = "Value";
			cbStatus.ComboBox.DisplayMember = "Description";
			cbStatus.ComboBox.DataSource = cmbData;
			ViewBase.AutoResizeToolStripComboBox(cbStatus, 75);

			// Goes through the DataSource setter, so the bindings are reset and the grid shows the
			// controller's list.
			DataSource = ApplicationController.Instance.ReconciliationLogItems;

			// Both combos start on the All text, which LoadData turns into an empty filter.
			cbConnection.Text = Strings.AllString;
			cbSymbol.Text = Strings.AllString;
		}

		/// <summary>
		/// The getter casts whatever the binding source holds, so it is valid only after the
		/// constructor has assigned a list; until then InitializeComponent leaves a Type there.
		/// </summary>
		private System.Collections.Generic.IList<ReconciliationLogItem> DataSource
		{
			get { return (System.Collections.Generic.IList<ReconciliationLogItem>)bindingSource.DataSource; }
			set
			{
				bindingSource.DataSource = value;
				bindingSource.ResetBindings(false);
			}
		}

		protected override bool AutoresizeOnRowsAdded { get { return false; } }

		protected override bool AutoresizeOnRowsDeleted { get { return false; } }

		public override void LoadData()
		{
			var maxItemsCount = GetRefreshLimit();
			DateTime? fromDateTime = _startDateTimePicker.Value;
			DateTime? toDateTime = _endDateTimePicker.Value;
			// The All text is sent as an empty string, which is how the controller receives no
			// filter for connection and symbol.
			var connection = cbConnection.Text == Strings.AllString ? string.Empty : cbConnection.Text;
			var symbol = cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text;
			var status = (ReconciliationStatus?)cbStatus.ComboBox.SelectedValue;

			ApplicationController.Instance.LoadReconciliationLog(maxItemsCount, fromDateTime, toDateTime, connection, symbol, status);

			// The choice lists are rebuilt from the controller after each load, with All put back
			// at index 0 after the controller's values.
			cbConnection.Items.Clear();
			cbConnection.Items.AddRange(ApplicationController.Instance.ReconciliationLogFilterConnectionList.ToArray());

			cbSymbol.Items.Clear();
			cbSymbol.Items.AddRange(ApplicationController.Instance.ReconciliationLogFilterSymbolList.ToArray());

			cbConnection.Items.Insert(0, Strings.AllString);
			cbSymbol.Items.Insert(0, Strings.AllString);

			AutoResizeToolStripComboBox(cbConnection, 75);
			AutoResizeToolStripComboBox(cbSymbol, 75);

			// The snapshot is taken after the load, so it records the filters the shown data was
			// actually requested with.
			_appliedStartDateTime = _startDateTimePicker.Value;
			_appliedEndDateTime = _endDateTimePicker.Value;
			// This may hold the All text; GetHtmlReport checks for it and leaves the connection
			// line out.
			_appliedConnection = cbConnection.Text;
			_appliedSymbol = cbSymbol.Text;
			_appliedStatus = (ReconciliationStatus?)cbStatus.ComboBox.SelectedValue;

			base.LoadData();
		}

		// log cannot be edited
		public override bool IsAddEnabled { get { return false; } }
		public override bool IsEditEnabled { get { return false; } }
		public override bool IsDeleteEnabled { get { return false; } }
		public override bool IsCopyEnabled { get { return false; } }
		public override bool IsEnabledEnabled { get { return false; } }
		public override bool IsEnabledChecked { get { return false; } }

		/// <summary>
		/// After the base refresh, if the controller reports more matching rows than the limit, the
		/// user is told the limit in use. Any exception is passed to HandleException under the
		/// refresh title instead of propagating.
		/// </summary>
		public override void RefreshData()
		{
			try
			{
				base.RefreshData();

				if (ApplicationController.Instance.ReconciliationLogHasMoreItems)
				{
					var maxItemsCount = GetRefreshLimit();
					MessageBoxEx.Show(this, string.Format(Strings.ToManyRecordsInSelectResultMessage, maxItemsCount),
					Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex)
			{
				HandleException(ex, Strings.RefreshTitle);
			}
		}

		protected override string GetHtmlReportFileName()
		{
			// The file name is stamped with the current UTC time, so repeated exports get distinct
			// names.
			return string.Format("FreedomBridge_ReconciliationLog_{0}.html", DateTime.UtcNow.ToString("yyyMMddThhmmss"));
		}

		/// <summary>
		/// Rows come from the controller's ReconciliationLogItems, which is the loaded set rather
		/// than the grid's current display. Optional header lines appear only for filters that were
		/// actually applied. Angle brackets in the connection are replaced with entities.
		/// </summary>
		protected override string GetHtmlReport()
		{
			var sb = new StringBuilder();

			sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
			sb.AppendLine("<html xmlns='http://www.w3.org/1999/xhtml'>");
			sb.AppendLine("<head><title>FreedomBridge Reconciliation Log</title><meta content='text/html; charset=utf-8' http-equiv='Content-Type'/></head>");
			sb.AppendLine("<body>");
			sb.AppendLine("<p align='center' style='font-family:Verdana; font-size:20px'>Reconciliation Log</p>");
			sb.AppendFormat("<p>Period: {0} - {1}</p>", _appliedStartDateTime.ToString(), _appliedEndDateTime.ToString());
			if (!string.IsNullOrWhiteSpace(_appliedConnection) && _appliedConnection != Strings.AllString)
			{
				sb.AppendFormat("<p>Connection: {0}</p>", _appliedConnection.Replace(">", "&gt;").Replace("<", "&lt;"));
			}
			if (!string.IsNullOrWhiteSpace(_appliedSymbol) && _appliedSymbol != Strings.AllString)
			{
				sb.AppendFormat("<p>Symbol: {0}</p>", _appliedSymbol);
			}
			if (_appliedStatus.HasValue)
			{
				sb.AppendFormat("<p>Status: {0}</p>", _appliedStatus);
			}

			sb.AppendLine("<table width='100%' border='1' bordercolor='black' cellspacing='0' cellpadding='4' style='font-family:Verdana; font-size:11px'>");
			sb.AppendLine("<tr style='background-color:lightgray;font-weight:bold'>");
			sb.AppendLine("<td>DateTime</td>");
			sb.AppendLine("<td>Connection</td>");
			sb.AppendLine("<td>Symbol</td>");
			sb.AppendLine("<td>Type</td>");
			sb.AppendLine("<td>Size</td>");
			sb.AppendLine("<td>Status</td>");
			sb.AppendLine("<td>Exposure</td>");
			sb.AppendLine("</tr>");

			foreach (var logItem in ApplicationController.Instance.ReconciliationLogItems)
			{
				sb.AppendLine("<tr>");
				sb.AppendFormat("<td>{0}</td>", logItem.DateTime);
				sb.AppendFormat("<td>{0}</td>", logItem.Connection);
				sb.AppendFormat("<td>{0}</td>", logItem.Symbol);
				sb.AppendFormat("<td>{0}</td>", logItem.Side);
				sb.AppendFormat("<td>{0}</td>", logItem.Size.ToString("N2"));
				// Same colour rule as CellPainting: OK is green, MatchingOrder is pink, and every
				// other status is orange-red.
				sb.AppendFormat("<td style='background-color:{1}'>{0}</td>", logItem.Status.DisplayName(),
				logItem.Status == ReconciliationStatus.OK ? "lightgreen" :
				logItem.Status == ReconciliationStatus.MatchingOrder ? "lightpink" : "orangered");
				// An explicit sign is written before the absolute value: -12.5 gives "- 12.50", 3
				// gives "+ 3.00", and 0 gives a space sign, so "  0.00".
				sb.AppendFormat("<td>{0}</td>", string.Format("{0} {1:N2}",
				logItem.Exposure > 0 ? "+" : logItem.Exposure < 0 ? "-" : " ", Math.Abs(logItem.Exposure)));
				sb.AppendLine("</tr>");
			}

			sb.AppendLine("</table>");
			sb.AppendLine("</body>");
			sb.AppendLine("</html>");

			return sb.ToString();
		}

		public override void DeleteSelected()
		{
		}
		
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			RefreshData();
		}

		/// <summary>
		/// RowIndex &gt;= 0 skips the header row. Status cells show DisplayName instead of the enum
		/// name. Exposure is read from the bound item by row index, and the Count check keeps rows
		/// past the end of the list from indexing out of range.
		/// </summary>
		private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == statusColumn.Index && e.Value is ReconciliationStatus)
			{
				e.Value = ((ReconciliationStatus)e.Value).DisplayName();
			}
			else if (e.RowIndex >= 0 && e.ColumnIndex == exposureColumn.Index && DataSource.Count > e.RowIndex)
			{
				var logItem = DataSource[e.RowIndex];
				e.Value = string.Format("{0} {1:N2}", logItem.Exposure > 0 ? "+" : logItem.Exposure < 0 ? "-" : " ", Math.Abs(logItem.Exposure));
			}
		}

		private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// BackColor is set on the cell style before the default paint runs, so the colour
			// shows without the event handling the paint itself.
			if (e.RowIndex > -1 && e.ColumnIndex == statusColumn.Index)
			{
				var logItem = DataSource[e.RowIndex];
				e.CellStyle.BackColor = logItem.Status == ReconciliationStatus.OK ? Color.LightGreen :
				logItem.Status == ReconciliationStatus.MatchingOrder ? Color.Pink : Color.OrangeRed;
			}
		}

		private void exportButton_ExportToHtmlClicked(object sender, EventArgs e)
		{
			ExportToHtml();
		}

		private int GetRefreshLimit()
		{
			// Settings.Default.ReconciliationLogLimit is a user setting; the constant keeps any
			// larger value from reaching the controller.
			return Math.Min(Settings.Default.ReconciliationLogLimit, _maxItemsCount);
		}

		protected override void Dispose(bool disposing)
		{
			// components owns bindingSource, so disposing the container releases it too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. AutoGenerateColumns is false, so only the seven declared columns
		/// appear, and the Exposure and Status columns get their text and colour from the handlers
		/// wired here. The tbStartDate and tbEndDate text boxes made here are replaced by date
		/// pickers once the constructor runs.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReconciliationLogView));
			dataGridView = new DataGridView();
			dateTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			connectionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			symbolDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			sideDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			sizeColumn = new DataGridViewTextBoxColumn();
			statusColumn = new DataGridViewTextBoxColumn();
			exposureColumn = new DataGridViewTextBoxColumn();
			bindingSource = new BindingSource(components);
			toolStrip = new ToolStrip();
			btnRefresh = new ToolStripButton();
			toolStripLabel1 = new ToolStripLabel();
			tbStartDate = new ToolStripTextBox();
			toolStripLabel2 = new ToolStripLabel();
			tbEndDate = new ToolStripTextBox();
			toolStripLabel4 = new ToolStripLabel();
			cbConnection = new ToolStripComboBox();
			toolStripLabel3 = new ToolStripLabel();
			cbSymbol = new ToolStripComboBox();
			toolStripLabel5 = new ToolStripLabel();
			cbStatus = new ToolStripComboBox();
			exportButton = new ExportButton();
			_headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
			((System.ComponentModel.ISupportInitialize)bindingSource).BeginInit();
			toolStrip.SuspendLayout();
			SuspendLayout();
			// 
			// _headerPanel
			// 
			_headerPanel.Controls.Add(exportButton);
			_headerPanel.Controls.Add(toolStrip);
			_headerPanel.Size = new Size(828, 60);
			_headerPanel.Controls.SetChildIndex(_lbHeader, 0);
			_headerPanel.Controls.SetChildIndex(toolStrip, 0);
			_headerPanel.Controls.SetChildIndex(exportButton, 0);
			// 
			// dataGridView
			// 
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			dataGridView.AutoGenerateColumns = false;
			dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridView.Columns.AddRange(new DataGridViewColumn[] { dateTimeDataGridViewTextBoxColumn, connectionDataGridViewTextBoxColumn, symbolDataGridViewTextBoxColumn, sideDataGridViewTextBoxColumn, sizeColumn, statusColumn, exposureColumn });
			dataGridView.DataSource = bindingSource;
			dataGridView.Dock = DockStyle.Fill;
			dataGridView.Location = new Point(0, 60);
			dataGridView.Name = "dataGridView";
			dataGridView.Size = new Size(828, 415);
			dataGridView.TabIndex = 3;
			dataGridView.CellFormatting += dataGridView_CellFormatting;
			dataGridView.CellPainting += dataGridView_CellPainting;
			// 
			// dateTimeDataGridViewTextBoxColumn
			// 
			dateTimeDataGridViewTextBoxColumn.DataPropertyName = "DateTime";
			dateTimeDataGridViewTextBoxColumn.HeaderText = "DateTime";
			dateTimeDataGridViewTextBoxColumn.Name = "dateTimeDataGridViewTextBoxColumn";
			// 
			// connectionDataGridViewTextBoxColumn
			// 
			connectionDataGridViewTextBoxColumn.DataPropertyName = "Connection";
			connectionDataGridViewTextBoxColumn.HeaderText = "Connection";
			connectionDataGridViewTextBoxColumn.Name = "connectionDataGridViewTextBoxColumn";
			// 
			// symbolDataGridViewTextBoxColumn
			// 
			symbolDataGridViewTextBoxColumn.DataPropertyName = "Symbol";
			symbolDataGridViewTextBoxColumn.HeaderText = "Symbol";
			symbolDataGridViewTextBoxColumn.Name = "symbolDataGridViewTextBoxColumn";
			// 
			// sideDataGridViewTextBoxColumn
			// 
			sideDataGridViewTextBoxColumn.DataPropertyName = "Side";
			sideDataGridViewTextBoxColumn.HeaderText = "Type";
			sideDataGridViewTextBoxColumn.Name = "sideDataGridViewTextBoxColumn";
			// 
			// sizeColumn
			// 
			sizeColumn.DataPropertyName = "Size";
			dataGridViewCellStyle2.Format = "N2";
			sizeColumn.DefaultCellStyle = dataGridViewCellStyle2;
			sizeColumn.HeaderText = "Size";
			sizeColumn.Name = "sizeColumn";
			// 
			// statusColumn
			// 
			statusColumn.DataPropertyName = "Status";
			statusColumn.HeaderText = "Status";
			statusColumn.Name = "statusColumn";
			// 
			// exposureColumn
			// 
			exposureColumn.DataPropertyName = "Exposure";
			exposureColumn.HeaderText = "Exposure";
			exposureColumn.Name = "exposureColumn";
			// 
			// bindingSource
			// 
			bindingSource.DataSource = typeof(ReconciliationLogItem);
			// 
			// toolStrip
			// 
			toolStrip.Items.AddRange(new ToolStripItem[] { btnRefresh, toolStripLabel1, tbStartDate, toolStripLabel2, tbEndDate, toolStripLabel4, cbConnection, toolStripLabel3, cbSymbol, toolStripLabel5, cbStatus });
			toolStrip.Location = new Point(0, 31);
			toolStrip.Name = "toolStrip";
			toolStrip.Size = new Size(826, 25);
			toolStrip.TabIndex = 2;
			toolStrip.Text = "toolStrip1";
			// 
			// btnRefresh
			// 
			btnRefresh.Alignment = ToolStripItemAlignment.Right;
			btnRefresh.Image = Resources.refresh;
			btnRefresh.ImageTransparentColor = Color.Magenta;
			btnRefresh.Margin = new Padding(0, 1, 3, 2);
			btnRefresh.Name = "btnRefresh";
			btnRefresh.Size = new Size(66, 22);
			btnRefresh.Text = "Refresh";
			btnRefresh.Click += btnRefresh_Click;
			// 
			// toolStripLabel1
			// 
			toolStripLabel1.Name = "toolStripLabel1";
			toolStripLabel1.Size = new Size(34, 22);
			toolStripLabel1.Text = "Date:";
			// 
			// tbStartDate
			// 
			tbStartDate.Name = "tbStartDate";
			tbStartDate.Size = new Size(75, 25);
			// 
			// toolStripLabel2
			// 
			toolStripLabel2.Name = "toolStripLabel2";
			toolStripLabel2.Size = new Size(12, 22);
			toolStripLabel2.Text = "-";
			// 
			// tbEndDate
			// 
			tbEndDate.Name = "tbEndDate";
			tbEndDate.Size = new Size(75, 25);
			// 
			// toolStripLabel4
			// 
			toolStripLabel4.Name = "toolStripLabel4";
			toolStripLabel4.Size = new Size(72, 22);
			toolStripLabel4.Text = "Connection:";
			// 
			// cbConnection
			// 
			cbConnection.Name = "cbConnection";
			cbConnection.Size = new Size(100, 25);
			// 
			// toolStripLabel3
			// 
			toolStripLabel3.Name = "toolStripLabel3";
			toolStripLabel3.Size = new Size(50, 22);
			toolStripLabel3.Text = "Symbol:";
			// 
			// cbSymbol
			// 
			cbSymbol.Name = "cbSymbol";
			cbSymbol.Size = new Size(100, 25);
			// 
			// toolStripLabel5
			// 
			toolStripLabel5.Name = "toolStripLabel5";
			toolStripLabel5.Size = new Size(42, 22);
			toolStripLabel5.Text = "Status:";
			// 
			// cbStatus
			// 
			cbStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			cbStatus.Name = "cbStatus";
			cbStatus.Size = new Size(110, 25);
			// 
			// exportButton
			// 
			exportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			exportButton.ExportToHtmlVisible = true;
			exportButton.ExportToXmlVisible = false;
			exportButton.Image = (Image)resources.GetObject("exportButton.Image");
			exportButton.ImageAlign = ContentAlignment.MiddleRight;
			exportButton.Location = new Point(749, 4);
			exportButton.Name = "exportButton";
			exportButton.Size = new Size(75, 23);
			exportButton.TabIndex = 1;
			exportButton.Text = "Export to";
			exportButton.TextAlign = ContentAlignment.MiddleLeft;
			exportButton.UseVisualStyleBackColor = true;
			exportButton.ExportToHtmlClicked += exportButton_ExportToHtmlClicked;
			// 
			// ReconciliationLogView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(dataGridView);
			Name = "ReconciliationLogView";
			Size = new Size(828, 475);
			Controls.SetChildIndex(_headerPanel, 0);
			Controls.SetChildIndex(dataGridView, 0);
			_headerPanel.ResumeLayout(false);
			_headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
			((System.ComponentModel.ISupportInitialize)bindingSource).EndInit();
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			ResumeLayout(false);
		}
	}
}
