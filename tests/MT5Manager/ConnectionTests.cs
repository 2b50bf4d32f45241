/*
 * Drives the MT5 manager's main form against the shared fixture server. The status bar labels must
 * follow connection and gateway state, Disconnect must empty the manager list, and a lost server
 * must raise a message box. Each test ends connected to the fixture's server again, because the
 * fixture is shared by the collection's later tests.
 */
using System.Windows.Forms;
using BELRADOR.BridgeServer;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    /// <summary>
    /// The collection shares one MT5ManagerFixture, and xUnit runs the tests of one collection one
    /// at a time, so they see each other's state.
    /// </summary>
    [Collection(MT5ManagerCollection.Name)]
    public class ConnectionTests
    {
        private readonly MT5ManagerFixture _f;

        public ConnectionTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        private string Status(string label)
        {
            // Controls are only read on the UI thread, so the label text is fetched through
            // UiThread.Run.
            return UiThread.Run(() => _f.Field<ToolStripStatusLabel>(label).Text);
        }

        [Fact]
        public void StatusBarShowsTheServerAndFollowsTheGatewayState()
        {
            Assert.Equal("Status: Connected", Status("tsStatus"));
            Assert.Equal("Server: " + _f.Address, Status("tsServerName"));
            Assert.StartsWith("Connection time: ", Status("tsConnectedTime"));
            Assert.StartsWith("Server time: ", Status("tsServerTime"));
            Assert.Equal("MT5: Connected", Status("tsMT5Status"));

            // The MT5 label changes asynchronously when the gateway state is pushed, so WaitUntil
            // polls rather than asserting at once.
            _f.Server.SetGatewayState(GatewayState.Stopped);
            _f.WaitUntil(() => _f.Field<ToolStripStatusLabel>("tsMT5Status").Text == "MT5: Disconnected");

            _f.Server.SetGatewayState(GatewayState.Started);
            _f.WaitUntil(() => _f.Field<ToolStripStatusLabel>("tsMT5Status").Text == "MT5: Connected");
        }

        [Fact]
        public void DisconnectEmptiesTheViewsAndLoginConnectsAgain()
        {
            // The manager list loads after connecting, so the test waits for it before checking
            // that Disconnect clears it.
            _f.WaitUntil(() => _f.Controller.Managers.Count > 0);

            UiThread.Wait(_f.Click(_f.Field<ToolStripMenuItem>("disconnectToolStripMenuItem")));

            Assert.False(_f.Controller.IsConnected);
            Assert.Equal("Status: Disconnected", Status("tsStatus"));
            Assert.Empty(_f.Controller.Managers);

            // Reconnecting to the fixture's server leaves the form as the other tests expect it.
            _f.Connect();

            Assert.Equal("Status: Connected", Status("tsStatus"));
            _f.WaitUntil(() => _f.Controller.Managers.Count > 0);
        }

        [Fact]
        public void ConnectionLostIsToldThenDisconnects()
        {
            // A second server is started on a free port. The form connects to it, and the using
            // block then disposes it, so the form loses its connection.
            using (var other = MT5ManagerFixture.NewServer())
            {
                other.Start(0, BridgeServerHost.GetFreePort());
                UiThread.Wait(_f.Click(_f.Field<ToolStripMenuItem>("disconnectToolStripMenuItem")));
                _f.Connect("localhost:" + other.MT5Port);
            }

            // Under Mono a dead server is seen when the ping times out (2 min).
            var box = UiThread.WaitForMessageBox(System.TimeSpan.FromMinutes(3));
            Assert.Equal("The connection to the server is lost.", UiThread.MessageText(box));
            // Confirming the box lets the form finish disconnecting.
            UiThread.Click(box, DialogResult.OK);
            _f.WaitUntil(() => !_f.Controller.IsConnected);

            // The test ends connected to the fixture's own server again.
            _f.Connect();
        }
    }
}
