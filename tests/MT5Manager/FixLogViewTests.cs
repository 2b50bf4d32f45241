/*
 * Shows the FIX log view for the sample day and checks how each filter changes the row count after
 * a Refresh. The filters are: exceptions included or not, a connection, and a text that messages
 * must contain. The Field helper reads the view's private controls by name and is reused by other
 * tests.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using BELRADOR.MT5Bridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.MT5Manager
{
    /// <summary>
    /// Runs in the shared MT5 manager collection with its single fixture.
    /// </summary>
    [Collection(MT5ManagerCollection.Name)]
    public class FixLogViewTests
    {
        private readonly MT5ManagerFixture _f;

        public FixLogViewTests(MT5ManagerFixture f)
        {
            _f = f;
        }

        /// <summary>
        /// The sample data's MT5 FIX log: two LMAX messages and one Currenex exception, of the sample day.
        /// </summary>
        [Fact]
        public void FiltersNarrowTheRows()
        {
            var view = _f.ShowView<FixLogView>();
            UiThread.Run(() =>
            {
                Field<DateTimePicker>(view, "_startDateTimePicker").Value = _f.SampleDay;
                Field<DateTimePicker>(view, "_endDateTimePicker").Value = _f.SampleDay.AddDays(1);
            });

            // Exceptions are left out by default, so only the two LMAX messages show.
            Assert.Equal(2, Refresh(view));

            UiThread.Run(() => Field<ToolStripButton>(view, "btnIncludeExceptions").Checked = true);
            // Including exceptions adds the Currenex exception.
            Assert.Equal(3, Refresh(view));

            UiThread.Run(() => Field<ToolStripComboBox>(view, "cbConnection").Text = "Currenex");
            // Only the Currenex exception is left.
            Assert.Equal(1, Refresh(view));

            UiThread.Run(() =>
            {
                Field<ToolStripComboBox>(view, "cbConnection").Text = "All";
                // Tag 35=8 marks a FIX execution report, and one of the messages contains it.
                Field<ToolStripTextBox>(view, "tbMessage").Text = "35=8";
            });
            Assert.Equal(1, Refresh(view));
        }

        /// <summary>
        /// Runs the view's Refresh command, waits for it, then counts the visible grid's rows on
        /// the UI thread.
        /// </summary>
        private int Refresh(ViewBase view)
        {
            UiThread.Wait(_f.Command(view, "Refresh"));
            return UiThread.Run(() => _f.Grid(view).Rows.Count);
        }

        internal static T Field<T>(object view, string name)
        {
            // GetField returns null for a wrong name or a public field, so the call fails with a
            // NullReferenceException; a wrong T fails the cast.
            return (T)view.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
        }
    }
}
