using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    [Collection(FreedomManagerFixture.Collection)]
    public class ExposureMonitorViewTests
    {
        private readonly FreedomManagerFixture _fixture;

        public ExposureMonitorViewTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void RowsAndTotalsFromTheServerAndFiltersNarrowThem()
        {
            var view = _fixture.Select<ExposureMonitorView>();
            string a = Strings.ABooksTotal, b = Strings.BBooksTotal;

            Load(view, Strings.AllString, Strings.AllString);
            // The A-book GBPUSD total of 0.40|0.90 adds both connections: buy 0.00 + 0.40, sell
            // 0.20 + 0.70.
            Assert.Equal(new[] { "LMAX||", "EURUSD|3.50|1.00", "GBPUSD|0.00|0.20", "||", "Currenex||", "GBPUSD|0.40|0.70", "||", a + "||", "EURUSD|3.50|1.00", "GBPUSD|0.40|0.90" }, Rows(view, "dgvItems"));
            // USDJPY and XAUUSD have no connection in the sample, so they show only in the B-book
            // columns and never in the items grid.
            Assert.Equal(new[] { "|" + a + "||" + b + "|", "EURUSD|3.50|1.00|0.00|0.00", "GBPUSD|0.40|0.90|0.00|0.00", "USDJPY|0.00|0.00|2.00|0.00", "XAUUSD|0.00|0.00|0.00|0.10" }, Rows(view, "dgvTotals"));
            Assert.Contains("Currenex", Filter(view, "cbConnection").Items.Cast<string>());

            // The symbol filter "GBP" keeps only the GBPUSD rows in both grids, and the
            // B-book-only symbols drop out.
            Load(view, Strings.AllString, "GBP");
            Assert.Equal(new[] { "LMAX||", "GBPUSD|0.00|0.20", "||", "Currenex||", "GBPUSD|0.40|0.70", "||", a + "||", "GBPUSD|0.40|0.90" }, Rows(view, "dgvItems"));
            Assert.Equal(new[] { "|" + a + "||" + b + "|", "GBPUSD|0.40|0.90|0.00|0.00" }, Rows(view, "dgvTotals"));

            // The connection filter keeps only that connection's block. The items grid then has no
            // blank row and no total block, and the totals hold only its numbers.
            Load(view, "Currenex", Strings.AllString);
            Assert.Equal(new[] { "Currenex||", "GBPUSD|0.40|0.70" }, Rows(view, "dgvItems"));
            Assert.Equal(new[] { "|" + a + "||" + b + "|", "GBPUSD|0.40|0.70|0.00|0.00" }, Rows(view, "dgvTotals"));

            // Resets both filters for the tests that follow.
            Load(view, Strings.AllString, Strings.AllString);
        }

        [Fact]
        public void ServerUpdatesReachTheGridsAndTheUpdateTime()
        {
            var view = _fixture.Select<ExposureMonitorView>();
            Load(view, Strings.AllString, Strings.AllString);
            // Both values are taken before the push, for comparison afterwards.
            string lastUpdate = UiThread.Run(() => Toolbar(view).Items["lblLastUpdateValue"].Text);
            var sample = UiThread.Run(() => Rows(view, "dgvTotals"));

            try
            {
                // The pushed report replaces the whole report, so afterwards the items grid holds
                // just this row.
                _fixture.Server.UpdateExposureReport(new[] { new ExposureInfo { ConnectionId = 1, ConnectionName = "LMAX", Symbol = "EURUSD", BuySize = 5, SellSize = 1 } }, false);

                // The update comes in through the server's callback, so the grid is polled instead
                // of read once.
                Assert.True(SpinWait.SpinUntil(() => Rows(view, "dgvItems").SequenceEqual(new[] { "LMAX||", "EURUSD|5.00|1.00" }), 10000));
                Assert.Equal("EURUSD|5.00|1.00|0.00|0.00", Rows(view, "dgvTotals")[1]);
                Assert.NotEqual(lastUpdate, UiThread.Run(() => Toolbar(view).Items["lblLastUpdateValue"].Text));
            }
            finally
            {
                // Runs even when an assertion fails and pushes back the sample rows checked in the
                // first test, so later tests see them.
                _fixture.Server.UpdateExposureReport(new[]
                {
                    new ExposureInfo { ConnectionId = 1, ConnectionName = "LMAX", Symbol = "EURUSD", BuySize = 3.5, SellSize = 1 },
                    new ExposureInfo { ConnectionId = 1, ConnectionName = "LMAX", Symbol = "GBPUSD", BuySize = 0, SellSize = 0.2 },
                    new ExposureInfo { ConnectionId = 2, ConnectionName = "Currenex", Symbol = "GBPUSD", BuySize = 0.4, SellSize = 0.7 },
                    new ExposureInfo { Symbol = "USDJPY", BuySize = 2, SellSize = 0 },
                    new ExposureInfo { Symbol = "XAUUSD", BuySize = 0, SellSize = 0.1 }
                }, false);
            }
            // Waits until the totals grid shows the sample captured before the push.
            Assert.True(SpinWait.SpinUntil(() => Rows(view, "dgvTotals").SequenceEqual(sample), 10000));
        }

        private static ToolStrip Toolbar(ExposureMonitorView view)
        {
            return UiThread.Find<ToolStrip>(view, "toolStrip");
        }

        private static ToolStripComboBox Filter(ExposureMonitorView view, string name)
        {
            return UiThread.Run(() => (ToolStripComboBox)Toolbar(view).Items[name]);
        }

        /// <summary>
        /// Sets both combos and clicks Refresh in one UI-thread call, so the refresh sees both new
        /// values.
        /// </summary>
        private static void Load(ExposureMonitorView view, string connection, string symbol)
        {
            UiThread.Run(() =>
            {
                Toolbar(view).Items["cbConnection"].Text = connection;
                Toolbar(view).Items["cbSymbol"].Text = symbol;
                Toolbar(view).Items["btnRefresh"].PerformClick();
            });
        }

        /// <summary>The grid's rows as the user reads them, cells joined by "|".</summary>
        internal static string[] Rows(Control view, string gridName)
        {
            // FormattedValue gives the text as the grid shows it, which is why sizes compare as
            // "3.50" rather than 3.5.
            return UiThread.Run(() => UiThread.Find<DataGridView>(view, gridName).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.FormattedValue)))
                .ToArray());
        }
    }
}
