/*
 * Shows the controller's list of AdditionalProcessingItem objects in a grid bound through
 * bindingSource, and sends every change (add, edit, delete, enable toggle, reorder, XML import) to
 * ApplicationController.Instance instead of editing the bound list itself. Export writes that list
 * as one XML element per item with its values as attributes, and import reads such a file back,
 * matching items to existing ones by group and account filter. Rows are shaded by their enabled
 * state while the grid paints.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;

namespace BELRADOR.FreedomBridge.Manager.Views {
    public partial class AdditionalProcessingView : ManagerViewBase {

        public AdditionalProcessingView() {
            // Must run first, because the grid and binding source handed to the base class below
            // are only created here.
            InitializeComponent();

            DataGridView = dataGridView;
            BindingSource = bindingSource;
            IsMoveItemsSupport = true;

            // Binds the controller's own collection, so the grid reflects whatever the controller
            // holds after each operation.
            DataSource = ApplicationController.Instance.AdditionalProcessingItems;
        }

        #region Properties

        /// <summary>
        /// The getter casts bindingSource.DataSource, so it relies on the list assigned in the
        /// constructor rather than the item type the designer sets.
        /// </summary>
        private IList<AdditionalProcessingItem> DataSource {
            get { return (IList<AdditionalProcessingItem>)bindingSource.DataSource; }
            set {
                bindingSource.DataSource = value;
                bindingSource.ResetBindings(false);
            }
        }

        private AdditionalProcessingItem Current {
            get { return bindingSource.Current as AdditionalProcessingItem; }
        }

        #endregion

        #region ManagerViewBase members

        public override void LoadData() {
            // The controller reloads its items before the base class runs its own loading.
            ApplicationController.Instance.LoadAdditionalProcessingItems();
            base.LoadData();
        }

        protected override void OnDeleteSelected(List<object> itemsToDelete) {
            try {
                // Anything in the selection that is not an AdditionalProcessingItem is dropped
                // before the delete request.
                ApplicationController.Instance.DeleteAdditionalProcessingItems(
                    itemsToDelete
                        .Where(s => s is AdditionalProcessingItem)
                        .Select(s => (AdditionalProcessingItem)s)
                        .ToArray());
            } catch (Exception ex) {
                HandleException(ex, BELRADOR.FreedomBridge.UI.Common.Strings.ErrorTitle);
            }
        }

        protected override void OnToggleEnabledSelected(List<object> items) {
            try {
                // Clones are changed, so the bound objects keep their state unless the controller
                // applies the update.
                List<AdditionalProcessingItem> itemsToUpdate = items.Where(s => s is AdditionalProcessingItem)
                    .Select(s => (AdditionalProcessingItem)((AdditionalProcessingItem)s).Clone())
                    .ToList();

                // If any selected item is disabled, all get enabled; otherwise all get disabled.
                // Example: [on, off, on] gives enable = true and only the one off item is sent;
                // [on, on] gives enable = false and both are sent.
                bool enable = itemsToUpdate.Any(s => !s.IsEnabled);

                itemsToUpdate = itemsToUpdate.Where(s => s.IsEnabled != enable).ToList();
                itemsToUpdate.ForEach(s => s.IsEnabled = enable);

                ApplicationController.Instance.UpdateAdditionalProcessingItems(itemsToUpdate.ToArray());
            } catch (Exception ex) {
                HandleException(ex, BELRADOR.FreedomBridge.UI.Common.Strings.ErrorTitle);
            }
        }

        public override void MoveUp() {
            try {
                ApplicationController.Instance.MoveAdditionalProcessingItemUp(Current);
            } catch (Exception ex) {
                HandleException(ex, UI.Common.Strings.ErrorTitle); 
            }
        }

        public override void MoveDown() {
            try {
                ApplicationController.Instance.MoveAdditionalProcessingItemDown(Current);
            } catch (Exception ex) {
                HandleException(ex, UI.Common.Strings.ErrorTitle); 
            }
        }

        public override void ShowEditForm(ShowEditFormMode mode) {
            using (AdditionalProcessingItemEditForm form = new AdditionalProcessingItemEditForm()) {
                // Edit mode works on a copy of Current, so cancelling leaves the bound row
                // untouched.
                form.Item = mode == ShowEditFormMode.AddMode
                    ? new AdditionalProcessingItem()
                    : new AdditionalProcessingItem(Current);

                // A failed save shows the error and reopens the dialog with the entered values;
                // only success (break) or a non-OK result ends the loop.
                while (form.ShowDialog() == DialogResult.OK) {
                    try {
                        // Any mode other than EditMode is treated as an add.
                        if (mode != ShowEditFormMode.EditMode) {
                            ApplicationController.Instance.AddAdditionalProcessingItem(form.Item);
                        } else if (!form.Item.Equals(Current)) {
                            ApplicationController.Instance.UpdateAdditionalProcessingItem(form.Item);
                        }
                        break;
                    } catch (Exception ex) {
                        HandleException(ex, UI.Common.Strings.ErrorTitle);
                    }
                }
            }
        }

        #endregion

        #region Xml Import/Export members

        protected override string GetXmlDefaultFileName() {
            return "AdditionalProcessingItems";
        }

        #region Export members

        protected override void WriteXml(XmlWriter writer) {
            writer.WriteStartElement("AdditionalProcessingItems");
            foreach (var item in ApplicationController.Instance.AdditionalProcessingItems) {
                writer.WriteStartElement("AdditionalProcessingItem");
                writer.WriteAttributeString("GroupFilter", item.GroupFilter);
                writer.WriteAttributeString("AccountFilter", item.AccountFilter);
                writer.WriteAttributeString("ZipCodeFilter", item.ZipCodeFilter);
                // bool.ToString writes "True" or "False", which Boolean.Parse accepts on import.
                writer.WriteAttributeString("CloseAllOrdersOnStopout", item.CloseAllOrdersOnStopout.ToString());
                // The attribute is named "Enabled" although the property is IsEnabled; ImportXml
                // reads the same name.
                writer.WriteAttributeString("Enabled", item.IsEnabled.ToString());
                writer.WriteEndElement(); // AdditionalProcessingItem
            }
            writer.WriteEndElement(); // AdditionalProcessingItems
        }

        #endregion Export members

        #region Import members

        protected override void ImportXml(string fileName) {
            int newItemsCount = 0;
            int updatedItemsCount = 0;
            List<AdditionalProcessingItem> items = new List<AdditionalProcessingItem>();
            // With XmlResolver set to null, external resources referenced by the file are not
            // resolved.
            using(XmlReader xmlReader = new XmlTextReader(fileName) { XmlResolver = null }) {
                while(xmlReader.Read()) {
                    if(xmlReader.Name != "AdditionalProcessingItem") continue;
                    xmlReader.MoveToElement();

                    AdditionalProcessingItem item = new AdditionalProcessingItem();
                    MoveToAttribute(xmlReader, "GroupFilter");
                    item.GroupFilter = xmlReader.Value;
                    MoveToAttribute(xmlReader, "AccountFilter");
                    item.AccountFilter = xmlReader.Value;
                    MoveToAttribute(xmlReader, "ZipCodeFilter");
                    item.ZipCodeFilter = xmlReader.Value;
                    MoveToAttribute(xmlReader, "CloseAllOrdersOnStopout");
                    // Boolean.Parse throws on any text other than true or false
                    // (case-insensitive), which stops the import before any item reaches the
                    // controller, since all items are parsed first.
                    item.CloseAllOrdersOnStopout = Boolean.Parse(xmlReader.Value);
                    MoveToAttribute(xmlReader, "Enabled");
                    item.IsEnabled = Boolean.Parse(xmlReader.Value);

                    items.Add(item);
                }
            }

            foreach (var item in items) {
                // Items match on GroupFilter and AccountFilter only. Example: an imported item
                // with the same group and account but a different zip code updates the existing
                // entry rather than adding a new one.
                var existItem = ApplicationController.Instance.AdditionalProcessingItems
                    .FirstOrDefault(i => i.GroupFilter == item.GroupFilter && i.AccountFilter == item.AccountFilter);
                if (existItem == null) {
                    ApplicationController.Instance.AddAdditionalProcessingItem(item);
                    newItemsCount++;
                } else {
                    // Taking the existing Id and Order makes the update replace that entry in
                    // place and keep its position in the list.
                    item.Id = existItem.Id;
                    item.Order = existItem.Order;
                    ApplicationController.Instance.UpdateAdditionalProcessingItem(item);
                    updatedItemsCount++;
                }
            }
            MessageBoxEx.Show(this,
                            String.Format(UI.Common.Strings.AdditionalProcessingItemsImported, newItemsCount + updatedItemsCount, newItemsCount, updatedItemsCount),
                            UI.Common.Strings.ImportTitle,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);            
        }

        #endregion // Import members

        #endregion // Xml Import/Export members

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            // RowIndex is -1 for the header row, and the Count check skips any row index past the
            // end of the list.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0) {
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
            }
        }

        private void btnExport_ExportToXmlClicked(object sender, EventArgs e) {
            // The export itself runs in the base class, which calls WriteXml.
            ExportToXml();
        }

        private void btnImport_ImportFromXmlClicked(object sender, EventArgs e) {
            // The import itself runs in the base class, which is expected to call ImportXml with
            // the chosen file.
            ImportFromXml();
        }
    }
}
