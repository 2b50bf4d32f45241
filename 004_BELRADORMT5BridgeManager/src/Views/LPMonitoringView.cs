/*
 * Shows the monitored LP connections in a grid bound to ApplicationController's LPMonitoringItems
 * list, with the connection column showing connection names instead of IDs. Adds, edits, copies,
 * moves, deletes and enables items through the controller, which changes that bound list. The SMTP
 * settings are kept in one field, filled by LoadData and the controller's change event and cleared
 * on disconnect. The SMTP button opens an editor on a new object built from that field and sends
 * the result back through the controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using LPMonitoringSMTPSettings = BELRADOR.FreedomBridge.Common.Objects.LPMonitoringSMTPSettings;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    /// <summary>
    /// The LP monitoring items (which connection is watched and who gets the mails) and the SMTP
    /// settings the mails are sent with. The SMTP settings shown are the last ones the server sent.
    /// </summary>
    public class LPMonitoringView : ObjectsViewBase
    {
        /// <summary>
        /// Null before the first load and after a disconnect; in that case the SMTP editor opens on
        /// a new, empty settings object.
        /// </summary>
        private LPMonitoringSMTPSettings _smtpSettings;

        private IContainer components;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn connectionColumn;
        private DataGridViewTextBoxColumn mailListColumn;
        private ToolStripSeparator _toolBarSeparator;
        private ToolStripButton _btnSmtpSettings;

        public LPMonitoringView()
        {
            InitializeComponent();

            DataGridView = dataGridView;
            // The grid shows this controller-owned list, so controller calls that change the list
            // are what refresh the rows.
            DataSource = ApplicationController.Instance.LPMonitoringItems;

            ApplicationController.Instance.LPMonitoringSMTPSettingsChanged += (s, e) => { _smtpSettings = e.Settings; };
            ApplicationController.Instance.Disconnected += (s, e) => { _smtpSettings = null; };
            UpdateControls();
        }

        private IList<LPMonitoringItem> DataSource
        {
            get { return (IList<LPMonitoringItem>)BindingSource.DataSource; }
            set { BindingSource.DataSource = value; }
        }

        public override ToolStripItem[] ToolBarItems
        {
            get
            {
                // Base items come first, so the separator and SMTP button always sit after the
                // inherited buttons.
                List<ToolStripItem> items = base.ToolBarItems.ToList();
                items.Add(_toolBarSeparator);
                items.Add(_btnSmtpSettings);
                return items.ToArray();
            }
        }

        protected override void UpdateControls()
        {
            base.UpdateControls();

            // The button is null until InitializeComponent has run, so a call made before then
            // updates only the base controls.
            if (_btnSmtpSettings != null)
            {
                _btnSmtpSettings.Enabled = ApplicationController.Instance.IsConnected;
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the connection column is changed; the RowIndex checks keep the lookup inside
            // the bound list.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0 && e.ColumnIndex == connectionColumn.Index)
            {
                var connection = ApplicationController.Instance.Connections.FirstOrDefault(c => c.Id == DataSource[e.RowIndex].ConnectionId);
                // When no connection has a matching Id, the cell keeps showing the raw
                // ConnectionId.
                if (connection != null)
                {
                    e.Value = connection.Name;
                }
            }
        }

        private void SmtpSettings_Click(object sender, EventArgs e)
        {
            using (var form = new LPMonitoringSMTPSettingsForm())
            {
                // The form gets its own object, so a cancelled dialog does not touch
                // _smtpSettings.
                form.Settings = _smtpSettings != null ? new LPMonitoringSMTPSettings(_smtpSettings) : new LPMonitoringSMTPSettings();

                // The view's copy is replaced only by the server's notification.
                while (form.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        ApplicationController.Instance.UpdateLPMonitoringSMTPSettings(form.Settings);
                        break;
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
        {
            // Edit and Copy need an LPMonitoringItem as the first selected object; Add ignores the
            // selection.
            if ((objects == null || objects.Length < 1 || !(objects[0] is LPMonitoringItem)) && mode != ShowEditFormMode.Add)
                return;

            var item = mode == ShowEditFormMode.Add ? null : (LPMonitoringItem)objects[0];

            using (var form = new LPMonitoringItemEditForm())
            {
                var edited = mode == ShowEditFormMode.Add ? new LPMonitoringItem() : new LPMonitoringItem(item);
                if (mode == ShowEditFormMode.Copy)
                {
                    // Setting Id to 0 makes the copy a new item, which is then sent through
                    // AddLPMonitoringItem.
                    edited.Id = 0;
                }
                form.Item = edited;

                while (form.ShowDialog(this) == DialogResult.OK)
                {
                    try
                    {
                        // An item that equals the original is not sent, so OK on an unchanged edit
                        // only closes the dialog.
                        if (!form.Item.Equals(item))
                        {
                            // Both Add and Copy take the add path; only Edit updates an existing
                            // item.
                            if (mode != ShowEditFormMode.Edit)
                                ApplicationController.Instance.AddLPMonitoringItem(form.Item);
                            else
                                ApplicationController.Instance.UpdateLPMonitoringItem(form.Item);
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override void MoveObjectsUp(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveLPMonitoringItemsUp(objects.Select(o => (LPMonitoringItem)o).ToArray());
        }

        protected override void MoveObjectsDown(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveLPMonitoringItemsDown(objects.Select(o => (LPMonitoringItem)o).ToArray());
        }

        protected override void DeleteObjects(List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteLPMonitoringItems(objects.Select(o => (LPMonitoringItem)o).ToArray());
        }

        protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
        {
            // Only LPMonitoringItem objects are kept, and their clones are changed, so the bound
            // items stay as they are until the controller updates them.
            var result = objects.Where(o => o is LPMonitoringItem).Select(o => (LPMonitoringItem)o.Clone()).ToList();
            result.ForEach(o => o.IsEnabled = enable);
            ApplicationController.Instance.UpdateLPMonitoringItems(result.ToArray());
        }

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadLPMonitoringItems();
            // The SMTP settings are fetched on every load, in addition to the change event.
            _smtpSettings = ApplicationController.Instance.GetLPMonitoringSMTPSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dataGridView = new DataGridView();
            this.connectionColumn = new DataGridViewTextBoxColumn();
            this.mailListColumn = new DataGridViewTextBoxColumn();
            this._toolBarSeparator = new ToolStripSeparator();
            this._btnSmtpSettings = new ToolStripButton();
            this._headerPanel.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.connectionColumn,
                this.mailListColumn});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(0, 35);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new Size(800, 565);
            this.dataGridView.TabIndex = 1;
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // connectionColumn
            // 
            this.connectionColumn.DataPropertyName = "ConnectionId";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";
            // 
            // mailListColumn
            // 
            this.mailListColumn.DataPropertyName = "MailList";
            this.mailListColumn.HeaderText = "Mail list";
            this.mailListColumn.Name = "mailListColumn";
            // 
            // _toolBarSeparator
            // 
            this._toolBarSeparator.Name = "_toolBarSeparator";
            this._toolBarSeparator.Size = new Size(6, 25);
            // 
            // _btnSmtpSettings
            // 
            this._btnSmtpSettings.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this._btnSmtpSettings.Name = "_btnSmtpSettings";
            this._btnSmtpSettings.Size = new Size(93, 22);
            this._btnSmtpSettings.Text = "SMTP Settings...";
            this._btnSmtpSettings.Click += new EventHandler(this.SmtpSettings_Click);
            // 
            // LPMonitoringView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "LPMonitoringView";
            this.Size = new Size(800, 600);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
