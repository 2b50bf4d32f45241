/*
 * Shows the LP monitoring items from the application controller in a read-only grid and sends add,
 * edit, copy, delete and enable changes back through that controller. The constructor binds the
 * grid to the controller's shared item list, and LoadData has the controller reload that list
 * before the base refresh runs. Edits and toggles work on copies, so the bound rows change only
 * through the controller. Grid events gray out disabled rows and show connection names in place of
 * ids.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    /// <summary>
    /// The LP connections that are watched and the mail lists told about them, with the SMTP
    /// server the mails go through.
    /// </summary>
    public partial class LPMonitoringView : ManagerViewBase
    {
        #region Constructors

        public LPMonitoringView()
        {
            InitializeComponent();

            IsMoveItemsSupport = false;

            // The base view works on the grid and its binding source through these two properties.
            DataGridView = dataGridView;
            BindingSource = bindingSource;

            DataSource = ApplicationController.Instance.LPMonitoringItems;
        }

        #endregion

        #region Properties

        private IList<LPMonitoringItem> DataSource
        {
            get { return (IList<LPMonitoringItem>)bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                // Passing false tells the bound grid to reread all items while keeping its column
                // layout.
                bindingSource.ResetBindings(false);
            }
        }

        private LPMonitoringItem Current
        {
            get { return bindingSource.Current as LPMonitoringItem; }
        }

        #endregion

        #region Methods

        public override void LoadData()
        {
            ApplicationController.Instance.LoadLPMonitoringItems();

            base.LoadData();
        }

        public override void ShowEditForm(ShowEditFormMode mode)
        {
            // Add needs no selected row, but Edit and Copy quietly do nothing when no row is
            // current.
            if (mode != ShowEditFormMode.Add && Current == null)
                return;

            using (var form = new LPMonitoringItemEditForm())
            {
                // The form edits a copy, so Cancel leaves the bound row as it was.
                form.Item = mode == ShowEditFormMode.Add ? new LPMonitoringItem() : new LPMonitoringItem(Current);

                // The copy drops the source's id, and it is then saved through the add path below.
                if (mode == ShowEditFormMode.Copy)
                    form.Item.Id = 0;

                // A failed save shows the error and reopens the dialog with the user's input still
                // in it. Cancel or a successful save ends the loop.
                while (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (mode != ShowEditFormMode.Edit)
                            ApplicationController.Instance.AddLPMonitoringItem(form.Item);
                        else if (!form.Item.Equals(Current))
                            ApplicationController.Instance.UpdateLPMonitoringItem(form.Item);

                        break;
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override void OnDeleteSelected(List<object> itemsToDelete)
        {
            try
            {
                ApplicationController.Instance.DeleteLPMonitoringItems(itemsToDelete.OfType<LPMonitoringItem>().ToArray());
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        protected override void OnToggleEnabledSelected(List<object> items)
        {
            try
            {
                // Clones are sent, so a failed update leaves the rows unchanged.
                var monitoringItems = items.OfType<LPMonitoringItem>().Select(i => (LPMonitoringItem)i.Clone()).ToList();
                // If any selected item is disabled, all of them are enabled. They are disabled
                // only when every one is already enabled. For two enabled items and one disabled
                // item, enable is true and only the disabled item is sent.
                bool enable = monitoringItems.Any(i => !i.IsEnabled);

                monitoringItems = monitoringItems.Where(i => i.IsEnabled != enable).ToList();
                monitoringItems.ForEach(i => i.IsEnabled = enable);

                ApplicationController.Instance.UpdateLPMonitoringItems(monitoringItems.ToArray());
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        #endregion

        private void btnSmtpSettings_Click(object sender, EventArgs e)
        {
            try
            {
                using (var form = new LPMonitoringSMTPSettingsForm())
                {
                    // When the controller has no settings, the form starts from a new, empty
                    // settings object.
                    form.Settings = ApplicationController.Instance.GetLPMonitoringSMTPSettings() ?? new LPMonitoringSMTPSettings();

                    if (form.ShowDialog() == DialogResult.OK)
                        ApplicationController.Instance.UpdateLPMonitoringSMTPSettings(form.Settings);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The header row arrives with index -1, and the bound list can be shorter than the
            // grid's rows, so both cases are skipped.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The bound value is a connection id. It is shown as the name of the matching
            // connection, or as an empty cell when no connection has that id.
            if (e.RowIndex >= 0 && e.ColumnIndex == connectionColumn.Index && e.Value is long)
            {
                long id = (long)e.Value;
                e.Value = ApplicationController.Instance.Connections.Where(c => c.Id == id).Select(c => c.Name).FirstOrDefault();
            }
        }
    }
}
