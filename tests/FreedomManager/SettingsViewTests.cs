/*
 * Checks that the settings view marks edits as unsaved, that Refresh asks whether to save them,
 * that Yes sends them to the server and that No discards them. The test changes the log path and
 * the throw-prices box, refreshes with Yes and compares the controller's CommonSettings. It then
 * makes an unsaved edit, refreshes with No and expects the saved values back in the controls.
 */
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    [Collection(FreedomManagerFixture.Collection)]
    public class SettingsViewTests
    {
        private readonly FreedomManagerFixture _fixture;

        public SettingsViewTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ChangedSettingsAreSavedOnRefreshAndReadBack()
        {
            var view = _fixture.Select<SettingsView>();
            Assert.False(UiThread.Run(() => view.IsChanged));
            // Appending to the current path makes sure the new value differs from the one already
            // stored.
            string logPath = UiThread.Run(() => UiThread.Find<TextBox>(view, "tbLogPath").Text) + "/logs";
            bool throwPrices = UiThread.Run(() => UiThread.Find<CheckBox>(view, "chkThrowPrices").Checked);

            UiThread.Run(() =>
            {
                UiThread.Find<TextBox>(view, "tbLogPath").Text = logPath;
                // The checkbox is inverted for the same reason, and IsChanged must turn true from
                // control edits alone.
                UiThread.Find<CheckBox>(view, "chkThrowPrices").Checked = !throwPrices;
                Assert.True(view.IsChanged);
            });

            // Refresh asks to save the changes first, then reloads the settings from the server.
            Refresh(DialogResult.Yes);
            UiThread.Run(() =>
            {
                Assert.False(view.IsChanged);
                Assert.Equal(logPath, ApplicationController.Instance.CommonSettings.LogPath);
                Assert.Equal(!throwPrices, ApplicationController.Instance.CommonSettings.ThrowPrices);
            });

            // An edit that is not saved is replaced by the server's settings on the next refresh.
            UiThread.Run(() => UiThread.Find<TextBox>(view, "tbLogPath").Text = "unsaved");
            Refresh(DialogResult.No);
            UiThread.Run(() =>
            {
                Assert.False(view.IsChanged);
                Assert.Equal(logPath, UiThread.Find<TextBox>(view, "tbLogPath").Text);
                Assert.Equal(!throwPrices, UiThread.Find<CheckBox>(view, "chkThrowPrices").Checked);
            });
        }

        /// <summary>
        /// Expects the save question on every call, so it may only be used while the view has
        /// unsaved changes.
        /// </summary>
        private void Refresh(DialogResult answer)
        {
            var refreshing = _fixture.Click("refreshMenuItem");
            var question = UiThread.WaitForMessageBox();
            Assert.Equal(Strings.SaveChangesQuestion, UiThread.MessageText(question));
            UiThread.Click(question, answer);
            UiThread.Wait(refreshing);
        }
    }
}
