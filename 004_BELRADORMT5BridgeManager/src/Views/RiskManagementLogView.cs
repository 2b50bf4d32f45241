/*
 * Loads the risk management log through ApplicationController, filtered by the period, symbol,
 * action and rule name chosen on the toolbar, and shows it in a grid bound to the controller's
 * RiskManagementLogItems list. The constructor swaps the designer's two date text boxes for date
 * pickers and fills the action list from the enum. Each LoadData sends the filters, then rebuilds
 * the symbol and rule name lists from the server's reply and reports when the row limit cut the
 * result short. Cell formatting shows enum values by their display names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.MT5Bridge.Manager.Controls;
using BELRADOR.MT5Bridge.Manager.Forms;
using RiskManagementLogItem = BELRADOR.FreedomBridge.Common.Objects.RiskManagementLogItem;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    /// <summary>
    /// What the B-books and orders control rules did, filtered by period, symbol, action and rule
    /// name. The symbol and rule name lists come from the server with each load.
    /// </summary>
    public class RiskManagementLogView : LogViewBase
    {
        /// <summary>
        /// Upper bound on rows per load, whatever the RiskManagementLogLimit setting says.
        /// </summary>
        private const int _maxItemsCount = 4000;

        /// <summary>
        /// Created in the constructor and placed on the toolbar where tbStartDate and tbEndDate
        /// were.
        /// </summary>
        private DateTimePicker _startDateTimePicker;
        private DateTimePicker _endDateTimePicker;

        #region Controls
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private ToolStrip toolStrip;
        private ToolStripButton btnRefresh;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox tbStartDate;
        private ToolStripLabel toolStripLabel2;
        private ToolStripTextBox tbEndDate;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox cbSymbol;
        private ToolStripLabel toolStripLabel4;
        private ToolStripComboBox cbAction;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox cbRuleName;
        private DataGridViewTextBoxColumn dateTimeColumn;
        private DataGridViewTextBoxColumn itemTypeColumn;
        private DataGridViewTextBoxColumn sideColumn;
        private DataGridViewTextBoxColumn symbolColumn;
        private DataGridViewTextBoxColumn sizeColumn;
        private DataGridViewTextBoxColumn ruleNameColumn;
        private DataGridViewTextBoxColumn actionColumn;
        private DataGridViewTextBoxColumn valueColumn;
        #endregion Controls

        public RiskManagementLogView()
        {
            InitializeComponent();

            // The DateTime column is formatted with the shared log format.
            dateTimeColumn.DefaultCellStyle = new DataGridViewCellStyle() { Format = LogDateTimeFormat };

            DataGridView = dataGridView;

            // The default period is the current UTC day.
            var today = DateTime.UtcNow.Date;

            _startDateTimePicker = new AutoResizedDateTimePicker() { Value = today };
            // At 15:00 UTC the period runs from midnight of that day to midnight of the next day.
            _endDateTimePicker = new AutoResizedDateTimePicker() { Value = today.AddDays(1) };

            // Inserting the host at the text box's index and then removing the text box puts the
            // picker in its place between the period labels.
            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbStartDate), new ToolStripControlHost(_startDateTimePicker));
            toolStrip.Items.Remove(tbStartDate);

            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbEndDate), new ToolStripControlHost(_endDateTimePicker));
            toolStrip.Items.Remove(tbEndDate);

            // The first entry has no value, so choosing "All" sends no action filter.
            cbAction.Items.Add(new ComboBoxItem<RiskManagementLogActionType>() { Value = null, Description = Strings.AllString });
            foreach (RiskManagementLogActionType action in Enum.GetValues(typeof(RiskManagementLogActionType)))
            {
                cbAction.Items.Add(new ComboBoxItem<RiskManagementLogActionType>() { Value = action, Description = action.DisplayName() });
            }
            // Items are shown by their Description instead of their ToString.
            cbAction.ComboBox.DisplayMember = "Description";
            cbAction.SelectedIndex = 0;
            AutoResizeToolStripComboBox(cbAction, 75);

            // The symbol and rule name boxes can be typed into, so "All" is set as their text;
            // their lists are filled by LoadData.
            cbSymbol.Text = Strings.AllString;
            cbRuleName.Text = Strings.AllString;

            DataSource = ApplicationController.Instance.RiskManagementLogItems;
        }

        private IList<RiskManagementLogItem> DataSource
        {
            get { return (IList<RiskManagementLogItem>)BindingSource.DataSource; }
            set { BindingSource.DataSource = value; }
        }

        protected override void LoadData()
        {
            // With a setting of 10000 the limit is 4000; with 500 it stays 500.
            var limit = Math.Min(Properties.Settings.Default.RiskManagementLogLimit, _maxItemsCount);
            // The "All" entry yields null here.
            var action = ((ComboBoxItem<RiskManagementLogActionType>)cbAction.SelectedItem).Value;

            ApplicationController.Instance.LoadRiskManagementLog(limit, _startDateTimePicker.Value, _endDateTimePicker.Value,
                cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text, action,
                cbRuleName.Text == Strings.AllString ? string.Empty : cbRuleName.Text);

            // The lists are rebuilt from what the server returned, with "All" first.
            cbSymbol.Items.Clear();
            cbSymbol.Items.Add(Strings.AllString);
            cbSymbol.Items.AddRange(ApplicationController.Instance.RiskManagementLogFilterSymbolList.ToArray());

            cbRuleName.Items.Clear();
            cbRuleName.Items.Add(Strings.AllString);
            cbRuleName.Items.AddRange(ApplicationController.Instance.RiskManagementLogFilterRuleNameList.ToArray());

            AutoResizeToolStripComboBox(cbSymbol, 75);
            AutoResizeToolStripComboBox(cbRuleName, 75);

            // No message during the first load; later loads report that only the first limit rows
            // are shown.
            if (!Initializing && ApplicationController.Instance.RiskManagementLogHasMoreItems)
            {
                MessageBoxEx.Show(this, string.Format(Strings.ToManyRecordsInSelectResultMessage, limit), Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The refresh goes through the base class instead of calling LoadData directly.
            OnRefreshClick();
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Enum values are shown by their display names; the rows are 002's items, whose action
            // and item type are shown by 001's enums of the same numbers, as the Action filter lists them.
            if (e.RowIndex >= 0 && e.Value is Enum)
            {
                if (e.ColumnIndex == actionColumn.Index)
                {
                    e.Value = (RiskManagementLogActionType)(int)e.Value;
                }
                else if (e.ColumnIndex == itemTypeColumn.Index)
                {
                    e.Value = (RiskManagementLogItemType)(int)e.Value;
                }
                // Enum values in any other column, such as Side, are converted with their own
                // type.
                e.Value = ((Enum)e.Value).DisplayName();
            }
        }

        #region Auto-generated Control Handling

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tbStartDate and tbEndDate are placeholders that the constructor replaces with date
        /// pickers; the Size column shows two decimals.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle sizeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbStartDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tbEndDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.cbAction = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.cbRuleName = new System.Windows.Forms.ToolStripComboBox();
            this.dateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sideColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ruleNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.toolStrip);
            this._headerPanel.Size = new System.Drawing.Size(1000, 60);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.toolStrip, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateTimeColumn,
            this.itemTypeColumn,
            this.sideColumn,
            this.symbolColumn,
            this.sizeColumn,
            this.ruleNameColumn,
            this.actionColumn,
            this.valueColumn});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 60);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(1000, 318);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.toolStripLabel1,
            this.tbStartDate,
            this.toolStripLabel2,
            this.tbEndDate,
            this.toolStripLabel3,
            this.cbSymbol,
            this.toolStripLabel4,
            this.cbAction,
            this.toolStripLabel5,
            this.cbRuleName});
            this.toolStrip.Location = new System.Drawing.Point(0, 31);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(998, 25);
            this.toolStrip.TabIndex = 3;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefresh.Image = global::BELRADOR.MT5Bridge.Manager.Properties.Resources.refresh;
            this.btnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 22);
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel1.Text = "Period:";
            // 
            // tbStartDate
            // 
            this.tbStartDate.Name = "tbStartDate";
            this.tbStartDate.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(12, 22);
            this.toolStripLabel2.Text = "-";
            // 
            // tbEndDate
            // 
            this.tbEndDate.Name = "tbEndDate";
            this.tbEndDate.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel3.Text = "Symbol:";
            // 
            // cbSymbol
            // 
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel4.Text = "Action:";
            // 
            // cbAction
            // 
            this.cbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAction.Name = "cbAction";
            this.cbAction.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(66, 22);
            this.toolStripLabel5.Text = "Rule name:";
            // 
            // cbRuleName
            // 
            this.cbRuleName.Name = "cbRuleName";
            this.cbRuleName.Size = new System.Drawing.Size(100, 25);
            // 
            // dateTimeColumn
            // 
            this.dateTimeColumn.DataPropertyName = "DateTime";
            this.dateTimeColumn.HeaderText = "DateTime";
            this.dateTimeColumn.Name = "dateTimeColumn";
            // 
            // itemTypeColumn
            // 
            this.itemTypeColumn.DataPropertyName = "ItemType";
            this.itemTypeColumn.HeaderText = "Subsystem";
            this.itemTypeColumn.Name = "itemTypeColumn";
            // 
            // sideColumn
            // 
            this.sideColumn.DataPropertyName = "Side";
            this.sideColumn.HeaderText = "Type";
            this.sideColumn.Name = "sideColumn";
            // 
            // symbolColumn
            // 
            this.symbolColumn.DataPropertyName = "Symbol";
            this.symbolColumn.HeaderText = "Symbol";
            this.symbolColumn.Name = "symbolColumn";
            // 
            // sizeColumn
            // 
            this.sizeColumn.DataPropertyName = "Size";
            sizeCellStyle.Format = "N2";
            this.sizeColumn.DefaultCellStyle = sizeCellStyle;
            this.sizeColumn.HeaderText = "Size";
            this.sizeColumn.Name = "sizeColumn";
            // 
            // ruleNameColumn
            // 
            this.ruleNameColumn.DataPropertyName = "RuleName";
            this.ruleNameColumn.HeaderText = "Rule name";
            this.ruleNameColumn.Name = "ruleNameColumn";
            // 
            // actionColumn
            // 
            this.actionColumn.DataPropertyName = "Action";
            this.actionColumn.HeaderText = "Action";
            this.actionColumn.Name = "actionColumn";
            // 
            // valueColumn
            // 
            this.valueColumn.DataPropertyName = "Value";
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            // 
            // RiskManagementLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "RiskManagementLogView";
            this.Size = new System.Drawing.Size(1000, 378);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Auto-generated Control Handling
    }
}
