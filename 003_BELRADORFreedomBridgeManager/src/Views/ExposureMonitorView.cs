using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.UI.Common;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    /// <summary>
    /// The exposure of each LP connection and the A-Books and B-Books totals per symbol. The
    /// controller keeps both lists up to date from the server's exposure report callbacks.
    /// </summary>
    public partial class ExposureMonitorView : ManagerViewBase
    {
        #region Fields

        private Font _headerFont;

        #endregion

        #region Constructors

        public ExposureMonitorView()
        {
            InitializeComponent();

            _headerFont = new Font(dgvItems.Font, FontStyle.Bold);

            DataGridView = dgvItems;
            BindingSource = itemsBindingSource;

            itemsBindingSource.DataSource = ApplicationController.Instance.ExposureMonitorItems;
            totalsBindingSource.DataSource = ApplicationController.Instance.ExposureMonitorTotalItems;

            cbConnection.Text = Strings.AllString;
            cbSymbol.Text = Strings.AllString;

            ApplicationController.Instance.LastExposureReportUpdateDateTimeChanged += (s, e) => UpdateLastUpdateDateTime();
        }

        #endregion

        #region Properties

        public override bool IsAddEnabled { get { return false; } }
        public override bool IsEditEnabled { get { return false; } }
        public override bool IsDeleteEnabled { get { return false; } }
        public override bool IsCopyEnabled { get { return false; } }
        public override bool IsEnabledEnabled { get { return false; } }
        public override bool IsEnabledChecked { get { return false; } }

        #endregion

        #region Methods

        public override void LoadData()
        {
            // All is sent as an empty filter, which the controller reads as no filter.
            var connection = cbConnection.Text == Strings.AllString ? string.Empty : cbConnection.Text;
            var symbol = cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text;

            ApplicationController.Instance.LoadExposureReport(connection, symbol);

            FillFilter(cbConnection, ApplicationController.Instance.ExposureMonitorFilterConnectionList);
            FillFilter(cbSymbol, ApplicationController.Instance.ExposureMonitorFilterSymbolList);

            UpdateLastUpdateDateTime();

            base.LoadData();
        }

        private static void FillFilter(ToolStripComboBox comboBox, List<string> values)
        {
            // Clearing the items keeps the typed filter text.
            string text = comboBox.Text;

            comboBox.Items.Clear();
            comboBox.Items.Add(Strings.AllString);
            comboBox.Items.AddRange(values.ToArray());
            comboBox.Text = text;

            AutoResizeToolStripComboBox(comboBox, 75);
        }

        private void UpdateLastUpdateDateTime()
        {
            var lastUpdate = ApplicationController.Instance.LastExposureReportUpdateDateTime;
            lblLastUpdateValue.Text = lastUpdate == DateTime.MinValue ? string.Empty : lastUpdate.ToString(LogDateTimeFormat);
        }

        private void FormatCell(IList<ExposureMonitorViewItem> items, DataGridViewCellFormattingEventArgs e, int aHeaderIndex, int bHeaderIndex)
        {
            if (e.RowIndex < 0 || e.RowIndex >= items.Count)
                return;

            var item = items[e.RowIndex];
            if (!item.IsHeader && !item.IsFooter)
                return;

            // Header rows carry the connection or total names instead of sizes, footer rows are
            // blank separators.
            if (e.ColumnIndex == aHeaderIndex && item.IsHeader)
                e.Value = item.AHeader;
            else if (e.ColumnIndex == bHeaderIndex && item.IsHeader)
                e.Value = item.BHeader;
            else
                e.Value = string.Empty;

            e.CellStyle.Font = _headerFont;
            e.FormattingApplied = true;
        }

        #endregion

        #region Event Handlers

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                RefreshData();
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.RefreshTitle);
            }
        }

        private void dgvItems_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            FormatCell(ApplicationController.Instance.ExposureMonitorItems, e, symbolColumn.Index, -1);
        }

        private void dgvTotals_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            FormatCell(ApplicationController.Instance.ExposureMonitorTotalItems, e, aBuySizeColumn.Index, bBuySizeColumn.Index);
        }

        #endregion
    }
}
