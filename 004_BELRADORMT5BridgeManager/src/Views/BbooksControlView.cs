/*
 * A Windows Forms grid that lists the rules in ApplicationController.Instance.BbooksControlRules
 * and routes every change through that controller rather than editing the list directly. Create,
 * edit and copy go through a modal BbooksControlEditForm working on a copy of the rule. Move,
 * enable, disable and delete pass the selected rules straight to the controller. XML export writes
 * one attribute-only element per rule. Import parses the whole file first and then merges it into
 * the list by rule name. Cell formatting swaps stored enum values and the aggregator id for
 * readable text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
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
    public class BbooksControlView : ObjectsViewBase
    {
        private IContainer components = null;
        private ExportButton exportButton;
        private ImportButton importButton;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn nameColum;
        private DataGridViewTextBoxColumn groupsColumn;
        private DataGridViewTextBoxColumn accountsColumn;
        private DataGridViewTextBoxColumn symbolsColumn;
        private DataGridViewTextBoxColumn zipCodesColumn;
        private DataGridViewTextBoxColumn typeColumn;
        private DataGridViewTextBoxColumn valueColumn;
        private DataGridViewTextBoxColumn actionColumn;
        private DataGridViewTextBoxColumn connectionColumn;

        public BbooksControlView()
        {
            InitializeComponent();

            DataGridView = dataGridView;

            DataSource = ApplicationController.Instance.BbooksControlRules;
        }

        /// <summary>
        /// Wraps the base BindingSource's list; the getter casts, so it returns null while nothing
        /// is bound and requires an IList of rules otherwise.
        /// </summary>
        private IList<BbooksControlRule> DataSource
        {
            get { return (IList<BbooksControlRule>)BindingSource.DataSource; }
            set { BindingSource.DataSource = value; }
        }

        protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
        {
            // Create ignores objects entirely, while Edit and Copy need a first element that is a
            // rule; any further selected objects are never used.
            if ((objects == null || objects.Length < 1 || !(objects[0] is BbooksControlRule)) && mode != ShowEditFormMode.Create) 
                return;

            var current = mode == ShowEditFormMode.Create ? null : (BbooksControlRule)objects[0];

            using (var editForm = new BbooksControlEditForm())
            {
                // The form always works on a new instance built by the copy constructor, so the
                // bound rule is unchanged until the controller call succeeds.
                editForm.Rule = mode == ShowEditFormMode.Create ? new BbooksControlRule() : new BbooksControlRule(current);

                if (mode == ShowEditFormMode.Copy)
                {
                    // Id 0 plus a name suffix makes the copy a distinct new rule; assigning Rule
                    // back to itself runs the form's setter again with the altered values.
                    editForm.Rule.Id = 0;
                    editForm.Rule.Name += Strings.CopyString;
                    editForm.Rule = editForm.Rule;
                }

                // Because && binds tighter than ||, the only rule exempt from the name check is
                // the original in Edit mode. For example, editing "A" and keeping "A" passes, but
                // copying "A" and naming it "A" fails.
                editForm.UniqueNameValidationFunc = name => DataSource.All(x => mode == ShowEditFormMode.Edit && ReferenceEquals(x, current) || x.Name != name);

                // A failed save reports the error and reopens the dialog with the user's input;
                // the loop exits on a successful save, an unchanged rule or Cancel.
                while (editForm.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if (!editForm.Rule.Equals(current))
                        {
                            // Create and Copy both add, since only Edit refers to an existing
                            // rule.
                            if (mode != ShowEditFormMode.Edit)
                                ApplicationController.Instance.AddBbooksControlRule(editForm.Rule);
                            else
                                ApplicationController.Instance.UpdateBbooksControlRule(editForm.Rule);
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

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadBbooksControlRules();
        }

        protected override void MoveObjectsUp(List<ObjectBase> objects)
        {
            // Every item is cast without a type check, so callers must pass only rules; delete
            // below does the same.
            ApplicationController.Instance.MoveBbooksControlRulesUp(objects.Select(o => (BbooksControlRule)o).ToArray());
        }

        protected override void MoveObjectsDown(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveBbooksControlRulesDown(objects.Select(o => (BbooksControlRule)o).ToArray());
        }

        protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
        {
            // Items that are not rules are skipped here, and clones are changed so the bound
            // objects get their new state only through the controller.
            var rules = objects.Where(r => r is BbooksControlRule).Select(r => (BbooksControlRule)r.Clone()).ToList();
            rules.ForEach(r => r.IsEnabled = enable);
            ApplicationController.Instance.UpdateBbooksControlRules(rules.ToArray());
        }

        protected override void DeleteObjects(List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteBbooksControlRules(objects.Select(o => (BbooksControlRule)o).ToArray());
        }

        protected override string GetXmlDefaultFileName()
        {
            return "BbooksControlRules";
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("BbooksControlRules");

            foreach (var rule in ApplicationController.Instance.BbooksControlRules)
            {
                writer.WriteStartElement("BbooksControlRule");

                // The connection is stored by name rather than id; an unmatched AggregatorId
                // becomes an empty attribute, which import reads back as no connection.
                var connection = ApplicationController.Instance.AllAggregators.FirstOrDefault(a => a.Id == rule.AggregatorId);

                writer.WriteAttributeString("Connection", connection != null ? connection.Name : string.Empty);
                writer.WriteAttributeString("Name", rule.Name);
                writer.WriteAttributeString("GroupFilter", rule.GroupFilter);
                writer.WriteAttributeString("SymbolFilter", rule.SymbolFilter);
                writer.WriteAttributeString("AccountFilter", rule.AccountFilter);
                writer.WriteAttributeString("ZipCodeFilter", rule.ZipCodeFilter);
                writer.WriteAttributeString("Type", rule.Type.ToString());
                // Invariant culture matches the double.Parse in ImportXml, so files read the same
                // under any locale.
                writer.WriteAttributeString("Value", rule.Value.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Action", rule.Action.ToString());
                writer.WriteAttributeString("Enabled", rule.IsEnabled.ToString());

                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        protected override void ImportXml(string fileName)
        {
            int added = 0;
            int replaced = 0;
            var rules = new List<BbooksControlRule>();

            // With DTDs prohibited, a file containing one raises XmlException, and with no
            // resolver no external resource is fetched.
            using (var reader = new XmlTextReader(fileName))
            {
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.XmlResolver = null;

                while (reader.Read())
                {
                    // Nodes are matched by name alone, so each empty rule element of the shape
                    // WriteXml produces yields exactly one parsed rule.
                    if (reader.Name != "BbooksControlRule")
                        continue;

                    reader.MoveToElement();

                    var rule = new BbooksControlRule();

                    // The result of this call is not checked, unlike the helper used for the other
                    // attributes. A blank name means no connection, while an unknown name throws
                    // before the merge loop, so nothing from the file is saved.
                    reader.MoveToAttribute("Connection");
                    if (!string.IsNullOrWhiteSpace(reader.Value))
                    {
                        var connection = ApplicationController.Instance.AllAggregators.FirstOrDefault(a => a.Name == reader.Value);
                        if (connection == null)
                            throw new ApplicationException(string.Format(Strings.InvalidConnectionName, reader.Value));

                        rule.AggregatorId = connection.Id;
                    }
                    else
                    {
                        rule.AggregatorId = null;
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
                    // Enum.Parse accepts the member names WriteXml writes; an unknown name throws
                    // and aborts the import before any rule is stored.
                    rule.Type = (BbooksControlRuleType)Enum.Parse(typeof(BbooksControlRuleType), reader.Value);

                    MoveToAttribute(reader, "Value");
                    rule.Value = double.Parse(reader.Value, CultureInfo.InvariantCulture);

                    MoveToAttribute(reader, "Action");
                    rule.Action = (BbooksControlActionType)Enum.Parse(typeof(BbooksControlActionType), reader.Value);

                    MoveToAttribute(reader, "Enabled");
                    // bool.Parse accepts the "True" and "False" that bool.ToString writes.
                    rule.IsEnabled = bool.Parse(reader.Value);

                    rules.Add(rule);
                }
            }

            // The merge is keyed on Name: the first existing rule with that name is replaced in
            // place, keeping its Id and Order. For example, a file with A and B imported over a
            // list holding B adds A and updates B, and the message then reports 2 total, 1 added
            // and 1 replaced.
            foreach (var rule in rules)
            {
                var existing = ApplicationController.Instance.BbooksControlRules.FirstOrDefault(s => s.Name == rule.Name);

                if (existing == null)
                {
                    ApplicationController.Instance.AddBbooksControlRule(rule);
                    added++;
                }
                else
                {
                    rule.Id = existing.Id;
                    rule.Order = existing.Order;

                    ApplicationController.Instance.UpdateBbooksControlRule(rule);
                    replaced++;
                }
            }

            MessageBoxEx.Show(this, string.Format(Strings.BbooksControlRulesImportedMessage, added + replaced, added, replaced), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The bounds check skips header rows (index -1) and any row past the bound list.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == typeColumn.Index)
                {
                    // The bound value is cast directly, so this column must stay bound to a
                    // BbooksControlRuleType property.
                    e.Value = ((BbooksControlRuleType)e.Value).DisplayName();
                }
                else if (e.ColumnIndex == actionColumn.Index)
                {
                    e.Value = ((BbooksControlActionType)e.Value).DisplayName();
                }
                else if (e.ColumnIndex == connectionColumn.Index)
                {
                    // The connection column is bound to AggregatorId; this replaces the id with
                    // the aggregator's name, or null when no aggregator matches.
                    var rule = DataSource[e.RowIndex];
                    e.Value = ApplicationController.Instance.AllAggregators.Where(a => a.Id == rule.AggregatorId).Select(a => a.Name).FirstOrDefault();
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        /// <summary>
        /// The value column's "N0" format shows Value rounded with group separators and no
        /// decimals, so 1234.6 appears as "1,235" under an en-US culture. Column order follows the
        /// AddRange call, and each column binds through DataPropertyName to a BbooksControlRule
        /// property.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BbooksControlView));
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            this.importButton = new BELRADOR.MT5Bridge.Manager.Controls.ImportButton();
            this.exportButton = new BELRADOR.MT5Bridge.Manager.Controls.ExportButton();
            this.dataGridView = new DataGridView();
            this.nameColum = new DataGridViewTextBoxColumn();
            this.groupsColumn = new DataGridViewTextBoxColumn();
            this.accountsColumn = new DataGridViewTextBoxColumn();
            this.symbolsColumn = new DataGridViewTextBoxColumn();
            this.zipCodesColumn = new DataGridViewTextBoxColumn();
            this.typeColumn = new DataGridViewTextBoxColumn();
            this.valueColumn = new DataGridViewTextBoxColumn();
            this.actionColumn = new DataGridViewTextBoxColumn();
            this.connectionColumn = new DataGridViewTextBoxColumn();
            this._headerPanel.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            this._headerPanel.Controls.Add(this.exportButton);
            this._headerPanel.Controls.Add(this.importButton);
            this._headerPanel.Controls.SetChildIndex(this._lbHeader, 0);
            this._headerPanel.Controls.SetChildIndex(this.importButton, 0);
            this._headerPanel.Controls.SetChildIndex(this.exportButton, 0);

            this.importButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.importButton.Image = ((Image)(resources.GetObject("importButton.Image")));
            this.importButton.ImageAlign = ContentAlignment.MiddleRight;
            this.importButton.ImportFromXmlVisible = true;
            this.importButton.Location = new Point(298, 4);
            this.importButton.Name = "importButton";
            this.importButton.Size = new Size(75, 23);
            this.importButton.TabIndex = 1;
            this.importButton.Text = "Import from";
            this.importButton.TextAlign = ContentAlignment.MiddleLeft;
            this.importButton.UseVisualStyleBackColor = true;
            this.importButton.ImportFromXmlClicked += new EventHandler(this.importButton_ImportFromXmlClicked);

            this.exportButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.exportButton.ExportToHtmlVisible = false;
            this.exportButton.ExportToXmlVisible = true;
            this.exportButton.Image = ((Image)(resources.GetObject("exportButton.Image")));
            this.exportButton.ImageAlign = ContentAlignment.MiddleRight;
            this.exportButton.Location = new Point(379, 4);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new Size(75, 23);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export to";
            this.exportButton.TextAlign = ContentAlignment.MiddleLeft;
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.ExportToXmlClicked += new EventHandler(this.exportButton_ExportToXmlClicked);

            this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.nameColum,
            this.groupsColumn,
            this.accountsColumn,
            this.symbolsColumn,
            this.zipCodesColumn,
            this.typeColumn,
            this.valueColumn,
            this.actionColumn,
            this.connectionColumn});
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Location = new Point(0, 34);
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.Size = new Size(459, 243);
            this.dataGridView.TabIndex = 3;
            this.dataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);

            this.nameColum.DataPropertyName = "Name";
            this.nameColum.HeaderText = "Name";
            this.nameColum.Name = "nameColum";

            this.groupsColumn.DataPropertyName = "GroupFilter";
            this.groupsColumn.HeaderText = "Groups";
            this.groupsColumn.Name = "groupsColumn";

            this.accountsColumn.DataPropertyName = "AccountFilter";
            this.accountsColumn.HeaderText = "Accounts";
            this.accountsColumn.Name = "accountsColumn";

            this.symbolsColumn.DataPropertyName = "SymbolFilter";
            this.symbolsColumn.HeaderText = "Symbols";
            this.symbolsColumn.Name = "symbolsColumn";

            this.zipCodesColumn.DataPropertyName = "ZipCodeFilter";
            this.zipCodesColumn.HeaderText = "Zip codes";
            this.zipCodesColumn.Name = "zipCodesColumn";

            this.typeColumn.DataPropertyName = "Type";
            this.typeColumn.HeaderText = "Type";
            this.typeColumn.Name = "typeColumn";

            cellStyle.Format = "N0";
            cellStyle.NullValue = null;
            this.valueColumn.DataPropertyName = "Value";
            this.valueColumn.DefaultCellStyle = cellStyle;
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";

            this.actionColumn.DataPropertyName = "Action";
            this.actionColumn.HeaderText = "Action";
            this.actionColumn.Name = "actionColumn";

            this.connectionColumn.DataPropertyName = "AggregatorId";
            this.connectionColumn.HeaderText = "Connection";
            this.connectionColumn.Name = "connectionColumn";

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "BbooksControlView";
            this.Controls.SetChildIndex(this._headerPanel, 0);
            this.Controls.SetChildIndex(this.dataGridView, 0);
            this._headerPanel.ResumeLayout(false);
            this._headerPanel.PerformLayout();
            ((ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
