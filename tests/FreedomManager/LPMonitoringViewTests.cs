/*
 * Drives the LP monitoring view through the shared fixture as a user would. One test adds, edits
 * and deletes a monitoring item through its edit form. The other saves SMTP settings and reopens
 * the form to read them back. Controls and ApplicationController state are read and written with
 * UiThread.Run. Commands that open a modal form are started with _fixture.Click or
 * UiThread.RunAsync and awaited only after the form is answered. Server-side changes can land
 * after a command returns, so results are polled with SpinWait.SpinUntil for up to ten seconds.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    /// <summary>
    /// Putting the class in the fixture's collection makes xUnit share one FreedomManagerFixture
    /// with the other classes in it and keeps them from running in parallel with each other.
    /// </summary>
    [Collection(FreedomManagerFixture.Collection)]
    public class LPMonitoringViewTests
    {
        private readonly FreedomManagerFixture _fixture;

        public LPMonitoringViewTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ItemsAreAddedEditedAndDeleted()
        {
            // The connection is read back from the controller's list by name so the test holds the
            // object whose Id the edit form's combo box is set to; First throws if the added
            // connection is not yet in the list.
            var connection = UiThread.Run(() =>
            {
                ApplicationController.Instance.AddConnection(new Connection { Name = "Monitored LP", Host = "lp", Sender = "S", Target = "T" });
                return ApplicationController.Instance.Connections.First(c => c.Name == "Monitored LP");
            });
            var view = _fixture.Select<LPMonitoringView>();

            // The Add command blocks in the modal edit form, so Click returns a pending task that
            // is awaited only after OK is pressed.
            var adding = _fixture.Click("addMenuItem");
            var form = UiThread.WaitForForm<LPMonitoringItemEditForm>();
            UiThread.Run(() =>
            {
                // The combo box is chosen by SelectedValue with the connection's Id, not by its
                // displayed name.
                UiThread.Find<ComboBox>(form, "cbConnection").SelectedValue = connection.Id;
                UiThread.Find<TextBox>(form, "tbMailList").Text = "ops@example.test";
            });
            UiThread.Click(form, "btnOk");
            UiThread.Wait(adding);
            // The new item is found by its content, not by position, because it may reach the
            // controller's list only after the command has returned.
            var item = WaitForItem(i => i.ConnectionId == connection.Id && i.MailList == "ops@example.test");
            // Column 0 shows the connection's name rather than the stored ConnectionId, so the
            // grid resolves the Id to a name.
            Assert.Equal("Monitored LP", UiThread.Run(() => Cell(view, item, 0)));

            // Edit and Delete act on the grid's selection, so the item must be selected before
            // each command.
            Select(view, item);
            var editing = _fixture.Click("editMenuItem");
            form = UiThread.WaitForForm<LPMonitoringItemEditForm>();
            UiThread.Run(() => UiThread.Find<TextBox>(form, "tbMailList").Text = "desk@example.test");
            UiThread.Click(form, "btnOk");
            UiThread.Wait(editing);
            // Matching on the same Id as well as the new mail list proves the edit changed the
            // existing item instead of adding another one.
            WaitForItem(i => i.Id == item.Id && i.MailList == "desk@example.test");

            Select(view, item);
            var deleting = _fixture.Click("deleteMenuItem");
            // Delete waits on a confirmation box, and its task finishes only once OK is clicked.
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.OK);
            UiThread.Wait(deleting);
            // Deletion counts as done when no item with the old Id remains in the controller's
            // list within ten seconds.
            Assert.True(SpinWait.SpinUntil(() => UiThread.Run(() => ApplicationController.Instance.LPMonitoringItems.All(i => i.Id != item.Id)), 10000));
        }

        [Fact]
        public void SmtpSettingsAreSavedAndReadBack()
        {
            var view = _fixture.Select<LPMonitoringView>();

            // The settings form is modal, so the click runs with RunAsync; UiThread.Run would
            // block until the form closed.
            var editing = UiThread.RunAsync(() => UiThread.Find<Button>(view, "btnSmtpSettings").PerformClick());
            var form = UiThread.WaitForForm<LPMonitoringSMTPSettingsForm>();
            UiThread.Run(() =>
            {
                UiThread.Find<TextBox>(form, "tbServer").Text = "smtp.example.test";
                UiThread.Find<TextBox>(form, "tbUserName").Text = "mailer";
                UiThread.Find<TextBox>(form, "tbPassword").Text = "secret";
            });
            UiThread.Click(form, "btnOk");
            UiThread.Wait(editing);

            // Opening the form again reads the settings from the server.
            var reading = UiThread.RunAsync(() => UiThread.Find<Button>(view, "btnSmtpSettings").PerformClick());
            form = UiThread.WaitForForm<LPMonitoringSMTPSettingsForm>();
            UiThread.Run(() =>
            {
                Assert.Equal("smtp.example.test", UiThread.Find<TextBox>(form, "tbServer").Text);
                Assert.Equal("mailer", UiThread.Find<TextBox>(form, "tbUserName").Text);
                Assert.Equal("secret", UiThread.Find<TextBox>(form, "tbPassword").Text);
            });
            // Cancel closes the second form without saving again, which lets the reading task
            // complete.
            UiThread.Click(form, "btnCancel");
            UiThread.Wait(reading);
        }

        /// <summary>
        /// Polls the controller's list on the UI thread until match finds an item, failing the
        /// assertion after ten seconds. The assignment inside the lambda keeps the found item so it
        /// can be returned.
        /// </summary>
        private static LPMonitoringItem WaitForItem(System.Func<LPMonitoringItem, bool> match)
        {
            LPMonitoringItem item = null;
            Assert.True(SpinWait.SpinUntil(() => (item = UiThread.Run(() => ApplicationController.Instance.LPMonitoringItems.FirstOrDefault(match))) != null, 10000));
            return item;
        }

        /// <summary>
        /// Maps the item to a grid row through its index in the controller's list, which holds only
        /// while the grid shows rows in list order. IndexOf returns -1 for an item the list does
        /// not hold, and the row lookup then throws.
        /// </summary>
        private static object Cell(LPMonitoringView view, LPMonitoringItem item, int column)
        {
            var grid = UiThread.Find<DataGridView>(view, "dataGridView");
            return grid.Rows[ApplicationController.Instance.LPMonitoringItems.IndexOf(item)].Cells[column].FormattedValue;
        }

        /// <summary>
        /// Finds the row index by Id rather than by reference, so the row is still found when the
        /// list holds a different object with the same Id. ClearSelection comes first so that only
        /// this row stays selected; the current cell and the row's Selected flag are then both set,
        /// so commands reading either one see the item.
        /// </summary>
        private static void Select(LPMonitoringView view, LPMonitoringItem item)
        {
            UiThread.Run(() =>
            {
                var grid = UiThread.Find<DataGridView>(view, "dataGridView");
                int index = ApplicationController.Instance.LPMonitoringItems.ToList().FindIndex(i => i.Id == item.Id);
                grid.ClearSelection();
                grid.CurrentCell = grid.Rows[index].Cells[0];
                grid.Rows[index].Selected = true;
            });
        }
    }
}
