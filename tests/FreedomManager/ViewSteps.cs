// Steps of 003's view jobs as a user takes them: answer an edit form, find a row, confirm a
// question, export and import XML through the view's buttons.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.UI.Common.Controls;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.Tests.Support;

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

        /// <summary>An item of the drop-down menu that the export or import button opens.</summary>
        private static ToolStripItem MenuItem(Button button, string text)
        {
            var menu = (ContextMenuStrip)button.GetType().GetField("_menu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
            return menu.Items.Cast<ToolStripItem>().First(i => i.Text == text);
        }
    }
}
