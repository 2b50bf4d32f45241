/*
 * Shows trade history in a grid with a toolbar of period, ticket, symbol and connection filters,
 * and exports the loaded rows as an HTML report. LoadData reads the filters and asks
 * ApplicationController to reload its TradeHistoryItems list. It then rebuilds the symbol and
 * connection drop-downs from the controller's filter lists and stores the filters it used in the
 * applied fields. The grid is bound to that same controller list, and GetHtmlReport reads both the
 * list and the applied fields. As a result, the exported report describes the last load rather
 * than whatever the toolbar currently shows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Controls;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class TradeHistoryView : LogViewBase
    {
        /// <summary>
        /// Upper bound on rows requested per load; GetRefreshLimit caps the user setting with it.
        /// </summary>
        private const int _maxItemsCount = 4000;
        /// <summary>
        /// The applied fields hold the filters of the last successful LoadData, so the HTML report
        /// heading matches the rows it lists even if the toolbar was edited afterwards.
        /// </summary>
        private string _appliedConnection = string.Empty;
        private string _appliedSymbol = string.Empty;
        private DateTime _appliedStartDateTime = DateTime.MinValue;
        private DateTime _appliedEndDateTime = DateTime.MinValue;
        private ulong? _appliedTicket = null;

        #region Controls
        /// <summary>
        /// The date pickers are created in code rather than by the designer; the constructor swaps
        /// them into the tool strip in place of the designer's tbStartDate and tbEndDate text
        /// boxes.
        /// </summary>
        private DateTimePicker _startDateTimePicker;
        private DateTimePicker _endDateTimePicker;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private ExportButton exportButton;
        private ToolStrip toolStrip;
        private ToolStripButton btnRefresh;
        private ToolStripLabel toolStripLabel1;
        private ToolStripTextBox tbTicket;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox cbConnection;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox tbStartDate;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox tbEndDate;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox cbSymbol;
        private DataGridViewTextBoxColumn dateTimeColumn;
        private DataGridViewTextBoxColumn ticketColumn;
        private DataGridViewTextBoxColumn symbolColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn sizeColumn;
        private DataGridViewTextBoxColumn priceColumn;
        private DataGridViewTextBoxColumn executionTimeColumn;
        private DataGridViewCheckBoxColumn reverseColumn;
        private DataGridViewTextBoxColumn multiplierColumn;
        private DataGridViewTextBoxColumn lpTypeColumn;
        private DataGridViewTextBoxColumn lpSizeColumn;
        private DataGridViewTextBoxColumn lpPriceColumn;
        private DataGridViewTextBoxColumn lpExecutionTimeColumn;
        private DataGridViewTextBoxColumn connectionColumn;
        private DataGridViewTextBoxColumn clOrdIdColumn;
        #endregion Controls

        public TradeHistoryView()
        {
            InitializeComponent();

            // The grid's date format comes from the base class's LogDateTimeFormat, so it is set
            // here instead of in InitializeComponent.
            dateTimeColumn.DefaultCellStyle = new DataGridViewCellStyle() { Format = LogDateTimeFormat };

            // Hands the grid to the base class, which needs it before data is bound.
            DataGridView = dataGridView;

            // The default period is the current UTC day, from midnight to the next midnight.
            var today = DateTime.UtcNow.Date;
            var tomorrow = today.Date.AddDays(1);

            _startDateTimePicker = new AutoResizedDateTimePicker() { Value = today };
            _endDateTimePicker = new AutoResizedDateTimePicker() { Value = tomorrow };

            // Each placeholder text box is replaced by inserting the hosted picker at the
            // placeholder's index and then removing the placeholder, so the picker keeps the same
            // position between its labels.
            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbStartDate), new ToolStripControlHost(_startDateTimePicker));
            toolStrip.Items.Remove(tbStartDate);

            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbEndDate), new ToolStripControlHost(_endDateTimePicker));
            toolStrip.Items.Remove(tbEndDate);

            cbConnection.Text = Strings.AllString;
            cbSymbol.Text = Strings.AllString;

            // Binds the grid to the controller's shared list; later loads refill that list instead
            // of assigning a new data source.
            DataSource = ApplicationController.Instance.TradeHistoryItems;
        }

        #region Properties

        /// <summary>
        /// Casts the binding source's data back to the item list; it throws if anything other than
        /// an IList of TradeHistoryItem is assigned.
        /// </summary>
        private IList<TradeHistoryItem> DataSource
        {
            get { return (IList<TradeHistoryItem>)this.BindingSource.DataSource; }
            set { this.BindingSource.DataSource = value; }
        }

        #endregion Properties

        protected override void LoadData()
        {
            var bbooksString = Strings.BBooksString;

            ulong? ticket;
            try
            {
                // Blank text means no ticket filter. The KeyPress handler blocks typed non-digits,
                // but a value larger than ulong's maximum of 18446744073709551615 still makes
                // Parse throw. The catch below reports that, focuses the box and abandons the load
                // without touching the applied filters.
                ticket = string.IsNullOrWhiteSpace(tbTicket.Text) ? (ulong?)null : ulong.Parse(tbTicket.Text);
            }
            catch (Exception)
            {
                MessageBoxEx.Show(this, Strings.InvalidTicketFilterValue, Strings.RefreshTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbTicket.Focus();

                return;
            }

            DateTime? startDateTime = _startDateTimePicker.Value;
            DateTime? endDateTime = _endDateTimePicker.Value;

            // For example, a setting of 10000 gives 4000, and a setting of 500 gives 500.
            var limit = GetRefreshLimit();

            var isBBook = cbConnection.Text == bbooksString;

            // The connection argument resolves in three ways: with the B-book entry selected, it
            // is empty and the B-book flag is true; with the All entry, it is empty and the flag
            // is false; otherwise it is the selected text and the flag is false.
            ApplicationController.Instance.LoadTradeHistory(limit, ticket, isBBook ? String.Empty : cbConnection.Text == Strings.AllString ? string.Empty : cbConnection.Text, startDateTime, endDateTime, cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text, isBBook);

            // The drop-downs are rebuilt after each load from the controller's filter lists. The
            // B-book entry is inserted at index 0 first, then All is inserted at index 0, so the
            // final order is All, B-book, then the connections.
            cbConnection.Items.Clear();
            cbConnection.Items.AddRange(ApplicationController.Instance.TradeHistoryFilterConnectionList.ToArray());
            cbConnection.Items.Insert(0, bbooksString);

            cbSymbol.Items.Clear();
            cbSymbol.Items.AddRange(ApplicationController.Instance.TradeHistoryFilterSymbolList.ToArray());

            cbConnection.Items.Insert(0, Strings.AllString);
            cbSymbol.Items.Insert(0, Strings.AllString);

            AutoResizeToolStripComboBox(cbConnection, 75);
            AutoResizeToolStripComboBox(cbSymbol, 75);

            _appliedStartDateTime = _startDateTimePicker.Value;
            _appliedEndDateTime = _endDateTimePicker.Value;
            _appliedConnection = cbConnection.Text;
            _appliedSymbol = cbSymbol.Text;
            _appliedTicket = ticket;

            // The "too many records" notice is suppressed while the base class reports
            // Initializing, so the first automatic load does not pop up a message.
            if (!Initializing && ApplicationController.Instance.TradeHistoryHasMoreItems)
            {
                MessageBoxEx.Show(this, string.Format(Strings.ToManyRecordsInSelectResultMessage, limit), Strings.TradeHistoryTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override string GetHtmlReportFileName()
        {
            return string.Format("FixGateway_TradeHistory_{0}.html", DateTime.UtcNow.ToString("yyyMMddThhmmss"));
        }

        protected override string GetHtmlReport()
        {
            var html = new StringBuilder();
            html.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            html.AppendLine("<html xmlns='http://www.w3.org/1999/xhtml'>");
            html.AppendLine("<head><title>FixGateway Trade History</title><meta content='text/html; charset=utf-8' http-equiv='Content-Type'/></head>");
            html.AppendLine("<body>");

            html.AppendLine("<p align='center' style='font-family:Verdana; font-size:20px'>Trade History</p>");
            // The period, connection, symbol and ticket shown in the heading come from the applied
            // fields, not from the live toolbar controls.
            html.AppendFormat("<p>Period: {0} - {1}</p>", _appliedStartDateTime.ToString(LogDateTimeFormat), _appliedEndDateTime.ToString(LogDateTimeFormat));

            if (!string.IsNullOrWhiteSpace(_appliedConnection) && _appliedConnection != Strings.AllString)
            {
                // Angle brackets in the connection name are escaped so they are not read as HTML
                // tags.
                html.AppendFormat("<p>Connection: {0}</p>", _appliedConnection.Replace(">", "&gt;").Replace("<", "&lt;"));
            }

            if (!string.IsNullOrWhiteSpace(_appliedSymbol) && _appliedSymbol != Strings.AllString)
            {
                html.AppendFormat("<p>Symbol: {0}</p>", _appliedSymbol);
            }

            if (_appliedTicket != null)
            {
                html.AppendFormat("<p>Ticket: {0}</p>", _appliedTicket.Value.ToString());
            }
            
            html.AppendLine("<table width='100%' border='1' bordercolor='black' cellspacing='0' cellpadding='4' style='font-family:Verdana; font-size:11px'>");
            html.AppendLine("<tr style='background-color:lightgray;font-weight:bold'>");
            html.AppendLine("<td>DateTime</td>");
            html.AppendLine("<td>Ticket</td>");
            html.AppendLine("<td>Symbol</td>");
            html.AppendLine("<td>Type</td>");
            html.AppendLine("<td>Size</td>");
            html.AppendLine("<td>Price</td>");
            html.AppendLine("<td>Reverse</td>");
            html.AppendLine("<td>Multiplier</td>");
            html.AppendLine("<td>LP Type</td>");
            html.AppendLine("<td>LP Size</td>");
            html.AppendLine("<td>LP Price</td>");
            html.AppendLine("<td>Connection</td>");
            html.AppendLine("</tr>");

            // The rows come from the same controller list the grid is bound to, so the report
            // holds exactly the rows of the last load.
            foreach (TradeHistoryItem i in ApplicationController.Instance.TradeHistoryItems)
            {
                html.AppendLine("<tr>");
                html.AppendFormat("<td>{0}</td>", i.DateTime.ToString(LogDateTimeFormat));
                html.AppendFormat("<td>{0}</td>", i.OrderId);
                html.AppendFormat("<td>{0}</td>", i.Symbol);
                // The Type cell is filled only when Size has a value, so a row without a size
                // leaves both Type and Size blank.
                html.AppendFormat("<td>{0}</td>", i.Size.HasValue ? i.Side.DisplayName() : "");
                html.AppendFormat("<td>{0}</td>", i.Size.HasValue ? i.Size.Value.ToString("N0") : "");
                html.AppendFormat("<td>{0}</td>", i.Price.HasValue ? i.Price.Value.ToString(i.PriceFormat) : "");
                html.AppendFormat("<td>{0}</td>", i.Reverse);
                html.AppendFormat("<td>{0}</td>", i.Multiplier.ToString("N2"));
                html.AppendFormat("<td>{0}</td>", i.LPSide.HasValue ? i.LPSide.DisplayName() : "");
                html.AppendFormat("<td>{0}</td>", i.LPSize.HasValue ? i.LPSize.Value.ToString("N0") : "");
                html.AppendFormat("<td>{0}</td>", i.LPPrice.HasValue ? i.LPPrice.Value.ToString(i.PriceFormat) : "");
                // An empty connection is written as "B", matching what the grid's CellFormatting
                // handler shows.
                html.AppendFormat("<td>{0}</td>", string.IsNullOrEmpty(i.Connection) ? "B" : i.Connection);
                
                html.AppendLine("</tr>");
            }

            html.AppendLine("</table>");
            html.AppendLine("</body>");
            html.AppendLine("</html>");
            return html.ToString();
        }

        #region EventHandlers

        private void exportButton_ExportToHtmlClicked(object sender, EventArgs e)
        {
            ExportToHtml();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            OnRefreshClick();
        }

        private void tbTicket_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace are let through so the box stays editable; any
            // other non-digit key is swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Looks up the bound item by row index and overrides three cells. Price and LP price are
        /// formatted with each item's own PriceFormat, because a single column format cannot suit
        /// every symbol. An empty connection is shown as "B". Row indexes outside the list,
        /// including the negative header index, are ignored.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                var item = DataSource[e.RowIndex];
                if (e.ColumnIndex == priceColumn.Index && item.Price != null)
                {
                    e.Value = item.Price.Value.ToString(item.PriceFormat);
                }

                if (e.ColumnIndex == lpPriceColumn.Index && item.LPPrice != null)
                {
                    e.Value = item.LPPrice.Value.ToString(item.PriceFormat);
                }

                if (e.ColumnIndex == connectionColumn.Index && string.IsNullOrEmpty(item.Connection))
                {
                    e.Value = "B";
                }
            }
        }

        #endregion EventHandlers

        private int GetRefreshLimit()
        {
            // Math.Min keeps the requested row count at or below _maxItemsCount.
            return Math.Min(Properties.Settings.Default.TradeHistoryLimit, _maxItemsCount);
        }

        #region Auto-generated Control Handling

        /// <summary>
        /// Disposes designer components only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the header panel holds the tool strip and export button, and
        /// the grid columns bind to the TradeHistoryItem properties named by each DataPropertyName.
        /// The start and end text boxes created here are only placeholders that the constructor
        /// replaces with date pickers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradeHistoryView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.exportButton = new BELRADOR.MT5Bridge.Manager.Controls.ExportButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.tbStartDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.tbEndDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tbTicket = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.cbSymbol = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cbConnection = new System.Windows.Forms.ToolStripComboBox();
            this.dateTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ticketColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.symbolColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.executionTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reverseColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.multiplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lpTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lpSizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lpPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lpExecutionTimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.connectionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clOrdIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.toolStrip);
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Size = new System.Drawing.Size(1247, 60);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.toolStrip, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateTimeColumn,
            this.ticketColumn,
            this.symbolColumn,
            this.typeColumn,
            this.sizeColumn,
            this.priceColumn,
            this.executionTimeColumn,
            this.reverseColumn,
            this.multiplierColumn,
            this.lpTypeColumn,
            this.lpSizeColumn,
            this.lpPriceColumn,
            this.lpExecutionTimeColumn,
            this.connectionColumn,
            this.clOrdIdColumn});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 60);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(1247, 318);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.exportButton.ExportToHtmlVisible = true;
            this.exportButton.ExportToXmlVisible = false;
            this.exportButton.Image = ((System.Drawing.Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.Location = new System.Drawing.Point(1167, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 1;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToHtmlClicked += new System.EventHandler(this.exportButton_ExportToHtmlClicked);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRefresh,
            this.toolStripLabel3,
            this.tbStartDate,
            this.toolStripLabel4,
            this.tbEndDate,
            this.toolStripLabel1,
            this.tbTicket,
            this.toolStripLabel5,
            this.cbSymbol,
            this.toolStripLabel2,
            this.cbConnection});
            this.toolStrip.Location = new System.Drawing.Point(0, 31);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1245, 25);
            this.toolStrip.TabIndex = 3;
            this.toolStrip.Text = "toolStrip1";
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
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel3.Text = "Period:";
            // 
            // tbStartDate
            // 
            this.tbStartDate.Name = "tbStartDate";
            this.tbStartDate.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(12, 22);
            this.toolStripLabel4.Text = "-";
            // 
            // tbEndDate
            // 
            this.tbEndDate.Name = "tbEndDate";
            this.tbEndDate.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(42, 22);
            this.toolStripLabel1.Text = "Ticket:";
            // 
            // tbTicket
            // 
            // Mono sizes a tool strip text box by its text box, which has no width of its own.
            this.tbTicket.TextBox.MinimumSize = new System.Drawing.Size(60, 0);
            this.tbTicket.Name = "tbTicket";
            this.tbTicket.Size = new System.Drawing.Size(60, 25);
            this.tbTicket.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTicket_KeyPress);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(50, 22);
            this.toolStripLabel5.Text = "Symbol:";
            // 
            // cbSymbol
            // 
            this.cbSymbol.Name = "cbSymbol";
            this.cbSymbol.Size = new System.Drawing.Size(75, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(72, 22);
            this.toolStripLabel2.Text = "Connection:";
            // 
            // cbConnection
            // 
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Size = new System.Drawing.Size(100, 25);
            // 
            // dateTimeColumn
            // 
            this.dateTimeColumn.DataPropertyName = "DateTime";
            this.dateTimeColumn.HeaderText = "DateTime";
            this.dateTimeColumn.Name = "dateTimeColumn";
            // 
            // ticketColumn
            // 
            this.ticketColumn.DataPropertyName = "OrderId";
            this.ticketColumn.HeaderText = "Ticket";
            this.ticketColumn.Name = "ticketColumn";
            // 
            // symbolColumn
            // 
            this.symbolColumn.DataPropertyName = "Symbol";
            this.symbolColumn.HeaderText = "Symbol";
            this.symbolColumn.Name = "symbolColumn";
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = "Side";
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";
            // 
            // sizeColumn
            // 
            this.sizeColumn.DataPropertyName = "Size";
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.sizeColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.sizeColumn.HeaderText = "Size";
            this.sizeColumn.Name = "sizeColumn";
            // 
            // priceColumn
            // 
            this.priceColumn.DataPropertyName = "Price";
            this.priceColumn.HeaderText = "Price";
            this.priceColumn.Name = "priceColumn";
            // 
            // executionTimeColumn
            // 
            this.executionTimeColumn.DataPropertyName = "ExecutionMilliseconds";
            this.executionTimeColumn.HeaderText = "Execution";
            this.executionTimeColumn.Name = "executionTimeColumn";
            // 
            // reverseColumn
            // 
            this.reverseColumn.DataPropertyName = "Reverse";
            this.reverseColumn.HeaderText = "Reverse";
            this.reverseColumn.Name = "reverseColumn";
            // 
            // multiplierColumn
            // 
            this.multiplierColumn.DataPropertyName = "Multiplier";
            dataGridViewCellStyle5.Format = "N2";
            this.multiplierColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.multiplierColumn.HeaderText = "Multiplier";
            this.multiplierColumn.Name = "multiplierColumn";
            // 
            // lpTypeColumn
            // 
            this.lpTypeColumn.DataPropertyName = "LPSide";
            this.lpTypeColumn.HeaderText = "LP Type";
            this.lpTypeColumn.Name = "lpTypeColumn";
            // 
            // lpSizeColumn
            // 
            this.lpSizeColumn.DataPropertyName = "LPSize";
            dataGridViewCellStyle6.Format = "N0";
            dataGridViewCellStyle6.NullValue = null;
            this.lpSizeColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.lpSizeColumn.HeaderText = "LP Size";
            this.lpSizeColumn.Name = "lpSizeColumn";
            // 
            // lpPriceColumn
            // 
            this.lpPriceColumn.DataPropertyName = "LPPrice";
            this.lpPriceColumn.HeaderText = "LP Price";
            this.lpPriceColumn.Name = "lpPriceColumn";
            // 
            // lpExecutionTimeColumn
            // 
            this.lpExecutionTimeColumn.DataPropertyName = "LPExecutionMilliseconds";
            this.lpExecutionTimeColumn.HeaderText = "LP execution";
            this.lpExecutionTimeColumn.Name = "lpExecutionTimeColumn";
            // 
            // connectionColumn
            // 
            this.connectionColumn.DataPropertyName = "Connection";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            // 
            // clOrdIdColumn
            // 
            this.clOrdIdColumn.DataPropertyName = "ClOrdID";
            this.clOrdIdColumn.HeaderText = "ClOrdID";
            this.clOrdIdColumn.Name = "clOrdIdColumn";
            // 
            // TradeHistoryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "TradeHistoryView";
            this.Size = new System.Drawing.Size(1247, 378);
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
