// Replacement for the TreeGridView control's nodes, written from the calls of 003's
// TradeHistoryView (see README).
using System.Collections;
using System.Collections.Generic;

namespace AdvancedDataGridView
{
    /// <summary>
    /// A node of a TreeGridView: the values of its row and its child nodes. The grid has a hidden
    /// root node, so a top-level node's Parent is the root, whose Parent is null. A node has a row
    /// only while all its ancestors are expanded.
    /// </summary>
    public class TreeGridNode
    {
        private readonly TreeGridView _grid;
        private readonly object[] _values;

        internal TreeGridNode(TreeGridView grid, TreeGridNode parent, object[] values)
        {
            _grid = grid;
            _values = values;
            Parent = parent;
            Level = parent == null ? 0 : parent.Level + 1;
            Nodes = new TreeGridNodeCollection(this);
        }

        public TreeGridNode Parent { get; private set; }

        public TreeGridNodeCollection Nodes { get; private set; }

        public bool IsExpanded { get; internal set; }

        /// <summary>
        /// 1 for a top-level node; the root is 0.
        /// </summary>
        public int Level { get; private set; }

        internal System.Windows.Forms.DataGridViewRow Row { get; private set; }

        private bool IsRoot
        {
            get { return Parent == null; }
        }

        /// <summary>
        /// Shows the rows of the children (and of their expanded children) below this node's row.
        /// </summary>
        public void Expand()
        {
            if (!IsExpanded)
            {
                IsExpanded = true;
                if (Row != null)
                {
                    int index = Row.Index + 1;
                    foreach (var child in Nodes)
                    {
                        index = child.InsertRows(index);
                    }
                }
                InvalidateRow();
            }
        }

        /// <summary>
        /// Removes the rows of all descendants; the children keep their own expanded state.
        /// </summary>
        public void Collapse()
        {
            if (IsExpanded && !IsRoot)
            {
                if (Row != null)
                {
                    foreach (var child in Nodes)
                    {
                        child.RemoveRows();
                    }
                }
                IsExpanded = false;
                InvalidateRow();
            }
        }

        internal TreeGridNode AddChild(object[] values)
        {
            var node = new TreeGridNode(_grid, this, values);
            // The new node's row goes after the last visible row of this node's subtree.
            int index = IsRoot || Row != null ? LastRowIndex() + 1 : -1;
            Nodes.List.Add(node);
            if (IsExpanded && index >= 0)
            {
                node.InsertRows(index);
            }
            InvalidateRow();
            return node;
        }

        internal void ClearChildren()
        {
            if (IsRoot)
            {
                _grid.Rows.Clear();
                foreach (var child in Nodes)
                {
                    child.ForgetRows();
                }
            }
            else if (Row != null && IsExpanded)
            {
                foreach (var child in Nodes)
                {
                    child.RemoveRows();
                }
            }
            Nodes.List.Clear();
            InvalidateRow();
        }

        private int InsertRows(int index)
        {
            _grid.Rows.Insert(index, _values);
            Row = _grid.Rows[index];
            Row.Tag = this;
            index++;
            if (IsExpanded)
            {
                foreach (var child in Nodes)
                {
                    index = child.InsertRows(index);
                }
            }
            return index;
        }

        private void RemoveRows()
        {
            if (Row != null)
            {
                foreach (var child in Nodes)
                {
                    child.RemoveRows();
                }
                _grid.Rows.Remove(Row);
                Row = null;
            }
        }

        private void ForgetRows()
        {
            Row = null;
            foreach (var child in Nodes)
            {
                child.ForgetRows();
            }
        }

        private int LastRowIndex()
        {
            if (IsExpanded)
            {
                for (int i = Nodes.Count - 1; i >= 0; i--)
                {
                    if (Nodes[i].Row != null)
                    {
                        return Nodes[i].LastRowIndex();
                    }
                }
            }
            return Row != null ? Row.Index : -1;
        }

        /// <summary>
        /// Redraws the glyph, which shows whether the node has children and is expanded.
        /// </summary>
        private void InvalidateRow()
        {
            if (Row != null && Row.Index >= 0)
            {
                _grid.InvalidateRow(Row.Index);
            }
        }
    }

    /// <summary>
    /// The child nodes of a node; Add creates a node from the values of its row's cells.
    /// </summary>
    public class TreeGridNodeCollection : IEnumerable<TreeGridNode>
    {
        private readonly TreeGridNode _owner;

        internal TreeGridNodeCollection(TreeGridNode owner)
        {
            _owner = owner;
            List = new List<TreeGridNode>();
        }

        public int Count
        {
            get { return List.Count; }
        }

        public TreeGridNode this[int index]
        {
            get { return List[index]; }
        }

        internal List<TreeGridNode> List { get; private set; }

        public TreeGridNode Add(params object[] values)
        {
            return _owner.AddChild(values);
        }

        public void Clear()
        {
            _owner.ClearChildren();
        }

        public IEnumerator<TreeGridNode> GetEnumerator()
        {
            return List.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
