/*
 * Covers the LP connections view: adding through the edit form, refusing a missing name, then
 * edit, copy, move, enable, delete and an XML round trip. Each change goes to the server, so the
 * tests poll the controller's Connections list with WaitUntil until the change comes back.
 * Connection names are unique per test so the tests can share one fixture.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    /// <summary>
    /// The shared fixture keeps the connections each test adds, so the names differ between tests.
    /// </summary>
    [Collection(MT5ManagerCollection.Name)]
    public class LPConnectionsViewTests
    {
        private readonly MT5ManagerFixture _f;

        public LPConnectionsViewTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        [Fact]
        public void AddThroughTheEditFormKeepsTheSymbolTagAndTimeRows()
        {
            UiThread.Run(() => _f.Controller.AddSymbol(new Symbol() { Name = "LPSYM1" }));
            // The symbol reaches the list only after the server answers, so the test waits before
            // reading its Id.
            _f.WaitUntil(() => _f.Controller.Symbols.Any(s => s.Name == "LPSYM1"));
            long symbolId = UiThread.Run(() => _f.Controller.Symbols.First(s => s.Name == "LPSYM1").Id);

            // The fixture opens the form from the Add... command, and the callback fills it in.
            _f.Edit<LPConnectionEditForm>(_f.ShowView<LPConnectionsView>(), "Add...", form =>
            {
                FillCommonPage(form, "LPADD1");
                // Rows go straight into the form's binding sources, as the grids would add them.
                FixLogViewTests.Field<BindingSource>(form, "symbolsBindingSource").Add(new SymbolRow() { SymbolId = symbolId, Code = "EUR/USD", Multiplier = "1" });
                FixLogViewTests.Field<BindingSource>(form, "customTagsBindingSource").Add(new CustomTagRow() { TagId = "5001", Value = "X" });
                // Only the time of day of these DateTimes matters, as the assertion on ToTime
                // shows.
                FixLogViewTests.Field<BindingSource>(form, "timeBindingSource").Add(new SessionTimeRow()
                {
                    Day = DayOfWeek.Monday,
                    FromTime = DateTime.UtcNow.Date.AddHours(8),
                    ToTime = DateTime.UtcNow.Date.AddHours(17)
                });
            });

            _f.WaitUntil(() => Connection("LPADD1") != null);
            var session = UiThread.Run(() => Connection("LPADD1").MainSession);
            // The grid's Code is saved as SymbolCode, and the text tag id "5001" as the number
            // 5001.
            Assert.Equal("EUR/USD", session.Symbols.Single().SymbolCode);
            Assert.Equal(symbolId, session.Symbols.Single().SymbolId);
            Assert.Equal(5001, session.CustomTags.Single().TagId);
            // The 17:00 DateTime is stored as a 17-hour TimeSpan.
            Assert.Equal(TimeSpan.FromHours(17), session.Times.Single().ToTime);
        }

        [Fact]
        public void OkWithAnEmptyRequiredFieldIsRefused()
        {
            var view = _f.ShowView<LPConnectionsView>();
            int count = UiThread.Run(() => _f.Controller.Connections.Count);
            // The Add command is left running while its modal form is handled.
            var adding = _f.Command(view, "Add...");
            var form = UiThread.WaitForForm<LPConnectionEditForm>();
            // Every field but the name is filled, so the name is the missing required field.
            UiThread.Run(() => FillCommonPage(form, ""));

            // The refusal's message box is shown from the click itself.
            UiThread.RunAsync(() => UiThread.Find<Button>(form, "btnOk").PerformClick());
            var box = UiThread.WaitForMessageBox();
            Assert.Equal(Strings.ThereAreSomeErrors, UiThread.MessageText(box));
            UiThread.Click(box, DialogResult.OK);

            // After the refusal the form stays open for corrections.
            Assert.True(UiThread.Run(() => form.Visible));
            // Cancel asks for confirmation, which is answered Yes so the form closes.
            UiThread.RunAsync(() => UiThread.Find<Button>(form, "btnCancel").PerformClick());
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.Yes);
            // Add only finishes once the form is closed.
            UiThread.Wait(adding);
            // The refused form added no connection.
            Assert.Equal(count, UiThread.Run(() => _f.Controller.Connections.Count));
        }

        [Fact]
        public void EditCopyMoveEnableAndDeleteGoToTheServer()
        {
            // The connection is added through the controller, so only the view's commands are
            // under test.
            AddConnection("LPEDIT1");
            var view = _f.ShowView<LPConnectionsView>();

            _f.Select<Connection>(view, c => c.Name == "LPEDIT1");
            // Only the host is changed, and the save must reach the server.
            _f.Edit<LPConnectionEditForm>(view, "Edit...", form => MT5ManagerFixture.Box(form, "tbHost").Text = "10.0.0.2");
            _f.WaitUntil(() => Connection("LPEDIT1").MainSession.Host == "10.0.0.2");

            // A copy is named after the original plus the copy suffix.
            string copyName = "LPEDIT1" + Strings.CopyString;
            // Copy opens the form already filled, and saving it unchanged keeps the new host.
            _f.Edit<LPConnectionEditForm>(view, "Copy...", form => { });
            _f.WaitUntil(() => Connection(copyName) != null);
            Assert.Equal("10.0.0.2", UiThread.Run(() => Connection(copyName).MainSession.Host));

            _f.Select<Connection>(view, c => c.Name == copyName);
            UiThread.Wait(_f.Command(view, "Move Up"));
            // Move Up puts the copy just above the original in the list.
            _f.WaitUntil(() => Index(copyName) == Index("LPEDIT1") - 1);

            // The Enabled command switches the selected copy off.
            UiThread.Wait(_f.Command(view, "Enabled"));
            _f.WaitUntil(() => !Connection(copyName).IsEnabled);

            // The copy is still selected, so it is the one deleted.
            _f.Delete(view);
            _f.WaitUntil(() => Connection(copyName) == null);
        }

        [Fact]
        public void XmlExportThenImportRestoresADeletedConnection()
        {
            AddConnection("LPXML1");
            var view = _f.ShowView<LPConnectionsView>();
            // A GUID in the name keeps runs from sharing one file.
            string path = Path.Combine(Path.GetTempPath(), "LPConnections_" + Guid.NewGuid().ToString("N") + ".xml");

            // The export holds LPXML1, which is then deleted so the import must bring it back.
            _f.Export(view, "XML...", path);
            _f.Select<Connection>(view, c => c.Name == "LPXML1");
            _f.Delete(view);
            _f.WaitUntil(() => Connection("LPXML1") == null);

            _f.ImportXml(view, path);
            _f.WaitUntil(() => Connection("LPXML1") != null);
            // The imported connection keeps the session settings it had when exported.
            Assert.Equal("GW", UiThread.Run(() => Connection("LPXML1").MainSession.Sender));
            File.Delete(path);
        }

        /// <summary>
        /// Fills the required fields of the form's common page, with the name as given so a test
        /// can leave it empty.
        /// </summary>
        private static void FillCommonPage(Form form, string name)
        {
            MT5ManagerFixture.Box(form, "tbName").Text = name;
            MT5ManagerFixture.Box(form, "tbHost").Text = "127.0.0.1";
            UiThread.Find<NumericUpDown>(form, "nudPort").Value = 9876;
            MT5ManagerFixture.Box(form, "tbSender").Text = "GW";
            MT5ManagerFixture.Box(form, "tbTarget").Text = "LP";
        }

        /// <summary>
        /// Adds straight through the controller and returns once the server's answer is in the
        /// list.
        /// </summary>
        private void AddConnection(string name)
        {
            UiThread.Run(() => _f.Controller.AddConnection(new Connection() { Name = name, MainSession = new Session() { Host = "10.0.0.1", Port = 1, Sender = "GW", Target = "LP" } }));
            _f.WaitUntil(() => Connection(name) != null);
        }

        private Connection Connection(string name)
        {
            // Returns null when no connection has the name, which the tests use to wait for a
            // delete.
            return _f.Controller.Connections.FirstOrDefault(c => c.Name == name);
        }

        private int Index(string name)
        {
            // Gives -1 for a missing name, since IndexOf then gets null.
            return _f.Controller.Connections.IndexOf(Connection(name));
        }
    }
}
