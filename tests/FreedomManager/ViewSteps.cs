// Steps of 003's view jobs as a user takes them: answer an edit form, find a row, confirm a
// question, export and import XML through the view's buttons.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Controls;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    internal static class ViewSteps
    {
        /// <summary>Waits until the condition, read on the UI thread, holds (server callbacks come late).</summary>
        public static void WaitUntil(Func<bool> condition)
        {
            if (!SpinWait.SpinUntil(() => UiThread.Run(condition), UiThread.DefaultTimeout))
            {
                throw new TimeoutException("The view did not get the change in time.");
            }
        }

        /// <summary>
        /// Waits for the edit form, runs fill on the UI thread and presses OK without waiting, as
        /// OK may open a message box.
        /// </summary>
        public static void AnswerEditForm<TForm>(Action<TForm> fill) where TForm : Form
        {
            var form = UiThread.WaitForForm<TForm>();
            UiThread.Run(() => fill(form));
            UiThread.RunAsync(() => UiThread.Find<Button>(form, "btnOk").PerformClick());
        }

        /// <summary>Sets the text of the form's control of that Name (on the UI thread).</summary>
        public static void SetText(Control root, string name, string text)
        {
            UiThread.Find<Control>(root, name).Text = text;
        }

        /// <summary>Finds the text with MainForm's Find: its row becomes the selected one.</summary>
        public static void Find(FreedomManagerFixture fixture, string text)
        {
            UiThread.Wait(fixture.Click("findMenuItem"));
            var form = UiThread.WaitForForm<FindForm>();
            UiThread.Run(() => SetText(form, "_tbWhat", text));
            UiThread.Click(form, "_btnFindNext");
        }

        /// <summary>Answers the message box that opens and returns its text.</summary>
        public static string AnswerMessageBox(DialogResult answer)
        {
            var box = UiThread.WaitForMessageBox();
            var text = UiThread.MessageText(box);
            UiThread.Click(box, answer);
            return text;
        }

        /// <summary>
        /// Exports the view's rows to an XML file with its export button, runs between, then
        /// imports the file with its import button and returns the message that reports it.
        /// </summary>
        public static string ExportThenImportXml(Control view, string exportButton, string importButton, Action between)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                var exporting = UiThread.RunAsync(() => MenuItem(UiThread.Find<ExportButton>(view, exportButton), "XML...").PerformClick());
                UiThread.AnswerFileDialog(file);
                UiThread.Wait(exporting);
                between();

                var importing = UiThread.RunAsync(() => MenuItem(UiThread.Find<ImportButton>(view, importButton), "XML...").PerformClick());
                UiThread.AnswerFileDialog(file);
                var message = AnswerMessageBox(DialogResult.OK);
                UiThread.Wait(importing);
                return message;
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Clicks the row that shows the text in its first column, as the user does before a
        /// command.
        /// </summary>
        public static void ClickRow(Control view, string text)
        {
            UiThread.Run(() =>
            {
                var grid = UiThread.Find<DataGridView>(view, "dataGridView");
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => text.Equals(r.Cells[0].FormattedValue)).Cells[0];
            });
        }

        /// <summary>
        /// The edit commands of an object view as a user takes them: Add (cancelled once, then an
        /// empty required field refused first), Copy (a taken name refused first, where names are unique), Edit,
        /// Enabled, Move Down and Up where the view moves items, Find and Find Next, Delete with
        /// its question between an XML export and its import, Refresh and Autoresize. keyControl is
        /// the edit form's control that the first column shows.
        /// </summary>
        public static void EditCommandsAndXml<TView, TForm, TItem>(FreedomManagerFixture fixture, IList<TItem> list, Func<TItem, string> key,
            string keyControl, Action<TForm> fillRequired, bool uniqueNames, bool move, string exportButton, string importButton, string importedMessage)
            where TView : ManagerViewBase where TForm : Form where TItem : ObjectBase
        {
            var view = fixture.Select<TView>();
            Func<string, TItem> item = text => list.FirstOrDefault(i => key(i) == text);

            // Cancel closes an untouched form without asking.
            var cancelling = fixture.Click("addMenuItem");
            UiThread.Click(UiThread.WaitForForm<TForm>(), DialogResult.Cancel);
            UiThread.Wait(cancelling);

            var adding = fixture.Click("addMenuItem");
            AnswerEditForm<TForm>(f => fillRequired(f));
            Assert.Equal(Strings.ThereAreSomeErrors, AnswerMessageBox(DialogResult.OK));
            AnswerEditForm<TForm>(f => SetText(f, keyControl, "Item A"));
            UiThread.Wait(adding);
            WaitUntil(() => item("Item A") != null);

            ClickRow(view, "Item A");
            var copying = fixture.Click("copyMenuItem");
            if (uniqueNames)
            {
                AnswerEditForm<TForm>(f =>
                {
                    Assert.Equal("Item A" + Strings.CopyString, UiThread.Find<Control>(f, keyControl).Text);
                    SetText(f, keyControl, "Item A");
                });
                Assert.Equal(Strings.ThereAreSomeErrors, AnswerMessageBox(DialogResult.OK));
            }
            AnswerEditForm<TForm>(f => SetText(f, keyControl, "Item B"));
            UiThread.Wait(copying);
            WaitUntil(() => item("Item B") != null && item("Item A") != null);

            ClickRow(view, "Item A");
            var editing = fixture.Click("editMenuItem");
            AnswerEditForm<TForm>(f => SetText(f, keyControl, "Item C"));
            UiThread.Wait(editing);
            WaitUntil(() => item("Item C") != null && item("Item A") == null);

            ClickRow(view, "Item C");
            UiThread.Wait(fixture.Click("enabledMenuItem"));
            WaitUntil(() => !item("Item C").IsEnabled && item("Item B").IsEnabled);

            if (move)
            {
                UiThread.Wait(fixture.Click("moveDownMenuItem"));
                WaitUntil(() => list.IndexOf(item("Item C")) > list.IndexOf(item("Item B")));
                ClickRow(view, "Item C");
                UiThread.Wait(fixture.Click("moveUpMenuItem"));
                WaitUntil(() => list.IndexOf(item("Item C")) < list.IndexOf(item("Item B")));
            }

            // Find goes on below the selected row: to Item B, then no further.
            ClickRow(view, "Item C");
            Find(fixture, "Item B");
            Assert.Equal("Item B", UiThread.Run(() => key((TItem)UiThread.Find<DataGridView>(view, "dataGridView").SelectedRows[0].DataBoundItem)));
            var findingNext = fixture.Click("findNextMenuItem");
            Assert.Equal(string.Format(Strings.CanNotFind, "Item B"), AnswerMessageBox(DialogResult.OK));
            UiThread.Wait(findingNext);

            // Item B is deleted between export and import, so the import adds it again.
            int count = UiThread.Run(() => list.Count);
            var message = ExportThenImportXml(view, exportButton, importButton, () =>
            {
                var deleting = fixture.Click("deleteMenuItem");
                Assert.Equal(Strings.DeleteItemQuestion, AnswerMessageBox(DialogResult.OK));
                UiThread.Wait(deleting);
                WaitUntil(() => item("Item B") == null);
            });
            Assert.Equal(string.Format(Strings.ResourceManager.GetString(importedMessage), count, 1, count - 1), message);
            WaitUntil(() => item("Item B") != null);

            UiThread.Wait(fixture.Click("refreshMenuItem"));
            Assert.Equal(UiThread.Run(() => list.Count), UiThread.Run(() => UiThread.Find<DataGridView>(view, "dataGridView").Rows.Count));
            UiThread.Wait(fixture.Click("autoresizeColumnsMenuItem"));
            Assert.False(UiThread.Run(() => view.AutoResizeGridColumns));
            UiThread.Wait(fixture.Click("autoresizeColumnsMenuItem"));
            Assert.True(UiThread.Run(() => view.AutoResizeGridColumns));
        }

        /// <summary>An item of the drop-down menu that the export or import button opens.</summary>
        public static ToolStripItem MenuItem(Button button, string text)
        {
            var menu = (ContextMenuStrip)button.GetType().GetField("_menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
            return menu.Items.Cast<ToolStripItem>().First(i => i.Text == text);
        }
    }
}
