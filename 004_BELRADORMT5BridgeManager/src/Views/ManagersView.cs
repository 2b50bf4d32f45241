/*
 * Shows the controller's manager list in a grid and sends add, edit, copy, move, enable, delete
 * and password changes to ApplicationController.Instance. The grid binds through the base class
 * BindingSource, which the DataSource property reads back as IList<Manager>. The constructor
 * builds two "Change Password..." items that share one click handler: one goes into the context
 * menu and the other into the edit menu through EditMenuItems. UpdateControls enables both items
 * only while connected with exactly one row selected, and ChangePassword_Click relies on that
 * rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    using Manager = BELRADOR.FixGateway.FixBridge.Common.Objects.Manager;

    public class ManagersView : ObjectsViewBase
    {
        public ManagersView()
        {
            InitializeComponent();

            _changePasswordMenuItem = new ToolStripMenuItem();
            _changePasswordMenuItem.Image = Properties.Resources.copy;
            _changePasswordMenuItem.Name = "_changePasswordMenuItem";
            _changePasswordMenuItem.Size = new System.Drawing.Size(178, 22);
            _changePasswordMenuItem.Text = "Change Password...";
            _changePasswordMenuItem.Image = Properties.Resources.key2;

            _changePasswordMenuItem.Click += ChangePassword_Click;

            // 
            // _changePasswordContextMenuItem
            // 
            _changePasswordContextMenuItem = new ToolStripMenuItem();
            _changePasswordContextMenuItem.Image = Properties.Resources.copy;
            _changePasswordContextMenuItem.Name = "_changePasswordContextMenuItem";
            _changePasswordContextMenuItem.Size = new System.Drawing.Size(178, 22);
            _changePasswordContextMenuItem.Text = "Change Password...";
            _changePasswordContextMenuItem.Image = Properties.Resources.key2;

            _changePasswordContextMenuItem.Click += ChangePassword_Click;
            
            // Position 4 matches the index EditMenuItems uses, so the item sits in the same place
            // in both menus.
            InsertContextMenuItem(4, _changePasswordContextMenuItem);

            this.DataGridView = this.dataGridView;

            // The getter casts this back to IList<Manager>, so any other list type assigned here
            // would make later reads throw.
            this.DataSource = ApplicationController.Instance.Managers;
        }

        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn userNameColumn;
        private DataGridViewTextBoxColumn rightsColumn;
        private DataGridViewCheckBoxColumn builtinColumn;

        private IList<Manager> DataSource
        {
            get
            {
                return (IList<Manager>) BindingSource.DataSource;
            }
            set
            {
                BindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// Replaces the raw ManagerAccessRights value in the Rights column with DisplayName(). The
        /// index check skips negative indices and the new-row placeholder, whose index equals
        /// Count.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DataSource != null)
                if (DataSource.Count > e.RowIndex && e.RowIndex >= 0)
                    if (e.ColumnIndex == rightsColumn.Index)
                        if (e.Value is ManagerAccessRights)
                        {
                            e.Value = ((ManagerAccessRights)e.Value).DisplayName();
                        }
        }

        private void ChangePassword_Click(object sender, EventArgs e)
        {
            using (var form = new ChangePasswordForm())
            {
                // Current is cast without a check, which depends on the items being enabled only
                // when exactly one row is selected.
                var manager = (Manager) BindingSource.Current;
                
                form.UserName = manager.UserName;

                Action action = null;
                // done becomes true only after ChangeManagerPassword returns. A call that does not
                // complete leaves it false and reopens the dialog, and Cancel or any result other
                // than OK leaves the loop.
                bool done = false;
                while (!done)
                {
                    if (form.ShowDialog() != DialogResult.OK)
                        break;

                    // The lambda is built once but reads form.Password each time it runs, so every
                    // retry sends the latest entry.
                    if (action == null)
                        action = () =>
                                 {
                                     ApplicationController.Instance.ChangeManagerPassword(manager, form.Password);
                                     done = true;
                                 };

                    CallWithExceptinsHandling(action, Strings.ErrorTitle);
                }
            }
        }

        protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
        {
            // Edit and Copy need a Manager at objects[0], otherwise they return. Add ignores
            // objects entirely.
            if (objects == null || objects.Length < 1 || !(objects[0] is Manager))
                if (mode != ShowEditFormMode.Add)
                    return;

            var selected = mode == ShowEditFormMode.Add ? null : (Manager)(objects[0]);

            using (var form = new ManagerEditForm())
            {
				form.Edit = mode == ShowEditFormMode.Edit;

                // Edit and Copy work on a new Manager built from the selection, so the bound item
                // stays untouched unless the controller changes it.
                var current = mode == ShowEditFormMode.Add ? new Manager() : new Manager(selected);

                // Turns the copy into a new record: Id 0, a suffixed name, not built-in and an
                // empty password.
                if (mode == ShowEditFormMode.Copy)
                {
                    current.Id = 0;
                    current.UserName = current.UserName + Strings.CopyString;
                    current.BuiltIn = false;
                    current.Password = string.Empty;
                }

                form.Manager = current;
                // Skips the edited item by reference, so keeping your own name passes. Comparison
                // uses ==, so "Admin" and "admin" count as different names.
                form.UniqueNameValidationFunc = name =>
                    {
                        foreach (var o in DataSource)
                        {
                            if (mode == ShowEditFormMode.Edit && object.ReferenceEquals(o, selected))
                                continue;

                            if (o.UserName == name)
                                return false;
                        }
                        return true;
                    };

                while (true)
                {
                    if (form.ShowDialog() != DialogResult.OK)
                        break;

                    try
                    {
                        // If the result Equals the original selection, the dialog closes without
                        // calling the controller.
                        if (form.Manager.Equals(selected))
                            break;

                        if (mode != ShowEditFormMode.Edit)
                        {
                            ApplicationController.Instance.AddManager(form.Manager);
                        }
                        else
                        {
                            ApplicationController.Instance.UpdateManager(form.Manager);
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        // Reports the error without breaking, so the dialog reappears with the
                        // entered values for another try.
                        HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadManagers();
        }

        protected override void MoveObjectsUp(List<ObjectBase> objects)
        {
            // Every object is cast to Manager, so a non-Manager in the list throws
            // InvalidCastException.
            ApplicationController.Instance.MoveManagersUp(objects.Select(o => (Manager) o).ToArray());
        }

        protected override void MoveObjectsDown(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveManagersDown(objects.Select(o => (Manager) o).ToArray());
        }

        protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
        {
            // Non-managers are filtered out and the rest are cloned, so IsEnabled is set on copies
            // that go to UpdateManagers while the bound items stay unchanged.
            var managers = objects.Where(r => r is Manager).Select(r => (Manager)r.Clone()).ToList();
            managers.ForEach(r => r.IsEnabled = enable);
            ApplicationController.Instance.UpdateManagers(managers.ToArray());
        }

        protected override void DeleteObjects(List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteManagers(objects.Select(o => (Manager)o).ToArray());
        }

        public override ToolStripItem[] EditMenuItems
        {
            get
            {
                // Builds a new array on each read. Insert throws ArgumentOutOfRangeException if
                // the base supplies fewer than four items.
                var items = new List<ToolStripItem>(base.EditMenuItems);
                items.Insert(4, _changePasswordMenuItem);
                return items.ToArray();
            }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            // The null check lets this run before the constructor has created the items. Both
            // items always receive the same Enabled state.
            if (_changePasswordMenuItem != null)
            {
                var isConnected = ApplicationController.Instance.IsConnected;

                _changePasswordContextMenuItem.Enabled = _changePasswordMenuItem.Enabled =
                    isConnected && (this.DataGridView != null && this.DataGridView.SelectedRows.Count == 1);
            }
        }

        private ToolStripMenuItem _changePasswordMenuItem;
        private ToolStripMenuItem _changePasswordContextMenuItem;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base class releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.userNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rightsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.builtinColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this._headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.userNameColumn,
            this.rightsColumn,
            this.builtinColumn});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 34);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(459, 243);
            this.dataGridView.TabIndex = 2;
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // userNameColumn
            // 
            this.userNameColumn.DataPropertyName = "UserName";
            this.userNameColumn.HeaderText = "User name";
            this.userNameColumn.Name = "userNameColumn";
            // 
            // rightsColumn
            // 
            this.rightsColumn.DataPropertyName = "Rights";
            this.rightsColumn.HeaderText = "Rights";
            this.rightsColumn.Name = "rightsColumn";
            // 
            // builtinColumn
            // 
            this.builtinColumn.DataPropertyName = "Builtin";
            this.builtinColumn.HeaderText = "Built-In";
            this.builtinColumn.Name = "builtinColumn";
            // 
            // ManagersView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "ManagersView";
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
