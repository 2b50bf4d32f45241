/*
 * Shows exposure in one of two grids: a totals grid and a details grid. SwitchViewMode hides one
 * grid, puts the controller's matching list on the shared BindingSource, and hands the visible
 * grid to the base as DataGridView. The constructor starts in totals mode and sets both filter
 * combo boxes to the "all" text. HTML export builds its table from the controller's lists for the
 * current mode, not from the grid. Any row selection is cleared as soon as it happens. After
 * binding, each details row gets one button cell, and clicking a button only shows a message.
 */
#region Using statements

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Properties;

#endregion

namespace BELRADOR.MT5Bridge.Manager.Views
{
	/// <summary>
	/// Summary description for ExposureView.
	/// </summary>
	public partial class ExposureView : GridViewBase
	{
		#region Construction and Destruction

		public ExposureView()
		{
            // SwitchViewMode and the combo box assignments touch controls that are created here,
            // so they must run after this call.
            InitializeComponent();
            SwitchViewMode(ViewMode.Totals);
            cbConnection.Text = Strings.AllString;
            cbSymbol.Text = Strings.AllString;
            UpdateControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        #region Properties

        /// <summary>
        /// Held in _viewMode. It decides which grid is visible, which list is bound, and the word
        /// "Totals" or "Details" in the report title and file name.
        /// </summary>
        private enum ViewMode
        {
            Totals,
            Details
        }

        private ViewMode _viewMode;

        /// <summary>
        /// Reads back whatever list the shared BindingSource holds and casts it. The result is null
        /// when the bound list is not an IList&lt;ExposureItem&gt;, and the details handlers below
        /// then do nothing.
        /// </summary>
        private IList<ExposureItem> DetailsDataSource
        {
            get { return BindingSource.DataSource as IList<ExposureItem>; }
            set { BindingSource.DataSource = value; }
        }

        private IList<ExposureTotalItem> TotalsDataSource
        {
            get { return BindingSource.DataSource as IList<ExposureTotalItem>; }
            set { BindingSource.DataSource = value; }
        }

        protected override bool SupportSearch
        {
            get { return false; }
        }
		#endregion

        #region Private Members

        /// <summary>
        /// Only starts the controller's exposure load; the grids show the controller lists that
        /// SwitchViewMode bound.
        /// </summary>
        protected override void LoadData()
        {
            ApplicationController.Instance.LoadExposure();
        }

        /// <summary>
        /// Unhooks the selection handler from the outgoing grid before the base switches grids.
        /// Without this, the old grid keeps the handler and switching modes again hooks it twice.
        /// </summary>
        protected override void OnDataGridViewChanging()
        {
            if (DataGridView != null)
            {
                DataGridView.SelectionChanged -= this.DataGridView_SelectionChanged;
            }
            base.OnDataGridViewChanging();
        }

        /// <summary>
        /// Hooks the incoming grid after the base has taken it, so only the current grid clears its
        /// selection.
        /// </summary>
        protected override void OnDataGridViewChanged()
        {
            if (DataGridView != null)
            {
                DataGridView.SelectionChanged += this.DataGridView_SelectionChanged;
            }
            base.OnDataGridViewChanged();
        }

        /// <summary>
		/// Provides a suitable base name for html reports
		/// </summary>
		/// <returns>FixGateway_ExposureReport{mode}_{timestamp}.html</returns>
		protected override string GetHtmlReportFileName()
		{
			// The timestamp is UTC in the form year, month, day, a literal T, then hour, minute
			// and second, so repeated exports in different seconds get different names.
			return string.Format("FixGateway_ExposureReport{0}_{1}.html", _viewMode == ViewMode.Totals ? "Totals" : "Details", DateTime.UtcNow.ToString("yyyMMddTHHmmss"));
		}

		/// <summary>
		/// Provides an HTML version of the exposure report for export
		/// </summary>
		protected override string GetHtmlReport()
		{
			// The header row and cells mirror the grid columns of the current mode; the details
			// report leaves out the two button columns.
			var sb = new StringBuilder();

			sb.AppendLine(@"<!DOCTYPE html PUBLIC ""-//W3C//DTD XHTML 1.0 Transitional//EN"" ""http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd"">");
			sb.AppendLine(@"<html xmlns='http://www.w3.org/1999/xhtml'>");
			sb.AppendLine(string.Format("<head><title>FixGateway Exposure Report {0}</title><meta content='text/html; charset=utf-8' http-equiv='Content-Type'/></head>", _viewMode == ViewMode.Totals ? "Totals" : "Details"));
			sb.AppendLine(@"<body>");
			sb.AppendLine(string.Format("<p align='center' style='font-family:Verdana; font-size:20px'>Exposure Report {0}</p>", _viewMode == ViewMode.Totals ? "Totals" : "Details"));

			sb.AppendLine("<table width='100%' border='1' bordercolor='black' cellspacing='0' cellpadding='4' style='font-family:Verdana; font-size:12px'>");
			// The sizes use "N0" like the grid columns, so 1234567.4 becomes "1,234,567" under a
			// culture that groups with commas. The current culture decides the separators.
			if (_viewMode == ViewMode.Totals)
			{
			    sb.AppendLine(@"<tr style='background-color:lightgray;font-weight:bold'>");
				sb.AppendLine(@"<td>Symbol</td>");
				sb.AppendLine(@"<td>MT size</td>");
				sb.AppendLine(@"<td>LP size</td>");
                sb.AppendLine(@"<td>B-Books size</td>");
				sb.AppendLine(@"</tr>");

			    foreach (var totalItem in ApplicationController.Instance.ExposureTotalItems)
			    {
			        sb.Append(@"<tr>");
			        sb.AppendFormat("<td>{0}</td>", totalItem.Symbol);
			        sb.AppendFormat("<td>{0}</td>", totalItem.MTSize.ToString("N0"));
			        sb.AppendFormat("<td>{0}</td>", totalItem.LPSize.ToString("N0"));
			        sb.AppendFormat("<td>{0}</td>", totalItem.BSize.ToString("N0"));
			        sb.AppendLine(@"</tr>");
			    }
			}
			else if (_viewMode == ViewMode.Details)
			{
				sb.AppendLine(@"<tr style='background-color:lightgray;font-weight:bold'>");
				sb.AppendLine(@"<td>Symbol</td>");
				sb.AppendLine(@"<td>Size</td>");
				sb.AppendLine(@"<td>Type</td>");
				sb.AppendLine(@"<td>Connection</td>");
				sb.AppendLine(@"</tr>");

				foreach( var exposureItem in ApplicationController.Instance.ExposureItems)
				{
					// Rows with a non-blank symbol are shaded. The grid instead tests with
					// IsNullOrEmpty, so a whitespace-only symbol gives a plain report row but
					// still a reconciliation button in the grid.
					if (!string.IsNullOrWhiteSpace(exposureItem.Symbol))
						sb.Append(@"<tr style='background-color:#E0E0E0'>");
					else
						sb.Append(@"<tr>");

					sb.AppendFormat("<td>{0}</td>", exposureItem.Symbol);
                    sb.AppendFormat("<td>{0}</td>", exposureItem.Size.ToString("N0"));
					sb.AppendFormat("<td>{0}</td>", exposureItem.Side);
					sb.AppendFormat("<td>{0}</td>", exposureItem.Connection);
					
					sb.AppendLine(@"</tr>");
				}
			}
			sb.AppendLine(@"</table>");

			sb.AppendLine(@"</body>");
			sb.AppendLine(@"</html>");
			return sb.ToString();
		}

        private void SwitchViewMode(ViewMode mode)
        {
            _viewMode = mode;
            // The other mode's grid lets go of the shared BindingSource before its list is swapped.
            DataGridView = null;
            if (_viewMode == ViewMode.Totals)
            {
                btnTotals.Checked = true;
                btnDetails.Checked = false;
                dgvTotals.Visible = true;
                dgvDetails.Visible = false;
                // The list is set before DataGridView, so the grid binds to this mode's items (Mono's
                // grid maps its columns only when bound); the selection handler moves to this grid
                // before the base binds it.
                TotalsDataSource = ApplicationController.Instance.ExposureTotalItems;
                DataGridView = dgvTotals;
            }
            else
            {
                btnTotals.Checked = false;
                btnDetails.Checked = true;
                dgvTotals.Visible = false;
                dgvDetails.Visible = true;
                DetailsDataSource = ApplicationController.Instance.ExposureItems;
                DataGridView = dgvDetails;
            }
            // Runs after the new grid is bound, so the widths fit that grid's columns.
            ResizeGridColumns();
            // Shows the checked mode as the drop-down caption; for example, after btnTotals_Click
            // it reads "Totals".
            btnMode.Text = btnTotals.Checked ? btnTotals.Text : btnDetails.Text;
        }
        #endregion

        #region Event Handlers

        private void btnTotals_Click(object sender, EventArgs e)
        {
            SwitchViewMode(ViewMode.Totals);
        }

        private void btnDetails_Click(object sender, EventArgs e)
        {
            SwitchViewMode(ViewMode.Details);
        }

        void DataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // Clears every selected row of the current grid, so neither grid keeps a visible
            // selection.
            foreach (DataGridViewRow row in DataGridView.SelectedRows)
            {
                row.Selected = false;
            }
        }

        private void dgvDetails_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Blanks the Type (Side) cell when the row's Size is 0. For example, Size 0 with Side
            // Buy shows an empty Type. The index checks skip rows that have no item behind them,
            // such as the new-row placeholder.
            if (e.RowIndex >= 0 && DetailsDataSource != null && e.RowIndex < DetailsDataSource.Count && e.ColumnIndex == typeColumn.Index
                && DetailsDataSource[e.RowIndex].Size == 0)
            {
                e.Value = "";
            }
        }

        private void dgvDetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only rows backed by a list item react, and a click in either button column shows a
            // message only.
            if (e.RowIndex >= 0 && DetailsDataSource != null && e.RowIndex < DetailsDataSource.Count)
            {
                if (e.ColumnIndex == reconciliationColumn.Index)
                {
                    MessageBoxEx.Show(this, "Reconciliation is not implemented yet");
                }
                else if (e.ColumnIndex == tradingColumn.Index)
                {
                    MessageBoxEx.Show(this, "Trading  is not implemented yet");
                }
            }
        }

        /// <summary>
        /// Runs after every binding completes, so rows rebuilt by a rebind get their buttons again.
        /// </summary>
        private void dgvDetails_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (DetailsDataSource != null)
            {
                // Column auto-resizing is turned off while cells are replaced, then set back to
                // its earlier value, whatever that was.
                bool autoResize = AutoResizeGridColumns;
                AutoResizeGridColumns = false;
                foreach (DataGridViewRow row in dgvDetails.Rows)
                {
                    if (row.Index < DetailsDataSource.Count)
                    {
                        ExposureItem exposureItem = DetailsDataSource[row.Index];
                        if (!string.IsNullOrEmpty(exposureItem.Symbol))
                        {
                            // A row with a symbol gets a reconciliation button. A row with a null
                            // or empty symbol gets a trading button instead. The other column of
                            // that row stays an empty text cell.
                            row.Cells[reconciliationColumn.Index] = new DataGridViewButtonCell() { Value = "Run reconciliation" };
                        }
                        else
                        {
                            row.Cells[tradingColumn.Index] = new DataGridViewButtonCell() { Value = "Make a trade" };
                        }
                    }
                }
                AutoResizeGridColumns = autoResize;
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Refresh goes through the base handler rather than calling LoadData directly.
            OnRefreshClick();
        }

        private void exportButton_ExportToHtmlClicked(object sender, EventArgs e)
        {
            ExportToHtml();
        }

        #endregion
    }
}
