// The uBridge Manager (005) from its start: its MainForm hosts 003's and 004's main forms, which
// use the process-wide ApplicationController of their program; each test makes a new window on
// controllers of its own and logs in to the bridge server stand-in through the login dialog.
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.BridgeServer;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.Tests.Support;
using BELRADOR.UBridge.Manager;
using BELRADOR.UBridge.Manager.Enums;
using BELRADOR.UBridge.Manager.Forms;
using BELRADOR.UBridge.Manager.Properties;
using Xunit;
using FreedomController = BELRADOR.FreedomBridge.Manager.ApplicationController;
using FreedomMainForm = BELRADOR.FreedomBridge.Manager.MainForm;
using MT5Controller = BELRADOR.MT5Bridge.Manager.ApplicationController;
using MT5MainForm = BELRADOR.MT5Bridge.Manager.MainForm;

namespace BELRADOR.Tests.UBridgeManager
{
    /// <summary>
    /// Groups the tests that share one UBridgeManagerServers instance, which is made once for the
    /// collection and disposed after its last test.
    /// </summary>
    [CollectionDefinition(Name)]
    public class UBridgeManagerCollection : ICollectionFixture<UBridgeManagerServers>
    {
        public const string Name = "uBridge Manager";
    }

    /// <summary>The stand-in with both services, and one that says its server is a demo.</summary>
    public sealed class UBridgeManagerServers : IDisposable
    {
        /// <summary>
        /// Both servers accept admin and superadmin. Server listens on two free ports, one per
        /// platform. DemoServer is flagged as read-only and gets 0 as its second port; the tests
        /// use only its FreedomPort.
        /// </summary>
        public UBridgeManagerServers()
        {
            var users = new[] { new User { Login = "admin", Password = "admin" }, new User { Login = "superadmin", Password = "super" } };
            Server = new BridgeServerHost(new BridgeServerSettings { Users = users }, new BridgeServerData());
            Server.Start(BridgeServerHost.GetFreePort(), BridgeServerHost.GetFreePort());
            DemoServer = new BridgeServerHost(new BridgeServerSettings { Users = users, IsDemoReadOnly = true }, new BridgeServerData());
            DemoServer.Start(BridgeServerHost.GetFreePort(), 0);
        }

        public BridgeServerHost Server { get; private set; }

        public BridgeServerHost DemoServer { get; private set; }

        public void Dispose()
        {
            Server.Dispose();
            DemoServer.Dispose();
        }
    }

    [Collection(UBridgeManagerCollection.Name)]
    public class UBridgeManagerTests : IDisposable
    {
        private const string Title = "uBridge Manager";
        private readonly UBridgeManagerServers _servers;
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own main form,
        /// which Dispose releases.
        /// </summary>
        private MainForm _mainForm;

        public UBridgeManagerTests(UBridgeManagerServers servers)
        {
            _servers = servers;
            // The controllers are cleared before the form is built, so its hosted main forms start
            // on new ApplicationController instances and not on those of the previous test.
            ResetControllers();
            _mainForm = UiThread.Run(() => new MainForm());
            // Show is only queued, not waited for; each test then answers the login dialog that
            // appears, through LogIn or a Cancel.
            UiThread.RunAsync(() => _mainForm.Show());
        }

        /// <summary>
        /// The tests pair FreedomPort with MetaTrader4 logins and MT5Port with MetaTrader5 logins.
        /// </summary>
        private string Mt4Host { get { return "localhost:" + _servers.Server.FreedomPort; } }

        private string Mt5Host { get { return "localhost:" + _servers.Server.MT5Port; } }

        [Fact]
        public void LogsInWithEachPlatformAndDisconnectRestoresTheTitle()
        {
            LogIn(Platform.MetaTrader4, Mt4Host, "admin", "admin");
            WaitForTitle("admin - " + Title);
            UiThread.Run(() =>
            {
                // With MetaTrader4 only the Freedom main form is shown; its connect button is
                // disabled and its disconnect button enabled.
                Assert.True(Embedded<FreedomMainForm>().Visible);
                Assert.False(Embedded<MT5MainForm>().Visible);
                Assert.True(FreedomController.Instance.IsConnected);
                Assert.False(Item<FreedomMainForm>("btnConnect").Enabled);
                Assert.True(Item<FreedomMainForm>("btnDisconnect").Enabled);
            });

            // Click only queues the press, so the title is polled instead of read at once.
            Click<FreedomMainForm>("btnDisconnect");
            WaitForTitle(Title);
            Assert.True(UiThread.Run(() => Item<FreedomMainForm>("btnConnect").Enabled));

            // Connect on the Freedom form opens the login dialog again, where the platform is
            // switched to MetaTrader5.
            Click<FreedomMainForm>("btnConnect");
            LogIn(Platform.MetaTrader5, Mt5Host, "admin", "admin");
            WaitForTitle("admin - " + Title);
            UiThread.Run(() =>
            {
                Assert.True(Embedded<MT5MainForm>().Visible);
                Assert.False(Embedded<FreedomMainForm>().Visible);
                Assert.True(MT5Controller.Instance.IsConnected);
                Assert.False(Item<MT5MainForm>("btnConnect").Enabled);
                Assert.True(Item<MT5MainForm>("btnDisconnect").Enabled);
            });
        }

        [Fact]
        public void TheTitleSaysWhenTheServerIsADemo()
        {
            LogIn(Platform.MetaTrader4, "localhost:" + _servers.DemoServer.FreedomPort, "admin", "admin");
            // The demo server's read-only flag adds the suffix to the title; disconnecting removes
            // it again.
            WaitForTitle("admin - " + Title + " [DEMO - READ ONLY !!!]");

            Click<FreedomMainForm>("btnDisconnect");
            WaitForTitle(Title);
        }

        [Fact]
        public void AFailedConnectAsksAgainWithTheFieldsKeptAndCancelChangesNothing()
        {
            // A free port with nothing listening on it makes the connect fail and show a message
            // box.
            string unreachable = "localhost:" + BridgeServerHost.GetFreePort();
            LogIn(Platform.MetaTrader4, unreachable, "admin", "admin");
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.OK);

            // After OK, the dialog comes back with the host, login and platform that were just
            // entered.
            var dialog = UiThread.WaitForForm<LoginForm>();
            UiThread.Run(() =>
            {
                Assert.Equal(unreachable, dialog.Host);
                Assert.Equal("admin", dialog.Login);
                Assert.Equal(Platform.MetaTrader4, dialog.Platform);
            });
            UiThread.Click(dialog, DialogResult.Cancel);

            Assert.Equal(Title, UiThread.Run(() => _mainForm.Text));
            Assert.True(UiThread.Run(() => Item<FreedomMainForm>("btnConnect").Enabled));
            // After Cancel, the title, the connect button and the saved server must be unchanged;
            // the failed host must not have been stored.
            Assert.NotEqual(unreachable, Settings.Default.Server);
        }

        [Fact]
        public void RemembersThePlatformServerAndLoginButNeverSuperadmin()
        {
            LogIn(Platform.MetaTrader5, Mt5Host, "admin", "admin");
            WaitForTitle("admin - " + Title);
            Click<MT5MainForm>("btnDisconnect");
            WaitForTitle(Title);

            // The next dialog must show the platform, server and login of the admin login above.
            Click<MT5MainForm>("btnConnect");
            var dialog = UiThread.WaitForForm<LoginForm>();
            UiThread.Run(() =>
            {
                Assert.Equal(Platform.MetaTrader5, dialog.Platform);
                Assert.Equal(Mt5Host, dialog.Host);
                Assert.Equal("admin", dialog.Login);
            });
            // Switches to MetaTrader4 as superadmin: the saved platform and server follow this
            // login, but the saved login stays admin.
            LogIn(Platform.MetaTrader4, Mt4Host, "superadmin", "super");
            WaitForTitle("superadmin - " + Title);

            // Reload rereads the stored settings, so the asserts check what was written and not
            // only the values in memory.
            Settings.Default.Reload();
            Assert.Equal((int)Platform.MetaTrader4, Settings.Default.Platform);
            Assert.Equal(Mt4Host, Settings.Default.Server);
            Assert.Equal("admin", Settings.Default.Login);
        }

        [Fact]
        public void ExitAndClosingAskTheHostedManagerToDisconnect()
        {
            LogIn(Platform.MetaTrader4, Mt4Host, "admin", "admin");
            WaitForTitle("admin - " + Title);

            // A changed setting makes the hosted manager ask; Cancel keeps the window connected.
            UiThread.Run(() =>
            {
                // Controls.Find with searchAllChildren set to true finds the settings view at any
                // depth inside the hosted form.
                var settings = Embedded<FreedomMainForm>().Controls.Find("settingsView", true).OfType<SettingsView>().Single();
                UiThread.Find<TextBox>(settings, "tbLogPath").Text = "changed";
            });
            // Exit is started without waiting because it opens a message box; answering Cancel
            // must keep both the connection and the window.
            var exiting = UiThread.RunAsync(() => MenuItem<FreedomMainForm>("exitToolStripMenuItem").PerformClick());
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.Cancel);
            UiThread.Wait(exiting);
            Assert.True(UiThread.Run(() => FreedomController.Instance.IsConnected && _mainForm.Visible));

            // Closing the window makes the hosted manager ask as well; answering No still ends the
            // connection.
            var closing = UiThread.RunAsync(() => _mainForm.Close());
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.No);
            UiThread.Wait(closing);
            Assert.False(UiThread.Run(() => FreedomController.Instance.IsConnected));
        }

        [Fact]
        public void AboutOpensTheAboutBox()
        {
            // This test does not log in, so it first cancels the dialog that Show opened.
            UiThread.Click(UiThread.WaitForForm<LoginForm>(), DialogResult.Cancel);

            var about = UiThread.RunAsync(() => Item<FreedomMainForm>("btnAbout").PerformClick());
            UiThread.Click(UiThread.WaitForForm<AboutBox>(), DialogResult.OK);
            UiThread.Wait(about);
        }

        public void Dispose()
        {
            // Both controllers are disconnected, whichever platform the test used, before the form
            // is disposed on the UI thread.
            UiThread.Run(() =>
            {
                FreedomController.Instance.Disconnect();
                MT5Controller.Instance.Disconnect();
                _mainForm.Dispose();
            });
            ResetControllers();
        }

        /// <summary>The next main form starts on new controllers, as a new start of the program.</summary>
        private static void ResetControllers()
        {
            foreach (var type in new[] { typeof(FreedomController), typeof(MT5Controller) })
            {
                // Sets the private static _instance field of each ApplicationController to null,
                // so the next Instance is a new one; this depends on that field name.
                type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
        }

        /// <summary>Fills the login dialog that is open and presses OK.</summary>
        private static void LogIn(Platform platform, string host, string login, string password)
        {
            var dialog = UiThread.WaitForForm<LoginForm>();
            UiThread.Run(() =>
            {
                // The dialog exposes Platform, Host and Login as properties, and the password only
                // through its text box.
                dialog.Platform = platform;
                dialog.Host = host;
                dialog.Login = login;
                UiThread.Find<TextBox>(dialog, "_tbPassword").Text = password;
            });
            UiThread.Click(dialog, DialogResult.OK);
        }

        private void WaitForTitle(string title)
        {
            // Polls every 50 ms until DefaultTimeout; a failure reports the last title seen.
            var deadline = DateTime.UtcNow + UiThread.DefaultTimeout;
            while (UiThread.Run(() => _mainForm.Text) != title)
            {
                Assert.True(DateTime.UtcNow < deadline, "title: " + UiThread.Run(() => _mainForm.Text));
                Thread.Sleep(50);
            }
        }

        private T Embedded<T>() where T : Form
        {
            // Single throws unless exactly one hosted form of that type is a direct child of the
            // main form.
            return _mainForm.Controls.OfType<T>().Single();
        }

        private ToolStripItem Item<T>(string name) where T : Form
        {
            var form = Embedded<T>();
            // Reads MainToolStrip from the hosted form by reflection and looks up the item by Name
            // in its Items.
            return ((ToolStrip)form.GetType().GetProperty("MainToolStrip").GetValue(form)).Items[name];
        }

        private ToolStripItem MenuItem<T>(string name) where T : Form
        {
            // Searches only one level of drop-down items under each top-level menu.
            return Embedded<T>().MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Name == name);
        }

        private void Click<T>(string name) where T : Form
        {
            // The press is only queued, because it may open a dialog the test must answer; callers
            // then wait for its result, such as a title or a form.
            UiThread.RunAsync(() => Item<T>(name).PerformClick());
        }
    }
}
