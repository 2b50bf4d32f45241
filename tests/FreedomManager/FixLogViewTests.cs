using System;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.FreedomManager
{
    [Collection(FreedomManagerFixture.Collection)]
    public class FixLogViewTests
    {
        private readonly FreedomManagerFixture _fixture;

        public FixLogViewTests(FreedomManagerFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void MessageTextDatesAndExceptionsNarrowTheLog()
        {
            var view = _fixture.Select<FixLogView>();
            var day = _fixture.SampleDay;

            // The server's log of the sample day: four FIX messages and one exception.
            Assert.Equal(4, Load(view, day, day.AddDays(1), "", false).Length);
            // The sample's single exception row is counted only when exceptions are included,
            // giving 4 against 5.
            Assert.Equal(5, Load(view, day, day.AddDays(1), "", true).Length);

            var orders = Load(view, day, day.AddDays(1), "35=D", false);
            Assert.Equal(2, orders.Length);
            Assert.All(orders, i => Assert.Contains("35=D", i.Message));

            // A 9:30 to 11:00 window keeps two messages, and the newest comes first.
            var morning = Load(view, day.AddHours(9).AddMinutes(30), day.AddHours(11), "", false);
            Assert.Equal(new[] { day.Add(new TimeSpan(10, 45, 20)), day.Add(new TimeSpan(9, 40, 51)) }, morning.Select(i => i.DateTime).ToArray());

            // The next day is empty even with exceptions, so all sample rows fall on the sample
            // day.
            Assert.Empty(Load(view, day.AddDays(1), day.AddDays(2), "", true));
        }

        /// <summary>Sets the filters, refreshes, and returns the rows the grid shows.</summary>
        private static FixLogItem[] Load(FixLogView view, DateTime start, DateTime end, string message, bool includeExceptions)
        {
            return UiThread.Run(() =>
            {
                var toolStrip = UiThread.Find<ToolStrip>(view, "toolStrip");
                // The pickers are taken in tool bar order: the first is the start, the second the
                // end.
                var pickers = toolStrip.Items.OfType<ToolStripControlHost>().Select(h => h.Control).OfType<DateTimePicker>().ToList();
                pickers[0].Value = start;
                pickers[1].Value = end;
                toolStrip.Items["tbMessage"].Text = message;
                ((ToolStripButton)toolStrip.Items["btnIncludeExceptions"]).Checked = includeExceptions;
                toolStrip.Items["btnRefresh"].PerformClick();

                var grid = UiThread.Find<DataGridView>(view, "dataGridView");
                // Rows are read back as their bound items, so dates and messages compare as
                // values, not as display text.
                return grid.Rows.Cast<DataGridViewRow>().Select(r => (FixLogItem)r.DataBoundItem).ToArray();
            });
        }
    }
}
