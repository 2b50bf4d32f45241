/*
 * Gives a view a read-only, full-row-select grid bound to a BindingSource, with find, find-next,
 * refresh and column-autoresize commands in the grid's context menu, the host's edit menu and the
 * toolbar. A subclass supplies the grid through the DataGridView property, whose setter moves the
 * binding, context menu and right-click handler from the old grid to the new one. Find commands
 * share one reusable FindForm, whose find-next event runs Find. Find scans rows starting just past
 * the selection and selects the first row with a matching visible text cell. While autoresize is
 * checked, columns resize on load, on every list change and when the option is toggled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Properties;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class GridViewBase : ViewBase
    {
        /// <summary>
        /// Created on the first Find command and then reused, so the search text and options carry
        /// over between searches; it is hidden, not disposed, when the view is hidden.
        /// </summary>
        private FindForm _findForm;

        private IContainer components;
        private BindingSource _bindingSource;
        private DataGridView _dgv;
        private ContextMenuStrip _contextMenuStrip;
        private ToolStripMenuItem _findContextMenuItem;
        private ToolStripMenuItem _findNextContextMenuItem;
        private ToolStripMenuItem _refreshContextMenuItem;
        private ToolStripMenuItem _autoresizeColumnsContextMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem _autoresizeColumnsMenuItem;
        private ToolStripMenuItem _findMenuItem;
        private ToolStripMenuItem _findNextMenuItem;
        private ToolStripButton _btnFind;
        private ToolStripButton _btnFindNext;
        private ToolStripSeparator _menuSeparator1;

        public GridViewBase()
        {
            InitializeComponent();

            // This must follow InitializeComponent, because the setting is stored in the two
            // autoresize menu items, which do not exist before that call.
            AutoResizeGridColumns = true;
        }

        protected BindingSource BindingSource
        {
            get
            {
                return _bindingSource;
            }          
        }

        protected DataGridView DataGridView
        {
            get
            {
                return _dgv;
            }
            set
            {
                // The handlers run before and after the swap: the old grid is unbound and unhooked
                // first, then the new grid is configured and bound to the same BindingSource.
                OnDataGridViewChanging();
                _dgv = value;
                OnDataGridViewChanged();
            }
        }

        protected virtual bool SupportSearch
        {
            get
            {
                return true;
            }
        }

        protected virtual void OnDataGridViewChanging()
        {
            if (DataGridView != null)
            {
                DataGridView.MouseDown -= DataGridView_MouseDown;
                // Clearing DataSource detaches the old grid from the shared BindingSource, so only
                // the current grid follows its data.
                DataGridView.DataSource = null;
            }
        }

        protected virtual void OnDataGridViewChanged()
        {
            if (DataGridView != null)
            {
                DataGridView.AutoGenerateColumns = false;
                DataGridView.AllowUserToAddRows = false;
                DataGridView.AllowUserToDeleteRows = false;
                DataGridView.AllowUserToResizeColumns = true;
                DataGridView.AllowUserToResizeRows = false;
                DataGridView.Dock = DockStyle.Fill;
                DataGridView.MultiSelect = true;
                DataGridView.ReadOnly = true;
                DataGridView.RowHeadersVisible = false;
                DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // AutoGenerateColumns is turned off above, so only columns defined on the grid
                // itself are shown.
                DataGridView.DataSource = _bindingSource;
                DataGridView.ContextMenuStrip = _contextMenuStrip;

                DataGridView.MouseDown += DataGridView_MouseDown;
            }
        }

        protected virtual void OnAutoresizeGridColumnsClick()
        {
            // Flipping the property updates the check marks on both the main-menu and context-menu
            // items. Turning it off leaves the current widths in place.
            AutoResizeGridColumns = !AutoResizeGridColumns;
            ResizeGridColumns();
        }

        protected virtual void OnFindClick()
        {
            if (_findForm == null)
            {
                _findForm = new FindForm();
                _findForm.TopLevel = true;
                // The handler reads the form's current fields on each click, so later edits to the
                // search text or options take effect without re-subscribing.
                _findForm.FindNextClicked += (s, e2) => Find(_findForm.What, _findForm.MatchCase, _findForm.Up);
            }

            if (!_findForm.Visible)
            {
                _findForm.Show(this);
            }

            _findForm.Activate();
        }

        protected virtual void OnFindNextClick()
        {
            // With no form yet, or an empty search text, find-next falls back to opening the find
            // dialog.
            if (_findForm != null && !string.IsNullOrEmpty(_findForm.What))
            {
                Find(_findForm.What, _findForm.MatchCase, _findForm.Up);
            }
            else
            {
                OnFindClick();
            }
        }

        protected virtual void Find(string what, bool matchCase, bool up)
        {
            if (!string.IsNullOrEmpty(what))
            {
                // The sentinels MinValue and MaxValue let the Max/Min loop below pick the extreme
                // selected row. Example: rows 3 and 5 selected gives start 4 in both directions.
                // With row 0 selected and searching up, start is -1, which equals end, so no row
                // is scanned and the not-found message appears.
                int start = up ? Int32.MinValue : Int32.MaxValue;

                if (DataGridView.SelectedRows.Count > 0)
                {
                    foreach (DataGridViewRow row in DataGridView.SelectedRows)
                    {
                        start = up ? Math.Max(start, Math.Max(-1, row.Index - 1)) : Math.Min(start, Math.Min(DataGridView.Rows.Count, row.Index + 1));
                    }
                }
                else
                {
                    // With nothing selected, the whole grid is scanned from the bottom when
                    // searching up, or from the top when searching down.
                    start = up ? DataGridView.Rows.Count - 1 : 0;
                }

                int end = up ? -1 : DataGridView.Rows.Count;
                int step = up ? -1 : 1;

                for (int row = start; row != end; row += step)
                {
                    for (int col = 0; col < DataGridView.Rows[row].Cells.Count; col++)
                    {
                        var cell = DataGridView.Rows[row].Cells[col];
                        // Only visible text-box cells are tested. The displayed FormattedValue is
                        // matched in preference to the raw Value.
                        if (cell is DataGridViewTextBoxCell && cell.Visible)
                        {
                            if (cell.FormattedValue != null || cell.Value != null)
                            {
                                var val = cell.FormattedValue != null ? cell.FormattedValue.ToString() : cell.Value.ToString();
                                bool contains = matchCase ? val.Contains(what) : val.Contains(what, StringComparison.OrdinalIgnoreCase);

                                if (contains)
                                {
                                    // Other selected rows are cleared first, so a multi-row
                                    // selection collapses to the single match.
                                    foreach (DataGridViewRow selectedRow in DataGridView.SelectedRows)
                                    {
                                        if (selectedRow.Index != row)
                                        {
                                            selectedRow.Selected = false;
                                        }
                                    }

                                    DataGridView.Rows[row].Selected = true;

                                    if (BindingSource != null)
                                    {
                                        // Moving the BindingSource position to the same index
                                        // makes the match the current item for anything bound to
                                        // the source.
                                        BindingSource.Position = row;
                                    }

                                    return;
                                }
                            }
                        }
                    }
                }

                // The message box is owned by the find dialog, so it appears over that dialog.
                MessageBoxEx.Show(_findForm, string.Format(Strings.CanNotFind, what), Strings.SearchTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            bool refreshEnabled = ApplicationController.Instance.IsConnected;

            // This guard matters because ViewBase's constructor calls UpdateControls before this
            // class's constructor body has run InitializeComponent, so these items are still null
            // during that first call.
            if (_refreshContextMenuItem != null)
            {
                _refreshContextMenuItem.Enabled = refreshEnabled;
                _btnFind.Enabled = _btnFindNext.Enabled = _findContextMenuItem.Enabled = _findNextContextMenuItem.Enabled = _findMenuItem.Enabled = _findNextMenuItem.Enabled = refreshEnabled && SupportSearch;

                _btnFind.Visible = _btnFindNext.Visible = _findContextMenuItem.Visible = _findNextContextMenuItem.Visible = _findMenuItem.Visible = _findNextMenuItem.Visible = SupportSearch;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Hiding the view also hides its find dialog, so the dialog does not stay on screen
            // for a view the user has left.
            if (!Visible && _findForm != null && _findForm.Visible)
            {
                _findForm.Hide();
            }

            base.OnVisibleChanged(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            ResizeGridColumns();
        }

        [Browsable(true)]
        public bool AutoResizeGridColumns 
        { 
            get
            {
                return _autoresizeColumnsMenuItem.Checked;
            }
            set
            {
                _autoresizeColumnsMenuItem.Checked = _autoresizeColumnsContextMenuItem.Checked = value;
            }
        }

        public override ToolStripItem[] EditMenuItems
        {
            get
            {
                List<ToolStripItem> items = new List<ToolStripItem>(base.EditMenuItems);
                // The base returns [refresh], so the inserts give find, findNext, refresh.
                // Inserting the separator at index 3, which equals the count, appends it. The
                // result is find, findNext, refresh, separator, autoresize.
                items.Insert(0, _findMenuItem);
                items.Insert(1, _findNextMenuItem);
                items.Insert(3, _menuSeparator1);
                items.Add(_autoresizeColumnsMenuItem);
                return items.ToArray();
            }
        }

        public override ToolStripItem[] ToolBarItems
        {
            get
            {
                // The find buttons go before the base toolbar items, giving find, findNext,
                // refresh.
                List<ToolStripItem> items = new List<ToolStripItem>
                    (new ToolStripItem[]
                    {
                        _btnFind,
                        _btnFindNext
                    });

                items.AddRange(base.ToolBarItems);

                return items.ToArray();
            }
        }

        protected void ResizeGridColumns()
        {
            if (AutoResizeGridColumns && DataGridView != null)
            {
                DataGridView.AutoResizeColumns();
            }
        }

        /// <summary>
        /// Any change to the bound list resizes columns so widths fit the new data.
        /// </summary>
        private void BindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            ResizeGridColumns();
        }

        private void AutoresizeColumns_Click(object sender, EventArgs e)
        {
            OnAutoresizeGridColumnsClick();
        }

        private void RefreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OnRefreshClick();
        }

        private void DataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking a row outside the current selection makes that row current before the
            // context menu opens, so the menu acts on the clicked row. Right-clicking inside an
            // existing multi-row selection keeps that selection.
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = DataGridView.HitTest(e.Location.X, e.Location.Y);

                if (hitTest.RowIndex >= 0)
                {
                    DataGridViewRow row = DataGridView.Rows[hitTest.RowIndex];

                    if (!DataGridView.SelectedRows.Contains(row))
                    {
                        BindingSource.Position = row.Index;
                        BindingSource.ResetBindings(false);
                    }
                }
            }
        }

        private void Find_Click(object sender, EventArgs e)
        {
            OnFindClick();
        }

        private void FindNext_Click(object sender, EventArgs e)
        {
            OnFindNextClick();
        }

        /// <summary>
        /// The context-menu, main-menu and toolbar copies of each command share one click handler,
        /// so they behave identically. The ListChanged subscription here is what drives column
        /// resizing on data changes.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _bindingSource = new BindingSource(components);
            _autoresizeColumnsMenuItem = new ToolStripMenuItem();
            _contextMenuStrip = new ContextMenuStrip(components);
            _findContextMenuItem = new ToolStripMenuItem();
            _findNextContextMenuItem = new ToolStripMenuItem();
            _refreshContextMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            _autoresizeColumnsContextMenuItem = new ToolStripMenuItem();
            _findMenuItem = new ToolStripMenuItem();
            _findNextMenuItem = new ToolStripMenuItem();
            _btnFind = new ToolStripButton();
            _btnFindNext = new ToolStripButton();
            _menuSeparator1 = new ToolStripSeparator();
            _headerPanel.SuspendLayout();
            ((ISupportInitialize)_bindingSource).BeginInit();
            _contextMenuStrip.SuspendLayout();
            SuspendLayout();

            _bindingSource.ListChanged += BindingSource_ListChanged;

            _autoresizeColumnsMenuItem.Name = "_autoresizeColumnsMenuItem";
            _autoresizeColumnsMenuItem.Size = new Size(178, 22);
            _autoresizeColumnsMenuItem.Text = "Autoresize Columns";
            _autoresizeColumnsMenuItem.Click += AutoresizeColumns_Click;

            _contextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                _findContextMenuItem,
                _findNextContextMenuItem,
                _refreshContextMenuItem,
                toolStripSeparator1,
                _autoresizeColumnsContextMenuItem
            });
            _contextMenuStrip.Name = "_contextMenuStrip";
            _contextMenuStrip.Size = new Size(181, 98);

            _findContextMenuItem.Image = Resources.find;
            _findContextMenuItem.Name = "_findContextMenuItem";
            _findContextMenuItem.Size = new Size(180, 22);
            _findContextMenuItem.Text = "Find...";
            _findContextMenuItem.Click += Find_Click;

            _findNextContextMenuItem.Image = Resources.find_next;
            _findNextContextMenuItem.Name = "_findNextContextMenuItem";
            _findNextContextMenuItem.Size = new Size(180, 22);
            _findNextContextMenuItem.Text = "Find Next";
            _findNextContextMenuItem.Click += FindNext_Click;

            _refreshContextMenuItem.Image = Resources.refresh;
            _refreshContextMenuItem.Name = "_refreshContextMenuItem";
            _refreshContextMenuItem.Size = new Size(180, 22);
            _refreshContextMenuItem.Text = "Refresh";
            _refreshContextMenuItem.Click += RefreshToolStripMenuItem_Click;

            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(177, 6);

            _autoresizeColumnsContextMenuItem.Name = "_autoresizeColumnsContextMenuItem";
            _autoresizeColumnsContextMenuItem.Size = new Size(180, 22);
            _autoresizeColumnsContextMenuItem.Text = "Autoresize Columns";
            _autoresizeColumnsContextMenuItem.Click += AutoresizeColumns_Click;

            _findMenuItem.Image = Resources.find;
            _findMenuItem.Name = "_findMenuItem";
            _findMenuItem.ShortcutKeys = Keys.Control | Keys.F;
            _findMenuItem.Size = new Size(178, 22);
            _findMenuItem.Text = "Find...";
            _findMenuItem.Click += Find_Click;

            _findNextMenuItem.Image = Resources.find_next;
            _findNextMenuItem.Name = "_findNextMenuItem";
            _findNextMenuItem.ShortcutKeys = Keys.F3;
            _findNextMenuItem.Size = new Size(32, 19);
            _findNextMenuItem.Text = "Find Next";
            _findNextMenuItem.Click += FindNext_Click;

            _btnFind.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnFind.Image = Resources.find;
            _btnFind.ImageTransparentColor = Color.Magenta;
            _btnFind.Name = "_btnFind";
            _btnFind.Size = new Size(23, 22);
            _btnFind.Text = "Find...";
            _btnFind.Click += Find_Click;

            _btnFindNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnFindNext.Image = Resources.find_next;
            _btnFindNext.ImageTransparentColor = Color.Magenta;
            _btnFindNext.Name = "_btnFindNext";
            _btnFindNext.Size = new Size(23, 22);
            _btnFindNext.Text = "Find Next";
            _btnFindNext.Click += FindNext_Click;

            _menuSeparator1.Name = "_menuSeparator1";
            _menuSeparator1.Size = new Size(175, 6);

            Name = "GridViewBase";
            Controls.SetChildIndex(_headerPanel, 0);
            _headerPanel.ResumeLayout(false);
            _headerPanel.PerformLayout();
            ((ISupportInitialize)_bindingSource).EndInit();
            _contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
