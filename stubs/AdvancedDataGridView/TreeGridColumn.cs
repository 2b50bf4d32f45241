// Replacement for the TreeGridView control's tree column, written from the calls of 003's
// TradeHistoryView (see README).
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AdvancedDataGridView
{
    /// <summary>
    /// The text column of a TreeGridView that the tree draws in: each cell is indented by its
    /// node's level and shows the expand glyph.
    /// </summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// An image drawn before the text of every node.
        /// </summary>
        [DefaultValue(null)]
        public Image DefaultNodeImage { get; set; }

        public override object Clone()
        {
            var column = (TreeGridColumn)base.Clone();
            column.DefaultNodeImage = DefaultNodeImage;
            return column;
        }
    }
}
