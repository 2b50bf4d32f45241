/*
 * Shows the controller's non-automatic aggregations in a grid and lets the user add, copy, edit,
 * delete and enable or disable them, and import or export them as XML. The constructor hands the
 * grid and binding source to ManagerViewBase and binds the controller's list. Every change goes
 * through ApplicationController methods rather than editing bound rows in place. Two grid event
 * handlers render the Type and Connections cells and shade disabled rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using Strings = BELRADOR.FreedomBridge.UI.Common.Strings;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class LPAggregationsView : ManagerViewBase
    {
        #region Constructors

        public LPAggregationsView()
        {
            InitializeComponent();
            
            IsMoveItemsSupport = false;

            // The base class receives the grid and binding source before InitDataSource binds the
            // list.
            DataGridView = dataGridView;
            BindingSource = bindingSource;

            InitDataSource();
        }

        private void InitDataSource()
        {
            DataSource = ApplicationController.Instance.NonAutomaticAggregations;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter calls ResetBindings(false) so the grid rereads the list even when the same
        /// list instance is assigned again; false means only values changed, not the schema.
        /// </summary>
        private IList<Aggregation> DataSource
        {
            get { return (IList<Aggregation>)bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                bindingSource.ResetBindings(false);
            }
        }

        private Aggregation Current
        {
            // Null when no row is selected.
            get { return bindingSource.Current as Aggregation; }
        }

        #endregion

        #region Methods

        public override void LoadData()
        {
            ApplicationController.Instance.LoadAggregations();

            base.LoadData();
        }

        public override void ShowEditForm(ShowEditFormMode mode)
        {
            using (var form = new LPAggregationEditForm())
            {
                // Edit and Copy both start from Aggregation(Current), so they need a current row;
                // AddNew starts blank.
                form.Aggregation = mode == ShowEditFormMode.AddNew ? new Aggregation()
                                                                   : new Aggregation(Current);
                
                // Only Copy gets the suffix, so the copy's name differs from its source and can
                // pass the uniqueness check.
                if (mode == ShowEditFormMode.Copy)
                    form.Aggregation.Name += Strings.CopyString;

                // A name must differ from every aggregation and every connection name. In Edit
                // mode the row being edited is skipped by reference, via the object casts, so
                // keeping its own name passes. For example, renaming to an existing connection's
                // name "C1" returns false.
                form.UniqueNameValidationFunc = name =>
                    {
                        foreach (Aggregation a in DataSource)
                        {
                            if (mode != ShowEditFormMode.Edit || (object) a != (object) Current)
                                if (a.Name == name) return false;
                        }

                        foreach (Connection o in ApplicationController.Instance.Connections)
                        {
                            if (o.Name == name) return false;
                        }

                        return true;
                    };

                // A failed add or update shows the error and reopens the dialog so the user can
                // correct it. Success breaks out of the loop, and Cancel ends it.
                while (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // When the dialog result equals the current row, nothing is sent to the
                        // controller.
                        if (!form.Aggregation.Equals(Current))
                        {
                            if (mode != ShowEditFormMode.Edit)
                                ApplicationController.Instance.AddAggregation(form.Aggregation);
                            else
                                ApplicationController.Instance.UpdateAggregation(form.Aggregation);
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

        protected override void OnDeleteSelected(List<object> itemsToDelete)
        {
            try
            {
                // Non-aggregation items are dropped. The rest go to the controller in one call,
                // and errors are shown, not rethrown.
                ApplicationController.Instance.DeleteAggregations(
                    itemsToDelete.Where(a => a is Aggregation).Select(s => (Aggregation) s).ToArray());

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
                // Works on Clone() results so the bound items themselves are not modified before
                // the controller update.
                var aggregations = items.Where(s => s is Aggregation).Select(s => (Aggregation)((Aggregation)s).Clone()).ToList();

                // If any selected item is disabled, all are enabled; only when all are enabled are
                // they disabled. For example, [on, off, on] gives enable = true, and only the off
                // item is sent.
                bool enable = aggregations.Any(s => !s.IsEnabled);

                aggregations = aggregations.Where(s => s.IsEnabled != enable).ToList();

                aggregations.ForEach(s => s.IsEnabled = enable);

                ApplicationController.Instance.UpdateAggregations(aggregations.ToArray());
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }

        }

        #endregion

        #region Xml stuff

        protected override string GetXmlDefaultFileName()
        {
            return "Aggregations";
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Aggregations");

            foreach (Aggregation agg in ApplicationController.Instance.NonAutomaticAggregations)
            {
                writer.WriteStartElement("Aggregation");

                string connectionNames = string.Empty;

                // Names follow the order of the Connections collection, not of ConnectionIds, and
                // ids with no matching connection are dropped. For example, ids {5, 2} with
                // connections ordered 2 "B", 5 "A" give "B,A".
                ApplicationController.Instance.Connections
                    .Where(c => agg.ConnectionIds.Contains(c.Id))
                    .ToList()
                    .ForEach(c => connectionNames += string.IsNullOrEmpty(connectionNames) ? c.Name : ","+c.Name);

                writer.WriteAttributeString("Connections", connectionNames);
                writer.WriteAttributeString("Name", agg.Name);
                writer.WriteAttributeString("Type", agg.Type.ToString());
                // bool.ToString writes "True" or "False", which bool.Parse in ImportXml reads
                // back.
                writer.WriteAttributeString("Enabled", agg.IsEnabled.ToString());

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        protected override void ImportXml(string fileName)
        {
            int addedCount = 0;
            int updatedCount = 0;

            List<Aggregation> aggregationList = new List<Aggregation>();

            // DTD processing is prohibited and no resolver is set, so no external entities are
            // fetched while reading.
            using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
            {
                while (reader.Read())
                {
                    if (reader.Name != "Aggregation") continue;

                    reader.MoveToElement();

                    Aggregation aggregation = new Aggregation();

                    // Each comma-separated name must match an existing connection exactly.
                    // Otherwise the import throws, and because aggregations are applied only after
                    // the whole file is read, nothing is added or updated.
                    reader.MoveToAttribute("Connections");
                    string[] conNames = reader.Value.Split(',');
                    foreach (var name in conNames)
                    {
                        var con = ApplicationController.Instance.Connections.FirstOrDefault(c => c.Name == name);
                        if (con == null)
                            throw new ApplicationException(String.Format(Strings.InvalidConnectionName, reader.Value));

                        aggregation.ConnectionIds.Add(con.Id);
                    }

                    MoveToAttribute(reader, "Name");
                    aggregation.Name = reader.Value;

                    MoveToAttribute(reader, "Type");
                    // Enum.Parse and bool.Parse throw on text that doesn't name an AggregationType
                    // member or a boolean, which also aborts the whole import.
                    aggregation.Type = (AggregationType) Enum.Parse(typeof (AggregationType), reader.Value);

                    MoveToAttribute(reader, "Enabled");
                    aggregation.IsEnabled = bool.Parse(reader.Value);

                    aggregationList.Add(aggregation);
                }
            }

            foreach (Aggregation agg in aggregationList)
            {
                // Matching is by name against non-automatic aggregations only. A match takes the
                // existing Id and is updated; anything else is added. For example, file names {A,
                // B} with existing {A} give 1 updated and 1 added.
                Aggregation currentAgg = ApplicationController.Instance.NonAutomaticAggregations.FirstOrDefault(a => a.Name == agg.Name);
                
                if (currentAgg == null)
                {
                    ApplicationController.Instance.AddAggregation(agg);
                    ++addedCount;
                }
                else
                {
                    agg.Id = currentAgg.Id;
                    ApplicationController.Instance.UpdateAggregation(agg);
                    ++updatedCount;
                }
            }

            // The first count is the total of added and updated aggregations.
            MessageBoxEx.Show(this, String.Format(Strings.AggregationsImportedMessage, addedCount + updatedCount, addedCount, updatedCount),
                              Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The bounds check skips the header row (index -1) and any grid row past the end of
            // the list.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                // Type cells show DisplayName() instead of the raw enum value.
                if (e.ColumnIndex == typeDataGridViewTextBoxColumn.Index)
                {
                    if (e.Value is AggregationType)
                        e.Value = ((AggregationType) e.Value).DisplayName();
                }
                else if (e.ColumnIndex == connectionsDataGridViewTextBoxColumn.Index)
                {
                    // The Connections column has no DataPropertyName, so its text is built here
                    // from ConnectionIds in stored order and joined with ", ". An id with no
                    // matching connection appends nothing, so ids {2, 9} where 9 is unknown give
                    // "B, ".
                    Aggregation agg = DataSource[e.RowIndex];

                    StringBuilder sb = new StringBuilder();
                    for(int i=0; i < agg.ConnectionIds.Count; ++i)
                    {
                        if (i > 0)
                            sb.Append(", ");
                        sb.Append(ApplicationController.Instance.Connections.Where(c => c.Id == agg.ConnectionIds[i]).Select(c => c.Name).FirstOrDefault());
                    }

                    e.Value = sb.ToString();
                }
            }
        }

        private void exportButton_ExportToXmlClicked(object sender, EventArgs e)
        {
            // Passes the click to the base class's export routine.
            ExportToXml();
        }

        private void importButton_ImportFromXmlClicked(object sender, EventArgs e)
        {
            // Passes the click to the base class's import routine.
            ImportFromXml();
        }
    }
}
