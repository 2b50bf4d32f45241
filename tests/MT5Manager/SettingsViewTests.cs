/*
 * Checks that a settings view with an edit is saved when the user answers Yes to the prompt shown
 * on disconnect. It also checks that reconnecting loads the saved value back and that the view is
 * then no longer marked as changed.
 */
using System.Windows.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    [Collection(MT5ManagerCollection.Name)]
    public class SettingsViewTests
    {
        private readonly MT5ManagerFixture _f;

        public SettingsViewTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        [Fact]
        public void ChangedSettingsAreSavedOnTheDisconnectPromptAndLoadedAgain()
        {
            var view = _f.ShowView<SettingsView>();
            var logPath = UiThread.Run(() => UiThread.Find<TextBox>(view, "tbLogPath"));
            // A new GUID makes the path differ from any value saved by an earlier run, so the
            // final wait passes only if this run's value was saved and loaded.
            string path = "/var/log/gateway-" + System.Guid.NewGuid().ToString("N");

            UiThread.Run(() => logPath.Text = path);
            Assert.True(UiThread.Run(() => view.IsChanged));

            // The click is started without waiting because the disconnect shows a modal message
            // box; its task is awaited only after the box is answered.
            var disconnecting = _f.Click(_f.Field<ToolStripMenuItem>("disconnectToolStripMenuItem"));
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.Yes);
            UiThread.Wait(disconnecting);
            Assert.False(UiThread.Run(() => _f.Controller.IsConnected));

            _f.Connect();
            // The loaded value may arrive after Connect returns, so the text is polled instead of
            // checked once.
            _f.WaitUntil(() => logPath.Text == path);
            Assert.False(UiThread.Run(() => view.IsChanged));
        }
    }
}
