/*
 * Shows risk management log entries in a read-only grid, filtered by a date range, symbol, action
 * and rule name chosen on a tool strip. The constructor puts date pickers in place of the
 * designer's text boxes, fills the action combo and binds the grid to the controller's shared list
 * of log items. LoadData reads the filters, has the controller reload that list, rebuilds the
 * symbol and rule-name choices, and records the applied filters. GetHtmlReport prints those
 * recorded filters above a table of the same list. RefreshData runs the base refresh and then
 * warns when the controller reports more items than the limit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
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

namespace BELRADOR.FreedomBridge.Manager.Views
{

	public class RiskManagementLogView : ManagerViewBase
	{

		/// <summary>
		/// Created in the constructor and put on the tool strip in place of tbStartDate and
		/// tbEndDate; LoadData reads their values as the filter period.
		/// </summary>
		private DateTimePicker _startDateTimePicker;
		private DateTimePicker _endDateTimePicker;

		public RiskManagementLogView()
		{
			this.InitializeComponent();
			// Set after InitializeComponent because that method creates the column.
			this.dateTimeDataGridViewTextBoxColumn.DefaultCellStyle = new DataGridViewCellStyle { Format = LogDateTimeFormat };

			base.DataGridView = this.dataGridView;
			base.BindingSource = this.bindingSource;

			// The variable first holds the current UTC time, then the next day's midnight. For
			// example, 15:30 UTC on some day gives a start of that day's 00:00 and an end of the
			// next day's 00:00.
			var tomorrow = DateTime.UtcNow;
			var today = tomorrow.Date;
			tomorrow = today.Date.AddDays(1);

			_startDateTimePicker = new AutoResizedDateTimePicker() { Value = today };
			_endDateTimePicker = new AutoResizedDateTimePicker() { Value = tomorrow };

			// The index is looked up before the text box is removed, so the picker takes the text
			// box's slot between the labels.
			this.toolStrip.Items.Insert(this.toolStrip.Items.IndexOf(this.tbStartDate), new ToolStripControlHost(_startDateTimePicker));
			this.toolStrip.Items.Remove(this.tbStartDate);

			this.toolStrip.Items.Insert(this.toolStrip.Items.IndexOf(this.tbEndDate), new ToolStripControlHost(_endDateTimePicker));
			this.toolStrip.Items.Remove(this.tbEndDate);

			var actionList = new List<ComboBoxItem<RiskManagementLogActionType>>();
			// The "All" entry has a null Value, so selecting it makes SelectedValue null and
			// LoadData passes a null action to the controller.
			actionList.Add(new ComboBoxItem<RiskManagementLogActionType>() { Value = null, Description = Strings.AllString });
			foreach (RiskManagementLogActionType action in typeof(RiskManagementLogActionType).GetEnumValues())
			{
				actionList.Add(new ComboBoxItem<RiskManagementLogActionType>() { Value = action, Description = action.DisplayName() });
			}

			cbAction.ComboBox.ValueMember = "Value";
			cbAction.ComboBox.DisplayMember = "Description";
			cbAction.ComboBox.DataSource = actionList;

			AutoResizeToolStripComboBox(cbAction, 75);

			// Setting this property also resets the bindings, so the grid shows the controller's
			// list from the start.
			this.DataSource = ApplicationController.Instance.RiskManagementLogItems;

			// Starting with "All" makes the first LoadData send empty symbol and rule-name
			// filters.
			cbSymbol.Text = Strings.AllString;
			cbRuleName.Text = Strings.AllString;
		}

		/// <summary>
		/// The cell formatting handler indexes this list by grid row, so rows must match list
		/// order.
		/// </summary>
		private IList<RiskManagementLogItem> DataSource
		{
			get { return (IList<RiskManagementLogItem>)bindingSource.DataSource; }
			set
			{
				bindingSource.DataSource = value;
				// The false argument resets only the list values, not the schema.
				bindingSource.ResetBindings(false);
			}
		}

		protected override bool AutoresizeOnRowsAdded
		{
			get
			{
				return false;
			}
		}

		protected override bool AutoresizeOnRowsDeleted
		{
			get
			{
				return false;
			}
		}

		public override void LoadData()
		{
			var refreshLimit = GetRefreshLimit();
			var startDateTime = (DateTime?)_startDateTimePicker.Value;
			var endDateTime = (DateTime?)_endDateTimePicker.Value;
			// The "All" text is mapped to an empty string; any other typed or picked text is
			// passed as is.
			var symbol = cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text;
			var action = (RiskManagementLogActionType?)cbAction.ComboBox.SelectedValue;
			var ruleName = cbRuleName.Text == Strings.AllString ? string.Empty : cbRuleName.Text;

			ApplicationController.Instance.LoadRiskManagementLog(refreshLimit, startDateTime, endDateTime, symbol, action, ruleName);

			this.cbSymbol.Items.Clear();
			this.cbSymbol.Items.AddRange(ApplicationController.Instance.RiskManagementLogFilterSymbolList.ToArray());
			this.cbRuleName.Items.Clear();
			this.cbRuleName.Items.AddRange(ApplicationController.Instance.RiskManagementLogFilterRuleNameList.ToArray());

			// "All" is inserted after AddRange so it stays first in each list.
			this.cbSymbol.Items.Insert(0, Strings.AllString);
			this.cbRuleName.Items.Insert(0, Strings.AllString);

			AutoResizeToolStripComboBox(cbRuleName, 75);
			AutoResizeToolStripComboBox(cbSymbol, 75);

			// Captured after the load so the HTML report describes the filters behind the loaded
			// items, not later unapplied edits.
			this._appliedStartDateTime = _startDateTimePicker.Value;
			this._appliedEndDateTime = _endDateTimePicker.Value;
			this._appliedSymbol = cbSymbol.Text;
			this._appliedAction = (RiskManagementLogActionType?)cbAction.ComboBox.SelectedValue;
			this._appliedRuleName = cbRuleName.Text;

			base.LoadData();
		}

		public override void RefreshData()
		{
			try
			{
				base.RefreshData();
				// Checked after the base refresh so the flag reflects the load that just ran.
				if (ApplicationController.Instance.RiskManagementLogHasMoreItems)
				{
					var refreshLimit = GetRefreshLimit();
					MessageBoxEx.Show(this, string.Format(Strings.ToManyRecordsInSelectResultMessage, refreshLimit), this.Header, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				// Any failure from the refresh or the message box is passed to HandleException
				// with the "Refresh" label.
				HandleException(ex, "Refresh");
			}
		}


		protected override string GetHtmlReportFileName()
		{
			// The timestamp comes from the current UTC time, so repeated exports get different
			// names.
			return string.Format("FreedomBridge_RiskManagementLog_{0}.html", DateTime.UtcNow.ToString("yyyMMddThhmmss"));
		}

		protected override string GetHtmlReport()
		{
			var sb = new StringBuilder();

			sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
			sb.AppendLine("<html xmlns='http://www.w3.org/1999/xhtml'>");
			sb.AppendLine("<head><title>FreedomBridge Risk Management Log</title><meta content='text/html; charset=utf-8' http-equiv='Content-Type'/></head>");
			sb.AppendLine("<body>");
			sb.AppendLine("<p align='center' style='font-family:Verdana; font-size:20px'>Risk Management Log</p>");

			// Before the first LoadData both values are DateTime.MinValue.
			sb.AppendFormat("<p>Period: {0} - {1}</p>", _appliedStartDateTime.ToString(), _appliedEndDateTime.ToString());
			// The symbol line is written only when a real symbol filter was applied, not when it
			// is empty or "All".
			if (!string.IsNullOrWhiteSpace(this._appliedSymbol) && this._appliedSymbol != Strings.AllString)
			{
				sb.AppendFormat("<p>Symbol: {0}</p>", this._appliedSymbol);
			}
			if (this._appliedAction.HasValue)
			{
				sb.AppendFormat("<p>Action: {0}</p>", this._appliedAction);
			}
			if (!string.IsNullOrWhiteSpace(this._appliedRuleName) && this._appliedRuleName != Strings.AllString)
			{
				// Only the rule name has its angle brackets escaped before it is written into the
				// HTML.
				sb.AppendFormat("<p>Rule name: {0}</p>", this._appliedRuleName.Replace(">", "&gt;").Replace("<", "&lt;"));
			}

			sb.AppendLine("<table width='100%' border='1' bordercolor='black' cellspacing='0' cellpadding='4' style='font-family:Verdana; font-size:11px'>");
			sb.AppendLine("<tr style='background-color:lightgray;font-weight:bold'>");
			sb.AppendLine("<td>DateTime</td>");
			sb.AppendLine("<td>Subsystem</td>");
			sb.AppendLine("<td>Type</td>");
			sb.AppendLine("<td>Symbol</td>");
			sb.AppendLine("<td>Size</td>");
			sb.AppendLine("<td>Rule name</td>");
			sb.AppendLine("<td>Action</td>");
			sb.AppendLine("<td>Value</td>");
			sb.AppendLine("</tr>");

			// Reads the same controller list the grid is bound to, so the export matches the
			// loaded rows.
			foreach (RiskManagementLogItem item in ApplicationController.Instance.RiskManagementLogItems)
			{
				sb.AppendLine("<tr>");
				sb.AppendFormat("<td>{0}</td>", item.DateTime);
				sb.AppendFormat("<td>{0}</td>", item.ItemType.DisplayName());
				sb.AppendFormat("<td>{0}</td>", item.Side);
				sb.AppendFormat("<td>{0}</td>", item.Symbol);
				sb.AppendFormat("<td>{0}</td>", item.Size.ToString("N2"));
				sb.AppendFormat("<td>{0}</td>", item.RuleName);
				sb.AppendFormat("<td>{0}</td>", item.Action.DisplayName());
				// Order values get two decimals, e.g. 1234.5 gives "1,234.50" under an en-US
				// culture; other item types use the default format.
				sb.AppendFormat("<td>{0}</td>", item.Value.ToString(item.ItemType == RiskManagementLogItemType.Order ? "N2" : ""));
				sb.AppendLine("</tr>");
			}

			sb.AppendLine("</table>");
			sb.AppendLine("</body>");
			sb.AppendLine("</html>");

			return sb.ToString();
		}

		/// <summary>
		/// Every edit-related toolbar action returns false, which keeps the log read-only.
		/// </summary>
		public override bool IsAddEnabled
		{
			get { return false; }
		}

		public override bool IsEditEnabled
		{
			get { return false; }
		}

		public override bool IsDeleteEnabled
		{
			get { return false; }
		}

		public override bool IsCopyEnabled
		{
			get { return false; }
		}

		public override bool IsEnabledEnabled
		{
			get { return false; }
		}

		public override bool IsEnabledChecked
		{
			get { return false; }
		}

		public override void DeleteSelected()
		{
		}

		/// <summary>
		/// Upper bound for the refresh limit, whatever the user setting is.
		/// </summary>
		const int _maxItemsCount = 4000;
		const int _maxExportLines = 4000;

		/// <summary>
		/// Filters in effect at the last LoadData; only GetHtmlReport reads them.
		/// </summary>
		private string _appliedSymbol = string.Empty;
		private DateTime _appliedStartDateTime = DateTime.MinValue;
		private DateTime _appliedEndDateTime = DateTime.MinValue;
		private RiskManagementLogActionType? _appliedAction = null;
		private string _appliedRuleName = string.Empty;

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			RefreshData();
		}

		private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// The header row has index -1 and is skipped because it has no list item.
			if (e.RowIndex >= 0)
			{
				var riskManagementLogItem = DataSource[e.RowIndex];
				// This column has no DataPropertyName, so its text comes from the row's item
				// instead of the binding.
				if (e.ColumnIndex == this.actionColumn.Index)
				{
					e.Value = riskManagementLogItem.Action.DisplayName();
				}
				// The type test skips cells whose value is not yet the enum, such as null values.
				if (e.ColumnIndex == this.itemTypeColumn.Index && e.Value is RiskManagementLogItemType)
				{
					e.Value = ((RiskManagementLogItemType)e.Value).DisplayName();
				}
				if (e.ColumnIndex == this.valueColumn.Index)
				{
					// The format is chosen per row because orders and other item types share this
					// column.
					e.CellStyle.Format = riskManagementLogItem.ItemType == RiskManagementLogItemType.Order ? "N2" : "";
				}
			}
		}

		private void exportButton_ExportToHtmlClicked(object sender, EventArgs e)
		{
			ExportToHtml();
		}

		private int GetRefreshLimit()
		{
			// A setting of 10000 gives 4000; a setting of 500 gives 500.
			return Math.Min(Settings.Default.RiskManagementLogLimit, _maxItemsCount);
		}

		private IContainer components;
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
		private ToolStripComboBox cbRuleName;
		private ToolStripLabel toolStripLabel5;
		private ToolStripComboBox cbAction;
		private ExportButton exportButton;
		private DataGridViewTextBoxColumn dateTimeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn itemTypeColumn;
		private DataGridViewTextBoxColumn sideDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn symbolDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn sizeDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn ruleNameDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn actionColumn;
		private DataGridViewTextBoxColumn valueColumn;

		protected override void Dispose(bool disposing)
		{
			// Disposes the container that owns the binding source before the base cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; the tbStartDate and tbEndDate boxes made here are replaced by date
		/// pickers in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle sizeCellStyle = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RiskManagementLogView));
			this.dataGridView = new DataGridView();
			this.dateTimeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.itemTypeColumn = new DataGridViewTextBoxColumn();
			this.sideDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.symbolDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.sizeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.ruleNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
			this.actionColumn = new DataGridViewTextBoxColumn();
			this.valueColumn = new DataGridViewTextBoxColumn();
			this.bindingSource = new BindingSource(this.components);
			this.toolStrip = new ToolStrip();
			this.btnRefresh = new ToolStripButton();
			this.toolStripLabel1 = new ToolStripLabel();
			this.tbStartDate = new ToolStripTextBox();
			this.toolStripLabel2 = new ToolStripLabel();
			this.tbEndDate = new ToolStripTextBox();
			this.toolStripLabel3 = new ToolStripLabel();
			this.cbSymbol = new ToolStripComboBox();
			this.toolStripLabel5 = new ToolStripLabel();
			this.cbAction = new ToolStripComboBox();
			this.toolStripLabel4 = new ToolStripLabel();
			this.cbRuleName = new ToolStripComboBox();
			this.exportButton = new ExportButton();
			this._headerPanel.SuspendLayout();
			((ISupportInitialize)(this.dataGridView)).BeginInit();
			((ISupportInitialize)(this.bindingSource)).BeginInit();
			this.toolStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// _headerPanel
			// 
			this._headerPanel.Controls.Add(this.exportButton);
			this._headerPanel.Controls.Add(this.toolStrip);
			this._headerPanel.Size = new Size(819, 60);
			this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
			this._headerPanel.Controls.SetChildIndex(this.toolStrip, 0);
			this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
			// 
			// dataGridView
			// 
			alternatingRowsStyle.BackColor = SystemColors.Control;
			this.dataGridView.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
			this.dataGridView.AutoGenerateColumns = false;
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
				this.dateTimeDataGridViewTextBoxColumn,
				this.itemTypeColumn,
				this.sideDataGridViewTextBoxColumn,
				this.symbolDataGridViewTextBoxColumn,
				this.sizeDataGridViewTextBoxColumn,
				this.ruleNameDataGridViewTextBoxColumn,
				this.actionColumn,
				this.valueColumn});
			this.dataGridView.DataSource = this.bindingSource;
			this.dataGridView.Dock = DockStyle.Fill;
			this.dataGridView.Location = new Point(0, 60);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.Size = new Size(819, 301);
			this.dataGridView.TabIndex = 3;
			this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
			// 
			// dateTimeDataGridViewTextBoxColumn
			// 
			this.dateTimeDataGridViewTextBoxColumn.DataPropertyName = "DateTime";
			this.dateTimeDataGridViewTextBoxColumn.HeaderText = "DateTime";
			this.dateTimeDataGridViewTextBoxColumn.Name = "dateTimeDataGridViewTextBoxColumn";
			// 
			// itemTypeColumn
			// 
			this.itemTypeColumn.DataPropertyName = "ItemType";
			this.itemTypeColumn.HeaderText = "Subsystem";
			this.itemTypeColumn.Name = "itemTypeColumn";
			// 
			// sideDataGridViewTextBoxColumn
			// 
			this.sideDataGridViewTextBoxColumn.DataPropertyName = "Side";
			this.sideDataGridViewTextBoxColumn.HeaderText = "Type";
			this.sideDataGridViewTextBoxColumn.Name = "sideDataGridViewTextBoxColumn";
			// 
			// symbolDataGridViewTextBoxColumn
			// 
			this.symbolDataGridViewTextBoxColumn.DataPropertyName = "Symbol";
			this.symbolDataGridViewTextBoxColumn.HeaderText = "Symbol";
			this.symbolDataGridViewTextBoxColumn.Name = "symbolDataGridViewTextBoxColumn";
			// 
			// sizeDataGridViewTextBoxColumn
			// 
			this.sizeDataGridViewTextBoxColumn.DataPropertyName = "Size";
			sizeCellStyle.Format = "N2";
			sizeCellStyle.NullValue = null;
			this.sizeDataGridViewTextBoxColumn.DefaultCellStyle = sizeCellStyle;
			this.sizeDataGridViewTextBoxColumn.HeaderText = "Size";
			this.sizeDataGridViewTextBoxColumn.Name = "sizeDataGridViewTextBoxColumn";
			// 
			// ruleNameDataGridViewTextBoxColumn
			// 
			this.ruleNameDataGridViewTextBoxColumn.DataPropertyName = "RuleName";
			this.ruleNameDataGridViewTextBoxColumn.HeaderText = "Rule name";
			this.ruleNameDataGridViewTextBoxColumn.Name = "ruleNameDataGridViewTextBoxColumn";
			// 
			// actionColumn
			// 
			this.actionColumn.HeaderText = "Action";
			this.actionColumn.Name = "actionColumn";
			// 
			// valueColumn
			// 
			this.valueColumn.DataPropertyName = "Value";
			this.valueColumn.HeaderText = "Value";
			this.valueColumn.Name = "valueColumn";
			// 
			// bindingSource
			// 
			this.bindingSource.DataSource = typeof(RiskManagementLogItem);
			// 
			// toolStrip
			// 
			this.toolStrip.Items.AddRange(new ToolStripItem[] {
				this.btnRefresh,
				this.toolStripLabel1,
				this.tbStartDate,
				this.toolStripLabel2,
				this.tbEndDate,
				this.toolStripLabel3,
				this.cbSymbol,
				this.toolStripLabel5,
				this.cbAction,
				this.toolStripLabel4,
				this.cbRuleName});
			this.toolStrip.Location = new Point(0, 31);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new Size(817, 25);
			this.toolStrip.TabIndex = 2;
			this.toolStrip.Text = "toolStrip1";
			// 
			// btnRefresh
			// 
			this.btnRefresh.Alignment = ToolStripItemAlignment.Right;
			this.btnRefresh.Image = Resources.refresh;
			this.btnRefresh.ImageTransparentColor = Color.Magenta;
			this.btnRefresh.Margin = new Padding(0, 1, 3, 2);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new Size(66, 22);
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new Size(34, 22);
			this.toolStripLabel1.Text = "Date:";
			// 
			// tbStartDate
			// 
			this.tbStartDate.Name = "tbStartDate";
			this.tbStartDate.Size = new Size(75, 25);
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new Size(12, 22);
			this.toolStripLabel2.Text = "-";
			// 
			// tbEndDate
			// 
			this.tbEndDate.Name = "tbEndDate";
			this.tbEndDate.Size = new Size(75, 25);
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new Size(50, 22);
			this.toolStripLabel3.Text = "Symbol:";
			// 
			// cbSymbol
			// 
			this.cbSymbol.Name = "cbSymbol";
			this.cbSymbol.Size = new Size(100, 25);
			// 
			// toolStripLabel5
			// 
			this.toolStripLabel5.Name = "toolStripLabel5";
			this.toolStripLabel5.Size = new Size(45, 22);
			this.toolStripLabel5.Text = "Action:";
			// 
			// cbAction
			// 
			this.cbAction.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbAction.Name = "cbAction";
			this.cbAction.Size = new Size(100, 25);
			// 
			// toolStripLabel4
			// 
			this.toolStripLabel4.Name = "toolStripLabel4";
			this.toolStripLabel4.Size = new Size(66, 22);
			this.toolStripLabel4.Text = "Rule name:";
			// 
			// cbRuleName
			// 
			this.cbRuleName.Name = "cbRuleName";
			this.cbRuleName.Size = new Size(100, 25);
			// 
			// exportButton
			// 
			this.exportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.exportButton.ExportToHtmlVisible = true;
			this.exportButton.ExportToXmlVisible = false;
			this.exportButton.Image = (Image)resources.GetObject("exportButton.Image");
			this.exportButton.ImageAlign = ContentAlignment.MiddleRight;
			this.exportButton.Location = new Point(739, 4);
			this.exportButton.Name = "exportButton";
			this.exportButton.Size = new Size(75, 23);
			this.exportButton.TabIndex = 1;
			this.exportButton.Text = "Export to";
			this.exportButton.TextAlign = ContentAlignment.MiddleLeft;
			this.exportButton.UseVisualStyleBackColor = true;
			this.exportButton.ExportToHtmlClicked += new EventHandler(this.exportButton_ExportToHtmlClicked);
			// 
			// RiskManagementLogView
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.dataGridView);
			this.Name = "RiskManagementLogView";
			this.Size = new Size(819, 361);
			this.Controls.SetChildIndex(this._headerPanel, 0);
			this.Controls.SetChildIndex(this.dataGridView, 0);
			this._headerPanel.ResumeLayout(false);
			this._headerPanel.PerformLayout();
			((ISupportInitialize)(this.dataGridView)).EndInit();
			((ISupportInitialize)(this.bindingSource)).EndInit();
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
