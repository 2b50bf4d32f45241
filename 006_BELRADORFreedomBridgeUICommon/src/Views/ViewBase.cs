/*
 * Base user control for list views, which adds a header, an optional grid and its BindingSource.
 * Command availability is a set of Is* properties. RaiseStateChanged snapshots them through
 * GetState and raises only the *Changed events whose value flipped. It runs when the grid or the
 * move support is set, when rows or the selection change, when a bound item changes and at the end
 * of LoadData. Keyboard and mouse input on the grid is routed to ShowEditForm, DeleteSelected and
 * SelectRow. Find searches the grid's visible text cells from the current selection. XML and HTML
 * export and import wrap file dialogs around virtual hooks and show any exception through
 * HandleException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Views
{
    /// <summary>
    /// Base of the manager's views: a header panel that the view designers add their tool bars to,
    /// an optional grid with its BindingSource, and the state and commands that the main form polls
    /// and calls (Is*Enabled with their *Changed events, LoadData, ShowEditForm, DeleteSelected,
    /// Find, XML and HTML export). The subclasses do the work in the virtual members.
    /// </summary>
    public class ViewBase : UserControl
    {
        /// <summary>
        /// Short date, a space, then the long time pattern with milliseconds. A pattern ending in "
        /// tt" gets ".fff" inserted before the AM/PM part, so "h:mm:ss tt" becomes "h:mm:ss.fff
        /// tt", and any other pattern gets it appended.
        /// </summary>
        public static string LogDateTimeFormat = CultureInfo.CurrentUICulture.DateTimeFormat.ShortDatePattern + " " +
            (CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern.EndsWith(" tt") ? CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern.Insert(CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern.Length - 3, ".fff") : CultureInfo.CurrentUICulture.DateTimeFormat.LongTimePattern + ".fff");

        protected Panel _headerPanel;
        protected Label _lbHeader;

        private DataGridView _dgv;
        private BindingSource _bindingSource;
        /// <summary>
        /// Created on the first Find and reused after that. It is hidden with the view and disposed
        /// in Dispose, since it is not among this control's Controls.
        /// </summary>
        private FindForm _findForm;
        private bool _isMoveItemsSupport;
        private bool _autoResizeGridColumns = true;
        private bool _isChanged;
        // The last values reported through the *Changed events, in the order of GetState.
        private bool[] _state = new bool[0];

        public ViewBase()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// These seven are raised only by RaiseStateChanged, and only when the matching Is* value
        /// differs from the last one reported.
        /// </summary>
        public event EventHandler IsAddEnabledChanged;
        public event EventHandler IsEditEnabledChanged;
        public event EventHandler IsDeleteEnabledChanged;
        /// <summary>
        /// IsRefreshEnabled is constantly true, so this is raised only on the first state report.
        /// </summary>
        public event EventHandler IsRefreshEnabledChaged;
        /// <summary>
        /// Raised from the IsChanged setter, not by RaiseStateChanged.
        /// </summary>
        public event EventHandler IsChangedChanged;
        public event EventHandler IsMoveUpEnabledChanged;
        public event EventHandler IsMoveDownEnabledChanged;
        public event EventHandler IsCopyEnabledChanged;

        #endregion

        #region Properties

        [Browsable(true)]
        public string Header
        {
            get { return _lbHeader.Text; }
            set { _lbHeader.Text = value; }
        }

        /// <summary>
        /// The grid whose selection the commands act on. Setting it moves the base's handlers from
        /// the previous grid to this one; the grid's own bindings are left as the designer made them.
        /// </summary>
        protected DataGridView DataGridView
        {
            get { return _dgv; }
            set
            {
                if (_dgv != null)
                {
                    // The old grid must stop driving this view's state and commands, or it would
                    // keep firing edits and state events after being replaced.
                    _dgv.SelectionChanged -= DataGridView_StateChanged;
                    _dgv.RowsAdded -= DataGridView_RowsAdded;
                    _dgv.RowsRemoved -= DataGridView_RowsRemoved;
                    _dgv.KeyDown -= DataGridView_KeyDown;
                    _dgv.MouseDown -= DataGridView_MouseDown;
                    _dgv.MouseDoubleClick -= DataGridView_MouseDoubleClick;
                }

                _dgv = value;

                if (_dgv != null)
                {
                    // A read-only list of whole rows: the commands change the objects, the grid
                    // only shows them. MultiSelect and the columns stay as the designer set them.
                    _dgv.AllowUserToAddRows = false;
                    _dgv.AllowUserToDeleteRows = false;
                    _dgv.AllowUserToResizeRows = false;
                    _dgv.ReadOnly = true;
                    _dgv.RowHeadersVisible = false;
                    _dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                    // From here on, selection and row changes refresh the command state. Keys and
                    // clicks route to edit, delete and row selection.
                    _dgv.SelectionChanged += DataGridView_StateChanged;
                    _dgv.RowsAdded += DataGridView_RowsAdded;
                    _dgv.RowsRemoved += DataGridView_RowsRemoved;
                    _dgv.KeyDown += DataGridView_KeyDown;
                    _dgv.MouseDown += DataGridView_MouseDown;
                    _dgv.MouseDoubleClick += DataGridView_MouseDoubleClick;
                }

                // Also runs when the grid is set to null, so listeners see Add, Edit and the
                // others turn off.
                RaiseStateChanged();
            }
        }

        /// <summary>
        /// The view's own BindingSource, which the grid is bound to. Find and the right click move
        /// its position to the row they select.
        /// </summary>
        protected BindingSource BindingSource
        {
            get { return _bindingSource; }
            set
            {
                if (_bindingSource != null)
                {
                    // Unhooked so a replaced source no longer refits this view's grid.
                    _bindingSource.ListChanged -= BindingSource_ListChanged;
                }

                _bindingSource = value;

                if (_bindingSource != null)
                {
                    _bindingSource.ListChanged += BindingSource_ListChanged;
                }
            }
        }

        /// <summary>
        /// Views whose items keep an order on the server set this; Move Up/Down stay disabled
        /// otherwise.
        /// </summary>
        protected bool IsMoveItemsSupport
        {
            get { return _isMoveItemsSupport; }
            set
            {
                _isMoveItemsSupport = value;
                // Move Up/Down depend on this flag, so their state is re-reported at once.
                RaiseStateChanged();
            }
        }

        [Browsable(true)]
        [DefaultValue(true)]
        public bool AutoResizeGridColumns
        {
            get { return _autoResizeGridColumns; }
            set
            {
                _autoResizeGridColumns = value;
                // Turning it on refits the columns at once. Turning it off leaves the current
                // widths.
                ResizeGridColumns();
            }
        }

        /// <summary>
        /// Whether added or deleted rows refit the columns. Views that add many rows one by one
        /// turn this off and refit once.
        /// </summary>
        protected virtual bool AutoresizeOnRowsAdded { get { return true; } }

        protected virtual bool AutoresizeOnRowsDeleted { get { return true; } }

        /// <summary>
        /// Adding needs only a grid, not a selection.
        /// </summary>
        public virtual bool IsAddEnabled { get { return DataGridView != null; } }

        /// <summary>
        /// Edit and Copy, like Move, need exactly one selected row. Delete and the enable toggle
        /// accept any number.
        /// </summary>
        public virtual bool IsEditEnabled { get { return SelectedRowsCount == 1; } }

        public virtual bool IsDeleteEnabled { get { return SelectedRowsCount > 0; } }

        public virtual bool IsCopyEnabled { get { return SelectedRowsCount == 1; } }

        /// <summary>
        /// Not part of GetState, so no *Changed event reports it.
        /// </summary>
        public virtual bool IsEnabledEnabled { get { return SelectedRowsCount > 0; } }

        /// <summary>
        /// Checked only when every selected object is enabled. A mixed selection shows unchecked,
        /// so the toggle enables the rest.
        /// </summary>
        public virtual bool IsEnabledChecked
        {
            get
            {
                var objects = GetSelectedObjects<object>();
                // An empty selection is unchecked, and so is any selected item that is not an
                // ObjectBase.
                return objects.Count > 0 && objects.All(o => o is ObjectBase && ((ObjectBase)o).IsEnabled);
            }
        }

        public bool IsRefreshEnabled { get { return true; } }

        /// <summary>
        /// The views move their current item, so one selected row that is not already first.
        /// </summary>
        public bool IsMoveUpEnabled { get { return IsMoveItemsSupport && SelectedRowsCount == 1 && DataGridView.SelectedRows[0].Index > 0; } }

        /// <summary>
        /// SelectedRowsCount == 1 implies a grid, so the indexing is safe to evaluate. For example,
        /// with 5 rows the row at index 4 cannot move down, since 4 &lt; 4 is false.
        /// </summary>
        public bool IsMoveDownEnabled { get { return IsMoveItemsSupport && SelectedRowsCount == 1 && DataGridView.SelectedRows[0].Index < DataGridView.Rows.Count - 1; } }

        public bool IsSupportSearch { get { return DataGridView != null; } }

        public bool IsAutoResizeColumnsEnabled { get { return DataGridView != null; } }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged
        {
            get { return _isChanged; }
            protected set
            {
                // Setting the same value again raises nothing.
                if (_isChanged != value)
                {
                    _isChanged = value;
                    Raise(IsChangedChanged);
                }
            }
        }

        /// <summary>
        /// The view of the parent node in the tree that shows this view: the form tags each tree
        /// node with its view. Null for a top-level node or a view that no tree shows.
        /// </summary>
        [Browsable(false)]
        public ViewBase ParentView
        {
            get
            {
                // Searches the whole window's control tree for a TreeView node whose Tag is this
                // view, then reads the Tag of that node's parent.
                var node = FindNode(TopLevelControl);
                return node != null && node.Parent != null ? node.Parent.Tag as ViewBase : null;
            }
        }

        private int SelectedRowsCount
        {
            // Without a grid the count is zero, which turns off every selection-based command.
            get { return DataGridView != null ? DataGridView.SelectedRows.Count : 0; }
        }

        #endregion

        #region Commands

        /// <summary>
        /// Subclasses load their data first and call this last.
        /// </summary>
        public virtual void LoadData()
        {
            ResizeGridColumns();
            // Refits before reporting state, so listeners see the columns already sized for the
            // new data.
            RaiseStateChanged();
        }

        /// <summary>
        /// Exceptions go to the caller, which shows them.
        /// </summary>
        public virtual void RefreshData()
        {
            LoadData();
        }

        public virtual void Save()
        {
        }

        public virtual void ShowEditForm(ShowEditFormMode mode)
        {
        }

        /// <summary>
        /// Asks once, in the singular or plural by count, and hands the selected items to
        /// OnDeleteSelected only after OK.
        /// </summary>
        public virtual void DeleteSelected()
        {
            var items = GetSelectedObjects<object>();
            if (items.Count > 0)
            {
                // The dialog is owned by the form holding this view. Cancel or closing it deletes
                // nothing.
                if (MessageBoxEx.Show(this, items.Count > 1 ? Strings.DeleteItemsQuestion : Strings.DeleteItemQuestion, Strings.ConfirmationTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    OnDeleteSelected(items);
                }
            }
        }

        /// <summary>
        /// Hands all selected items to OnToggleEnabledSelected, which decides what to enable.
        /// </summary>
        public void ToggleEnabledSelected()
        {
            // An empty selection skips the hook entirely.
            var items = GetSelectedObjects<object>();
            if (items.Count > 0)
            {
                OnToggleEnabledSelected(items);
            }
        }

        public virtual void MoveUp()
        {
        }

        public virtual void MoveDown()
        {
        }

        public void Find()
        {
            if (_findForm == null)
            {
                _findForm = new FindForm();
                // The handler reads the form's current text and options on each click, so later
                // edits in the form apply.
                _findForm.FindNextClicked += (s, e) => Find(_findForm.What, _findForm.MatchCase, _findForm.Up);
            }

            if (!_findForm.Visible)
            {
                // Shown modeless, with the view as owner. Activate then brings an already open
                // form to the front.
                _findForm.Show(this);
            }

            _findForm.Activate();
        }

        public void FindNext()
        {
            // Without an earlier search term, FindNext opens the find form instead.
            if (_findForm != null && !string.IsNullOrEmpty(_findForm.What))
            {
                Find(_findForm.What, _findForm.MatchCase, _findForm.Up);
            }
            else
            {
                Find();
            }
        }

        #endregion

        #region Hooks

        /// <summary>
        /// Gets the items as they were selected when the user confirmed.
        /// </summary>
        protected virtual void OnDeleteSelected(List<object> items)
        {
        }

        protected virtual void OnToggleEnabledSelected(List<object> items)
        {
        }

        /// <summary>
        /// Called after the XML declaration is written. The writer is disposed as soon as this
        /// returns, so everything must be written here.
        /// </summary>
        protected virtual void WriteXml(XmlWriter writer)
        {
        }

        protected virtual void ImportXml(string fileName)
        {
        }

        protected virtual string GetHtmlReportFileName()
        {
            return string.Empty;
        }

        protected virtual string GetXmlDefaultFileName()
        {
            return string.Empty;
        }

        protected virtual string GetHtmlReport()
        {
            return string.Empty;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Writes the report to the chosen file and opens it with the shell's default program.
        /// Errors from the dialog, the write or the launch are shown, not thrown.
        /// </summary>
        protected virtual void ExportToHtml()
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.FileName = GetHtmlReportFileName();
                saveDialog.DefaultExt = "*.html";
                saveDialog.Filter = Strings.HTMLFilesFilter;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    StreamWriter sw = new StreamWriter(saveDialog.FileName);
                    sw.Write(GetHtmlReport());
                    sw.Close();

                    System.Diagnostics.Process.Start(saveDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        protected virtual void ExportToXml()
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.FileName = GetXmlDefaultFileName();
                saveDialog.DefaultExt = "*.xml";
                saveDialog.Filter = Strings.XMLFilesFilter;
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    using (XmlTextWriter writer = new XmlTextWriter(saveDialog.FileName, Encoding.UTF8))
                    {
                        writer.Formatting = Formatting.Indented;

                        // Writes only the XML declaration. The root element comes from WriteXml.
                        writer.WriteStartDocument();

                        WriteXml(writer);
                    }
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        /// <summary>
        /// Exceptions from ImportXml, such as the FormatException of MoveToAttribute, end up in the
        /// error message box.
        /// </summary>
        protected virtual void ImportFromXml()
        {
            try
            {
                OpenFileDialog openDialog = new OpenFileDialog();
                openDialog.FileName = GetXmlDefaultFileName();
                openDialog.DefaultExt = "*.xml";
                openDialog.Filter = Strings.XMLFilesFilter;

                if (openDialog.ShowDialog() == DialogResult.OK)
                {
                    ImportXml(openDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        protected void MoveToAttribute(XmlReader reader, string attribute)
        {
            // When found, the reader is left positioned on the attribute for the caller to read
            // its value.
            if (!reader.MoveToAttribute(attribute))
            {
                throw new FormatException(string.Format(Strings.AttributeNotFound, attribute));
            }
        }

        /// <summary>
        /// Widens the combo box to fit its longest item as displayed, adding 16 pixels for the
        /// drop-down arrow. Items measuring 50 and 90 give 66 and 106, so the width is 106. Items
        /// that all measure under 59 keep the 75 minimum.
        /// </summary>
        protected static void AutoResizeToolStripComboBox(ToolStripComboBox comboBox, int minWidth = 75)
        {
            int width = minWidth;

            // A bound DataSource is measured in preference to the Items collection.
            IEnumerable enumerable = (comboBox.ComboBox.DataSource as IEnumerable) ?? comboBox.Items;

            foreach (var item in enumerable)
            {
                var size = TextRenderer.MeasureText(comboBox.ComboBox.GetItemText(item), comboBox.Font);

                int itemWidth = size.Width + 16;
                width = itemWidth > width ? itemWidth : width;
            }

            comboBox.Size = new Size(width, comboBox.Size.Height);
            comboBox.Select(0, 0);
        }

        protected void HandleException(Exception ex, string caption)
        {
            // FaultException<T> derives from CommunicationException, so this branch must come
            // first, or a server fault's own message would be replaced by the generic
            // not-available text.
            if (ex is FaultException<ServiceFaultInfo>)
            {
                var faultEx = (FaultException<ServiceFaultInfo>)ex;
                MessageBoxEx.Show(this, faultEx.Detail.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (ex is CommunicationException)
            {
                MessageBoxEx.Show(this, Strings.ServerNotAvailable, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBoxEx.Show(this, ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected List<T> GetSelectedObjects<T>() where T : class
        {
            var objects = new List<T>();

            if (DataGridView != null)
            {
                // Rows without a bound item are skipped. Every bound item must be a T, or the cast
                // throws.
                foreach (DataGridViewRow row in DataGridView.SelectedRows)
                {
                    if (row.DataBoundItem != null)
                    {
                        objects.Add((T)row.DataBoundItem);
                    }
                }
            }

            return objects;
        }

        #endregion

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Refits once the control is loaded, since data bound earlier may have been sized
            // before layout.
            ResizeGridColumns();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Hides the find window when the view is hidden, so it does not stay open over another
            // view.
            if (!Visible && _findForm != null && _findForm.Visible)
            {
                _findForm.Hide();
            }

            base.OnVisibleChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _findForm != null)
            {
                _findForm.Dispose();
                _findForm = null;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void Find(string what, bool matchCase, bool up)
        {
            if (!string.IsNullOrEmpty(what) && DataGridView != null)
            {
                // Sentinels for the fold below: up takes the highest start over the selected rows,
                // down the lowest.
                int start = up ? Int32.MinValue : Int32.MaxValue;

                if (DataGridView.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in DataGridView.SelectedRows)
                    {
                        // Starts one row past the selection. With rows 2 and 5 selected, down
                        // starts at 3 and up starts at 4. The clamps to -1 and Rows.Count make the
                        // first or last row yield an empty range.
                        start = up ? Math.Max(start, Math.Max(-1, row.Index - 1)) : Math.Min(start, Math.Min(DataGridView.Rows.Count, row.Index + 1));
                    }
                }
                else
                {
                    // With nothing selected, the whole grid is searched from the bottom or the
                    // top.
                    start = up ? DataGridView.Rows.Count - 1 : 0;
                }

                int end = up ? -1 : DataGridView.Rows.Count;
                int step = up ? -1 : 1;

                // No wrap-around: when the range is empty or holds no match, the loop ends and the
                // not-found message shows.
                for (int row = start; row != end; row += step)
                {
                    for (int col = 0; col < DataGridView.Rows[row].Cells.Count; col++)
                    {
                        var cell = DataGridView.Rows[row].Cells[col];
                        // Only visible text cells are searched. Image, check box and hidden cells
                        // are skipped.
                        if (cell is DataGridViewTextBoxCell && cell.Visible)
                        {
                            if (cell.FormattedValue != null || cell.Value != null)
                            {
                                // The displayed text is matched in preference to the raw value, so
                                // formatting applies.
                                var val = cell.FormattedValue != null ? cell.FormattedValue.ToString() : cell.Value.ToString();
                                bool contains = val.IndexOf(what, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0;

                                if (contains)
                                {
                                    SelectRow(row);
                                    return;
                                }
                            }
                        }
                    }
                }

                // Owned by the find window, so the message appears over it.
                MessageBoxEx.Show(_findForm, string.Format(Strings.CanNotFind, what), Strings.SearchTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Leaves the row as the only selection and moves the binding position to it.
        /// </summary>
        private void SelectRow(int index)
        {
            foreach (DataGridViewRow selectedRow in DataGridView.SelectedRows)
            {
                if (selectedRow.Index != index)
                {
                    // Other rows are cleared first, so the result stays the only selection even
                    // when MultiSelect is on.
                    selectedRow.Selected = false;
                }
            }

            DataGridView.Rows[index].Selected = true;

            // Grid rows match BindingSource positions by index. The guard leaves the position
            // unchanged when the index is past the source's end.
            if (BindingSource != null && BindingSource.Count > index)
            {
                BindingSource.Position = index;
            }
        }

        private void ResizeGridColumns()
        {
            if (AutoResizeGridColumns && DataGridView != null)
            {
                DataGridView.AutoResizeColumns();
            }
        }

        /// <summary>
        /// The order must match the events array in RaiseStateChanged, index by index.
        /// </summary>
        private bool[] GetState()
        {
            return new[] { IsAddEnabled, IsEditEnabled, IsDeleteEnabled, IsRefreshEnabled, IsMoveUpEnabled, IsMoveDownEnabled, IsCopyEnabled };
        }

        /// <summary>
        /// Raises the *Changed event of each Is* property whose value differs from the one last
        /// reported.
        /// </summary>
        private void RaiseStateChanged()
        {
            var state = GetState();
            var events = new[] { IsAddEnabledChanged, IsEditEnabledChanged, IsDeleteEnabledChanged, IsRefreshEnabledChaged, IsMoveUpEnabledChanged, IsMoveDownEnabledChanged, IsCopyEnabledChanged };
            var last = _state;
            // Replaced before any handler runs, so a handler that triggers another report compares
            // against these new values.
            _state = state;

            for (int i = 0; i < state.Length; i++)
            {
                // The first call compares against an empty array, so all seven events are raised
                // once.
                if (last.Length != state.Length || last[i] != state[i])
                {
                    Raise(events[i]);
                }
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private TreeNode FindNode(Control control)
        {
            if (control == null)
            {
                return null;
            }

            var tree = control as TreeView;
            // A TreeView's own nodes are searched before its child controls.
            var node = tree != null ? FindNode(tree.Nodes) : null;

            foreach (Control child in control.Controls)
            {
                // Once a node is found, the ?? stops searching the remaining children.
                node = node ?? FindNode(child);
            }

            return node;
        }

        private TreeNode FindNode(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                // Searches depth-first through nested nodes, returning the first node tagged with
                // this view.
                var found = node.Tag == this ? node : FindNode(node.Nodes);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        #endregion

        #region Event Handlers

        private void DataGridView_StateChanged(object sender, EventArgs e)
        {
            RaiseStateChanged();
        }

        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (AutoresizeOnRowsAdded)
            {
                ResizeGridColumns();
            }

            RaiseStateChanged();
        }

        private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (AutoresizeOnRowsDeleted)
            {
                ResizeGridColumns();
            }

            RaiseStateChanged();
        }

        /// <summary>
        /// Changed values can change the column widths and the state of the commands.
        /// </summary>
        private void BindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only value changes are handled here. Added and removed rows arrive through the
            // grid's RowsAdded and RowsRemoved handlers.
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                ResizeGridColumns();
                RaiseStateChanged();
            }
        }

        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && e.Modifiers == Keys.None)
            {
                if (IsEditEnabled)
                {
                    ShowEditForm(ShowEditFormMode.Edit);
                }
                // Enter is consumed even when editing is not enabled, so the grid does not move
                // the selection down a row.
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete && e.Modifiers == Keys.None && IsDeleteEnabled)
            {
                DeleteSelected();
            }
        }

        private void DataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicks on headers or empty space give a row index of -1 and are ignored.
            if (DataGridView.HitTest(e.X, e.Y).RowIndex >= 0 && IsEditEnabled)
            {
                ShowEditForm(ShowEditFormMode.Edit);
            }
        }

        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click on an unselected row makes it the selection before the context menu
            // opens. A right click on an already selected row keeps a multi-row selection intact.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = DataGridView.HitTest(e.X, e.Y);

                if (hitTest.RowIndex >= 0 && !DataGridView.Rows[hitTest.RowIndex].Selected)
                {
                    SelectRow(hitTest.RowIndex);
                }
            }
        }

        #endregion

        /// <summary>
        /// The header panel is docked to the top, 34 pixels high. Subclass controls docked below it
        /// fill the rest of the view.
        /// </summary>
        private void InitializeComponent()
        {
            _headerPanel = new Panel();
            _lbHeader = new Label();
            _headerPanel.SuspendLayout();
            SuspendLayout();

            _headerPanel.BorderStyle = BorderStyle.FixedSingle;
            _headerPanel.Controls.Add(_lbHeader);
            _headerPanel.Dock = DockStyle.Top;
            _headerPanel.Location = new Point(0, 0);
            _headerPanel.Name = "_headerPanel";
            _headerPanel.Size = new Size(459, 34);
            _headerPanel.TabIndex = 1;

            _lbHeader.AutoSize = true;
            _lbHeader.Dock = DockStyle.Top;
            _lbHeader.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            _lbHeader.Location = new Point(0, 0);
            _lbHeader.Name = "_lbHeader";
            _lbHeader.Padding = new Padding(0, 3, 0, 3);
            _lbHeader.Size = new Size(82, 31);
            _lbHeader.TabIndex = 0;
            _lbHeader.Text = "Header";

            Controls.Add(_headerPanel);
            Name = "ViewBase";
            Size = new Size(459, 277);
            _headerPanel.ResumeLayout(false);
            _headerPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
