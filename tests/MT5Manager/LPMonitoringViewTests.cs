/*
 * Drives the LP monitoring view of the shared manager fixture through its buttons and forms, then
 * checks that the controller's list or the view follows once the server's callbacks arrive. The
 * first test adds, edits and deletes an item. The second saves SMTP settings through a dialog and
 * reopens it to see the saved server.
 */
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;
using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;

namespace BELRADOR.Tests.MT5Manager
{
    [Collection(MT5ManagerCollection.Name)]
    public class LPMonitoringViewTests
    {
        private readonly MT5ManagerFixture _f;

        public LPMonitoringViewTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        [Fact]
        public void ItemsAreAddedEditedAndDeletedThroughTheItemForm()
        {
            // The connection is added directly through the controller so the item form's
            // connection combo box has something to select; its Id is read only after the callback
            // lists it.
            UiThread.Run(() => _f.Controller.AddConnection(new Connection() { Name = "LPMON1", MainSession = new Session() }));
            _f.WaitUntil(() => _f.Controller.Connections.Any(c => c.Name == "LPMON1"));
            long connectionId = UiThread.Run(() => _f.Controller.Connections.First(c => c.Name == "LPMON1").Id);
            var view = _f.ShowView<LPMonitoringView>();

            _f.Edit<LPMonitoringItemEditForm>(view, "Add...", form =>
            {
                // The combo box is set by the connection's Id, which the saved item must hold as
                // ConnectionId.
                UiThread.Find<ComboBox>(form, "cbConnection").SelectedValue = connectionId;
                MT5ManagerFixture.Box(form, "tbMailList").Text = "desk@example.com";
            });
            _f.WaitUntil(() => Item("desk@example.com") != null);
            Assert.Equal(connectionId, UiThread.Run(() => Item("desk@example.com").ConnectionId));

            // Edit works on the grid's current row, so the item is selected by its mail list
            // first.
            _f.Select<LPMonitoringItem>(view, i => i.MailList == "desk@example.com");
            _f.Edit<LPMonitoringItemEditForm>(view, "Edit...", form => MT5ManagerFixture.Box(form, "tbMailList").Text = "risk@example.com");
            // Both conditions are awaited, so the edit must change the one item rather than add
            // another.
            _f.WaitUntil(() => Item("risk@example.com") != null && Item("desk@example.com") == null);

            _f.Delete(view);
            _f.WaitUntil(() => Item("risk@example.com") == null);
        }

        [Fact]
        public void SmtpSettingsAreSavedAndTheViewFollowsTheServersNotification()
        {
            var view = _f.ShowView<LPMonitoringView>();
            var button = UiThread.Run(() => view.ToolBarItems.First(i => i.Text == "SMTP Settings..."));

            // The task ends only when the handler returns, after the modal dialog closes.
            var opening = _f.Click(button);
            var form = UiThread.WaitForForm<LPMonitoringSMTPSettingsForm>();
            UiThread.Run(() => UiThread.Find<TextBox>(form, "tbServer").Text = "smtp.example.com");
            UiThread.Click(form, DialogResult.OK);
            UiThread.Wait(opening);
            // The view's private field changes only when the server's notification reaches the
            // view, not when the dialog closes.
            _f.WaitUntil(() => FixLogViewTests.Field<LPMonitoringSMTPSettings>(view, "_smtpSettings").Server == "smtp.example.com");

            opening = _f.Click(button);
            form = UiThread.WaitForForm<LPMonitoringSMTPSettingsForm>();
            Assert.Equal("smtp.example.com", UiThread.Run(() => UiThread.Find<TextBox>(form, "tbServer").Text));
            UiThread.Click(form, DialogResult.Cancel);
            UiThread.Wait(opening);
        }

        private LPMonitoringItem Item(string mailList)
        {
            return _f.Controller.LPMonitoringItems.FirstOrDefault(i => i.MailList == mailList);
        }
    }
}
