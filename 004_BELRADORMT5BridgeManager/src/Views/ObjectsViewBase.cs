/*
 * Provides a grid view base for lists of ObjectBase items, adding an enabled checkbox column,
 * toolbar buttons, edit-menu items and a context menu that share one set of click handlers.
 * Derived views do the real work by overriding DeleteObjects, MoveObjectsUp, MoveObjectsDown,
 * ToggleEnableObjects and ShowEditForm, which do nothing here. Grid event handlers are detached in
 * OnDataGridViewChanging and attached in OnDataGridViewChanged, so only the current grid drives
 * this view. UpdateControls recomputes every enabled and checked state from the connection flag
 * and the grid selection, and runs on connect, disconnect, selection change, row add or remove and
 * item change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Properties;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class ObjectsViewBase : GridViewBase
    {
        /// <summary>
        /// Bound to each object's IsEnabled property and inserted as the first column of whatever
        /// grid is attached.
        /// </summary>
        private DataGridViewCheckBoxColumn _enabledColumn;
        /// <summary>
        /// Each action has up to three widgets: a toolbar button, a context menu item and an edit
        /// menu item. They share one Click handler, and UpdateControls sets their Enabled state
        /// together.
        /// </summary>
        private ToolStripButton _btnAdd;
        private ToolStripButton _btnEdit;
        private ToolStripButton _btnCopy;
        private ToolStripButton _btnDelete;
        private ToolStripSeparator _toolBarSeparator1;
        private ToolStripButton _btnMoveUp;
        private ToolStripButton _btnMoveDown;
        private ToolStripSeparator _toolBarSeparator2;
        private ContextMenuStrip _contextMenuStrip;
        private ToolStripMenuItem _addContextMenuItem;
        private ToolStripMenuItem _editContextMenuItem;
        private ToolStripMenuItem _copyContextMenuItem;
        private ToolStripMenuItem _deleteContextMenuItem;
        private ToolStripSeparator _contextMenuSeparator1;
        private ToolStripMenuItem _moveUpContextMenuItem;
        private ToolStripMenuItem _moveDownContextMenuItem;
        private ToolStripSeparator _contextMenuSeparator2;
        private ToolStripMenuItem _findContextMenuItem;
        private ToolStripMenuItem _findNextContextMenuItem;
        private ToolStripMenuItem _refreshContextMenuItem;
        private ToolStripSeparator _contextMenuSeparator3;
        private ToolStripMenuItem _enabledContextMenuItem;
        private ToolStripSeparator _contextMenuSeparator4;
        private ToolStripMenuItem _autoresizeColumnsContextMenuItem;
        private ToolStripMenuItem _addMenuItem;
        private ToolStripMenuItem _editMenuItem;
        private ToolStripMenuItem _copyMenuItem;
        private ToolStripMenuItem _deleteMenuItem;
        private ToolStripSeparator _menuSeparator1;
        private ToolStripMenuItem _moveUpMenuItem;
        private ToolStripMenuItem _moveDownMenuItem;
        private ToolStripSeparator _menuSeparator2;
        private ToolStripSeparator _menuSeparator3;
        private ToolStripMenuItem _enabledMenuItem;
        private System.ComponentModel.IContainer components;

        public ObjectsViewBase() : base()
        {
            // Creates the controls. The null check on _btnAdd in UpdateControls lets that method
            // run harmlessly before this call has happened.
            InitializeComponent();

            BindingSource.ListChanged += BindingSource_ListChanged;

            // Nearly every action requires a connection, so the whole control state is recomputed
            // when the connection changes.
            ApplicationController.Instance.Connected += (s, e) => { UpdateControls(); };
            ApplicationController.Instance.Disconnected += (s, e) => { UpdateControls(); };

            UpdateControls();
        }

        /// <summary>
        /// This view's own buttons come first, followed by whatever the base view contributes.
        /// </summary>
        public override ToolStripItem[] ToolBarItems { get { var toolbarItems = new List<ToolStripItem>(new ToolStripItem[] { _btnAdd, _btnEdit, _btnCopy, _btnDelete, _toolBarSeparator1, _btnMoveUp, _btnMoveDown, _toolBarSeparator2 }); toolbarItems.AddRange(base.ToolBarItems); return toolbarItems.ToArray(); } }

        /// <summary>
        /// The add-to-move-down block is inserted ahead of the base items, and a separator plus the
        /// Enabled item are appended after them.
        /// </summary>
        public override ToolStripItem[] EditMenuItems { get { var editMenuItems = base.EditMenuItems.ToList(); editMenuItems.InsertRange(0, new ToolStripItem[] { _addMenuItem, _editMenuItem, _copyMenuItem, _deleteMenuItem, _menuSeparator1, _moveUpMenuItem, _moveDownMenuItem, _menuSeparator2 }); editMenuItems.Add(_menuSeparator3); editMenuItems.Add(_enabledMenuItem); return editMenuItems.ToArray(); } }

        /// <summary>
        /// Unhooks the outgoing grid so it stops calling into this view, and takes back the enabled
        /// column so it can be inserted into the next grid.
        /// </summary>
        protected override void OnDataGridViewChanging()
        {
            if (DataGridView != null)
            {
                if (DataGridView.Columns.Contains(_enabledColumn)) { DataGridView.Columns.Remove(_enabledColumn); }

                DataGridView.MouseDoubleClick -= DataGridView_MouseDoubleClick;
                DataGridView.KeyDown -= DataGridView_KeyDown;
                DataGridView.SelectionChanged -= DataGridView_SelectionChanged;
                DataGridView.RowsAdded -= DataGridView_RowsAdded;
                DataGridView.RowsRemoved -= DataGridView_RowsRemoved;
                DataGridView.CellPainting -= DataGridView_CellPainting;
                DataGridView.CellContentClick -= DataGridView_CellContentClick;
                DataGridView.ContextMenuStrip = null;
            }

            base.OnDataGridViewChanging();
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            if (DataGridView != null)
            {
                // The Contains check stops the column from being inserted twice when the same grid
                // is attached again.
                if (!DataGridView.Columns.Contains(_enabledColumn)) { DataGridView.Columns.Insert(0, _enabledColumn); }

                DataGridView.AutoGenerateColumns = false;
                DataGridView.AllowUserToAddRows = false;
                DataGridView.AllowUserToDeleteRows = false;
                DataGridView.AllowUserToResizeColumns = true;
                DataGridView.AllowUserToResizeRows = false;
                DataGridView.Dock = DockStyle.Fill;
                DataGridView.MultiSelect = true;
                // Because the grid is read-only, clicking the checkbox does not edit the value;
                // CellContentClick routes the change through ToggleEnableObjects instead.
                DataGridView.ReadOnly = true;
                DataGridView.RowHeadersVisible = false;
                DataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

                DataGridView.MouseDoubleClick += DataGridView_MouseDoubleClick;
                DataGridView.KeyDown += DataGridView_KeyDown;
                DataGridView.SelectionChanged += DataGridView_SelectionChanged;
                DataGridView.RowsAdded += DataGridView_RowsAdded;
                DataGridView.RowsRemoved += DataGridView_RowsRemoved;
                DataGridView.CellPainting += DataGridView_CellPainting;
                DataGridView.CellContentClick += DataGridView_CellContentClick;
                DataGridView.ContextMenuStrip = _contextMenuStrip;
            }
        }

        /// <summary>
        /// Header clicks arrive with RowIndex -1 and are ignored. Only the clicked row is flipped
        /// to the opposite of its current IsEnabled, whatever else is selected.
        /// </summary>
        private void DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            CallWithExceptinsHandling(() =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex == _enabledColumn.Index)
                {
                    var obj = DataGridView.Rows[e.RowIndex].DataBoundItem as ObjectBase;
                    if (obj != null) { ToggleEnableObjects(new List<ObjectBase>() { obj }, !obj.IsEnabled); }
                }
            }, Strings.ErrorTitle);
        }

        /// <summary>
        /// Reads the underlying list by grid row index, so row n is painted from list item n.
        /// Enabled items get white and disabled ones light gray. Header cells (-1) and indices past
        /// the list end are skipped.
        /// </summary>
        private void DataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var objs = BindingSource != null ? BindingSource.DataSource as System.Collections.IList : null;
            if (objs != null && objs.Count > e.RowIndex && e.RowIndex >= 0 && objs[e.RowIndex] is ObjectBase)
            {
                e.CellStyle.BackColor = ((ObjectBase)objs[e.RowIndex]).IsEnabled ? Color.White : Color.LightGray;
            }
        }

        private void DataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting Handled keeps the grid from also moving the current cell down on Enter.
            if (e.KeyCode == Keys.Return)
            {
                ShowEditForm(GetSelectedObjects<ObjectBase>().ToArray(), ShowEditFormMode.Edit);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Delete)
            {
                // Goes through the same confirmation path as the Delete button.
                Delete_Click(this, EventArgs.Empty);
            }
        }

        private void DataGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // HitTest returns RowIndex -1 over headers and empty space, so double-clicks there do
            // not open the editor.
            if (((DataGridView)sender).HitTest(e.X, e.Y).RowIndex >= 0) { ShowEditForm(GetSelectedObjects<ObjectBase>().ToArray(), ShowEditFormMode.Edit); }
        }

        private void DataGridView_SelectionChanged(object sender, EventArgs e) { UpdateControls(); }

        private void DataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e) { UpdateControls(); }

        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e) { UpdateControls(); }

        /// <summary>
        /// Create mode passes no objects.
        /// </summary>
        private void Add_Click(object sender, EventArgs e) { ShowEditForm(null, ShowEditFormMode.Create); }

        private void Edit_Click(object sender, EventArgs e) { ShowEditForm(GetSelectedObjects<ObjectBase>().ToArray(), ShowEditFormMode.Edit); }

        private void Copy_Click(object sender, EventArgs e) { ShowEditForm(GetSelectedObjects<ObjectBase>().ToArray(), ShowEditFormMode.Copy); }

        /// <summary>
        /// Does nothing on an empty selection. The prompt wording depends on the count (plural when
        /// more than one), and deletion only happens after OK.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            var objectsToDelete = GetSelectedObjects<ObjectBase>();
            if (objectsToDelete.Count > 0)
            {
                if (MessageBoxEx.Show(this, objectsToDelete.Count > 1 ? Strings.DeleteItemsQuestion : Strings.DeleteItemQuestion, Strings.ConfirmationTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) { CallWithExceptinsHandling(() => { DeleteObjects(objectsToDelete); }, Strings.ErrorTitle); }
            }
        }

        private void MoveUp_Click(object sender, EventArgs e)
        {
            CallWithExceptinsHandling(() => { MoveObjectsUp(GetSelectedObjects<ObjectBase>()); }, Strings.ErrorTitle);
        }

        private void MoveDown_Click(object sender, EventArgs e)
        {
            CallWithExceptinsHandling(() => { MoveObjectsDown(GetSelectedObjects<ObjectBase>()); }, Strings.ErrorTitle);
        }

        private void Refresh_Click(object sender, EventArgs e) { OnRefreshClick(); }

        private void Find_Click(object sender, EventArgs e) { OnFindClick(); }

        private void FindNext_Click(object sender, EventArgs e) { OnFindNextClick(); }

        /// <summary>
        /// If any selected object is disabled, the action enables; otherwise it disables. Only
        /// objects needing a change are passed on. For example, a selection of {enabled A, disabled
        /// B} yields enable=true with just [B], and {enabled A, enabled C} yields enable=false with
        /// [A, C]. This mirrors the checked state from IsEnableChecked.
        /// </summary>
        private void Enabled_Click(object sender, EventArgs e)
        {
            CallWithExceptinsHandling(() =>
            {
                var objects = GetSelectedObjects<ObjectBase>();
                var enable = objects.Any(s => !s.IsEnabled);
                objects = objects.Where(s => s.IsEnabled != enable).ToList();
                ToggleEnableObjects(objects, enable);
            }, Strings.ErrorTitle);
        }

        /// <summary>
        /// Only ItemChanged is handled, for example a changed IsEnabled that affects the checked
        /// state. Added and removed rows are covered by the grid's RowsAdded and RowsRemoved
        /// handlers.
        /// </summary>
        private void BindingSource_ListChanged(object sender, ListChangedEventArgs e) { if (e.ListChangedType == ListChangedType.ItemChanged) { UpdateControls(); } }

        private void AutoresizeColumns_Click(object sender, EventArgs e)
        {
            OnAutoresizeGridColumnsClick();

            UpdateControls();
        }

        /// <summary>
        /// Copy needs exactly one selected row, while Edit, Delete and Enabled need one or more.
        /// Find items are hidden entirely when SupportSearch is false and otherwise disabled while
        /// disconnected.
        /// </summary>
        protected override void UpdateControls()
        {
            base.UpdateControls();

            if (_btnAdd != null)
            {
                var connected = ApplicationController.Instance.IsConnected;

                _btnAdd.Enabled = _addContextMenuItem.Enabled = _addMenuItem.Enabled = connected;
                _btnEdit.Enabled = _editContextMenuItem.Enabled = _editMenuItem.Enabled = connected && DataGridView != null && DataGridView.SelectedRows.Count > 0;
                _btnCopy.Enabled = _copyContextMenuItem.Enabled = _copyMenuItem.Enabled = connected && DataGridView != null && DataGridView.SelectedRows.Count == 1;
                _btnDelete.Enabled = _deleteContextMenuItem.Enabled = _deleteMenuItem.Enabled = connected && DataGridView != null && DataGridView.SelectedRows.Count > 0;
                _btnMoveUp.Enabled = _moveUpContextMenuItem.Enabled = _moveUpMenuItem.Enabled = connected && CanMoveUp();
                _btnMoveDown.Enabled = _moveDownContextMenuItem.Enabled = _moveDownMenuItem.Enabled = connected && CanMoveDown();
                _refreshContextMenuItem.Enabled = connected;
                _enabledContextMenuItem.Enabled = _enabledMenuItem.Enabled = connected && DataGridView != null && DataGridView.SelectedRows.Count > 0;
                _enabledContextMenuItem.Checked = _enabledMenuItem.Checked = connected && IsEnableChecked();
                _autoresizeColumnsContextMenuItem.Checked = AutoResizeGridColumns;
                _findContextMenuItem.Enabled = _findNextContextMenuItem.Enabled = connected && SupportSearch;
                _findContextMenuItem.Visible = _findNextContextMenuItem.Visible = SupportSearch; 
            }
        }

        /// <summary>
        /// Fails if any selected row is already the first. With rows 0–4, a selection of {2, 3}
        /// gives true and {0, 3} gives false.
        /// </summary>
        private bool CanMoveUp()
        {
            if (DataGridView == null) { return false; }
            if (DataGridView.SelectedRows.Count == 0) { return false; }
            foreach (DataGridViewRow row in DataGridView.SelectedRows) { if (row.Index == 0) { return false; } }
            return true;
        }

        private bool CanMoveDown()
        {
            if (DataGridView == null) { return false; }
            if (DataGridView.SelectedRows.Count == 0) { return false; }
            // Rows.Count - 1 is the last data row, because AllowUserToAddRows is off and there is
            // no placeholder new-row at the end.
            foreach (DataGridViewRow row in DataGridView.SelectedRows) { if (row.Index == DataGridView.Rows.Count - 1) { return false; } }
            return true;
        }

        /// <summary>
        /// True only when at least one row is selected and every selected object is enabled.
        /// </summary>
        private bool IsEnableChecked()
        {
            if (DataGridView != null && DataGridView.SelectedRows.Count > 0)
            {
                var objects = GetSelectedObjects<ObjectBase>();
                return objects.All(o => o.IsEnabled);
            }

            return false;
        }

        /// <summary>
        /// Extension point for derived views; the base implementation does nothing, so the delete
        /// action has no effect unless it is overridden.
        /// </summary>
        protected virtual void DeleteObjects(List<ObjectBase> objects) { }

        protected virtual void MoveObjectsUp(List<ObjectBase> objects) { }

        protected virtual void MoveObjectsDown(List<ObjectBase> objects) { }

        protected virtual void ToggleEnableObjects(List<ObjectBase> objects, bool enable) { }

        protected virtual void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode) { }

        /// <summary>
        /// Lets derived views add their own entries to the shared context menu. Indices refer to
        /// its current item list, which starts with the 15 entries created in InitializeComponent.
        /// </summary>
        protected void InsertContextMenuItem(int index, ToolStripItem item) { _contextMenuStrip.Items.Insert(index, item); }
        protected void AddContextMenuItem(ToolStripItem item) { _contextMenuStrip.Items.Add(item); }
        protected void RemoveContextMenuItem(ToolStripItem item) { _contextMenuStrip.Items.Remove(item); }
        protected void RemoveContextMenuItemAt(int index) { _contextMenuStrip.Items.RemoveAt(index); }

        /// <summary>
        /// Each bound item is cast directly to T, so a bound item of another type throws. Rows
        /// without a bound item are skipped, and the order follows the grid's SelectedRows
        /// collection.
        /// </summary>
        protected List<T> GetSelectedObjects<T>() where T : ObjectBase
        {
            var objects = new List<T>();

            if (DataGridView != null)
            {
                foreach (DataGridViewRow row in DataGridView.SelectedRows) { if (row.DataBoundItem != null) { objects.Add((T)row.DataBoundItem); } }
            }

            return objects;
        }

        /// <summary>
        /// Builds all widgets and wires them to the shared handlers. Insert and Ctrl+Insert are
        /// real shortcut keys on the menu items, whereas Enter and Del are display strings only;
        /// those keys are actually handled in DataGridView_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _enabledColumn = new DataGridViewCheckBoxColumn();
            _btnAdd = new ToolStripButton();
            _btnCopy = new ToolStripButton();
            _btnDelete = new ToolStripButton();
            _btnEdit = new ToolStripButton();
            _btnMoveDown = new ToolStripButton();
            _btnMoveUp = new ToolStripButton();
            _toolBarSeparator1 = new ToolStripSeparator();
            _toolBarSeparator2 = new ToolStripSeparator();
            _contextMenuStrip = new ContextMenuStrip(components);
            _addContextMenuItem = new ToolStripMenuItem();
            _editContextMenuItem = new ToolStripMenuItem();
            _copyContextMenuItem = new ToolStripMenuItem();
            _deleteContextMenuItem = new ToolStripMenuItem();
            _contextMenuSeparator1 = new ToolStripSeparator();
            _moveUpContextMenuItem = new ToolStripMenuItem();
            _moveDownContextMenuItem = new ToolStripMenuItem();
            _contextMenuSeparator2 = new ToolStripSeparator();
            _findContextMenuItem = new ToolStripMenuItem();
            _findNextContextMenuItem = new ToolStripMenuItem();
            _refreshContextMenuItem = new ToolStripMenuItem();
            _contextMenuSeparator3 = new ToolStripSeparator();
            _autoresizeColumnsContextMenuItem = new ToolStripMenuItem();
            _contextMenuSeparator4 = new ToolStripSeparator();
            _enabledContextMenuItem = new ToolStripMenuItem();
            _addMenuItem = new ToolStripMenuItem();
            _editMenuItem = new ToolStripMenuItem();
            _copyMenuItem = new ToolStripMenuItem();
            _deleteMenuItem = new ToolStripMenuItem();
            _menuSeparator1 = new ToolStripSeparator();
            _moveUpMenuItem = new ToolStripMenuItem();
            _moveDownMenuItem = new ToolStripMenuItem();
            _menuSeparator2 = new ToolStripSeparator();
            _menuSeparator3 = new ToolStripSeparator();
            _enabledMenuItem = new ToolStripMenuItem();
            _headerPanel.SuspendLayout();
            _contextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // _enabledColumn
            // 
            _enabledColumn.DataPropertyName = "IsEnabled";
            _enabledColumn.HeaderText = "";
            _enabledColumn.Name = "_enabledColumn";
            _enabledColumn.Resizable = DataGridViewTriState.True;
            _enabledColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // _btnAdd
            // 
            _btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnAdd.Image = (Image)Properties.Resources.add;
            _btnAdd.ImageTransparentColor = Color.Magenta;
            _btnAdd.Name = "_btnAdd";
            _btnAdd.Size = new Size(23, 22);
            _btnAdd.Text = "Add...";
            _btnAdd.Click += Add_Click;
            // 
            // _btnCopy
            // 
            _btnCopy.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnCopy.Image = (Image)Properties.Resources.copy;
            _btnCopy.ImageTransparentColor = Color.Magenta;
            _btnCopy.Name = "_btnCopy";
            _btnCopy.Size = new Size(23, 22);
            _btnCopy.Text = "Copy...";
            _btnCopy.Click += Copy_Click;
            // 
            // _btnDelete
            // 
            _btnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnDelete.Image = (Image)Properties.Resources.delete;
            _btnDelete.ImageTransparentColor = Color.Magenta;
            _btnDelete.Name = "_btnDelete";
            _btnDelete.Size = new Size(23, 22);
            _btnDelete.Text = "Delete";
            _btnDelete.Click += Delete_Click;
            // 
            // _btnEdit
            // 
            _btnEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnEdit.Image = (Image)Properties.Resources.pencil;
            _btnEdit.ImageTransparentColor = Color.Magenta;
            _btnEdit.Name = "_btnEdit";
            _btnEdit.Size = new Size(23, 22);
            _btnEdit.Text = "Edit...";
            _btnEdit.Click += Edit_Click;
            // 
            // _btnMoveDown
            // 
            _btnMoveDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnMoveDown.Image = (Image)Properties.Resources.down;
            _btnMoveDown.ImageTransparentColor = Color.Magenta;
            _btnMoveDown.Name = "_btnMoveDown";
            _btnMoveDown.Size = new Size(23, 22);
            _btnMoveDown.Text = "Move Down";
            _btnMoveDown.Click += MoveDown_Click;
            // 
            // _btnMoveUp
            // 
            _btnMoveUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnMoveUp.Image = (Image)Properties.Resources.up;
            _btnMoveUp.ImageTransparentColor = Color.Magenta;
            _btnMoveUp.Name = "_btnMoveUp";
            _btnMoveUp.Size = new Size(23, 22);
            _btnMoveUp.Text = "Move Up";
            _btnMoveUp.Click += MoveUp_Click;
            // 
            // _toolBarSeparator1
            // 
            _toolBarSeparator1.Name = "_toolBarSeparator1";
            _toolBarSeparator1.Size = new Size(6, 25);
            // 
            // _toolBarSeparator2
            // 
            _toolBarSeparator2.Name = "_toolBarSeparator2";
            _toolBarSeparator2.Size = new Size(6, 6);
            // 
            // _contextMenuStrip
            // 
            _contextMenuStrip.Items.AddRange(new ToolStripItem[] { _addContextMenuItem, _editContextMenuItem, _copyContextMenuItem, _deleteContextMenuItem, _contextMenuSeparator1, _moveUpContextMenuItem, _moveDownContextMenuItem, _contextMenuSeparator2, _findContextMenuItem, _findNextContextMenuItem, _refreshContextMenuItem, _contextMenuSeparator3, _autoresizeColumnsContextMenuItem, _contextMenuSeparator4, _enabledContextMenuItem });
            _contextMenuStrip.Name = "_contextMenuStrip";
            _contextMenuStrip.Size = new Size(181, 270);
            // 
            // _addContextMenuItem
            // 
            _addContextMenuItem.Image = (Image)Properties.Resources.add;
            _addContextMenuItem.Name = "_addContextMenuItem";
            _addContextMenuItem.Size = new Size(180, 22);
            _addContextMenuItem.Text = "Add...";
            _addContextMenuItem.Click += Add_Click;
            // 
            // _editContextMenuItem
            // 
            _editContextMenuItem.Image = (Image)Properties.Resources.pencil;
            _editContextMenuItem.Name = "_editContextMenuItem";
            _editContextMenuItem.Size = new Size(180, 22);
            _editContextMenuItem.Text = "Edit...";
            _editContextMenuItem.Click += Edit_Click;
            // 
            // _copyContextMenuItem
            // 
            _copyContextMenuItem.Image = (Image)Properties.Resources.copy;
            _copyContextMenuItem.Name = "_copyContextMenuItem";
            _copyContextMenuItem.Size = new Size(180, 22);
            _copyContextMenuItem.Text = "Copy...";
            _copyContextMenuItem.Click += Copy_Click;
            // 
            // _deleteContextMenuItem
            // 
            _deleteContextMenuItem.Image = (Image)Properties.Resources.delete;
            _deleteContextMenuItem.Name = "_deleteContextMenuItem";
            _deleteContextMenuItem.Size = new Size(180, 22);
            _deleteContextMenuItem.Text = "Delete";
            _deleteContextMenuItem.Click += Delete_Click;
            // 
            // _contextMenuSeparator1
            // 
            _contextMenuSeparator1.Name = "_contextMenuSeparator1";
            _contextMenuSeparator1.Size = new Size(177, 6);
            // 
            // _moveUpContextMenuItem
            // 
            _moveUpContextMenuItem.Image = (Image)Properties.Resources.up;
            _moveUpContextMenuItem.Name = "_moveUpContextMenuItem";
            _moveUpContextMenuItem.Size = new Size(180, 22);
            _moveUpContextMenuItem.Text = "Move Up";
            _moveUpContextMenuItem.Click += MoveUp_Click;
            // 
            // _moveDownContextMenuItem
            // 
            _moveDownContextMenuItem.Image = (Image)Properties.Resources.down;
            _moveDownContextMenuItem.Name = "_moveDownContextMenuItem";
            _moveDownContextMenuItem.Size = new Size(180, 22);
            _moveDownContextMenuItem.Text = "Move Down";
            _moveDownContextMenuItem.Click += MoveDown_Click;
            // 
            // _contextMenuSeparator2
            // 
            _contextMenuSeparator2.Name = "_contextMenuSeparator2";
            _contextMenuSeparator2.Size = new Size(177, 6);
            // 
            // _findContextMenuItem
            // 
            _findContextMenuItem.Image = (Image)Properties.Resources.find;
            _findContextMenuItem.Name = "_findContextMenuItem";
            _findContextMenuItem.Size = new Size(180, 22);
            _findContextMenuItem.Text = "Find...";
            _findContextMenuItem.Click += Find_Click;
            // 
            // _findNextContextMenuItem
            // 
            _findNextContextMenuItem.Image = (Image)Properties.Resources.find_next;
            _findNextContextMenuItem.Name = "_findNextContextMenuItem";
            _findNextContextMenuItem.Size = new Size(180, 22);
            _findNextContextMenuItem.Text = "Find Next";
            _findNextContextMenuItem.Click += FindNext_Click;
            // 
            // _refreshContextMenuItem
            // 
            _refreshContextMenuItem.Image = (Image)Properties.Resources.refresh;
            _refreshContextMenuItem.Name = "_refreshContextMenuItem";
            _refreshContextMenuItem.Size = new Size(180, 22);
            _refreshContextMenuItem.Text = "Refresh";
            _refreshContextMenuItem.Click += Refresh_Click;
            // 
            // _contextMenuSeparator3
            // 
            _contextMenuSeparator3.Name = "_contextMenuSeparator3";
            _contextMenuSeparator3.Size = new Size(177, 6);
            // 
            // _autoresizeColumnsContextMenuItem
            // 
            _autoresizeColumnsContextMenuItem.Name = "_autoresizeColumnsContextMenuItem";
            _autoresizeColumnsContextMenuItem.Size = new Size(180, 22);
            _autoresizeColumnsContextMenuItem.Text = "Autoresize Columns";
            _autoresizeColumnsContextMenuItem.Click += AutoresizeColumns_Click;
            // 
            // _contextMenuSeparator4
            // 
            _contextMenuSeparator4.Name = "_contextMenuSeparator4";
            _contextMenuSeparator4.Size = new Size(177, 6);
            // 
            // _enabledContextMenuItem
            // 
            _enabledContextMenuItem.Name = "_enabledContextMenuItem";
            _enabledContextMenuItem.Size = new Size(180, 22);
            _enabledContextMenuItem.Text = "Enabled";
            _enabledContextMenuItem.Click += Enabled_Click;
            // 
            // _addMenuItem
            // 
            _addMenuItem.Image = (Image)Properties.Resources.add;
            _addMenuItem.Name = "_addMenuItem";
            _addMenuItem.ShortcutKeys = Keys.Insert;
            _addMenuItem.Size = new Size(178, 22);
            _addMenuItem.Text = "Add...";
            _addMenuItem.Click += Add_Click;
            // 
            // _editMenuItem
            // 
            _editMenuItem.Image = (Image)Properties.Resources.pencil;
            _editMenuItem.Name = "_editMenuItem";
            _editMenuItem.ShortcutKeyDisplayString = "Enter";
            _editMenuItem.Size = new Size(178, 22);
            _editMenuItem.Text = "Edit...";
            _editMenuItem.Click += Edit_Click;
            // 
            // _copyMenuItem
            // 
            _copyMenuItem.Image = (Image)Properties.Resources.copy;
            _copyMenuItem.Name = "_copyMenuItem";
            _copyMenuItem.ShortcutKeys = Keys.Control | Keys.Insert;
            _copyMenuItem.Size = new Size(178, 22);
            _copyMenuItem.Text = "Copy...";
            _copyMenuItem.Click += Copy_Click;
            // 
            // _deleteMenuItem
            // 
            _deleteMenuItem.Image = (Image)Properties.Resources.delete;
            _deleteMenuItem.Name = "_deleteMenuItem";
            _deleteMenuItem.ShortcutKeyDisplayString = "Del";
            _deleteMenuItem.Size = new Size(178, 22);
            _deleteMenuItem.Text = "Delete";
            _deleteMenuItem.Click += Delete_Click;
            // 
            // _menuSeparator1
            // 
            _menuSeparator1.Name = "_menuSeparator1";
            _menuSeparator1.Size = new Size(175, 6);
            // 
            // _moveUpMenuItem
            // 
            _moveUpMenuItem.Image = (Image)Properties.Resources.up;
            _moveUpMenuItem.Name = "_moveUpMenuItem";
            _moveUpMenuItem.Size = new Size(178, 22);
            _moveUpMenuItem.Text = "Move Up";
            _moveUpMenuItem.Click += MoveUp_Click;
            // 
            // _moveDownMenuItem
            // 
            _moveDownMenuItem.Image = (Image)Properties.Resources.down;
            _moveDownMenuItem.Name = "_moveDownMenuItem";
            _moveDownMenuItem.Size = new Size(178, 22);
            _moveDownMenuItem.Text = "Move Down";
            _moveDownMenuItem.Click += MoveDown_Click;
            // 
            // _menuSeparator2
            // 
            _menuSeparator2.Name = "_menuSeparator2";
            _menuSeparator2.Size = new Size(175, 6);
            // 
            // _menuSeparator3
            // 
            _menuSeparator3.Name = "_menuSeparator3";
            _menuSeparator3.Size = new Size(175, 6);
            // 
            // _enabledMenuItem
            // 
            _enabledMenuItem.Name = "_enabledMenuItem";
            _enabledMenuItem.Size = new Size(178, 22);
            _enabledMenuItem.Text = "Enabled";
            _enabledMenuItem.Click += Enabled_Click;
            // 
            // ObjectsViewBase
            // 
            Name = "ObjectsViewBase";
            Controls.SetChildIndex(_headerPanel, 0);
            _headerPanel.ResumeLayout(false);
            _headerPanel.PerformLayout();
            _contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
