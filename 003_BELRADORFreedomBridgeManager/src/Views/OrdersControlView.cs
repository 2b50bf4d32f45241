/*
 * Shows the order-control rules held by ApplicationController.Instance in a grid and sends each
 * add, edit, copy, delete, enable toggle, reorder and import through that controller. The
 * constructor hands the grid and binding source to ManagerViewBase and binds the controller's rule
 * list. LoadData asks the controller to reload before the base class runs, and the base class
 * calls the overridden hooks for the selected items and the edit mode. Rules store their profile
 * as an id but are shown and exported with the profile name, so the controller's profile list is
 * read during cell formatting, export and import.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;

#endregion

namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class OrdersControlView : ManagerViewBase
    {
        #region Constructors

        public OrdersControlView()
        {
            InitializeComponent();

            // The base class works through these references, so they are set only after
            // InitializeComponent has created the controls.
            DataGridView = dataGridView;
            BindingSource = bindingSource;
            IsMoveItemsSupport = true;

            // Replaces the design-time type the designer put on the binding source with the
            // controller's list, which the DataSource getter casts to.
            DataSource = ApplicationController.Instance.OrdersControlRules;
        }

        #endregion

        #region Properties

        private IList<OrdersControlRule> DataSource
        {
            get { return (IList<OrdersControlRule>)bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                // Passing false tells bound controls to reread the values without a schema change,
                // so the designer's columns stay.
                bindingSource.ResetBindings(false);
            }
        }

        private OrdersControlRule Current
        {
            // Null when there is no current row or the current item is not a rule.
            get { return bindingSource.Current as OrdersControlRule; }
        }

        #endregion

        #region Base Class Events

        public override void LoadData()
        {
            // The reload comes first so that base.LoadData, which runs after it, sees the fresh
            // rules.
            ApplicationController.Instance.LoadOrdersControlRules();

            base.LoadData();
        }

        protected override void OnDeleteSelected(List<object> itemsToDelete)
        {
            try
            {
                // Selected objects that are not rules are dropped before the delete call.
                ApplicationController.Instance.DeleteOrdersControlRules(
                    itemsToDelete.Where(s => s is OrdersControlRule).Select(s => (OrdersControlRule)s).ToArray());
            }
            catch (Exception e)
            {
                HandleException(e, Strings.ErrorTitle);
            }
        }

        protected override void OnToggleEnabledSelected(List<object> items)
        {
            try
            {
                // Works on clones so the bound rules stay unchanged until the controller applies
                // the update.
                List<OrdersControlRule> filteredItems = items.Where(s => s is OrdersControlRule).Select(s => (OrdersControlRule)((OrdersControlRule)s).Clone()).ToList();

                // If any selected rule is disabled, all are enabled; only when all are enabled are
                // they disabled. For a selection {on, off, off}, enable is true, the filter keeps
                // the two disabled rules, both are switched on, and only those two are sent.
                bool enable = filteredItems.Any(s => !s.IsEnabled);
                filteredItems = filteredItems.Where(s => s.IsEnabled != enable).ToList();
                filteredItems.ForEach(s => s.IsEnabled = enable);

                ApplicationController.Instance.UpdateOrdersControlRules(filteredItems.ToArray());
            }
            catch (Exception e)
            {
                HandleException(e, Strings.ErrorTitle);
            }
        }

        public override void MoveUp()
        {
            try
            {
                // Moves only the rule under the cursor, not the whole selection.
                ApplicationController.Instance.MoveOrdersControlRuleUp(Current);
            }
            catch (Exception e)
            {
                HandleException(e, Strings.ErrorTitle);
            }
        }

        public override void MoveDown()
        {
            try
            {
                ApplicationController.Instance.MoveOrdersControlRuleDown(Current);
            }
            catch (Exception e)
            {
                HandleException(e, Strings.ErrorTitle);
            }
        }

        public override void ShowEditForm(ShowEditFormMode mode)
        {
            using (var form = new OrdersControlEditForm())
            {
                // AddNew starts from a blank rule; Edit and CopyCurrent build a new rule from
                // Current, so the dialog works on its own object rather than the bound row.
                form.Rule = mode == ShowEditFormMode.AddNew
                    ? new OrdersControlRule()
                    : new OrdersControlRule(Current);

                if (mode == ShowEditFormMode.CopyCurrent)
                    form.Rule.Name += Strings.CopyString;

                // Rejects a name held by any listed rule; in Edit mode the rule being edited is
                // skipped, so keeping its own name passes.
                form.UniqueNameValidationFunc = name =>
                {
                    foreach (var item in DataSource)
                    {
                        if ((mode != ShowEditFormMode.Edit || item != Current) && item.Name == name)
                            return false;
                    }

                    return true;
                };

                // A failed save shows the error and reopens the dialog with the user's input still
                // in it; any result other than OK ends the loop.
                while (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A rule equal to Current is not saved.
                        if (!form.Rule.Equals(Current))
                        {
                            // CopyCurrent and AddNew both add a rule; only Edit updates one.
                            if (mode != ShowEditFormMode.Edit)
                                ApplicationController.Instance.AddOrdersControlRule(form.Rule);
                            else
                                ApplicationController.Instance.UpdateOrdersControlRule(form.Rule);
                        }

                        break;
                    }
                    catch (Exception e)
                    {
                        HandleException(e, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override string GetXmlDefaultFileName()
        {
            return "OrdersControlRules";
        }

        protected override void WriteXml(XmlWriter writer)
        {
            // One root element with one OrdersControlRule element per rule and every value as an
            // attribute; ImportXml reads the same names.
            writer.WriteStartElement("OrdersControlRules");

            foreach (var rule in ApplicationController.Instance.OrdersControlRules)
            {
                writer.WriteStartElement("OrdersControlRule");

                var profile = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(a => a.Id == rule.ProfileId);
                // The profile goes out by name, or as an empty string when no profile has the
                // rule's id, and is resolved back to an id by name on import.
                writer.WriteAttributeString("Profile", profile != null ? profile.Name : string.Empty);
                writer.WriteAttributeString("Name", rule.Name);
                writer.WriteAttributeString("GroupFilter", rule.GroupFilter);
                writer.WriteAttributeString("AccountFilter", rule.AccountFilter);
                writer.WriteAttributeString("SymbolFilter", rule.SymbolFilter);
                writer.WriteAttributeString("ZipCodeFilter", rule.ZipCodeFilter);
                // bool.ToString writes True or False, which bool.Parse in ImportXml accepts.
                writer.WriteAttributeString("Enabled", rule.IsEnabled.ToString());

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        protected override void ImportXml(string fileName)
        {
            var newRules = 0;
            var matchedRules = 0;
            var rules = new List<OrdersControlRule>();

            using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Ignore })
            {
                while (reader.Read())
                {
                    // Each node named OrdersControlRule is read as one rule from its attributes.
                    if (reader.Name == "OrdersControlRule")
                    {
                        // Puts the reader back on the element node before its attributes are read.
                        reader.MoveToElement();
                        var rule = new OrdersControlRule();

                        MoveToAttribute(reader, "Profile");
                        // A blank profile means no profile. An unknown name throws, and because
                        // rules are saved only after the whole file is read, nothing from the file
                        // is saved then.
                        if (!String.IsNullOrWhiteSpace(reader.Value))
                        {
                            var profile = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(a => a.Name == reader.Value);
                            if (profile == null)
                                throw new ApplicationException(string.Format(Strings.InvalidProfileName, reader.Value));
                            rule.ProfileId = profile.Id;
                        }
                        else
                        {
                            rule.ProfileId = null;
                        }

                        MoveToAttribute(reader, "Name");
                        rule.Name = reader.Value;

                        MoveToAttribute(reader, "GroupFilter");
                        rule.GroupFilter = reader.Value;

                        MoveToAttribute(reader, "AccountFilter");
                        rule.AccountFilter = reader.Value;

                        MoveToAttribute(reader, "SymbolFilter");
                        rule.SymbolFilter = reader.Value;

                        MoveToAttribute(reader, "ZipCodeFilter");
                        rule.ZipCodeFilter = reader.Value;

                        MoveToAttribute(reader, "Enabled");
                        // bool.Parse throws on any value other than true or false (case ignored),
                        // which also stops the import before saving.
                        rule.IsEnabled = bool.Parse(reader.Value);

                        rules.Add(rule);
                    }
                }
            }

            // Rules are matched by name: a rule whose name already exists overwrites it, keeping
            // its Id and Order so its place in the list stays; any other is added. A file with
            // three rules, one of them with a known name, reports 3 in total, 2 new and 1 matched.
            foreach (var rule in rules)
            {
                var existedRule = ApplicationController.Instance.OrdersControlRules.FirstOrDefault(s => s.Name == rule.Name);
                if (existedRule == null)
                {
                    ApplicationController.Instance.AddOrdersControlRule(rule);
                    newRules++;
                }
                else
                {
                    rule.Id = existedRule.Id;
                    rule.Order = existedRule.Order;

                    ApplicationController.Instance.UpdateOrdersControlRule(rule);
                    matchedRules++;
                }
            }

            MessageBoxEx.Show(this,
                string.Format(Strings.OrdersControlRulesImported, newRules + matchedRules, newRules, matchedRules),
                Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Event Handlers

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The bounds check skips the header row (index -1) and rows past the list, such as the
            // grid's new-row line; disabled rules are painted light gray.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled
                    ? System.Drawing.Color.White
                    : System.Drawing.Color.LightGray;
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the profile column is reformatted: the stored id is replaced by the profile
            // name, and when no profile matches, the raw value is shown unchanged.
            if (e.RowIndex >= 0 && e.RowIndex < DataSource.Count && e.ColumnIndex == profileIdDataGridViewTextBoxColumn.Index)
            {
                var rule = DataSource[e.RowIndex];

                var profile = ApplicationController.Instance.OrdersControlProfiles.FirstOrDefault(r => r.Id == rule.ProfileId);

                if (profile != null)
                    e.Value = profile.Name;
            }
        }

        private void btnExport_ExportToXmlClicked(object sender, EventArgs e)
        {
            ExportToXml();
        }

        private void btnImport_ImportFromXmlClicked(object sender, EventArgs e)
        {
            ImportFromXml();
        }

        #endregion
    }
}
