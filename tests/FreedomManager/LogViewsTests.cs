/*
 * Tests three log views by loading a wide period, narrowing it with one toolbar filter and
 * checking that the controller's list, the grid and an exported HTML report agree.
 * RefreshForPeriod sets the two date pickers, refreshes and records the unfiltered count. Each
 * filter must then keep at least one row and drop at least one, and every remaining row must carry
 * the filter value. ExportHtml presses the export button's HTML item, answers the save dialog and
 * any message box, and parses the file from its html element onward.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Controls;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.Tests.Support;
using Xunit;
using static BELRADOR.Tests.FreedomManager.ViewSteps;

namespace BELRADOR.Tests.FreedomManager
{
    /// <summary>
    /// Trade History, Risk Management Log and Reconciliation Log: a filter narrows the rows that
    /// the stand-in returns for the period, and the HTML report holds the rows shown.
    /// </summary>
    [Collection(FreedomManagerFixture.Collection)]
    public class LogViewsTests
    {
        private readonly FreedomManagerFixture _fixture;

        public LogViewsTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
            // xUnit builds a new instance for each test, so Connect is called before every test in
            // this class.
            _fixture.Connect();
        }

        /// <summary>
        /// The singleton controller whose item lists the views fill when they refresh.
        /// </summary>
        private static ApplicationController Controller
        {
            get { return ApplicationController.Instance; }
        }

        [Fact]
        public void TradeHistory()
        {
            var view = _fixture.Select<TradeHistoryView>();
            // items is the controller's live list, so each Count read later reflects the last
            // refresh and filter.
            var items = Controller.TradeHistoryItems;
            int all = RefreshForPeriod(view, () => items.Count);

            // A ticket past the int range is refused with its message, and nothing is loaded.
            UiThread.Run(() => ToolStripItem(view, "tbTicket").Text = "99999999999");
            // The ticket check opens a modal message box, so Refresh runs asynchronously and is
            // awaited only after the box is answered.
            var refreshing = UiThread.RunAsync(() => ToolStripItem(view, "btnRefresh").PerformClick());
            Assert.Equal(Strings.InvalidTicketFilterValue, AnswerMessageBox(DialogResult.OK));
            UiThread.Wait(refreshing);
            // The ticket box is cleared so it does not also filter the symbol test that follows.
            UiThread.Run(() => ToolStripItem(view, "tbTicket").Text = "");

            UiThread.Run(() => ToolStripItem(view, "cbSymbol").Text = "EURUSD");
            Refresh(view);
            // The range 1 to all - 1 proves the filter kept rows and also dropped some. For
            // example, with all = 5 the count must be between 1 and 4.
            Assert.InRange(UiThread.Run(() => items.Count), 1, all - 1);
            Assert.True(UiThread.Run(() => items.All(i => i.Symbol == "EURUSD")));
            // Here the grid's row count equals the trade count, while the report below also holds
            // a row for each fill.
            Assert.Equal(UiThread.Run(() => items.Count), UiThread.Run(() => UiThread.Find<DataGridView>(view, "treeGridView").Rows.Count));

            // Each trade is a row of the report, with a row for each of its LP fills.
            var rows = ExportHtml(view).Descendants().Where(e => e.Name.LocalName == "tr").Skip(1).ToList();
            // Skip(1) drops the header row. For example, two trades with 3 and 0 fills give (1 +
            // 3) + (1 + 0) = 5 report rows.
            Assert.Equal(UiThread.Run(() => items.Sum(i => 1 + i.Items.Count())), rows.Count);
            Assert.True(rows.All(r => r.Value.Contains("EURUSD")));
        }

        [Fact]
        public void RiskManagementLog()
        {
            var view = _fixture.Select<RiskManagementLogView>();
            var items = Controller.RiskManagementLogItems;
            int all = RefreshForPeriod(view, () => items.Count);

            // The action combo box is set by SelectedValue with the enum value itself, not with
            // its display text.
            UiThread.Run(() => ((ToolStripComboBox)ToolStripItem(view, "cbAction")).ComboBox.SelectedValue = RiskManagementLogActionType.Blocked);
            Refresh(view);
            Assert.InRange(UiThread.Run(() => items.Count), 1, all - 1);
            Assert.True(UiThread.Run(() => items.All(i => i.Action == RiskManagementLogActionType.Blocked)));

            var rows = ExportHtml(view).Descendants().Where(e => e.Name.LocalName == "tr").Skip(1).ToList();
            Assert.Equal(UiThread.Run(() => items.Count), rows.Count);
            // The report shows each action as its DisplayName, not as the enum's identifier.
            Assert.True(rows.All(r => r.Value.Contains(RiskManagementLogActionType.Blocked.DisplayName())));
        }

        [Fact]
        public void ReconciliationLog()
        {
            var view = _fixture.Select<ReconciliationLogView>();
            var items = Controller.ReconciliationLogItems;
            int all = RefreshForPeriod(view, () => items.Count);

            // The connection filter is set by typing text into the combo box rather than by
            // selecting an item.
            UiThread.Run(() => ToolStripItem(view, "cbConnection").Text = "Currenex");
            Refresh(view);
            Assert.InRange(UiThread.Run(() => items.Count), 1, all - 1);
            Assert.True(UiThread.Run(() => items.All(i => i.Connection == "Currenex")));

            var rows = ExportHtml(view).Descendants().Where(e => e.Name.LocalName == "tr").Skip(1).ToList();
            Assert.Equal(UiThread.Run(() => items.Count), rows.Count);
            Assert.True(rows.All(r => r.Value.Contains("Currenex")));
        }

        /// <summary>
        /// Looks up a toolbar item by its Name. The collection's string indexer returns null for an
        /// unknown name, so a misspelt name shows up as a NullReferenceException in the caller.
        /// </summary>
        private static ToolStripItem ToolStripItem(Control view, string name)
        {
            return UiThread.Find<ToolStrip>(view, "toolStrip").Items[name];
        }

        /// <summary>Sets a period that holds all the stand-in's sample rows, refreshes and returns the row count.</summary>
        private static int RefreshForPeriod(Control view, Func<int> count)
        {
            // The first date picker found in toolbar order is taken as the start and the second as
            // the end. The end is set to tomorrow in UTC so that rows stamped today fall inside
            // the period.
            UiThread.Run(() =>
            {
                var pickers = UiThread.Find<ToolStrip>(view, "toolStrip").Items.OfType<ToolStripControlHost>().Select(h => h.Control).OfType<DateTimePicker>().ToList();
                pickers[0].Value = new DateTime(2024, 5, 5);
                pickers[1].Value = DateTime.UtcNow.Date.AddDays(1);
            });
            Refresh(view);
            int all = UiThread.Run(count);
            // More than one row is needed so that a single filter can both keep a row and drop
            // another.
            Assert.True(all > 1);
            return all;
        }

        private static void Refresh(Control view)
        {
            // No message box is expected here, so the click runs with UiThread.Run and returns
            // only after its handler has finished.
            UiThread.Run(() => ToolStripItem(view, "btnRefresh").PerformClick());
        }

        /// <summary>
        /// Saves the view's HTML report with its export button and returns it read as XHTML. The
        /// view then opens the file with the desktop's program; where there is none, it says so.
        /// </summary>
        private static XDocument ExportHtml(Control view)
        {
            // A fresh file name keeps repeated runs apart, and finally deletes the file even when
            // the export or the parsing fails.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
            try
            {
                var exporting = UiThread.RunAsync(() => MenuItem(UiThread.Find<ExportButton>(view, "exportButton"), "HTML...").PerformClick());
                UiThread.AnswerFileDialog(file);
                // Polls the export every 100 ms, answering any visible message form with OK so
                // that it cannot keep the export task from finishing.
                while (!exporting.Wait(100))
                {
                    if (UiThread.Run(() => Application.OpenForms.OfType<MessageBoxEx.MessageForm>().Any(f => f.Visible)))
                    {
                        AnswerMessageBox(DialogResult.OK);
                    }
                }
                UiThread.Wait(exporting);
                string html = File.ReadAllText(file);
                // Parsing starts at "<html" to skip whatever precedes the root element, so the
                // report must be well-formed XML. Without "<html", IndexOf returns -1 and
                // Substring throws.
                return XDocument.Parse(html.Substring(html.IndexOf("<html")));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
