using System;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.BridgeServer;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    [Collection(FreedomManagerFixture.Collection)]
    public class ConnectionTests
    {
        private readonly FreedomManagerFixture _fixture;

        public ConnectionTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void DisconnectThenConnectShowsUserServerAndTimes()
        {
            // Connect first, because an earlier test may have left the manager disconnected; Click
            // asserts that the disconnect item is enabled.
            _fixture.Connect();
            UiThread.Wait(_fixture.Click("disconnectToolStripMenuItem"));
            Assert.Equal("Freedom Bridge Manager", UiThread.Run(() => _fixture.MainForm.Text));
            Assert.Equal(string.Format(Strings.StatusBarConnectionStatus, Strings.Disconnected), UiThread.Run(() => _fixture.Item("tsStatus").Text));

            // The connect click opens a modal ConnectForm, so waiting on this task before
            // AnswerConnectForm would never return.
            var connecting = _fixture.Click("connectToolStripMenuItem");
            AnswerConnectForm(_fixture.Host);
            UiThread.Wait(connecting);

            UiThread.Run(() =>
            {
                Assert.Equal("admin - Freedom Bridge Manager", _fixture.MainForm.Text);
                Assert.Equal(string.Format(Strings.StatusBarConnectionStatus, Strings.Connected), _fixture.Item("tsStatus").Text);
                Assert.Equal(string.Format(Strings.StatusBarServerName, _fixture.Host), _fixture.Item("tsServerName").Text);
                // The elapsed connection time is read just after connecting, so it is expected to
                // still be below ten seconds.
                Assert.StartsWith(string.Format(Strings.StatusBarConnectionTime, "00:00:0"), _fixture.Item("tsConnectedTime").Text);
                // Only the date of the server time is compared, since its time of day keeps
                // moving.
                Assert.Contains(ApplicationController.Instance.ServerTime.ToShortDateString(), _fixture.Item("tsServerTime").Text);
            });
        }

        /// <summary>
        /// An unreadable host gives the named resource text. With "{0}" filled by a free port,
        /// nothing listens there, so message is null and the socket's refused text is expected.
        /// </summary>
        [Theory]
        [InlineData("not a host name", "InvalidServerName")]
        [InlineData("localhost:{0}", null)]
        public void ConnectErrorIsShownAndTheFormAsksAgain(string host, string message)
        {
            _fixture.Connect();
            UiThread.Wait(_fixture.Click("disconnectToolStripMenuItem"));

            var connecting = _fixture.Click("connectToolStripMenuItem");
            AnswerConnectForm(string.Format(host, BridgeServerHost.GetFreePort()));
            var box = UiThread.WaitForMessageBox(TimeSpan.FromSeconds(60));
            // Mono's client reports a port where nothing listens by the socket's own error, which
            // MainForm shows as it is.
            Assert.Equal(message != null ? Strings.ResourceManager.GetString(message) : new SocketException((int)SocketError.ConnectionRefused).Message, UiThread.MessageText(box));
            UiThread.Click(box, DialogResult.OK);

            // After the error box the connect form asks again; Cancel closes it, and that ends the
            // click task.
            UiThread.Click(UiThread.WaitForForm<ConnectForm>(), DialogResult.Cancel);
            UiThread.Wait(connecting);
            Assert.False(UiThread.Run(() => ApplicationController.Instance.IsConnected));

            // Leaves the manager connected for the tests that follow.
            _fixture.Connect();
        }

        [Fact]
        public void StoppedServerIsReportedAsConnectionLost()
        {
            _fixture.Server.Dispose();

            // Mono's client sees the closed connection only when the ping times out (OperationTimeout, 2 minutes).
            var box = UiThread.WaitForMessageBox(TimeSpan.FromMinutes(3));
            Assert.Equal(Strings.ConnectionLost, UiThread.MessageText(box));
            UiThread.Click(box, DialogResult.OK);
            // The status text changes after the box closes, so it is polled for up to ten seconds.
            Assert.True(SpinWait.SpinUntil(() => UiThread.Run(() => _fixture.Item("tsStatus").Text) == string.Format(Strings.StatusBarConnectionStatus, Strings.Disconnected), 10000));

            _fixture.StartServer();
            _fixture.Connect();
        }

        /// <summary>
        /// Waits for the modal form and fills it on the UI thread; the password goes straight into
        /// its text box.
        /// </summary>
        private void AnswerConnectForm(string host)
        {
            var form = UiThread.WaitForForm<ConnectForm>();
            UiThread.Run(() =>
            {
                form.Host = host;
                form.Login = FreedomManagerFixture.Login;
                UiThread.Find<TextBox>(form, "_tbPassword").Text = FreedomManagerFixture.Password;
            });
            UiThread.Click(form, DialogResult.OK);
        }
    }
}
