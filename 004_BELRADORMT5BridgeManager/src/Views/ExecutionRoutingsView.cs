/*
 * Shows the execution routings held by ApplicationController in a grid and lets the user add,
 * copy, edit, reorder, enable or disable, delete, export and import them. The grid's BindingSource
 * is bound to the controller's routing list, and a cell-formatting handler shows each routing's
 * aggregator by name instead of by id. Edits are made on clones in a modal form, and only the
 * clones that differ from their originals are sent back to the controller. XML export writes the
 * connection as the aggregator name. Import turns those names back into ids and uses the routing
 * name to decide whether each entry is added or updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Models;
using BELRADOR.MT5Bridge.Manager.Controls;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class ExecutionRoutingsView : ObjectsViewBase
    {
        public ExecutionRoutingsView()
        {
            InitializeComponent();

            // The base class gets the grid before the data source is assigned. The BindingSource
            // takes the controller's collection object itself, so a grid row index is also an
            // index into that list.
            DataGridView = dataGridView;
            DataSource = ApplicationController.Instance.ExecutionRoutings;
        }

        /// <summary>
        /// The getter casts whatever the BindingSource holds, so it depends on the constructor
        /// having assigned an ExecutionRouting list.
        /// </summary>
        private IList<ExecutionRouting> DataSource
        {
            get { return (IList<ExecutionRouting>) BindingSource.DataSource; }
            set { BindingSource.DataSource = value; }
        }

        #region Event Handlers

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The row index is -1 for header cells and may be past the end if the list shrinks, so
            // both cases are skipped before indexing.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                var routing = DataSource[e.RowIndex];
        
                if (e.ColumnIndex == aggregatorIdColumn.Index)
                {
                    // A null id leaves the cell's raw value unchanged. An id with no matching
                    // aggregator becomes a null value, so the cell shows blank. For example,
                    // AggregatorId 5 belonging to an aggregator named "Main" shows "Main".
                    if (routing.AggregatorId != null)
                        e.Value = ApplicationController.Instance.AllAggregators.Where(a => a.Id == routing.AggregatorId.Value).Select(a => a.Name).FirstOrDefault();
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

        #endregion

        #region Overrides

        protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
        {
            // Add needs no selection. Edit and Copy need a first object that is an
            // ExecutionRouting, otherwise nothing happens.
            if ((objects == null || objects.Length < 1 || !(objects[0] is ExecutionRouting)) && mode != ShowEditFormMode.Add)
                return;
                
            using(var form = new ExecutionRoutingModelEditForm())
            {
                // The form works on clones so that cancelling leaves the bound objects untouched,
                // and so that Edit can later compare each clone against its original.
                var routings = mode == ShowEditFormMode.Add ? new List<ExecutionRouting>(new[] { new ExecutionRouting() }) : objects.Select(o => (ExecutionRouting)o.Clone() ).ToList();
                if (mode == ShowEditFormMode.Copy)
                {
                    // Only the first clone is reset to Id 0 and renamed, which matches the Add
                    // path below saving only Routings[0].
                    routings[0].Id = 0;
                    routings[0].Name += Strings.CopyString;
                }

                form.RoutingModel = new ExecutionRoutingModel(routings.ToArray());
                
                // A uniqueness check is installed only when a single routing is in the form. In
                // Edit mode the original object is skipped, so keeping its own name passes. In Add
                // and Copy modes any existing routing with that name fails.
                if (routings.Count == 1)
                    form.UniqueNameValidationFunc = (name) =>
                    {
                        foreach (var r in DataSource)
                            if ((mode != ShowEditFormMode.Edit || !ReferenceEquals(r, objects[0])) && r.Name == name)
                                return false;
                        return true;
                    };
                    
                // If saving throws, the error is shown and the dialog opens again with the user's
                // input. A successful save breaks out of the loop, and Cancel ends it.
                while (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (mode != ShowEditFormMode.Edit)
                        {
                            ApplicationController.Instance.AddExecutionRouting(form.RoutingModel.Routings[0]);
                        }
                        else
                        {
                            var changedForms = new List<ExecutionRouting>();
                            for (int i = 0; i < objects.Length; i++)
                            {
                                // Clones are compared with the originals by index, which assumes
                                // the model keeps the order of the objects passed in. If nothing
                                // changed, no update call is made.
                                if (!form.RoutingModel.Routings[i].Equals(objects[i]))
                                    changedForms.Add(form.RoutingModel.Routings[i]);
                            }

                            if (changedForms.Count > 0)
                                ApplicationController.Instance.UpdateExecutionRoutings(changedForms.ToArray());
                        }
                        break;
                    }
                    catch(Exception ex)
                    {
                        HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadExecutionRoutings();
        }

        protected override void MoveObjectsUp(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveExecutionRoutingsUp(objects.Select(o => (ExecutionRouting)o).ToArray());
        }

        protected override void MoveObjectsDown(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveExecutionRoutingsDown(objects.Select(o => (ExecutionRouting)o).ToArray());
        }

        protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
        {
            // Items that are not routings are dropped. Clones carry the new flag, so the bound
            // objects change only through the controller.
            List<ExecutionRouting> routings = objects.Where(r => r is ExecutionRouting).Select(r => (ExecutionRouting)r.Clone()).ToList();
            routings.ForEach(r => r.IsEnabled = enable);

            ApplicationController.Instance.UpdateExecutionRoutings(routings.ToArray());
        }

        protected override void DeleteObjects(List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteExecutionRoutings(objects.Select(o => (ExecutionRouting)o).ToArray());
        }

        protected override string GetXmlDefaultFileName()
        {
            return "ExecutionRoutings";
        }

        protected override void WriteXml(XmlWriter writer)
        {
            // Numbers are written in invariant culture and booleans as "True"/"False". ImportXml
            // parses both back with bool.Parse and invariant-culture parsing.
            writer.WriteStartElement("ExecutionRoutings");

            foreach (var routing in ApplicationController.Instance.ExecutionRoutings)
            {
                writer.WriteStartElement("ExecutionRouting");
                
                // A null AggregatorId never equals an aggregator Id, so routings without a
                // connection, or with an unknown one, get an empty Connection attribute.
                var aggregator = ApplicationController.Instance.AllAggregators.FirstOrDefault(a => a.Id == routing.AggregatorId);
                writer.WriteAttributeString("Connection", aggregator != null ? aggregator.Name : string.Empty);
                
                writer.WriteAttributeString("Name", routing.Name);
                writer.WriteAttributeString("LPExecution", routing.LPExecution.ToString());
                writer.WriteAttributeString("GroupFilter", routing.GroupFilter);
                writer.WriteAttributeString("AccountFilter", routing.AccountFilter);
                writer.WriteAttributeString("SymbolFilter", routing.SymbolFilter);
                writer.WriteAttributeString("ZipCodeFilter", routing.ZipCodeFilter);
                writer.WriteAttributeString("BufferValue", routing.BufferValue.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("ProcessingDelay", routing.ProcessingDelay.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Reverse", routing.Reverse.ToString());
                writer.WriteAttributeString("Multiplier", routing.Multiplier.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Enabled", routing.IsEnabled.ToString());

                writer.WriteEndElement();
            }
            
            writer.WriteEndElement();
        }

        protected override void ImportXml(string fileName)
        {
            // Nothing is saved until the whole file has been read. A parse failure or an unknown
            // connection therefore aborts the import with no routings added or updated.
            int imported = 0, updated = 0;
            
            List<ExecutionRouting> importedRoutings = new List<ExecutionRouting>();

            using (XmlReader reader = new XmlTextReader(fileName) { XmlResolver = null })
            {
                while (reader.Read())
                {
                    // Each routing is written by WriteXml as an empty element, so each routing in
                    // such a file produces one matching node.
                    if (reader.Name == "ExecutionRouting")
                    {
                        reader.MoveToElement();
                        
                        ExecutionRouting routing = new ExecutionRouting();

                        // If Connection is absent, the reader stays on the element, whose Value is
                        // empty, so the routing is imported with no connection.
                        reader.MoveToAttribute("Connection");
                        if (!string.IsNullOrWhiteSpace(reader.Value))
                        {
                            var aggregator = ApplicationController.Instance.AllAggregators.FirstOrDefault(a => a.Name == reader.Value);
                            // An unknown connection name throws and stops the whole import.
                            if (aggregator == null)
                                throw new ApplicationException(string.Format(Strings.InvalidConnectionName, reader.Value));

                            routing.AggregatorId = aggregator.Id;
                        }
                        else
                        {
                            routing.AggregatorId = null;
                        }

                        MoveToAttribute(reader, "Name");
                        routing.Name = reader.Value;
                        MoveToAttribute(reader, "LPExecution");
                        // bool.Parse, int.Parse and double.Parse throw on malformed text, which
                        // also abandons the import.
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
                        routing.BufferValue = int.Parse(reader.Value, CultureInfo.InvariantCulture);
                        MoveToAttribute(reader, "ProcessingDelay");
                        routing.ProcessingDelay = int.Parse(reader.Value, CultureInfo.InvariantCulture);
                        MoveToAttribute(reader, "Reverse");
                        routing.Reverse = bool.Parse(reader.Value);
                        MoveToAttribute(reader, "Multiplier");
                        routing.Multiplier = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        MoveToAttribute(reader, "Enabled");
                        routing.IsEnabled = bool.Parse(reader.Value);

                        importedRoutings.Add(routing);
                    }
                }
            }

            foreach (var routing in importedRoutings)
            {
                // Routings are matched by Name only. A match keeps its existing Id and Order, so
                // the imported values replace it in place without changing its position.
                var existingRouting = ApplicationController.Instance.ExecutionRoutings.FirstOrDefault(s => s.Name == routing.Name);
                if (existingRouting == null)
                {
                    ApplicationController.Instance.AddExecutionRouting(routing);
                    imported++;
                }
                else
                {
                    routing.Id = existingRouting.Id;
                    routing.Order = existingRouting.Order;
                    ApplicationController.Instance.UpdateExecutionRouting(routing);
                    updated++;
                }
            }

            // The first count is the total. For example, 3 new routings and 2 matches report 5, 3
            // and 2.
            MessageBoxEx.Show(this, string.Format(Strings.ExecutionRoutingsImported, imported + updated, imported, updated), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private DataGridView dataGridView;
        private ExportButton exportButton;
        private ImportButton importButton;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn aggregatorIdColumn;
        private DataGridViewTextBoxColumn groupFilterColumn;
        private DataGridViewTextBoxColumn accountFilterColumn;
        private DataGridViewTextBoxColumn symbolFilterColumn;
        private DataGridViewTextBoxColumn zipCodeFilterColumn;
        private DataGridViewTextBoxColumn bufferValueColumn;
        private DataGridViewTextBoxColumn processingDelayColumn;
        private DataGridViewTextBoxColumn multiplierColumn;
        private DataGridViewCheckBoxColumn reverseColumn;
        private DataGridViewCheckBoxColumn lpExecutionColumn;

        /// <summary>
        /// The components container may be null because InitializeComponent never creates it, hence
        /// the null check before disposing.
        /// </summary>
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ExecutionRoutingsView));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.dataGridView = new DataGridView();
            this.importButton = new ImportButton();
            this.exportButton = new ExportButton();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.aggregatorIdColumn = new DataGridViewTextBoxColumn();
            this.groupFilterColumn = new DataGridViewTextBoxColumn();
            this.accountFilterColumn = new DataGridViewTextBoxColumn();
            this.symbolFilterColumn = new DataGridViewTextBoxColumn();
            this.zipCodeFilterColumn = new DataGridViewTextBoxColumn();
            this.bufferValueColumn = new DataGridViewTextBoxColumn();
            this.processingDelayColumn = new DataGridViewTextBoxColumn();
            this.multiplierColumn = new DataGridViewTextBoxColumn();
            this.reverseColumn = new DataGridViewCheckBoxColumn();
            this.lpExecutionColumn = new DataGridViewCheckBoxColumn();
            this._headerPanel.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _headerPanel
            // 
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Controls.Add(this.importButton);
            this._headerPanel.Size = new System.Drawing.Size(816, 35);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);
            // 
            // dataGridView
            // 
            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.nameColumn,
                this.aggregatorIdColumn,
                this.groupFilterColumn,
                this.accountFilterColumn,
                this.symbolFilterColumn,
                this.zipCodeFilterColumn,
                this.bufferValueColumn,
                this.processingDelayColumn,
                this.multiplierColumn,
                this.reverseColumn,
                this.lpExecutionColumn});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new System.Drawing.Point(0, 35);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new System.Drawing.Size(816, 540);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // importButton
            // 
            this.importButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.importButton.Image = (System.Drawing.Image)(resources.GetObject("importButton.Image"));
            this.importButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.importButton.ImportFromXmlVisible = true;
            this.importButton.Location = new System.Drawing.Point(655, 4);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 23);
            this.importButton.TabIndex = 1;
            this.importButton.Text = "Import from";
            this.importButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.ImportFromXmlClicked += new EventHandler(this.importButton_ImportFromXmlClicked);
            // 
            // exportButton
            // 
            this.exportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.exportButton.ExportToHtmlVisible = false;
            this.exportButton.ExportToXmlVisible = true;
            this.exportButton.Image = (System.Drawing.Image)(resources.GetObject("exportButton.Image"));
            this.exportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.exportButton.Location = new System.Drawing.Point(736, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToXmlClicked += new EventHandler(this.exportButton_ExportToXmlClicked);
            // 
            // nameColumn
            // 
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Name";
            this.nameColumn.Name = "nameColumn";
            // 
            // aggregatorIdColumn
            // 
            this.aggregatorIdColumn.DataPropertyName = "AggregatorId";
            this.aggregatorIdColumn.HeaderText = "Connection";
            this.aggregatorIdColumn.Name = "aggregatorIdColumn";
            // 
            // groupFilterColumn
            // 
            this.groupFilterColumn.DataPropertyName = "GroupFilter";
            this.groupFilterColumn.HeaderText = "Groups";
            this.groupFilterColumn.Name = "groupFilterColumn";
            // 
            // accountFilterColumn
            // 
            this.accountFilterColumn.DataPropertyName = "AccountFilter";
            this.accountFilterColumn.HeaderText = "Accounts";
            this.accountFilterColumn.Name = "accountFilterColumn";
            // 
            // symbolFilterColumn
            // 
            this.symbolFilterColumn.DataPropertyName = "SymbolFilter";
            this.symbolFilterColumn.HeaderText = "Symbols";
            this.symbolFilterColumn.Name = "symbolFilterColumn";
            // 
            // zipCodeFilterColumn
            // 
            this.zipCodeFilterColumn.DataPropertyName = "ZipCodeFilter";
            this.zipCodeFilterColumn.HeaderText = "Zip codes";
            this.zipCodeFilterColumn.Name = "zipCodeFilterColumn";
            // 
            // bufferValueColumn
            // 
            this.bufferValueColumn.DataPropertyName = "BufferValue";
            this.bufferValueColumn.HeaderText = "Buffer value";
            this.bufferValueColumn.Name = "bufferValueColumn";
            // 
            // processingDelayColumn
            // 
            this.processingDelayColumn.DataPropertyName = "ProcessingDelay";
            this.processingDelayColumn.HeaderText = "Processing delay";
            this.processingDelayColumn.Name = "processingDelayColumn";
            this.processingDelayColumn.Width = 110;
            // 
            // multiplierColumn
            // 
            this.multiplierColumn.DataPropertyName = "Multiplier";
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.multiplierColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.multiplierColumn.HeaderText = "Multiplier";
            this.multiplierColumn.Name = "multiplierColumn";
            // 
            // reverseColumn
            // 
            this.reverseColumn.DataPropertyName = "Reverse";
            this.reverseColumn.HeaderText = "Reverse";
            this.reverseColumn.Name = "reverseColumn";
            // 
            // lpExecutionColumn
            // 
            this.lpExecutionColumn.DataPropertyName = "LPExecution";
            this.lpExecutionColumn.HeaderText = "LP execution";
            this.lpExecutionColumn.Name = "lpExecutionColumn";
            // 
            // ExecutionRoutingsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "ExecutionRoutingsView";
            this.Size = new System.Drawing.Size(816, 575);
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
