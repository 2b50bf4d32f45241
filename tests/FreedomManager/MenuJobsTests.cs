/*
 * Exercises three main-menu commands on a connected fixture: restarting the service, importing
 * orders and showing the About box. Each command is started with _fixture.Click, its modal form or
 * question is answered, and only then is the pending click awaited. The restart test ends
 * disconnected and calls Connect itself, so the tests after it in the shared fixture still get a
 * connection.
 */
using System.Linq;
using BELRADOR.FreedomBridge.Common.Extensions;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.Tests.Support;
using Xunit;
using static BELRADOR.Tests.FreedomManager.ViewSteps;

namespace BELRADOR.Tests.FreedomManager
{
    /// <summary>Server > Restart, Tools > Import orders and Help > About.</summary>
    [Collection(FreedomManagerFixture.Collection)]
    public class MenuJobsTests
    {
        private readonly FreedomManagerFixture _fixture;

        public MenuJobsTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
            // Connect is called for each test, since xUnit creates a new instance of the class
            // every time.
            _fixture.Connect();
        }

        [Fact]
        public void RestartAsksThenRestartsTheServiceAndDisconnects()
        {
            var restarting = _fixture.Click("restartToolStripMenuItem");
            // Yes confirms the restart, and the assertion also checks that the question text is
            // the expected resource string.
            Assert.Equal(Strings.RestartQuestion, AnswerMessageBox(DialogResult.Yes));
            UiThread.Wait(restarting);

            Assert.False(UiThread.Run(() => ApplicationController.Instance.IsConnected));
            // Once disconnected, the main window's title must be back to its fixed text.
            Assert.Equal("Freedom Bridge Manager", UiThread.Run(() => _fixture.MainForm.Text));
            // Reconnects so the next tests in the shared fixture start connected.
            _fixture.Connect();
        }

        [Fact]
        public void ImportOrdersListsImportsAndShowsEachStatus()
        {
            var importing = _fixture.Click("importOrdersToolStripMenuItem");
            var form = UiThread.WaitForForm<ImportOrdersForm>();
            // The group filter uses a wildcard, and Load fills the grid with the matching orders,
            // which here are exactly three tickets.
            UiThread.Run(() => SetText(form, "tbGroups", "real-*"));
            UiThread.Click(form, "btnLoad");
            var grid = UiThread.Run(() => UiThread.Find<DataGridView>(form, "dataGridView"));
            // The rows' bound ImportOrder objects are kept, so their Status can be checked
            // directly after each import.
            var orders = UiThread.Run(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (ImportOrder)r.DataBoundItem).ToList());
            Assert.Equal(new[] { 99801, 99802, 99803 }, orders.Select(o => o.Ticket).OrderBy(t => t));

            // The first order is bound; the others keep the action None and are ignored.
            UiThread.Run(() => grid.Rows[0].Cells["actionColumn"].Value = ImportOrdersAction.Bind);
            UiThread.Click(form, "btnImport");
            // The Import button is disabled while importing, and its return to enabled is taken as
            // the signal that every status is final.
            WaitUntil(() => UiThread.Find<Button>(form, "btnImport").Enabled);
            Assert.Equal(ImportOrderStatus.Imported, orders[0].Status);
            Assert.True(orders.Skip(1).All(o => o.Status == ImportOrderStatus.Ignored));
            Assert.Equal(ImportOrderStatus.Imported.DisplayName(), UiThread.Run(() => grid.Rows[0].Cells["statusColumn"].FormattedValue));

            // Imported again, the first order is no longer open on the server: its status is Error.
            UiThread.Click(form, "btnImport");
            WaitUntil(() => UiThread.Find<Button>(form, "btnImport").Enabled);
            // The grid shows the literal text "Error" here, not a DisplayName lookup.
            Assert.Equal("Error", UiThread.Run(() => grid.Rows[0].Cells["statusColumn"].FormattedValue));

            // Cancel closes the import form, which lets the menu click's task finish.
            UiThread.Click(form, DialogResult.Cancel);
            UiThread.Wait(importing);
        }

        [Fact]
        public void AboutShowsTheProgram()
        {
            var showing = _fixture.Click("aboutToolStripMenuItem");
            var about = UiThread.WaitForForm<AboutBox>();
            // Only the title's prefix is checked, so the rest of the title can vary.
            Assert.StartsWith("About ", UiThread.Run(() => about.Text));
            UiThread.Click(about, DialogResult.OK);
            UiThread.Wait(showing);
        }
    }
}
