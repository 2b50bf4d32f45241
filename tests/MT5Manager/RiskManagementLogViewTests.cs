/*
 * Checks that the risk management log view, limited to the fixture's sample day, shows that day's
 * three rows, and that its Symbol, Action and Rule name filters each narrow them to one. The test
 * reaches the view's private combo boxes and date pickers through FixLogViewTests.Field and sets
 * them on the UI thread. It then runs the view's Refresh command and counts the grid rows. Each
 * step builds on the filters left by the step before, so the symbol and action filters are put
 * back before the next filter is tried.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    /// <summary>
    /// Shares the MT5ManagerFixture of its collection, so these tests run against one manager
    /// instance, one after another.
    /// </summary>
    [Collection(MT5ManagerCollection.Name)]
    public class RiskManagementLogViewTests
    {
        private readonly MT5ManagerFixture _f;

        public RiskManagementLogViewTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        /// <summary>
        /// The sample data's MT5 risk management log: three rows of the sample day, each with its own
        /// symbol, action and rule.
        /// </summary>
        [Fact]
        public void FiltersNarrowTheRowsAndTheListsComeFromTheServer()
        {
            var view = _f.ShowView<RiskManagementLogView>();
            var symbol = FixLogViewTests.Field<ToolStripComboBox>(view, "cbSymbol");
            var action = FixLogViewTests.Field<ToolStripComboBox>(view, "cbAction");
            var ruleName = FixLogViewTests.Field<ToolStripComboBox>(view, "cbRuleName");
            UiThread.Run(() =>
            {
                FixLogViewTests.Field<DateTimePicker>(view, "_startDateTimePicker").Value = _f.SampleDay;
                // The end is set one day after the start, so the range spans the sample day's 24
                // hours.
                FixLogViewTests.Field<DateTimePicker>(view, "_endDateTimePicker").Value = _f.SampleDay.AddDays(1);
            });

            // With no filter set, the sample day gives three rows; each later count of 1 is
            // measured against this.
            Assert.Equal(3, Refresh(view));
            // The item types and actions read 001's texts, as the Action filter lists them.
            Assert.Equal(new[] { "BBooks Control: Sent To LP", "Orders Control: Blocked", "Orders Control: Slippage Applied" },
                UiThread.Run(() => _f.Grid(view).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["itemTypeColumn"].FormattedValue + ": " + r.Cells["actionColumn"].FormattedValue).OrderBy(t => t).ToArray()));
            // The filter lists must hold values from the sample rows, such as GBPUSD and "Max
            // order size", and not a fixed set.
            Assert.Contains("GBPUSD", UiThread.Run(() => symbol.Items.Cast<object>().Select(i => i.ToString()).ToList()));
            Assert.Contains("Max order size", UiThread.Run(() => ruleName.Items.Cast<object>().Select(i => i.ToString()).ToList()));

            UiThread.Run(() => symbol.Text = "GBPUSD");
            Assert.Equal(1, Refresh(view));

            UiThread.Run(() =>
            {
                symbol.Text = "All";
                // The symbol filter is reset to "All" first, so the single EURUSD row is left by
                // the action filter alone; index 0 is put back below to clear it.
                action.SelectedIndex = 1;
            });
            Assert.Equal(1, Refresh(view));
            Assert.Equal("EURUSD", UiThread.Run(() => (string)_f.Grid(view).Rows[0].Cells["symbolColumn"].Value));

            UiThread.Run(() =>
            {
                action.SelectedIndex = 0;
                // Symbol and action are both cleared, so this count tests only the rule name
                // filter.
                ruleName.Text = "Large USDJPY";
            });
            Assert.Equal(1, Refresh(view));
        }

        /// <summary>
        /// Waits for the Refresh command's task before it reads Rows.Count, so the count is taken
        /// from the reloaded rows.
        /// </summary>
        private int Refresh(ViewBase view)
        {
            UiThread.Wait(_f.Command(view, "Refresh"));
            return UiThread.Run(() => _f.Grid(view).Rows.Count);
        }
    }
}
