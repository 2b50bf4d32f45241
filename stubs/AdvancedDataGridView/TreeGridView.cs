// Replacement for the TreeGridView control, written from the calls of 003's TradeHistoryView (see
// README): a DataGridView whose rows are the visible nodes of a tree.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    /// <summary>
    /// A grid of tree nodes. Nodes.Add adds a top-level node; a node's children get rows only
    /// while the node is expanded. The TreeGridColumn draws the indent and the expand glyph, and a
    /// click on the glyph expands or collapses the node.
    /// </summary>
    public class TreeGridView : DataGridView
    {
        internal const int Indent = 16;

        private readonly TreeGridNode _root;

        public TreeGridView()
        {
            _root = new TreeGridNode(this, null, new object[0]);
            _root.IsExpanded = true;
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeGridNodeCollection Nodes
        {
            get { return _root.Nodes; }
        }

        /// <summary>
        /// Images that nodes may show beside their text; the designer leaves it empty.
        /// </summary>
        [DefaultValue(null)]
        public ImageList ImageList { get; set; }

        /// <summary>
        /// Whether lines join the nodes; this replacement draws none either way.
        /// </summary>
        [DefaultValue(true)]
        public bool ShowLines { get; set; } = true;

        public TreeGridNode GetNodeForRow(int index)
        {
            return Rows[index].Tag as TreeGridNode;
        }

        /// <summary>
        /// Draws the tree column's cells after the handlers of CellPainting have set their style:
        /// background, the indent of the node's level, the glyph of a node with children, the
        /// column's image and the text.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);

            var column = e.ColumnIndex >= 0 ? Columns[e.ColumnIndex] as TreeGridColumn : null;
            var node = e.RowIndex >= 0 && column != null ? GetNodeForRow(e.RowIndex) : null;
            if (e.Handled || node == null)
            {
                return;
            }

            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            using (var background = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
            {
                e.Graphics.FillRectangle(background, e.CellBounds);
            }

            var bounds = e.CellBounds;
            int x = bounds.X + (node.Level - 1) * Indent;
            if (node.Nodes.Count > 0)
            {
                var glyph = new Rectangle(x + 4, bounds.Y + (bounds.Height - 9) / 2, 8, 8);
                e.Graphics.FillRectangle(Brushes.White, glyph);
                e.Graphics.DrawRectangle(Pens.Gray, glyph);
                e.Graphics.DrawLine(Pens.Black, glyph.Left + 2, glyph.Top + 4, glyph.Right - 2, glyph.Top + 4);
                if (!node.IsExpanded)
                {
                    e.Graphics.DrawLine(Pens.Black, glyph.Left + 4, glyph.Top + 2, glyph.Left + 4, glyph.Bottom - 2);
                }
            }
            x += Indent;

            if (column.DefaultNodeImage != null)
            {
                e.Graphics.DrawImage(column.DefaultNodeImage, x, bounds.Y + (bounds.Height - column.DefaultNodeImage.Height) / 2);
                x += column.DefaultNodeImage.Width + 2;
            }

            var textBounds = new Rectangle(x, bounds.Y, bounds.Right - x, bounds.Height);
            TextRenderer.DrawText(e.Graphics, e.FormattedValue as string ?? string.Empty, e.CellStyle.Font, textBounds,
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);

            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            e.Handled = true;
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);

            var node = e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is TreeGridColumn ? GetNodeForRow(e.RowIndex) : null;
            // e.X is relative to the cell; the glyph sits in the indent of the node's level.
            if (node != null && node.Nodes.Count > 0 && e.Button == MouseButtons.Left && e.X >= (node.Level - 1) * Indent && e.X < node.Level * Indent)
            {
                if (node.IsExpanded)
                {
                    node.Collapse();
                }
                else
                {
                    node.Expand();
                }
            }
        }
    }
}
