/*
 * Shows the controller's BbooksControlRule list in a grid, bound through bindingSource, and passes
 * every add, edit, delete, enable toggle and move to ApplicationController.Instance, which owns
 * the rules. LoadData has the controller reload its rules before the base view refreshes. Grid
 * event handlers turn enum and connection values into display names and grey out disabled rows.
 * XML export writes one element per rule and records its connection by aggregation name. Import
 * parses every element first, then adds or updates rules by matching name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class BbooksControlView : ManagerViewBase
    {
        /// <summary>
        /// The setter calls ResetBindings(false) so the grid reads the new list's values again; the
        /// false means the list's schema is treated as unchanged.
        /// </summary>
        private IList<BbooksControlRule> DataSource
        {
            get { return (IList<BbooksControlRule>)bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                bindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Null when the binding source has no current item or the item is not a rule; MoveUp,
        /// MoveDown and ShowEditForm pass this value on as is.
        /// </summary>
        private BbooksControlRule Current
        {
            get { return bindingSource.Current as BbooksControlRule; }
        }

        /// <summary>
        /// Setting DataSource after InitializeComponent replaces the designer's type-only binding
        /// with the controller's own rule list, so changes to that list show up in the grid.
        /// </summary>
        public BbooksControlView()
        {
            InitializeComponent();

            IsMoveItemsSupport = true;
            DataGridView = dataGridView;
            BindingSource = bindingSource;
            DataSource = ApplicationController.Instance.BbooksControlRules;
        }

        /// <summary>
        /// The controller reloads first, so base.LoadData runs against the refreshed list.
        /// </summary>
        public override void LoadData()
        {
            ApplicationController.Instance.LoadBbooksControlRules();

            base.LoadData();
        }

        /// <summary>
        /// Only BbooksControlRule items are forwarded; anything else in the selection is dropped. A
        /// controller failure is reported through HandleException and is not rethrown.
        /// </summary>
        protected override void OnDeleteSelected(List<object> itemsToDelete)
        {
            try
            {
                ApplicationController.Instance.DeleteBbooksControlRules(itemsToDelete.Where(s => s is BbooksControlRule).Select(s => (BbooksControlRule)s).ToArray());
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
                // Clones are edited so the bound rules keep their state until the controller
                // applies the update.
                var itemsList = items
                    .Where(s => s is BbooksControlRule)
                    .Select(s => (BbooksControlRule)((BbooksControlRule)s).Clone())
                    .ToList();

                // Enables all rules if any selected rule is disabled, and disables them only when
                // every one is enabled. Example: three selected with one disabled gives enable =
                // true, and the next line keeps only that one rule. An empty selection gives false
                // and sends an empty array.
                var enable = itemsList.Any(s => !s.IsEnabled);
                itemsList = itemsList.Where(s => s.IsEnabled != enable).ToList();

                itemsList.ForEach(s => s.IsEnabled = enable);

                ApplicationController.Instance.UpdateBbooksControlRules(itemsList.ToArray());
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        public override void MoveUp()
        {
            try
            {
                ApplicationController.Instance.MoveBbooksControlRuleUp(Current);
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        public override void MoveDown()
        {
            try
            {
                ApplicationController.Instance.MoveBbooksControlRuleDown(Current);
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        /// <summary>
        /// Add starts from a blank rule, while Update and Copy start from a copy of Current. Copy
        /// also appends CopyString to the name.
        /// </summary>
        public override void ShowEditForm(ShowEditFormMode mode)
        {
            using (var form = new BbooksControlEditForm())
            {
                form.Rule = mode == ShowEditFormMode.Add
                            ? new BbooksControlRule()
                            : new BbooksControlRule(Current);

                if (mode == ShowEditFormMode.Copy) form.Rule.Name += Strings.CopyString;

                // In Update mode the rule being edited is skipped, by reference against Current,
                // so keeping its own name is allowed. In Add and Copy modes every existing name
                // counts as taken.
                form.UniqueNameValidationFunc = name =>
                {
                    foreach (BbooksControlRule rule in DataSource)
                    {
                        if (mode != ShowEditFormMode.Update || rule != Current)
                        {
                            if (rule.Name == name) return false;
                        }
                    }
                    return true;
                };

                var dialogResult = form.ShowDialog();

                // Each OK tries to save. If the controller throws, the error is shown and the same
                // form, still holding the user's input, is shown again. Any other dialog result
                // ends the loop without saving.
                while (dialogResult == DialogResult.OK)
                {
                    try
                    {
                        // A rule equal to Current is not sent, for example an Update with no
                        // changes.
                        if (!form.Rule.Equals(Current))
                        {
                            if (mode != ShowEditFormMode.Update)
                                ApplicationController.Instance.AddBbooksControlRule(form.Rule);
                            else
                                ApplicationController.Instance.UpdateBbooksControlRule(form.Rule);
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex, Strings.ErrorTitle);

                        dialogResult = form.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Row indexes are checked against the list, since header cells arrive with RowIndex -1.
        /// Disabled rules paint light grey.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
            }
        }

        /// <summary>
        /// Only the Type, Action and Connection columns are rewritten; all other cells keep the
        /// grid's own formatting, such as N2 for Value.
        /// </summary>
        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DataSource != null
                && DataSource.Count > e.RowIndex
                && e.RowIndex >= 0
                && e.RowIndex < DataSource.Count
                && e.ColumnIndex == typeDataGridViewTextBoxColumn.Index)
            {
                e.Value = ((BbooksControlRuleType)e.Value).DisplayName();
            }

            if (DataSource != null
                && DataSource.Count > e.RowIndex
                && e.RowIndex >= 0
                && e.RowIndex < DataSource.Count
                && e.ColumnIndex == actionDataGridViewTextBoxColumn.Index)
            {
                e.Value = ((BbooksControlActionType)e.Value).DisplayName();
            }

            if (DataSource != null
                && DataSource.Count > e.RowIndex
                && e.RowIndex >= 0
                && e.RowIndex < DataSource.Count
                && e.ColumnIndex == connectionColumn.Index)
            {
                // Shows the aggregation whose Id matches the rule's AggregationId, or an empty
                // cell when none matches, including when AggregationId is null.
                var rule = DataSource[e.RowIndex];
                e.Value = ApplicationController.Instance.AllAggregations
                    .Where(a => a.Id == rule.AggregationId)
                    .Select(a => a.Name)
                    .FirstOrDefault();
            }
        }

        protected override string GetXmlDefaultFileName()
        {
            return "BbooksControlRules";
        }

        /// <summary>
        /// Writes from the controller's list rather than from the grid rows.
        /// </summary>
        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("BbooksControlRules");

            foreach (BbooksControlRule rule in ApplicationController.Instance.BbooksControlRules)
            {
                writer.WriteStartElement("BbooksControlRule");
                var aggregation = ApplicationController.Instance.AllAggregations
                                    .FirstOrDefault(s => s.Id == rule.AggregationId);
                // The connection is stored by name, not Id, and import resolves it back to an Id
                // by that name. A missing aggregation is written as an empty string.
                writer.WriteAttributeString("Connection", aggregation != null ? aggregation.Name : string.Empty);
                writer.WriteAttributeString("Name", rule.Name);
                writer.WriteAttributeString("GroupFilter", rule.GroupFilter);
                writer.WriteAttributeString("SymbolFilter", rule.SymbolFilter);
                writer.WriteAttributeString("AccountFilter", rule.AccountFilter);
                writer.WriteAttributeString("ZipCodeFilter", rule.ZipCodeFilter);
                writer.WriteAttributeString("Type", rule.Type.ToString());
                // Invariant culture keeps the decimal separator the same as the one double.Parse
                // expects on import.
                writer.WriteAttributeString("Value", rule.Value.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Action", rule.Action.ToString());
                // bool.ToString gives "True" or "False", which bool.Parse reads back on import.
                writer.WriteAttributeString("Enabled", rule.IsEnabled.ToString());
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        /// <summary>
        /// Parsing finishes before anything is saved, so an unknown connection, enum name or number
        /// throws before any rule reaches the controller.
        /// </summary>
        protected override void ImportXml(string fileName)
        {
            int addedCount = 0;
            int updatedCount = 0;

            var rules = new List<BbooksControlRule>();

            // DTD processing is prohibited and no resolver is set, so the reader does not process
            // DTDs or resolve external resources.
            using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
            {
                while (reader.Read())
                {
                    if (reader.Name != "BbooksControlRule") continue;

                    reader.MoveToElement();

                    var rule = new BbooksControlRule();

                    reader.MoveToAttribute("Connection");
                    // A blank Connection gives a rule with no aggregation. A non-blank name that
                    // matches no aggregation aborts the whole import.
                    if (!string.IsNullOrWhiteSpace(reader.Value))
                    {
                        var aggregation = ApplicationController.Instance.AllAggregations
                            .FirstOrDefault(a => a.Name == reader.Value);

                        if (aggregation == null)
                        {
                            throw new ApplicationException(string.Format(Strings.InvalidConnectionName, reader.Value));
                        }
                        rule.AggregationId = aggregation.Id;
                    }
                    else
                    {
                        rule.AggregationId = null;
                    }

                    MoveToAttribute(reader, "Name");
                    rule.Name = reader.Value;

                    MoveToAttribute(reader, "GroupFilter");
                    rule.GroupFilter = reader.Value;

                    MoveToAttribute(reader, "SymbolFilter");
                    rule.SymbolFilter = reader.Value;

                    MoveToAttribute(reader, "AccountFilter");
                    rule.AccountFilter = reader.Value;

                    MoveToAttribute(reader, "ZipCodeFilter");
                    rule.ZipCodeFilter = reader.Value;

                    MoveToAttribute(reader, "Type");
                    // Enum.Parse throws on a name the enum does not define, for both Type and
                    // Action.
                    rule.Type = (BbooksControlRuleType)Enum.Parse(typeof(BbooksControlRuleType), reader.Value);

                    MoveToAttribute(reader, "Value");
                    rule.Value = double.Parse(reader.Value, CultureInfo.InvariantCulture);

                    MoveToAttribute(reader, "Action");
                    rule.Action = (BbooksControlActionType)Enum.Parse(typeof(BbooksControlActionType), reader.Value);

                    MoveToAttribute(reader, "Enabled");
                    rule.IsEnabled = bool.Parse(reader.Value);

                    rules.Add(rule);
                }
            }

            // Rules are matched to existing ones by Name. Example: a file of three rules, two of
            // whose names already exist, adds one and updates two, and the message reports 3, 1
            // and 2.
            foreach (var rule in rules)
            {
                var item = ApplicationController.Instance.BbooksControlRules
                    .FirstOrDefault(s => s.Name == rule.Name);

                if (item == null)
                {
                    ApplicationController.Instance.AddBbooksControlRule(rule);
                    addedCount++;
                }
                else
                {
                    // Copying Id and Order makes the update replace the existing rule and keep its
                    // position in the list.
                    rule.Id = item.Id;
                    rule.Order = item.Order;
                    ApplicationController.Instance.UpdateBbooksControlRule(rule);
                    updatedCount++;
                }
            }

            MessageBoxEx.Show(this,
                              string.Format(Strings.BbooksControlRulesImportedMessage, addedCount + updatedCount, addedCount, updatedCount),
                              Strings.ImportTitle,
                              MessageBoxButtons.OK,
                              MessageBoxIcon.Information);
        }

        /// <summary>
        /// Starts the base view's XML export.
        /// </summary>
        private void exportButton_ExportToXmlClicked(object sender, EventArgs e)
        {
            ExportToXml();
        }

        /// <summary>
        /// Starts the base view's XML import.
        /// </summary>
        private void importButton_ImportFromXmlClicked(object sender, EventArgs e)
        {
            ImportFromXml();
        }
    }
}
