/*
 * Builds a two-column TreeGridView on a shown form and follows its rows as nodes are added,
 * expanded, collapsed and cleared. Each row is identified by the ticket number put in its first
 * cell. A node's children occupy grid rows only while that node is expanded.
 */
using System.Linq;
using System.Windows.Forms;
using AdvancedDataGridView;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.UICommon
{
    public class TreeGridViewTests
    {
        private static int[] Tickets(TreeGridView grid)
        {
            // The cast to int needs a value in every row. That holds because the grid is made with
            // AllowUserToAddRows off, so it has no empty new-row line.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value).ToArray();
        }

        [Fact]
        public void TreeGridNode_ChildrenHaveRowsOnlyWhileTheNodeIsExpanded()
        {
            UiThread.Run(() =>
            {
                using (var form = new Form())
                {
                    var grid = new TreeGridView { AllowUserToAddRows = false, Dock = DockStyle.Fill };
                    grid.Columns.Add(new TreeGridColumn { Name = "ticketColumn" });
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "symbolColumn" });
                    form.Controls.Add(grid);
                    form.Show();

                    var trade = grid.Nodes.Add(1, "EURUSD");
                    var fill = trade.Nodes.Add(2, "EURUSD");
                    trade.Nodes.Add(3, "EURUSD");
                    grid.Nodes.Add(4, "GBPUSD");
                    // Tickets 2 and 3 are children of the collapsed trade node, so only the two
                    // top-level rows exist.
                    Assert.Equal(new[] { 1, 4 }, Tickets(grid));

                    trade.Expand();
                    Assert.Equal(new[] { 1, 2, 3, 4 }, Tickets(grid));
                    Assert.Same(fill, grid.GetNodeForRow(1));
                    Assert.Same(trade, fill.Parent);
                    // trade's parent is the grid's root node, which itself has no parent.
                    Assert.Null(trade.Parent.Parent);

                    // A child added to an expanded node goes after its last child, above the next node.
                    trade.Nodes.Add(5, "EURUSD");
                    Assert.Equal(new[] { 1, 2, 3, 5, 4 }, Tickets(grid));

                    trade.Collapse();
                    Assert.Equal(new[] { 1, 4 }, Tickets(grid));
                    // With trade collapsed again, row 1 belongs to the GBPUSD node.
                    Assert.Same(grid.Nodes[1], grid.GetNodeForRow(1));

                    grid.Nodes.Clear();
                    // Zero is reachable only because there is no new-row line.
                    Assert.Equal(0, grid.Rows.Count);
                }
            });
        }
    }
}
