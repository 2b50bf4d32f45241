/*
 * Shows the controller's symbol list in a grid and routes changes through ApplicationController:
 * adds, edits, deletes, enable toggles and XML import all call the controller rather than editing
 * the bound list. The class overrides ManagerViewBase hooks for loading, deleting, toggling,
 * editing and XML export/import. Export writes one Symbol element per symbol with its connection
 * given by name. Import maps those names back to aggregation ids and chooses add or update by
 * symbol name. Grid events show the aggregation name instead of its id and grey out disabled rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.Manager.Models;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;

namespace BELRADOR.FreedomBridge.Manager.Views {
    public partial class SymbolsView : ManagerViewBase {
        /// <summary>
        /// Hands the grid and binding source to the base view and binds the grid to the
        /// controller's Symbols list; moving items is switched off for this view.
        /// </summary>
        public SymbolsView() {
            InitializeComponent();
            IsMoveItemsSupport = false;

            DataGridView = dataGridView;
            BindingSource = bindingSource;
            DataSource = ApplicationController.Instance.Symbols;
        }

        /// <summary>
        /// The getter casts the binding source's data, so it assumes the constructor has already
        /// replaced the designer's typeof(Symbol) source with a list.
        /// </summary>
        private IList<Symbol> DataSource {
            get { return (IList<Symbol>)bindingSource.DataSource; }
            set {
                bindingSource.DataSource = value;
                // False tells bound controls to reread the items only, since the Symbol property
                // schema is unchanged.
                bindingSource.ResetBindings(false);
            }
        }

        /// <summary>
        /// Null when nothing is current or the current item is not a Symbol.
        /// </summary>
        private Symbol Current {
            get { return bindingSource.Current as Symbol; }
        }

        public override bool IsEditEnabled {
            get { return DataGridView != null && DataGridView.SelectedRows.Count > 0; }
        }

        /// <summary>
        /// Reloads the controller's symbols first, so the base view's own loading runs on fresh
        /// data.
        /// </summary>
        public override void LoadData() {
            ApplicationController.Instance.LoadSymbols();
            base.LoadData();
        }

        /// <summary>
        /// Non-Symbol items are dropped; a controller failure is shown to the user and not
        /// rethrown.
        /// </summary>
        protected override void OnDeleteSelected(List<object> itemsToDelete) {
            try {
                ApplicationController.Instance.DeleteSymbols(itemsToDelete.Where(s => s is Symbol).Select(s => (Symbol)s).ToArray());
            } catch (Exception e) {
                HandleException(e, Strings.ErrorTitle);
            }
        }

        protected override void OnToggleEnabledSelected(List<object> items) {
            try {
                // Works on Clone() results, not the bound objects, and sends only those to the
                // controller.
                var objectsToUpdate = items.Where(s => s is Symbol).Select(s => (Symbol)((Symbol)s).Clone()).ToList();
                // If any selected symbol is disabled, all are enabled; only an all-enabled
                // selection is disabled. For example, {on, off, on} gives enable = true and sends
                // just the one disabled symbol, while {on, on} sends both as disabled.
                var enable = objectsToUpdate.Any(s => !s.IsEnabled);
                objectsToUpdate = objectsToUpdate.Where(s => s.IsEnabled != enable).ToList();
                objectsToUpdate.ForEach(s => s.IsEnabled = enable);

                ApplicationController.Instance.UpdateSymbols(objectsToUpdate.ToArray());
            } catch (Exception e) {
                HandleException(e, Strings.ErrorTitle);
            }
        }

        public override void ShowEditForm(ShowEditFormMode mode) {
            var selectedSymbols = GetSelectedObjects<Symbol>();
            // New needs no selection; Edit and Copy return early without one.
            if ((selectedSymbols == null || selectedSymbols.Count < 1) && mode != ShowEditFormMode.New)
                return;

            using (var form = new SymbolModelEditForm()) {
                var symbols = (mode == ShowEditFormMode.New)
                                  ? new List<Symbol> { new Symbol() }
                                  : selectedSymbols.Select(o => (Symbol)o.Clone()).ToList();

                // Copy uses only the first selected symbol; Id 0 and a suffixed name make it a new
                // record.
                if (mode == ShowEditFormMode.Copy) {
                    symbols[0].Id = 0;
                    symbols[0].Name += Strings.CopyString;
                }

                form.SymbolModel = new SymbolModel(symbols.ToArray());
                // A name passes if no listed symbol has it. In Edit mode the Current object is
                // skipped, so keeping its own name passes.
                form.UniqueNameValidationFunc = name => !DataSource.Any(s => (mode != ShowEditFormMode.Edit || !ReferenceEquals(s, Current)) && s.Name == name);

                // After a failed save the dialog reopens with the user's input so it can be
                // corrected. Break leaves the loop on success, and any other dialog result ends
                // it.
                while (form.ShowDialog() == DialogResult.OK) {
                    try {
                        // New and Copy both add the single symbol in the model.
                        if (mode != ShowEditFormMode.Edit) {
                            ApplicationController.Instance.AddSymbol(form.SymbolModel.Symbols[0]);
                        } else {
                            var objectsToUpdate = new List<Symbol>();
                            // Pairs each edited clone with the selected symbol at the same index,
                            // so only changed symbols are sent. This needs the model to keep the
                            // selection's order and count.
                            for (int i = 0; i < selectedSymbols.Count; i++) {
                                if (!form.SymbolModel.Symbols[i].Equals(selectedSymbols[i]))
                                    objectsToUpdate.Add(form.SymbolModel.Symbols[i]);
                            }
                            if (objectsToUpdate.Count > 0)
                                ApplicationController.Instance.UpdateSymbols(objectsToUpdate.ToArray());
                        }
                        break;
                    } catch (Exception e) {
                        HandleException(e, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override string GetXmlDefaultFileName() {
            return "Symbols";
        }

        /// <summary>
        /// The connection is written by aggregation name, or as empty when no aggregation matches
        /// the id (a null id included). Numbers use the invariant culture, so 0.5 is written "0.5"
        /// under any locale and ImportXml can read it back.
        /// </summary>
        protected override void WriteXml(XmlWriter writer) {
            writer.WriteStartElement("Symbols");
            foreach (var sym in ApplicationController.Instance.Symbols) {
                writer.WriteStartElement("Symbol");
                var agg = ApplicationController.Instance.AllAggregations.FirstOrDefault(a => a.Id == sym.AggregationId);
                writer.WriteAttributeString("Connection", agg != null ? agg.Name : string.Empty);
                writer.WriteAttributeString("Name", sym.Name);
                writer.WriteAttributeString("LPSymbolName", sym.LPSymbolName);
                writer.WriteAttributeString("Currency", sym.Currency);
                writer.WriteAttributeString("UseMarkup", sym.UseMarkup.ToString());
                writer.WriteAttributeString("BidMarkup", sym.BidMarkup.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("AskMarkup", sym.AskMarkup.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MinSpread", sym.MinSpread.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MaxSpread", sym.MaxSpread.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Enabled", sym.IsEnabled.ToString());
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Parses the whole file before changing anything, so an unknown connection or a bad number
        /// throws before any symbol is added or updated. Exceptions are not caught here.
        /// </summary>
        protected override void ImportXml(String fileName) {
            var addCount = 0;
            var updateCount = 0;
            var symbols = new List<Symbol>();
            // Null XmlResolver stops the reader from fetching external resources referenced by the
            // file.
            using (XmlReader reader = new XmlTextReader(fileName) { XmlResolver = null }) {
                while (reader.Read()) {
                    if (reader.Name == "Symbol") {
                        reader.MoveToElement();
                        var symbol = new Symbol();
                        // If the attribute is missing, the reader stays on the element, whose
                        // Value is empty, so the symbol gets no connection.
                        reader.MoveToAttribute("Connection");
                        if (!string.IsNullOrWhiteSpace(reader.Value)) {
                            var connection = ApplicationController.Instance.AllAggregations.FirstOrDefault(a => a.Name == reader.Value);
                            // An unknown connection name aborts the entire import.
                            if (connection == null)
                                throw new ApplicationException(string.Format(Strings.InvalidConnectionName, reader.Value));
                            symbol.AggregationId = connection.Id;
                        } else {
                            symbol.AggregationId = null;
                        }
                        MoveToAttribute(reader, "Name");
                        symbol.Name = reader.Value;
                        MoveToAttribute(reader, "LPSymbolName");
                        symbol.LPSymbolName = reader.Value;
                        MoveToAttribute(reader, "Currency");
                        symbol.Currency = reader.Value;
                        MoveToAttribute(reader, "UseMarkup");
                        symbol.UseMarkup = bool.Parse(reader.Value);
                        MoveToAttribute(reader, "BidMarkup");
                        symbol.BidMarkup = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        MoveToAttribute(reader, "AskMarkup");
                        symbol.AskMarkup = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        MoveToAttribute(reader, "MinSpread");
                        symbol.MinSpread = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        MoveToAttribute(reader, "MaxSpread");
                        symbol.MaxSpread = double.Parse(reader.Value, CultureInfo.InvariantCulture);
                        MoveToAttribute(reader, "Enabled");
                        symbol.IsEnabled = bool.Parse(reader.Value);
                        symbols.Add(symbol);
                    }
                }
            }

            // Matching is by Name. Importing existing "A" and new "B" updates A under its stored
            // Id, adds B and reports 2 total, 1 added and 1 updated.
            foreach (var symbol in symbols) {
                var existingSymbol = ApplicationController.Instance.Symbols.FirstOrDefault(s => s.Name == symbol.Name);
                if (existingSymbol == null) {
                    ApplicationController.Instance.AddSymbol(symbol);
                    ++addCount;
                } else {
                    symbol.Id = existingSymbol.Id;
                    ApplicationController.Instance.UpdateSymbol(symbol);
                    ++updateCount;
                }
            }

            MessageBoxEx.Show(this, String.Format(Strings.SymbolsImportedMessage, (addCount + updateCount), addCount, updateCount), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The row bounds check skips header cells, whose RowIndex is -1.
        /// </summary>
        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Only the Connection column is changed; an id with no matching aggregation keeps its
            // raw value.
            if (e.RowIndex >= 0 && e.RowIndex < DataSource.Count && e.ColumnIndex == aggregationDataGridViewTextBoxColumn.Index) {
                var symbol = DataSource[e.RowIndex];
                var agg = ApplicationController.Instance.AllAggregations.FirstOrDefault(a => a.Id == symbol.AggregationId);
                if (agg != null)
                    e.Value = agg.Name;
            }
        }

        private void exportButton_ExportToXmlClicked(object sender, EventArgs e) {
            ExportToXml();
        }

        private void importButton_ImportFromXmlClicked(object sender, EventArgs e) {
            ImportFromXml();
        }
    }
}
