/*
 * Takes an LP connection through add, edit, copy and delete using MainForm's menu items and
 * LPConnectionEditForm. It checks the result in ApplicationController.Instance.Connections, which
 * changes only once the server's callback comes back. Clicks that open the modal edit form run as
 * tasks: the test answers the form and then waits on the task. The test deletes both connections
 * it made, so the shared fixture's list ends as it began.
 */
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    [Collection(FreedomManagerFixture.Collection)]
    public class LPConnectionsViewTests
    {
        private readonly FreedomManagerFixture _fixture;

        public LPConnectionsViewTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void AddEditCopyDeleteWithRequiredAndUniqueNames()
        {
            var view = _fixture.Select<LPConnectionsView>();

            // Add: OK with the required fields empty is refused, then the filled form adds.
            var adding = _fixture.Click("addMenuItem");
            // Answers the form that the add click opened; the add task stays unfinished until this
            // form closes.
            var form = UiThread.WaitForForm<LPConnectionEditForm>();
            // Required fields are still empty here, so OK must be refused.
            AssertRefused(form);
            SetText(form, "tbName", "Test LP");
            SetText(form, "tbHost", "lp.example.test");
            SetText(form, "tbSender", "BRIDGE");
            SetText(form, "tbTarget", "LP");
            UiThread.Click(form, "btnOk");
            UiThread.Wait(adding);
            // The new connection appears in the list only after the server reports it back, so it
            // is polled.
            var added = WaitForConnection("Test LP");
            Assert.Equal("lp.example.test", added.Host);

            // Cancel closes an unchanged form without asking, also after a look at its symbols.
            Select(view, "Test LP");
            var editing = _fixture.Click("editMenuItem");
            form = UiThread.WaitForForm<LPConnectionEditForm>();
            UiThread.Run(() =>
            {
                // Switches tabs and puts the focus on the symbols grid's first cell, so Cancel
                // still has to count the form as unchanged.
                UiThread.Find<TabControl>(form, "tabControl").SelectedIndex = 4;
                var symbols = UiThread.Find<DataGridView>(form, "dgvSymbols");
                symbols.Focus();
                symbols.CurrentCell = symbols.Rows[0].Cells[0];
            });
            // If Cancel asked to confirm, the edit task would stay blocked behind that box and the
            // next wait would not return.
            UiThread.Click(form, "btnCancel");
            UiThread.Wait(editing);

            // Edit: the change reaches the server and comes back through its callback.
            editing = _fixture.Click("editMenuItem");
            form = UiThread.WaitForForm<LPConnectionEditForm>();
            SetText(form, "tbHost", "lp2.example.test");
            UiThread.Run(() => UiThread.Find<ComboBox>(form, "cbMsgSeqNumResetingType").SelectedValue = MsgSeqNumResetingType.Daily);
            UiThread.Click(form, "btnOk");
            UiThread.Wait(editing);
            // The edited connection comes back from the server, so the Host is polled until the
            // callback has replaced it.
            Assert.True(SpinWait.SpinUntil(() => UiThread.Run(() => WaitForConnection("Test LP").Host) == "lp2.example.test", 10000));
            Assert.Equal(MsgSeqNumResetingType.Daily, WaitForConnection("Test LP").MsgSeqNumResetingType);

            // Copy: the name of the source is refused, another name adds a second connection.
            Select(view, "Test LP");
            var copying = _fixture.Click("copyMenuItem");
            form = UiThread.WaitForForm<LPConnectionEditForm>();
            // A copy starts with the source's name followed by Strings.CopyString.
            Assert.Equal("Test LP" + Strings.CopyString, UiThread.Run(() => UiThread.Find<TextBox>(form, "tbName").Text));
            SetText(form, "tbName", "Test LP");
            // The source's own name is refused, which shows that connection names must be unique.
            AssertRefused(form);
            SetText(form, "tbName", "Test LP 2");
            UiThread.Click(form, "btnOk");
            UiThread.Wait(copying);
            Assert.Equal("lp2.example.test", WaitForConnection("Test LP 2").Host);

            // Delete both after the confirmation.
            Select(view, "Test LP", "Test LP 2");
            // Deletion asks for confirmation in a message box, which is answered with OK before
            // waiting on the task.
            var deleting = _fixture.Click("deleteMenuItem");
            UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.OK);
            UiThread.Wait(deleting);
            // Waits until no connection whose name starts with "Test LP" is left.
            Assert.True(SpinWait.SpinUntil(() => UiThread.Run(() => !ApplicationController.Instance.Connections.Any(c => c.Name.StartsWith("Test LP"))), 10000));
        }

        /// <summary>
        /// OK is clicked asynchronously because the error box is modal and blocks the click until
        /// answered. Afterwards the form must still be visible.
        /// </summary>
        private static void AssertRefused(Form form)
        {
            var clicking = UiThread.RunAsync(() => UiThread.Find<Button>(form, "btnOk").PerformClick());
            var box = UiThread.WaitForMessageBox();
            Assert.Equal(Strings.ThereAreSomeErrors, UiThread.MessageText(box));
            UiThread.Click(box, DialogResult.OK);
            UiThread.Wait(clicking);
            Assert.True(UiThread.Run(() => form.Visible));
        }

        private static void SetText(Form form, string name, string text)
        {
            UiThread.Run(() => UiThread.Find<TextBox>(form, name).Text = text);
        }

        /// <summary>
        /// Returns the first connection with that name once it is in the list, and fails after ten
        /// seconds.
        /// </summary>
        private static Connection WaitForConnection(string name)
        {
            Connection connection = null;
            Assert.True(SpinWait.SpinUntil(() => (connection = UiThread.Run(() => ApplicationController.Instance.Connections.FirstOrDefault(c => c.Name == name))) != null, 10000));
            return connection;
        }

        /// <summary>
        /// Assumes the grid's row order matches the order of Connections, and each name must be in
        /// the list. The first name becomes the current cell, and every named row is selected.
        /// </summary>
        private static void Select(LPConnectionsView view, params string[] names)
        {
            UiThread.Run(() =>
            {
                var grid = UiThread.Find<DataGridView>(view, "dataGridView");
                var connections = ApplicationController.Instance.Connections.ToList();
                grid.ClearSelection();
                foreach (string name in names)
                {
                    int index = connections.FindIndex(c => c.Name == name);
                    if (name == names[0])
                        grid.CurrentCell = grid.Rows[index].Cells[0];
                    grid.Rows[index].Selected = true;
                }
            });
        }
    }
}
