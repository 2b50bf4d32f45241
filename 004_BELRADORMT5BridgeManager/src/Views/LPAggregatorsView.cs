/*
 * Shows the non-automatic aggregators held by ApplicationController in a grid and handles the add,
 * copy, edit, reorder, delete, enable and disable hooks of the base view, plus XML export and
 * import. The grid is bound through the inherited BindingSource to the controller's list. Cell
 * formatting turns the type enum into its display name and connection ids into connection names.
 * Edits work on a separate Aggregator object and are saved through the controller. XML stores
 * connection names rather than ids, and import maps them back to the current connections, matching
 * aggregators by name to choose between add and update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Controls;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class LPAggregatorsView : ObjectsViewBase
    {
        private IContainer components;
        private DataGridView dataGridView;
        private ImportButton importButton;
        private ExportButton exportButton;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn connectionsDataGridViewTextBoxColumn;

        /// <summary>
        /// InitializeComponent creates the grid, so it must run before the grid is handed to the
        /// base view and before the data source is bound.
        /// </summary>
        public LPAggregatorsView()
        {
            InitializeComponent();
            DataGridView = dataGridView;
            InitDataSource();
        }

        private void InitDataSource()
        {
            DataSource = ApplicationController.Instance.NonAutomaticAggregators;
        }

        /// <summary>
        /// The getter casts whatever the BindingSource holds, so it relies on InitDataSource having
        /// set an IList&lt;Aggregator&gt;.
        /// </summary>
        private IList<Aggregator> DataSource
        {
            get { return (IList<Aggregator>) BindingSource.DataSource; }
            set { BindingSource.DataSource = value; }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // CellFormatting can fire with a row index of -1 or one past the list, so the bounds
            // check guards the DataSource indexing below.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == typeColumn.Index && e.Value is AggregationType)
                {
                    e.Value = ((AggregationType) e.Value).DisplayName();
                }
                else if (e.ColumnIndex == connectionsDataGridViewTextBoxColumn.Index)
                {
                    // The connections column has no DataPropertyName, so its text is built here
                    // from ConnectionIds in their stored order. For example, ids [3, 7] naming
                    // connections "A" and "B" give "A, B".
                    var agg = DataSource[e.RowIndex];
                    var connectionNameList = new StringBuilder();
                    for (int i = 0; i < agg.ConnectionIds.Count; i++)
                    {
                        if (i > 0) connectionNameList.Append(", ");
                        connectionNameList.Append(ApplicationController.Instance.Connections
                            .Where(c => c.Id == agg.ConnectionIds[i]).Select(c => c.Name).FirstOrDefault());
                    }
                    e.Value = connectionNameList.ToString();
                }
            }
        }

        private void exportButton_ExportToXmlClicked(object sender, EventArgs e)
        {
            ExportToXml();
        }

        private void importButton_ImportFromXmlClicked(object sender, EventArgs e)
        {
            ImportFromXml();
        }

        protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
        {
            // Leaves early unless the mode is Add or the first selected object is an Aggregator.
            if (((objects == null || objects.Length < 1 || !(objects[0] is Aggregator)) && mode != ShowEditFormMode.Add))
                return;
        
            var item = (mode == ShowEditFormMode.Add) ? null : (Aggregator)objects[0];

            using (var aggEditForm = new LPAggregatorEditForm())
            {
                // The form always edits a newly constructed Aggregator, so the grid's own object
                // stays untouched until the controller saves.
                aggEditForm.Aggregator = mode == ShowEditFormMode.Add ? new Aggregator() : new Aggregator(item);
                if (mode == ShowEditFormMode.Copy)
                {
                    // Resetting Id to 0 and suffixing the name makes the copy a separate
                    // aggregator, and AddAggregator stores it because the mode is not Edit.
                    aggEditForm.Aggregator.Id = 0;
                    aggEditForm.Aggregator.Name += Strings.CopyString;
                }
                aggEditForm.UniqueNameValidationFunc = name =>
                {

                    // check if another aggregator has the same name
                    foreach (var agg in DataSource)
                    {
                        // In Edit mode the aggregator being edited may keep its own name. In Copy
                        // mode the source still counts as a clash.
                        if (mode == ShowEditFormMode.Edit && ReferenceEquals(agg, item)) continue;
                        if (agg.Name == name)
                            return false;
                    }

                    // check if a connection has the same name
                    if (
                        ApplicationController.Instance.Connections.Any(
                        connection => connection.Name == name)) return false;

                    return true;
                };

                // If a save throws, the dialog is shown again so the user can correct the input.
                // The loop ends on a successful save or when the dialog is closed with any result
                // other than OK.
                while (aggEditForm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // Nothing is sent to the controller when the edited object equals the
                        // original.
                        if (!aggEditForm.Aggregator.Equals(item))
                            if (mode != ShowEditFormMode.Edit)
                                ApplicationController.Instance.AddAggregator(aggEditForm.Aggregator);
                            else
                                ApplicationController.Instance.UpdateAggregator(aggEditForm.Aggregator);
                        break;
                    }
                    catch (Exception ex)
                    {
                        HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }
        
        /// <summary>
        /// Each selected object is cast to Aggregator, so a selection holding any other type throws
        /// here. The same applies to moving down and deleting.
        /// </summary>
        protected override void MoveObjectsUp(System.Collections.Generic.List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveAggregatorsUp(objects.Select(o=>(Aggregator)o).ToArray());
        }

        protected override void MoveObjectsDown(System.Collections.Generic.List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveAggregatorsDown(objects.Select(o => (Aggregator)o).ToArray());
        }

        protected override void DeleteObjects(System.Collections.Generic.List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteAggregators(objects.Select(o=>(Aggregator)o).ToArray());
        }

        protected override void ToggleEnableObjects(System.Collections.Generic.List<ObjectBase> objects, bool enable)
        {
            // Unlike move and delete, objects that are not Aggregators are skipped. Clones carry
            // the new IsEnabled value, and all of them go to the controller in one update call.
            var result = objects.Where(o => o is Aggregator).Select(o => (Aggregator)o.Clone()).ToList();
            result.ForEach(o => o.IsEnabled = enable);
            ApplicationController.Instance.UpdateAggregators(result.ToArray());
        }

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadAggregators();
        }

        protected override string GetXmlDefaultFileName()
        {
            return "Aggregators";
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Aggregators");
            foreach (var agg in ApplicationController.Instance.NonAutomaticAggregators)
            {
                writer.WriteStartElement("Aggregator");
                var connectionNames = string.Empty;
                // Names come out in the order of the Connections list, not the order of
                // ConnectionIds, and ids with no matching connection are dropped. For example, ids
                // [7, 3] with connection 3 "A" listed first give "A,B".
                ApplicationController.Instance.Connections.Where(c => agg.ConnectionIds.Contains(c.Id))
                    .ToList().ForEach(c => connectionNames += string.IsNullOrEmpty(connectionNames) ? c.Name : "," + c.Name);
                writer.WriteAttributeString("Connections", connectionNames);
                writer.WriteAttributeString("Name", agg.Name);
                // The enum name and "True"/"False" are written in the form that Enum.Parse and
                // Boolean.Parse accept on import.
                writer.WriteAttributeString("Type", agg.Type.ToString());
                writer.WriteAttributeString("Enabled", agg.IsEnabled.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Every element is parsed before any aggregator is added or updated. A parse failure
        /// anywhere therefore throws before the controller is changed.
        /// </summary>
        protected override void ImportXml(string fileName)
        {
            var added = 0;
            var updated = 0;
            var aggregators = new System.Collections.Generic.List<Aggregator>();
            using (var reader = new XmlTextReader(fileName))
            {
                // A file containing a DTD makes the reader throw an XmlException.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                while (reader.Read())
                {
                    if (reader.Name == "Aggregator")
                    {
                        reader.MoveToElement();

                        // create an aggregator
                        var agg = new Aggregator();

                        // parse connection list
                        reader.MoveToAttribute("Connections");
                        // Export joins names with "," and no spaces, so splitting on the same
                        // character reads them back: "A,B" gives "A" and "B", and "" gives none.
                        var connectionValues = reader.Value.Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var name in connectionValues)
                        {
                            var connection = ApplicationController.Instance.Connections.FirstOrDefault(c => c.Name == name);
                            // An unknown connection name aborts the whole import. The message
                            // quotes the full attribute value, not just the failing name.
                            if (connection == null) throw new ApplicationException(string.Format(Strings.InvalidConnectionName, reader.Value));
                            agg.ConnectionIds.Add(connection.Id);
                        }

                        // parse other attributes
                        MoveToAttribute(reader, "Name");
                        agg.Name = reader.Value;
                        
                        MoveToAttribute(reader, "Type");
                        // Enum.Parse throws on an unknown type name, and Boolean.Parse throws on
                        // anything other than "true" or "false" in any letter case.
                        agg.Type = (AggregationType) System.Enum.Parse(typeof (AggregationType), reader.Value);
                        
                        MoveToAttribute(reader, "Enabled");
                        agg.IsEnabled = Boolean.Parse(reader.Value);

                        // collect aggregators
                        aggregators.Add(agg);
                    }
                }
            }

            // import aggregators
            foreach (var agg in aggregators)
            {
                // Matching is by name against non-automatic aggregators only. Taking the existing
                // Id makes the update replace that aggregator.
                var existingAgg = ApplicationController.Instance.NonAutomaticAggregators
                    .FirstOrDefault(a => a.Name == agg.Name);
                if (existingAgg == null)
                {
                    ApplicationController.Instance.AddAggregator(agg);
                    added++;
                }
                else
                {
                    agg.Id = existingAgg.Id;
                    ApplicationController.Instance.UpdateAggregator(agg);
                    updated++;
                }
            }

            // For example, a file with "X" and "Y" where only "X" exists reports 2 in total, 1
            // added and 1 updated.
            MessageBoxEx.Show(this, string.Format(Strings.AggregatorsImportedMessage, added + updated, added, updated),
                Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here. Child controls are left to
            // the base Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(LPAggregatorsView));
            this.dataGridView = new DataGridView();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.typeColumn = new DataGridViewTextBoxColumn();
            this.connectionsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.exportButton = new ExportButton();
            this.importButton = new ImportButton();
            this._headerPanel.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.importButton);
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Size = new Size(800, 35);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.nameColumn,
                this.typeColumn,
                this.connectionsDataGridViewTextBoxColumn});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(0, 35);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new Size(800, 565);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            // 
            // typeColumn
            // 
            this.typeColumn.DataPropertyName = "Type";
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";
            // 
            // connectionsDataGridViewTextBoxColumn
            // 
            this.connectionsDataGridViewTextBoxColumn.HeaderText = "Connections";
            this.connectionsDataGridViewTextBoxColumn.Name = "connectionsDataGridViewTextBoxColumn";
            // 
            // exportButton
            // 
            this.exportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.exportButton.ExportToHtmlVisible = false;
            this.exportButton.ExportToXmlVisible = true;
            this.exportButton.Image = ((Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = ContentAlignment.MiddleRight;
            this.exportButton.Location = new Point(720, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToXmlClicked += new EventHandler(this.exportButton_ExportToXmlClicked);
            // 
            // importButton
            // 
            this.importButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.importButton.Image = ((Image)(resources.GetObject("importButton.Image")));
            this.importButton.ImageAlign = ContentAlignment.MiddleRight;
            this.importButton.ImportFromXmlVisible = true;
            this.importButton.Location = new Point(639, 4);
            this.importButton.Name = "importButton";
            this.importButton.Size = new Size(75, 23);
            this.importButton.TabIndex = 1;
            this.importButton.Text = "Import from";
            this.importButton.TextAlign = ContentAlignment.MiddleLeft;
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.ImportFromXmlClicked += new EventHandler(this.importButton_ImportFromXmlClicked);
            // 
            // LPAggregatorsView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "LPAggregatorsView";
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
