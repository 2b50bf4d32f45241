/*
 * Shows the gateway's logged FIX messages in a grid bound to
 * ApplicationController.Instance.FixLogItems. The constructor swaps the designer's two placeholder
 * text boxes for date pickers that default to the current UTC day, then binds the list. The
 * LoadData override sends the toolbar filters and a capped row limit to the controller. It then
 * rebuilds the connection drop-down and warns when the controller reports more rows than the limit
 * allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.MT5Bridge.Manager.Controls;
using FixLogItem = BELRADOR.FreedomBridge.Common.Objects.FixLogItem;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    /// <summary>
    /// The FIX messages the gateway logged, filtered by period, connection, message text and
    /// whether logged exceptions are included.
    /// </summary>
    public class FixLogView : LogViewBase
    {
        /// <summary>
        /// Upper bound on rows per load, whatever the FixLogLimit setting says.
        /// </summary>
        private const int _maxItemsCount = 4000;

        /// <summary>
        /// These replace tbStartDate and tbEndDate in the tool strip, and their Value is what
        /// LoadData sends as the period bounds.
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
        private ToolStripComboBox cbConnection;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox tbMessage;
        private ToolStripButton btnIncludeExceptions;
        private DataGridViewTextBoxColumn dateTimeColumn;
        private DataGridViewTextBoxColumn connectionColumn;
        private DataGridViewTextBoxColumn messageColumn;
        #endregion Controls

        public FixLogView()
        {
            InitializeComponent();

            // The DateTime column is displayed with the base view's LogDateTimeFormat.
            dateTimeColumn.DefaultCellStyle = new DataGridViewCellStyle() { Format = LogDateTimeFormat };

            DataGridView = dataGridView;

            // The default period is the current UTC day.
            var today = DateTime.UtcNow.Date;

            _startDateTimePicker = new AutoResizedDateTimePicker() { Value = today };
            // The end is the next midnight, so today 00:00 to tomorrow 00:00 covers the whole UTC
            // day.
            _endDateTimePicker = new AutoResizedDateTimePicker() { Value = today.AddDays(1) };

            // Each picker is inserted at its placeholder's index before the placeholder is
            // removed, so it takes the same place between the labels.
            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbStartDate), new ToolStripControlHost(_startDateTimePicker));
            toolStrip.Items.Remove(tbStartDate);

            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbEndDate), new ToolStripControlHost(_endDateTimePicker));
            toolStrip.Items.Remove(tbEndDate);

            // The first load starts from the All entry, so it is not filtered by connection.
            cbConnection.Text = Strings.AllString;

            // The grid is bound to the controller's FixLogItems list itself, not to a local copy.
            DataSource = ApplicationController.Instance.FixLogItems;
        }

        private IList<FixLogItem> DataSource
        {
            get { return (IList<FixLogItem>)BindingSource.DataSource; }
            set { BindingSource.DataSource = value; }
        }

        protected override void LoadData()
        {
            // With FixLogLimit 10000 the load asks for 4000 rows; with 500 it asks for 500.
            var limit = Math.Min(Properties.Settings.Default.FixLogLimit, _maxItemsCount);

            // The All entry is sent as an empty connection name.
            ApplicationController.Instance.LoadFixLog(limit, cbConnection.Text == Strings.AllString ? string.Empty : cbConnection.Text,
                _startDateTimePicker.Value, _endDateTimePicker.Value, tbMessage.Text, btnIncludeExceptions.Checked);

            // The connection list is rebuilt from the connections the controller holds, with
            // "All" first.
            cbConnection.Items.Clear();
            cbConnection.Items.Add(Strings.AllString);
            cbConnection.Items.AddRange(ApplicationController.Instance.Connections.Select(c => c.Name).ToArray());
            AutoResizeToolStripComboBox(cbConnection, 75);

            // The notice is skipped while Initializing is set, and it reports the limit that was
            // actually used.
            if (!Initializing && ApplicationController.Instance.FixLogHasMoreItems)
            {
                MessageBoxEx.Show(this, string.Format(Strings.ToManyRecordsInSelectResultMessage, limit), Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            OnRefreshClick();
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

        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbStartDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.tbEndDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cbConnection = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tbMessage = new System.Windows.Forms.ToolStripTextBox();
            this.btnIncludeExceptions = new System.Windows.Forms.ToolStripButton();
            this.dateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.connectionColumn,
            this.messageColumn});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 60);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(1000, 318);
            this.dataGridView.TabIndex = 3;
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
            this.cbConnection,
            this.toolStripLabel4,
            this.tbMessage,
            this.btnIncludeExceptions});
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
            this.toolStripLabel3.Size = new System.Drawing.Size(72, 22);
            this.toolStripLabel3.Text = "Connection:";
            // 
            // cbConnection
            // 
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Size = new System.Drawing.Size(100, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(56, 22);
            this.toolStripLabel4.Text = "Message:";
            // 
            // tbMessage
            // 
            this.tbMessage.TextBox.MinimumSize = new System.Drawing.Size(120, 0);
            this.tbMessage.Name = "tbMessage";
            this.tbMessage.Size = new System.Drawing.Size(120, 25);
            // 
            // btnIncludeExceptions
            // 
            this.btnIncludeExceptions.CheckOnClick = true;
            this.btnIncludeExceptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnIncludeExceptions.Name = "btnIncludeExceptions";
            this.btnIncludeExceptions.Size = new System.Drawing.Size(112, 22);
            this.btnIncludeExceptions.Text = "Include exceptions";
            // 
            // dateTimeColumn
            // 
            this.dateTimeColumn.DataPropertyName = "DateTime";
            this.dateTimeColumn.HeaderText = "DateTime";
            this.dateTimeColumn.Name = "dateTimeColumn";
            // 
            // connectionColumn
            // 
            this.connectionColumn.DataPropertyName = "Connection";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            // 
            // messageColumn
            // 
            this.messageColumn.DataPropertyName = "Message";
            this.messageColumn.HeaderText = "Message";
            this.messageColumn.Name = "messageColumn";
            // 
            // FixLogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "FixLogView";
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
