using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.UI.Common;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    /// <summary>
    /// The exposure of the positions that are bound to no LP order, per connection and in total.
    /// Run reconciliation asks the server to reconcile a symbol; the grid reloads when the server
    /// reports that it is done.
    /// </summary>
    public partial class ReconciliationView : ManagerViewBase
    {
        #region Fields

        private Font _headerFont;

        #endregion

        #region Constructors

        public ReconciliationView()
        {
            InitializeComponent();

            _headerFont = new Font(dataGridView.Font, FontStyle.Bold);

            DataGridView = dataGridView;
            BindingSource = bindingSource;

            bindingSource.DataSource = ApplicationController.Instance.ReconciliationItems;

            cbConnection.Text = Strings.AllString;
            cbSymbol.Text = Strings.AllString;

            ApplicationController.Instance.LastReconciliationItemsUpdateDateTimeChanged += (s, e) => UpdateLastUpdateDateTime();
            // The server calls back while the run request may still be open, so the reload is
            // queued rather than run inside the callback.
            ApplicationController.Instance.ReconciliationDone += (s, e) => BeginInvoke((Action)OnReconciliationDone);
        }

        #endregion

        #region Properties

        public override bool IsAddEnabled { get { return false; } }
        public override bool IsEditEnabled { get { return false; } }
        public override bool IsDeleteEnabled { get { return false; } }
        public override bool IsCopyEnabled { get { return false; } }
        public override bool IsEnabledEnabled { get { return false; } }
        public override bool IsEnabledChecked { get { return false; } }

        private IList<ExposureMonitorViewItem> DataSource
        {
            get { return ApplicationController.Instance.ReconciliationItems; }
        }

        #endregion

        #region Methods

        public override void LoadData()
        {
            // All is sent as an empty filter, which the controller reads as no filter.
            var connection = cbConnection.Text == Strings.AllString ? string.Empty : cbConnection.Text;
            var symbol = cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text;

            ApplicationController.Instance.LoadReconciliationItems(connection, symbol);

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
            var lastUpdate = ApplicationController.Instance.LastReconciliationItemsUpdateDateTime;
            lblLastUpdateValue.Text = lastUpdate == DateTime.MinValue ? string.Empty : lastUpdate.ToString(LogDateTimeFormat);
        }

        /// <summary>
        /// The symbol of the selected row, or else the symbol filter; empty runs all symbols.
        /// </summary>
        private string GetReconciliationSymbol()
        {
            var item = bindingSource.Current as ExposureMonitorViewItem;
            if (item != null && !string.IsNullOrEmpty(item.Symbol))
                return item.Symbol;

            return cbSymbol.Text == Strings.AllString ? string.Empty : cbSymbol.Text;
        }

        private void OnReconciliationDone()
        {
            if (!ApplicationController.Instance.IsConnected)
                return;

            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.RefreshTitle);
            }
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

        private void btnRun_Click(object sender, EventArgs e)
        {
            try
            {
                ApplicationController.Instance.RunReconciliation(GetReconciliationSymbol());
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= DataSource.Count)
                return;

            var item = DataSource[e.RowIndex];
            if (!item.IsHeader && !item.IsFooter)
                return;

            // Header rows carry the connection or total name instead of sizes, footer rows are
            // blank separators.
            e.Value = e.ColumnIndex == symbolColumn.Index && item.IsHeader ? item.AHeader : string.Empty;
            e.CellStyle.Font = _headerFont;
            e.FormattingApplied = true;
        }

        #endregion
    }
}
