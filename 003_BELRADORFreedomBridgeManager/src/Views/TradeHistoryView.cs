/*
 * Shows trade history in a two-level tree grid: each top-level trade row can hold child rows.
 * LoadData reads the ticket, connection, date, symbol and status filters from the tool strip and
 * asks the shared ApplicationController to load matching items. It then refills the connection and
 * symbol lists from the controller and rebuilds the grid from the controller's TradeHistoryItems.
 * It also records the filters it used, so a later HTML export describes the same query and lists
 * the same items as the grid. The grid is also rebuilt from the controller's items whenever the
 * controller raises Disconnected.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AdvancedDataGridView;
using BELRADOR.FreedomBridge.UI.Common.Controls;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class TradeHistoryView : ManagerViewBase
    {
        #region Constants
        /// <summary>
        /// Hard cap on how many records a load may request; GetRefreshLimit never returns more than
        /// this, whatever the user setting says.
        /// </summary>
        private const int _maxItemsCount = 4000;
        #endregion

        #region Private Fields
        private DateTimePicker _startDateTimePicker;
        private DateTimePicker _endDateTimePicker;
        /// <summary>
        /// The _applied* fields hold the filters of the last LoadData that got past ticket parsing.
        /// They are used only in the HTML report heading. Until the first load they stay empty,
        /// MinValue or null.
        /// </summary>
        private string _appliedConnection = string.Empty;
        private string _appliedSymbol = string.Empty;
        private DateTime _appliedStartDateTime = DateTime.MinValue;
        private DateTime _appliedEndDateTime = DateTime.MinValue;
        private int? _appliedTicket = null;
        private TradeHistoryStatus? _appliedStatus = null;
        #endregion

        #region Constructors
        public TradeHistoryView()
        {
            InitializeComponent();
            // Every DateTime cell in the grid uses the shared log date format.
            dateTimeColumn.DefaultCellStyle = new DataGridViewCellStyle()
            {
                Format = LogDateTimeFormat
            };

            // Date Time
            DateTime startDateTime = DateTime.UtcNow.Date;
            // The default range runs from today's UTC midnight to the next one, so a first load
            // covers the current UTC day.
            DateTime endDateTime = startDateTime.Date.AddDays(1);
            _startDateTimePicker = new AutoResizedDateTimePicker() { Value = startDateTime };
            _endDateTimePicker = new AutoResizedDateTimePicker() { Value = endDateTime };
            // Each date picker is hosted at the index of its placeholder text box, and then the
            // text box is removed. This keeps the tool strip order Date: [start] - [end].
            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbStartDate), new ToolStripControlHost(_startDateTimePicker));
            toolStrip.Items.Remove(tbStartDate);
            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbEndDate), new ToolStripControlHost(_endDateTimePicker));
            toolStrip.Items.Remove(tbEndDate);

            // Hands the tree grid to the base view, which works through this property.
            DataGridView = treeGridView;

            // Status
            var statusComboItems = new List<ComboBoxItem<TradeHistoryStatus>>();
            // The first entry has a null Value, so choosing "All" makes SelectedValue null.
            // LoadData passes that on as "no status filter".
            statusComboItems.Add(new ComboBoxItem<TradeHistoryStatus>()
            {
                Value = null,
                Description = Strings.AllString
            });
            // Adds one entry per enum member, in declaration order, labelled with its display
            // name.
            foreach (TradeHistoryStatus status in Enum.GetValues(typeof(TradeHistoryStatus)))
            {
                statusComboItems.Add(new ComboBoxItem<TradeHistoryStatus>()
                {
                    Value = status,
                    Description = status.DisplayName()
                });
            }
            cbStatus.ComboBox.ValueMember = "Value";
            cbStatus.ComboBox.DisplayMember = "Description";
            cbStatus.ComboBox.DataSource = statusComboItems;
            AutoResizeToolStripComboBox(cbStatus, 75);

            // DataControllerEvents
            ApplicationController.Instance.Disconnected += (s, e) => InitTreeGridView();

            // Both filter combos start showing "All", which LoadData turns into an empty filter
            // string.
            cbConnection.Text = Strings.AllString;
            cbSymbol.Text = Strings.AllString;
        }
        #endregion

        #region Protected properties
        /// <summary>
        /// This view is read-only, so the base toolbar's add, edit, delete, copy and enable actions
        /// are all switched off.
        /// </summary>
        public override bool IsAddEnabled { get { return false; } }
        public override bool IsEditEnabled { get { return false; } }
        public override bool IsDeleteEnabled { get { return false; } }
        public override bool IsCopyEnabled { get { return false; } }
        /// <summary>
        /// Automatic column resizing on row changes is off; InitTreeGridView instead controls
        /// AutoResizeGridColumns itself around its bulk rebuild.
        /// </summary>
        protected override bool AutoresizeOnRowsAdded { get { return false; } }
        protected override bool AutoresizeOnRowsDeleted { get { return false; } }
        public override bool IsEnabledEnabled { get { return false; } }
        public override bool IsEnabledChecked { get { return false; } }
        #endregion

        #region Public Methods
        public override void LoadData()
        {
            // Display text for the B-book pseudo-connection; if the connection combo shows it, the
            // load is flagged as B-book.
            string bbooks = Strings.BBooksString;

            int? ticket;
            // Blank ticket text means no ticket filter. Text that int.Parse rejects shows an
            // error, puts focus back on the box and ends the load before any query runs or any
            // applied filter changes.
            try
            {
                ticket = !String.IsNullOrWhiteSpace(tbTicket.Text) ? int.Parse(tbTicket.Text) : (int?)null;
            }
            catch (Exception)
            {
                MessageBoxEx.Show(this, Strings.InvalidTicketFilterValue, Strings.RefreshTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbTicket.Focus();
                return;
            }

            DateTime? startDateTime = _startDateTimePicker.Value;
            DateTime? endDateTime = _endDateTimePicker.Value;
            var refreshLimit = GetRefreshLimit();
            // When B-book is chosen, the connection filter is sent empty and isBBook is true.
            // "All" is also sent as an empty connection, but with isBBook false. Any other text is
            // sent as the connection name.
            var isBBook = cbConnection.Text == bbooks;
            ApplicationController.Instance.LoadTradeHistory(refreshLimit, ticket,
                isBBook ? string.Empty : cbConnection.Text == Strings.AllString ? string.Empty : cbConnection.Text,
                startDateTime, endDateTime,
                cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text,
                (TradeHistoryStatus?)cbStatus.ComboBox.SelectedValue, isBBook);

            // The lists are rebuilt after each load from the controller's current filter lists.
            // Each insert at index 0 pushes earlier items down, so for connections A and B the
            // final order is All, B-book, A, B.
            cbConnection.Items.Clear();
            cbConnection.Items.AddRange(ApplicationController.Instance.TradeHistoryFilterConnectionList.ToArray());
            cbConnection.Items.Insert(0, bbooks);
            cbSymbol.Items.Clear();
            cbSymbol.Items.AddRange(ApplicationController.Instance.TradeHistoryFilterSymbolList.ToArray());
            cbConnection.Items.Insert(0, Strings.AllString);
            cbSymbol.Items.Insert(0, Strings.AllString);
            AutoResizeToolStripComboBox(cbConnection, 75);
            AutoResizeToolStripComboBox(cbSymbol, 75);

            // The grid is filled from the controller's items, so the load call above has to come
            // first.
            InitTreeGridView();

            // Records the filters the user chose for this load; GetHtmlReport uses them to
            // describe the period and filters.
            _appliedStartDateTime = _startDateTimePicker.Value;
            _appliedEndDateTime = _endDateTimePicker.Value;
            _appliedConnection = cbConnection.Text;
            _appliedSymbol = cbSymbol.Text;
            _appliedTicket = ticket;
            _appliedStatus = (TradeHistoryStatus?)cbStatus.ComboBox.SelectedValue;

            base.LoadData();
        }

        /// <summary>
        /// Any exception from the base refresh is shown through HandleException under the refresh
        /// title instead of being thrown.
        /// </summary>
        public override void RefreshData()
        {
            try
            {
                base.RefreshData();
                // When the controller reports more records than were returned, the user is told
                // the cap. For example, with TradeHistoryLimit set to 10000, the message shows
                // 4000.
                if (ApplicationController.Instance.TradeHistoryHasMoreItems)
                {
                    var refreshLimit = GetRefreshLimit();
                    MessageBoxEx.Show(this, string.Format(Strings.ToManyRecordsInSelectResultMessage, refreshLimit),
                        Strings.TradeHistoryTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.RefreshTitle);
            }
        }
        #endregion

        #region Protected Methods
        protected override string GetHtmlReportFileName()
        {
            // The export file name is stamped with the current UTC time.
            return String.Format("FreedomBridge_TradeHistory_{0}.html", DateTime.UtcNow.ToString("yyyMMddThhmmss"));
        }

        protected override string GetHtmlReport()
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">");
            sb.AppendLine("<html xmlns='http://www.w3.org/1999/xhtml'>");
            sb.AppendLine("<head><title>FreedomBridge Trade History</title><meta content='text/html; charset=utf-8' http-equiv='Content-Type'/></head>");

            sb.AppendLine("<body>");

            sb.AppendLine("<p align='center' style='font-family:Verdana; font-size:20px'>Trade History</p>");
            // The report heading shows the applied period and, where set, the connection, symbol,
            // ticket and status. Connection and symbol are left out when blank or "All".
            sb.AppendFormat("<p>Period: {0} - {1}</p>", _appliedStartDateTime.ToString(), _appliedEndDateTime.ToString());
            if (!String.IsNullOrWhiteSpace(_appliedConnection) && _appliedConnection != Strings.AllString)
            {
                // Angle brackets in the connection name are replaced with entities so the name
                // cannot break the page markup.
                sb.AppendFormat("<p>Connection: {0}</p>", _appliedConnection.Replace(">", "&gt;").Replace("<", "&lt;"));
            }
            if (!String.IsNullOrWhiteSpace(_appliedSymbol) && _appliedSymbol != Strings.AllString)
            {
                sb.AppendFormat("<p>Symbol: {0}</p>", _appliedSymbol);
            }
            if (_appliedTicket.HasValue)
            {
                sb.AppendFormat("<p>Ticket: {0}</p>", _appliedTicket.Value.ToString());
            }
            if (_appliedStatus.HasValue)
            {
                sb.AppendFormat("<p>Status: {0}</p>", _appliedStatus);
            }

            // The header columns match the grid's ten columns, in the same order.
            sb.AppendLine("<table width='100%' border='1' bordercolor='black' cellspacing='0' cellpadding='4' style='font-family:Verdana; font-size:11px'>");
            sb.AppendLine("<tr style='background-color:lightgray;font-weight:bold'>");
            // columns
            sb.AppendLine("<td>Ticket</td>");
            sb.AppendLine("<td>From ticket</td>");
            sb.AppendLine("<td>DateTime</td>");
            sb.AppendLine("<td>Type</td>");
            sb.AppendLine("<td>Size</td>");
            sb.AppendLine("<td>Symbol</td>");
            sb.AppendLine("<td>Price</td>");
            sb.AppendLine("<td>Status</td>");
            sb.AppendLine("<td>Connection</td>");
            sb.AppendLine("<td>ExecutionTime</td>");
            sb.AppendLine("</tr>");
            // rows
            foreach (TradeHistoryItem item in ApplicationController.Instance.TradeHistoryItems)
            {
                // Top-level rows get the same #E0E0E0 gray that treeGridView_CellPainting uses in
                // the grid. Child rows use the default background.
                sb.Append("<tr style='background-color:#E0E0E0'>");
                sb.AppendFormat("<td>{0}</td>", item.Ticket);
                sb.AppendFormat("<td>{0}</td>", item.FromTicket);
                sb.AppendFormat("<td>{0}</td>", item.DateTime);
                sb.AppendFormat("<td>{0}</td>", item.Type.ToString());
                sb.AppendFormat("<td>{0}</td>", item.Size.ToString("N2"));
                sb.AppendFormat("<td>{0}</td>", item.Symbol);
                sb.AppendFormat("<td>{0}</td>", item.PriceString);
                sb.AppendFormat("<td>{0}</td>", item.Status.ToString());
                // As in the grid, a top-level row that is not a FIX trade shows "B" instead of its
                // connection. Child rows always show their own Connection.
                sb.AppendFormat("<td>{0}</td>", item.IsFix ? item.Connection : "B");
                // Execution time is written as total milliseconds, with its fractional part. A
                // missing value leaves the cell empty.
                sb.AppendFormat("<td>{0}</td>", item.ExecutionTime.HasValue ? item.ExecutionTime.Value.TotalMilliseconds.ToString() : "");
                sb.AppendLine("</tr>");

                // Only one level of children is written; children of children are not visited.
                if (item.Items != null)
                {
                    foreach (TradeHistoryItem childItem in item.Items)
                    {
                        sb.Append("<tr>");
                        sb.AppendFormat("<td>{0}</td>", childItem.Ticket);
                        sb.AppendFormat("<td>{0}</td>", childItem.FromTicket);
                        sb.AppendFormat("<td>{0}</td>", childItem.DateTime);
                        sb.AppendFormat("<td>{0}</td>", childItem.Type.ToString());
                        sb.AppendFormat("<td>{0}</td>", childItem.Size.ToString("N2"));
                        sb.AppendFormat("<td>{0}</td>", childItem.Symbol);
                        sb.AppendFormat("<td>{0}</td>", childItem.PriceString);
                        sb.AppendFormat("<td>{0}</td>", childItem.Status.ToString());
                        sb.AppendFormat("<td>{0}</td>", childItem.Connection);
                        sb.AppendFormat("<td>{0}</td>", childItem.ExecutionTime.HasValue ? childItem.ExecutionTime.Value.TotalMilliseconds.ToString() : "");
                        sb.AppendLine("</tr>");
                    }
                }
            }
            sb.AppendLine("</table>");

            sb.AppendLine("</body>");
            sb.AppendLine("</html>");
            return sb.ToString();
        }
        #endregion

        #region Event Handlers

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Lets through only digits and control keys such as Backspace. Text pasted into the box is
        /// still checked by int.Parse in LoadData.
        /// </summary>
        private void tbTicket_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void treeGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Negative indexes mark header cells, which are left alone.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Highlight parent rows
                var node = treeGridView.GetNodeForRow(e.RowIndex);
                // Rows whose node has no parent, or whose parent has no parent, are painted gray.
                // This marks the top-level trade rows apart from their children.
                if (node.Parent == null || node.Parent.Parent == null)
                {
                    e.CellStyle.BackColor = Color.FromArgb(0xff, 0xe0, 0xe0, 0xe0);
                }
            }
        }

        private void treeGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+E expands and Ctrl+C collapses every top-level node. Each call acts on one
            // node, so any deeper levels follow that node's own expand behaviour.
            if (e.KeyCode == Keys.E && e.Modifiers == Keys.Control)
            {
                foreach (TreeGridNode node in treeGridView.Nodes)
                    node.Expand();
            }
            else if (e.KeyCode == Keys.C && e.Modifiers == Keys.Control)
            {
                foreach (TreeGridNode node in treeGridView.Nodes)
                    node.Collapse();
            }
        }

        private void exportButton_ExportToHtmlClicked(object sender, EventArgs e)
        {
            ExportToHtml();
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Rebuilds the whole grid from the controller's current items. It runs after each load and
        /// on every controller Disconnected event.
        /// </summary>
        private void InitTreeGridView()
        {
            // Column auto-resize is turned off during the bulk add so columns are not resized for
            // each new node. The earlier setting is restored at the end.
            bool autoresize = AutoResizeGridColumns;
            AutoResizeGridColumns = false;

            treeGridView.Nodes.Clear();

            foreach (TradeHistoryItem item in ApplicationController.Instance.TradeHistoryItems)
            {
                // Values are passed in the designer's column order, from Ticket through
                // ExecutionTime. Execution time is cast to int? milliseconds, so 12.7 ms shows as
                // 12, while the HTML export writes 12.7.
                var node = treeGridView.Nodes.Add(
                    item.Ticket,
                    item.FromTicket,
                    item.DateTime,
                    item.Type,
                    item.Size,
                    item.Symbol,
                    item.PriceString,
                    item.Status,
                    item.IsFix ? item.Connection : "B",
                    item.ExecutionTime.HasValue ? (int?)item.ExecutionTime.Value.TotalMilliseconds : null
                    );

                if (item.Items != null)
                {
                    foreach (TradeHistoryItem subItem in item.Items)
                    {
                        node.Nodes.Add(
                            subItem.Ticket,
                            subItem.FromTicket,
                            subItem.DateTime,
                            subItem.Type,
                            subItem.Size,
                            subItem.Symbol,
                            subItem.PriceString,
                            subItem.Status,
                            subItem.Connection,
                            subItem.ExecutionTime.HasValue ? (int?)subItem.ExecutionTime.Value.TotalMilliseconds : null
                            );
                    }
                }
            }

            AutoResizeGridColumns = autoresize;
        }

        /// <summary>
        /// Returns the user's TradeHistoryLimit, capped at _maxItemsCount. For example, a setting
        /// of 500 gives 500 and a setting of 10000 gives 4000.
        /// </summary>
        private int GetRefreshLimit()
        {
            return Math.Min(Properties.Settings.Default.TradeHistoryLimit, _maxItemsCount);
        }
        #endregion
    }
}
