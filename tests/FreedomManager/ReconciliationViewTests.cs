/*
 * Refreshes the reconciliation view and checks its grid, then runs reconciliation for one selected
 * row and waits for the controller's ReconciliationDone event. The expected strings hold each
 * row's cells separated by '|'. After the event, the test polls until the progress dialog has
 * closed and the grid shows the smaller set of rows.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    [Collection(FreedomManagerFixture.Collection)]
    public class ReconciliationViewTests
    {
        private readonly FreedomManagerFixture _fixture;

        public ReconciliationViewTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void RunForTheSelectedSymbolRefreshesTheGrid()
        {
            var view = _fixture.Select<ReconciliationView>();
            string a = Strings.ABooksTotal;
            UiThread.Run(() => UiThread.Find<ToolStrip>(view, "toolStrip").Items["btnRefresh"].PerformClick());
            // The "||" rows separate the groups, and the totals group is headed by the localised
            // ABooksTotal text.
            Assert.Equal(new[] { "LMAX||", "EURUSD|0.30|0.00", "||", "Currenex||", "GBPUSD|0.00|0.10", "||", a + "||", "EURUSD|0.30|0.00", "GBPUSD|0.00|0.10" },
                ExposureMonitorViewTests.Rows(view, "dataGridView"));

            // The server reconciles the selected row's symbol and reports that it is done.
            var done = new ManualResetEventSlim();
            // The handler is kept in a variable so that exactly this delegate can be removed from
            // the shared controller afterwards.
            EventHandler onDone = (s, e) => done.Set();
            UiThread.Run(() => ApplicationController.Instance.ReconciliationDone += onDone);
            UiThread.Run(() =>
            {
                var grid = UiThread.Find<DataGridView>(view, "dataGridView");
                // Row 1 is the first symbol row under the first group, so Run reconciles that
                // symbol.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                UiThread.Find<ToolStrip>(view, "toolStrip").Items["btnRun"].PerformClick();
            });

            Assert.True(done.Wait(10000));
            UiThread.Run(() => ApplicationController.Instance.ReconciliationDone -= onDone);

            // The view reloads after the callback, behind its progress dialog.
            var expected = new[] { "Currenex||", "GBPUSD|0.00|0.10", "||", a + "||", "GBPUSD|0.00|0.10" };
            // The expected rows no longer include the first group or that symbol's totals line.
            // The grid is compared only after no ProgressDialog is open, since the reload happens
            // behind it.
            Assert.True(SpinWait.SpinUntil(() => !UiThread.Run(() => Application.OpenForms.OfType<ProgressDialog>().Any())
                && ExposureMonitorViewTests.Rows(view, "dataGridView").SequenceEqual(expected), 10000));
        }
    }
}
