/*
 * Checks two controls from the shared control library, each built and used inside UiThread.Run:
 * ExportButton should offer only its visible formats and raise only the matching event, and
 * RoundedNumericUpDown should round an assigned value to its decimal places.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.UI.Common.Controls;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.UICommon
{
    public class ControlsTests
    {
        [Fact]
        public void ExportButton_OffersOnlyTheVisibleFormats_AndRaisesTheChosenOne()
        {
            UiThread.Run(() =>
            {
                using (var button = new ExportButton { ExportToXmlVisible = false })
                {
                    var raised = string.Empty;
                    button.ExportToHtmlClicked += (s, e) => raised += "html";
                    button.ExportToXmlClicked += (s, e) => raised += "xml";

                    // With XML hidden, only the HTML item is Available, so clicking the one item
                    // must leave raised as "html"; raising both events would give "htmlxml".
                    var offered = button.ContextMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).ToList();
                    Assert.Single(offered);
                    offered[0].PerformClick();
                    Assert.Equal("html", raised);
                }
            });
        }

        [Fact]
        public void RoundedNumericUpDown_RoundsTheValueToTheShownDecimalPlaces()
        {
            Assert.Equal(1.24m, UiThread.Run(() =>
            {
                using (var upDown = new RoundedNumericUpDown { DecimalPlaces = 2, Maximum = 10 })
                {
                    // Three decimals against DecimalPlaces 2: 1.236 becomes 1.24, so the value
                    // rounds up rather than cutting to 1.23.
                    upDown.Value = 1.236m;
                    return upDown.Value;
                }
            }));
        }
    }
}
