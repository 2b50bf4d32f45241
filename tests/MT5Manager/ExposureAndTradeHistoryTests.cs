/*
 * Opens the Exposure and Trade History views on the fixture's sample data and checks grid cells,
 * filters and HTML export. Views are opened and refreshed through the fixture. Controls are read
 * or changed inside UiThread.Run, and the fixture's Command and Click results are waited on with
 * UiThread.Wait, so each check runs after the view has finished its work. Shown reads the row of
 * the visible grid that holds a given text.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.MT5Bridge.Manager;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    /// <summary>
    /// Shares the collection's fixture and so runs in turn with the other MT5 manager tests.
    /// </summary>
    [Collection(MT5ManagerCollection.Name)]
    public class ExposureAndTradeHistoryTests
    {
        private readonly MT5ManagerFixture _f;

        public ExposureAndTradeHistoryTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        [Fact]
        public void ExposureTotalsDetailsAndHtmlExport()
        {
            var view = _f.ShowView<ExposureView>();
            UiThread.Wait(_f.Command(view, "Refresh"));

            // The sample data: EURUSD bought 2.5 on MT5 and 2 at LMAX; USDJPY 2 on MT5 only.
            Assert.Equal("dgvTotals", _f.Grid(view).Name);
            // EURUSD's LP size is the 2 bought at LMAX.
            Assert.Equal(new[] { "EURUSD", "2" }, Shown(view, "EURUSD", "totalSymbolColumn", "totalLPSizeColumn"));
            // USDJPY has no LP part, so the MT5 size 2 shows as LP 0 and B 2.
            Assert.Equal(new[] { "USDJPY", "2", "0", "2" }, Shown(view, "USDJPY", "totalSymbolColumn", "totalMTSizeColumn", "totalLPSizeColumn", "totalBSizeColumn"));

            // The Details menu item swaps the visible grid, and Grid(view) then returns the
            // details grid.
            UiThread.Run(() => MT5ManagerFixture.Field<ToolStripMenuItem>(view, "btnDetails").PerformClick());
            var details = _f.Grid(view);
            Assert.Equal("dgvDetails", details.Name);
            Assert.Equal(5, UiThread.Run(() => details.Rows.Count));
            // Switching to details leaves no row selected.
            Assert.Equal(0, UiThread.Run(() => details.SelectedRows.Count));
            // The LMAX row offers a trade as its trading action.
            Assert.Equal(new[] { "2", "Buy", "LMAX", "Make a trade" }, Shown(view, "LMAX", "sizeColumn", "typeColumn", "connectionColumn", "tradingColumn"));
            // The USDJPY row has no LP side and offers a reconciliation; the column name
            // symbolCOlumn is the grid's own.
            Assert.Equal(new[] { "USDJPY", "2", "Buy", "Run reconciliation" }, Shown(view, "USDJPY", "symbolCOlumn", "sizeColumn", "typeColumn", "reconciliationColumn"));

            // Back in Totals, the sizes show again.
            UiThread.Run(() => MT5ManagerFixture.Field<ToolStripMenuItem>(view, "btnTotals").PerformClick());
            Assert.Equal(new[] { "USDJPY", "2", "0", "2" }, Shown(view, "USDJPY", "totalSymbolColumn", "totalMTSizeColumn", "totalLPSizeColumn", "totalBSizeColumn"));
            // Details is shown again so the export below writes the details report.
            UiThread.Run(() => MT5ManagerFixture.Field<ToolStripMenuItem>(view, "btnDetails").PerformClick());

            // The fixture supplies a new file path with the given extension.
            string file = MT5ManagerFixture.NewFile(".html");
            _f.Export(view, "HTML...", file);
            string html = File.ReadAllText(file);
            Assert.Contains("Exposure Report Details", html);
            Assert.Contains("<td>LMAX</td>", html);
        }

        /// <summary>The texts the visible grid shows in these columns of the row that shows the key.</summary>
        private string[] Shown(ViewBase view, string key, params string[] columns)
        {
            // The row holding the key in any listed column is returned. Single throws when no row,
            // or more than one row, holds it, so each key must be unique among the listed columns.
            var grid = _f.Grid(view);
            return UiThread.Run(() => grid.Rows.Cast<DataGridViewRow>()
                .Select(r => columns.Select(c => Convert.ToString(r.Cells[c].FormattedValue)).ToArray())
                .Single(texts => texts.Contains(key)));
        }

        [Fact]
        public void TradeHistoryFiltersAndHtmlExport()
        {
            var view = _f.ShowView<TradeHistoryView>();
            var connection = MT5ManagerFixture.Field<ToolStripComboBox>(view, "cbConnection");
            var symbol = MT5ManagerFixture.Field<ToolStripComboBox>(view, "cbSymbol");
            // The order ids come from the controller's TradeHistoryItems rather than the grid, as
            // read on the UI thread.
            Func<string[]> orders = () => UiThread.Run(() => _f.Controller.TradeHistoryItems.Select(i => i.OrderId.ToString()).ToArray());

            // The sample trades are of the sample day: two at LMAX, one at Currenex, one B-book.
            UiThread.Run(() =>
            {
                // The date range covers exactly the sample day, so every sample trade falls inside
                // it.
                MT5ManagerFixture.Field<DateTimePicker>(view, "_startDateTimePicker").Value = _f.SampleDay;
                MT5ManagerFixture.Field<DateTimePicker>(view, "_endDateTimePicker").Value = _f.SampleDay.AddDays(1);
                connection.Text = "LMAX";
            });
            UiThread.Wait(_f.Command(view, "Refresh"));
            // The order of the items isn't checked, so the ids are sorted before comparing.
            Assert.Equal(new[] { "500101", "500104" }, orders().OrderBy(o => o));
            // The connection list still offers Currenex while LMAX is selected.
            Assert.Contains("Currenex", UiThread.Run(() => connection.Items.Cast<string>().ToArray()));

            // All clears the connection filter, so only the symbol limits the trades.
            UiThread.Run(() => { connection.Text = "All"; symbol.Text = "GBPUSD"; });
            UiThread.Wait(_f.Command(view, "Refresh"));
            Assert.Equal(new[] { "500102" }, orders());

            // B-Books picks the trade kept in the B-book, whatever its symbol.
            UiThread.Run(() => { connection.Text = "B-Books"; symbol.Text = "All"; });
            UiThread.Wait(_f.Command(view, "Refresh"));
            Assert.Equal(new[] { "500103" }, orders());

            string file = MT5ManagerFixture.NewFile(".html");
            _f.Export(view, "HTML...", file);
            string html = File.ReadAllText(file);
            Assert.Contains("Trade History", html);
            Assert.Contains("<td>500103</td>", html);
            // The B-book trade's row shows B in the export.
            Assert.Contains("<td>B</td>", html);
        }
    }
}
