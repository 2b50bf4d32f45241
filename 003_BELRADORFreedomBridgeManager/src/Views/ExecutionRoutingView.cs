/*
 * Shows the execution routings in a grid bound to ApplicationController.Instance.ExecutionRoutings
 * and lets the user add, edit, copy, delete, toggle, reorder, export and import them. The view
 * never edits the bound list itself: each change is built on a copy or a new object and passed to
 * ApplicationController, and the grid refreshes from that list. XML export writes each routing's
 * connection as the aggregation name, and import maps the name back to an id. Two grid events grey
 * out disabled rows and show connection names in place of ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class ExecutionRoutingView : ManagerViewBase
    {
        public ExecutionRoutingView()
        {
            // Must run first: it creates dataGridView and bindingSource, which the next lines hand
            // to the base class.
            InitializeComponent();

            IsMoveItemsSupport = true;

            DataGridView = dataGridView;
            BindingSource = bindingSource;
            // Assigned last, so the setter's ResetBindings runs only after the grid and binding
            // source are wired up.
            DataSource = ApplicationController.Instance.ExecutionRoutings;
        }

        #region Private Properties

        /// <summary>
        /// The getter casts the binding source's data back to the routing list;
        /// ResetBindings(false) in the setter refreshes row values but keeps the existing columns.
        /// </summary>
        private IList<ExecutionRouting> DataSource
        {
            get { return (IList<ExecutionRouting>)bindingSource.DataSource; }
            set { bindingSource.DataSource = value; bindingSource.ResetBindings(false); }
        }

        /// <summary>
        /// Null when no row is selected, because of the "as" cast; MoveUp, MoveDown and
        /// ShowEditForm in Edit or Copy mode use it as is.
        /// </summary>
        private ExecutionRouting Current
        {
            get { return bindingSource.Current as ExecutionRouting; }
        }

        #endregion

        #region Public methods

        public override void LoadData()
        {
            // Refreshes the controller's list before the base class reloads the grid from it.
            ApplicationController.Instance.LoadExecutionRoutings();
            base.LoadData();
        }

        #endregion

        #region Protected methods

        protected override void OnDeleteSelected(List<object> itemsToDelete)
        {
            try
            {
                // Non-routing items are dropped. A failure is shown in a dialog and is not
                // rethrown.
                ApplicationController.Instance.DeleteExecutionRoutings(itemsToDelete.Where(er => er is ExecutionRouting).Select(s => (ExecutionRouting)s).ToArray());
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
                // Clones are changed, not the bound objects, so the grid keeps its old values
                // unless the controller accepts the update.
                var changedEntities = items.Where(s => s is ExecutionRouting).Select(s => (ExecutionRouting)((ExecutionRouting)s).Clone()).ToList();

                // If any selected routing is disabled, all are enabled; otherwise all are
                // disabled. Example: two enabled and one disabled gives enable = true, and only
                // the disabled one is sent. All enabled gives enable = false, and all are sent. An
                // empty selection sends an empty array.
                var enable = changedEntities.Any(s => !s.IsEnabled);
                changedEntities = changedEntities.Where(s => s.IsEnabled != enable).ToList();
                changedEntities.ForEach(s => s.IsEnabled = enable);

                ApplicationController.Instance.UpdateExecutionRoutings(changedEntities.ToArray());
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
                ApplicationController.Instance.MoveExecutionRoutingUp(Current);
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
                ApplicationController.Instance.MoveExecutionRoutingDown(Current);
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        public override void ShowEditForm(ShowEditFormMode mode)
        {
            using (var routingForm = new ExecutionRoutingEditForm())
            {
                // Edit and Copy work on a copy made by the copy constructor, so cancelling the
                // dialog leaves the bound routing untouched.
                routingForm.Routing = mode == ShowEditFormMode.New ? new ExecutionRouting() : new ExecutionRouting(Current);
                if (mode == ShowEditFormMode.Copy)
                {
                    routingForm.Routing.Name += Strings.CopyString;
                }

                // In Edit mode the row being edited is skipped, so a routing may keep its own
                // name. In New and Copy mode every row is checked. The check is a case-sensitive
                // string compare.
                routingForm.UniqueNameValidationFunc = name =>
                {
                    foreach (var r in DataSource)
                    {
                        if (mode != ShowEditFormMode.Edit || r != Current)
                        {
                            if (r.Name == name)
                            {
                                return false;
                            }
                        }
                    }

                    return true;
                };

                // After a failed add or update the dialog opens again with the user's input still
                // in it. The loop ends on a save, when nothing changed, or when the user cancels.
                while (routingForm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // If the edited routing equals Current, no controller call is made and the
                        // dialog simply closes.
                        if (!routingForm.Routing.Equals(Current))
                        {
                            if (mode != ShowEditFormMode.Edit)
                            {
                                ApplicationController.Instance.AddExecutionRouting(routingForm.Routing);
                            }
                            else
                            {
                                ApplicationController.Instance.UpdateExecutionRouting(routingForm.Routing);
                            }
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

        protected override string GetXmlDefaultFileName()
        {
            // File name offered by the base class's XML save dialog.
            return "ExecutionRoutings";
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("ExecutionRoutings");
            foreach (var routing in ApplicationController.Instance.ExecutionRoutings)
            {
                writer.WriteStartElement("ExecutionRouting");

                // A routing with no aggregation id, or an id with no matching aggregation, is
                // written with an empty Connection.
                var aggregation = ApplicationController.Instance.AllAggregations.FirstOrDefault(a => a.Id == routing.AggregationId);
                writer.WriteAttributeString("Connection", aggregation == null ? string.Empty : aggregation.Name);

                writer.WriteAttributeString("Name", routing.Name);
                writer.WriteAttributeString("LPExecution", routing.LPExecution.ToString());
                writer.WriteAttributeString("GroupFilter", routing.GroupFilter);
                writer.WriteAttributeString("AccountFilter", routing.AccountFilter);
                writer.WriteAttributeString("SymbolFilter", routing.SymbolFilter);
                writer.WriteAttributeString("ZipCodeFilter", routing.ZipCodeFilter);
                // Numbers use the invariant culture so ImportXml can parse them whatever the
                // machine's locale. Booleans are written as "True" or "False", which bool.Parse
                // accepts.
                writer.WriteAttributeString("BufferValue", routing.BufferValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
                writer.WriteAttributeString("ProcessingDelay", routing.ProcessingDelay.ToString(System.Globalization.CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Reverse", routing.Reverse.ToString());
                writer.WriteAttributeString("Multiplier", routing.Multiplier.ToString(System.Globalization.CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Enabled", routing.IsEnabled.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Works in two passes. All elements are parsed first, and any bad value throws before
        /// anything is added or updated. Then each routing is matched to an existing one by Name
        /// and is either updated or added.
        /// </summary>
        protected override void ImportXml(string fileName)
        {
            var updatedCount = 0;
            var addedCount = 0;

            var routings = new List<ExecutionRouting>();

            using (var reader = new XmlTextReader(fileName))
            {
                // With no resolver, external DTDs and entities in the file are not fetched.
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    // Skips every node except ExecutionRouting elements, whatever their depth.
                    if (reader.Name != "ExecutionRouting")
                    {
                        continue;
                    }

                    reader.MoveToElement();

                    var routing = new ExecutionRouting();

                    reader.MoveToAttribute("Connection");
                    // A missing or blank Connection gives a routing with no aggregation. An
                    // unknown name throws and aborts the whole import.
                    if (!string.IsNullOrWhiteSpace(reader.Value))
                    {
                        var aggregation = ApplicationController.Instance.AllAggregations.FirstOrDefault(a => a.Name == reader.Value);
                        if (aggregation == null)
                        {
                            throw new ApplicationException(string.Format(Strings.InvalidConnectionName, reader.Value));
                        }
                        routing.AggregationId = aggregation.Id;
                    }
                    else
                    {
                        routing.AggregationId = null;
                    }

                    // Each following value is parsed strictly: bool.Parse, int.Parse and
                    // double.Parse throw on bad text, which also aborts the import.
                    MoveToAttribute(reader, "Name");
                    routing.Name = reader.Value;

                    MoveToAttribute(reader, "LPExecution");
                    routing.LPExecution = bool.Parse(reader.Value);

                    MoveToAttribute(reader, "GroupFilter");
                    routing.GroupFilter = reader.Value;

                    MoveToAttribute(reader, "AccountFilter");
                    routing.AccountFilter = reader.Value;

                    MoveToAttribute(reader, "SymbolFilter");
                    routing.SymbolFilter = reader.Value;

                    MoveToAttribute(reader, "ZipCodeFilter");
                    routing.ZipCodeFilter = reader.Value;

                    MoveToAttribute(reader, "BufferValue");
                    routing.BufferValue = int.Parse(reader.Value, System.Globalization.CultureInfo.InvariantCulture);

                    MoveToAttribute(reader, "ProcessingDelay");
                    routing.ProcessingDelay = int.Parse(reader.Value, System.Globalization.CultureInfo.InvariantCulture);

                    MoveToAttribute(reader, "Reverse");
                    routing.Reverse = bool.Parse(reader.Value);

                    MoveToAttribute(reader, "Multiplier");
                    routing.Multiplier = double.Parse(reader.Value, System.Globalization.CultureInfo.InvariantCulture);

                    MoveToAttribute(reader, "Enabled");
                    routing.IsEnabled = bool.Parse(reader.Value);

                    routings.Add(routing);
                }
            }

            foreach (var routing in routings)
            {
                var oldSymbol = ApplicationController.Instance.ExecutionRoutings.FirstOrDefault(s => s.Name == routing.Name);
                if (oldSymbol == null)
                {
                    ApplicationController.Instance.AddExecutionRouting(routing);
                    addedCount++;
                }
                else
                {
                    // Keeping the existing Id and Order makes the update replace that routing in
                    // place without changing its position.
                    routing.Id = oldSymbol.Id;
                    routing.Order = oldSymbol.Order;
                    ApplicationController.Instance.UpdateExecutionRouting(routing);
                    updatedCount++;
                }
            }

            // The first number is the total handled; for example, 3 added and 2 updated are
            // reported as 5, 3, 2.
            MessageBoxEx.Show(this, string.Format(Strings.ExecutionRoutingsImported, addedCount + updatedCount, addedCount, updatedCount),
                                    Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Event handlers

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Guards against the header row (index -1) and any row past the end of the list, such
            // as the grid's new-row line.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                // Disabled routings are painted light grey and enabled ones white.
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                var routing = DataSource[e.RowIndex];

                // The Connection column is bound to AggregationId. Here the id is replaced by the
                // aggregation's name. An id with no matching aggregation gives a null value, so
                // the cell shows blank. A null id is left unchanged.
                if (e.ColumnIndex == aggregationIdDataGridViewTextBoxColumn.Index)
                {
                    if (routing.AggregationId != null)
                    {
                        e.Value = ApplicationController.Instance.AllAggregations.Where(a => a.Id == routing.AggregationId.Value)
                                                                                .Select(a => a.Name).FirstOrDefault();
                    }
                }
            }
        }

        private void exportButton_ExportToXmlClicked(object sender, EventArgs e)
        {
            // The base class drives the export and calls WriteXml and GetXmlDefaultFileName above.
            ExportToXml();
        }

        private void importButton_ImportFromXmlClicked(object sender, EventArgs e)
        {
            // The base class drives the import and calls ImportXml above with the chosen file.
            ImportFromXml();
        }

        #endregion
    }
}
