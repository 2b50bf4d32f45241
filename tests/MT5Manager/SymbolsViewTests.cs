/*
 * Drives the symbols view through its commands and checks each result in the controller's Symbols
 * list. The first test takes one symbol through add, edit, copy, move, disable, XML export, delete
 * and import, each step acting on what the last one left. Because of this, the import at the end
 * proves that the file kept the EUR currency and the disabled state. The second test checks two
 * symbols in the import-from-MT5 form. The third covers find, find next, refresh and the
 * autoresize toggle. Results are read through Symbol and waited for with WaitUntil, because the
 * list may change after a command returns.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    [Collection(MT5ManagerCollection.Name)]
    public class SymbolsViewTests
    {
        private readonly MT5ManagerFixture _f;

        public SymbolsViewTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        /// <summary>
        /// Returns null when no symbol has that name, which the tests use to wait for a delete or
        /// to prove a symbol was not added; it reads the list on the UI thread, where the
        /// controller is used.
        /// </summary>
        private Symbol Symbol(string name)
        {
            return UiThread.Run(() => _f.Controller.Symbols.FirstOrDefault(s => s.Name == name));
        }

        [Fact]
        public void AddEditCopyMoveEnableExportDeleteImport()
        {
            var view = _f.ShowView<SymbolsView>();
            string file = MT5ManagerFixture.NewFile(".xml");

            _f.Edit<SymbolModelEditForm>(view, "Add...", form =>
            {
                MT5ManagerFixture.Box(form, "tbName").Text = "SYM.A";
                MT5ManagerFixture.Box(form, "tbCurrency").Text = "USD";
            });
            _f.WaitUntil(() => Symbol("SYM.A") != null);

            _f.Select<Symbol>(view, s => s.Name == "SYM.A");
            _f.Edit<SymbolModelEditForm>(view, "Edit...", form => MT5ManagerFixture.Box(form, "tbCurrency").Text = "EUR");
            _f.WaitUntil(() => Symbol("SYM.A").Currency == "EUR");

            // Copy with the form left unchanged adds a symbol named after the selected one with "
            // - Copy" and keeps its currency, here EUR from the edit above.
            _f.Edit<SymbolModelEditForm>(view, "Copy...", form => { });
            _f.WaitUntil(() => Symbol("SYM.A - Copy") != null);
            Assert.Equal("EUR", Symbol("SYM.A - Copy").Currency);

            _f.Select<Symbol>(view, s => s.Name == "SYM.A - Copy");
            UiThread.Wait(_f.Command(view, "Move Up"));
            // The copy starts after the original, so one Move Up must put it before SYM.A in the
            // controller's list.
            _f.WaitUntil(() => _f.Controller.Symbols.IndexOf(Symbol("SYM.A - Copy")) < _f.Controller.Symbols.IndexOf(Symbol("SYM.A")));

            _f.Select<Symbol>(view, s => s.Name == "SYM.A");
            // SYM.A starts enabled, so running Enabled once must disable it; the import below
            // checks that this state survives the file.
            UiThread.Wait(_f.Command(view, "Enabled"));
            _f.WaitUntil(() => !Symbol("SYM.A").IsEnabled);

            _f.Export(view, "XML...", file);
            Assert.Contains("Name=\"SYM.A\"", File.ReadAllText(file));

            // The prefix matches both SYM.A and its copy, so one Delete removes two symbols and
            // the import must then report "2 added".
            _f.Select<Symbol>(view, s => s.Name.StartsWith("SYM.A"));
            _f.Delete(view);
            _f.WaitUntil(() => Symbol("SYM.A") == null && Symbol("SYM.A - Copy") == null);

            string message = _f.ImportXml(view, file);
            // Only the count of added symbols is checked; the rest of the message is not.
            Assert.Contains(": 2 added, ", message);
            _f.WaitUntil(() => Symbol("SYM.A") != null);
            Assert.Equal("EUR", Symbol("SYM.A").Currency);
            Assert.False(Symbol("SYM.A").IsEnabled);
        }

        [Fact]
        public void ImportSymbolsFromMT5AddsTheCheckedOnes()
        {
            var view = _f.ShowView<SymbolsView>();
            var importing = _f.Click(UiThread.Run(() => view.ToolBarItems.First(i => i.Text == "Import Symbols from MT5")));
            var form = UiThread.WaitForForm<ImportSymbolsForm>();
            var list = UiThread.Run(() => UiThread.Find<CheckedListBox>(form, "clbSymbols"));
            _f.WaitUntil(() => list.Items.Count > 0);
            UiThread.Run(() =>
            {
                for (int i = 0; i < list.Items.Count; i++)
                {
                    // Checks GBPUSD and EURGBP and unchecks every other item, so XAUUSD must not
                    // be imported.
                    list.SetItemChecked(i, new[] { "GBPUSD", "EURGBP" }.Contains(((MT5Symbol)list.Items[i]).Name));
                }
            });
            UiThread.Click(form, "btnOk");
            UiThread.Wait(importing);

            _f.WaitUntil(() => Symbol("GBPUSD") != null && Symbol("EURGBP") != null);
            Assert.Equal("GBP", Symbol("EURGBP").Currency);
            Assert.Null(Symbol("XAUUSD"));
        }

        [Fact]
        public void FindFindNextRefreshAndAutoresize()
        {
            var view = _f.ShowView<SymbolsView>();
            foreach (string name in new[] { "FIND.1", "FIND.2" })
            {
                _f.Edit<SymbolModelEditForm>(view, "Add...", form => MT5ManagerFixture.Box(form, "tbName").Text = name);
            }
            _f.WaitUntil(() => Symbol("FIND.2") != null);
            var grid = _f.Grid(view);
            // Row 0 is selected first, so the finds below start from a known row.
            _f.Select(view, 0);

            UiThread.Wait(_f.Command(view, "Find..."));
            var find = UiThread.WaitForForm<FindForm>();
            // The search text is lower case while the names are upper case, so finding FIND.1
            // shows the search ignores case.
            UiThread.Run(() => MT5ManagerFixture.Box(find, "_tbWhat").Text = "find.");
            UiThread.Click(find, "_btnFindNext");
            Assert.Equal("FIND.1", UiThread.Run(() => ((Symbol)grid.SelectedRows[0].DataBoundItem).Name));

            UiThread.Wait(_f.Command(view, "Find Next"));
            Assert.Equal("FIND.2", UiThread.Run(() => ((Symbol)grid.SelectedRows[0].DataBoundItem).Name));

            // A third Find Next finds no further match and shows a modal box, so the command is
            // started, the box answered, and only then the command awaited.
            var finding = _f.Command(view, "Find Next");
            var box = UiThread.WaitForMessageBox();
            Assert.Equal("Cannot find \"find.\".", UiThread.MessageText(box));
            UiThread.Click(box, DialogResult.OK);
            UiThread.Wait(finding);
            // The find form is hidden, not closed; WaitForForm matches only visible forms, so
            // later waits will not pick it up.
            UiThread.Run(() => find.Hide());

            int count = UiThread.Run(() => grid.Rows.Count);
            UiThread.Wait(_f.Command(view, "Refresh"));
            // Refresh must reload the rows without changing their number.
            Assert.Equal(count, UiThread.Run(() => grid.Rows.Count));

            UiThread.Wait(_f.Command(view, "Autoresize Columns"));
            // The first run turns Autoresize Columns off, so its item is unchecked; the second run
            // turns it back on for later tests that share this view.
            Assert.False(UiThread.Run(() => ((ToolStripMenuItem)view.EditMenuItems.First(i => i.Text == "Autoresize Columns")).Checked));
            UiThread.Wait(_f.Command(view, "Autoresize Columns"));
        }
    }
}
