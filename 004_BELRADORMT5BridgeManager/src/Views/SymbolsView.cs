/*
 * Shows the controller's symbol list in a grid and implements the ObjectsViewBase overrides for
 * editing, reordering, deleting, enabling and XML export and import of symbols. The grid is bound
 * through BindingSource to ApplicationController.Instance.Symbols, and the connection column
 * displays aggregator names in place of stored ids. Edits go through a modal SymbolModelEditForm
 * and are committed with controller calls. The toolbar gains an import-from-MT5 button that is
 * enabled only while MT5 is connected. Export writes one attribute-only element per symbol, and
 * import parses the whole file before adding or updating symbols by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.MT5Bridge.Manager.Models;
using BELRADOR.MT5Bridge.Manager.Properties;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    public partial class SymbolsView : ObjectsViewBase
    {
        /// <summary>
        /// Both items are created in the constructor and appended after the base items by
        /// ToolBarItems.
        /// </summary>
        private ToolStripSeparator _toolBarSeparator;
        private ToolStripButton _btnImportSymbols;

        public SymbolsView()
        {
            InitializeComponent();

            // These are assigned after InitializeComponent, so UpdateControls checks the button
            // for null in case it runs before this assignment.
            _btnImportSymbols = new ToolStripButton();
            _toolBarSeparator = new ToolStripSeparator();

            // Setup _btnImportSymbols
            _btnImportSymbols.DisplayStyle = ToolStripItemDisplayStyle.Text;
            _btnImportSymbols.Name = "btnImportSymbols";
            _btnImportSymbols.Size = new System.Drawing.Size(151, 22);
            _btnImportSymbols.Text = "Import Symbols from MT5";
            _btnImportSymbols.Image = Resources.mail_import;
            // This second DisplayStyle assignment replaces the first, so the button shows only its
            // image.
            _btnImportSymbols.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _btnImportSymbols.Click += btnImportSymbols_Click;

            // Setup _toolBarSeparator
            _toolBarSeparator.Name = "_toolBarSeparator";
            _toolBarSeparator.Size = new System.Drawing.Size(6, 25);

            DataGridView = dataGridView;
            // The grid then reflects the controller's symbol list, and the DataSource getter reads
            // that same list back for row lookups.
            DataSource = ApplicationController.Instance.Symbols;

            // Re-evaluates the import button whenever the MT5 connection changes, and once now for
            // the initial state.
            ApplicationController.Instance.MT5ConnectionStateChanged += (s, e) => UpdateControls();
            UpdateControls();
        }

        private IList<Symbol> DataSource 
        { 
            // The cast throws if BindingSource.DataSource has been set to something other than an
            // IList<Symbol>.
            get { return (IList<Symbol>)BindingSource.DataSource; }
            set { BindingSource.DataSource = value; } 
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The bounds check skips header cells (row -1) and any row past the list, such as the
            // grid's new-row placeholder.
            if (e.RowIndex >= 0 && e.RowIndex < DataSource.Count && e.ColumnIndex == connectionColumn.Index)
            {
                Symbol symbol = DataSource[e.RowIndex];
                // If a symbol with AggregatorId 3 matches an aggregator named "LP1", the cell
                // shows "LP1"; with no match the raw id is left as the display value.
                Aggregator aggregator = ApplicationController.Instance.AllAggregators.FirstOrDefault(a => a.Id == symbol.AggregatorId);
                if(aggregator != null)
                {
                    e.Value = aggregator.Name;
                }
            }
        }

        private void btnImportSymbols_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed as soon as it closes.
            using (ImportSymbolsForm form = new ImportSymbolsForm())
            {
                form.ShowDialog();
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

        protected override void UpdateControls()
        {
            base.UpdateControls();

            if (_btnImportSymbols != null)
            {
                // User has to be connected to import symbols
                _btnImportSymbols.Enabled = ApplicationController.Instance.IsMT5Connected;
            }
        }

        public override ToolStripItem[] ToolBarItems
        {
            get
            {
                // Builds a new array on each read, so the separator and button always follow the
                // base items.
                List<ToolStripItem> items = base.ToolBarItems.ToList();
                items.Add(_toolBarSeparator);
                items.Add(_btnImportSymbols);
                return items.ToArray();
            }
        }

        protected override void ShowEditForm(ObjectBase[] objects, ShowEditFormMode mode)
        {
            // Edit and Copy need at least one object whose first element is a Symbol; otherwise
            // nothing is shown. New ignores objects.
            if (mode != ShowEditFormMode.New && (objects == null || objects.Length < 1 || (objects[0] as Symbol) == null))
            {
                return;
            }

            using(SymbolModelEditForm form = new SymbolModelEditForm())
            {
                List<Symbol> symbols;
		        if(mode == ShowEditFormMode.New)
                {
                    symbols = new List<Symbol> { new Symbol() };
                }
                else
                {
                    // The form works on Clone results. In Edit mode each result is later compared
                    // with its source by Equals to decide what changed.
                    symbols = objects.Select(o => (Symbol)o.Clone()).ToList();
                    if (mode == ShowEditFormMode.Copy)
                    {
                        // Mark symbol as not existed and give a new name
                        symbols[0].Id = 0;
                        // For example, copying "EURUSD" yields "EURUSD" followed by
                        // Strings.CopyString, with Id 0 so it is added rather than updated.
                        symbols[0].Name = string.Concat(symbols[0].Name, Strings.CopyString);
                    }
                }
                form.SymbolModel = new SymbolModel(symbols.ToArray());

                // Validate uniqueness of the name when a single symbol is shown
                if (symbols.Count == 1)
                {
                    // In Edit mode the symbol being edited is skipped by reference, so keeping its
                    // own name passes. In New and Copy modes every existing symbol counts, so a
                    // copied name that is already taken fails.
                    form.UniqueNameValidationFunc = name =>
                    {
                        foreach (Symbol symbol in DataSource)
                        {
                            if (mode != ShowEditFormMode.Edit || !ReferenceEquals(symbol, objects[0]))
                            {
                                if (symbol.Name == name) { return false; }
                            }
                        }
                        return true;
                    };
                }
                
                // A failed save shows the error and reopens the dialog with the user's input; only
                // a successful save breaks out, and Cancel ends the loop.
                while(form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        if(mode != ShowEditFormMode.Edit)
                        {
                            // New and Copy both add only the first symbol in the model.
                            ApplicationController.Instance.AddSymbol(form.SymbolModel.Symbols[0]);
                        }
                        else
                        {
                            List<Symbol> modified = new List<Symbol>();
                            for (int i = 0; i < objects.Length; i++)
                            {
                                // Symbols[i] is paired with objects[i], which relies on the model
                                // keeping the clones in their original order.
                                if (!form.SymbolModel.Symbols[i].Equals(objects[i]))
                                {
                                    modified.Add(form.SymbolModel.Symbols[i]);
                                }
                            }

                            // Skips the controller call entirely when nothing was changed.
                            if (modified.Count > 0)
                            {
                                ApplicationController.Instance.UpdateSymbols(modified.ToArray());
                            }
                        }
                        break;
                    }
                    catch(Exception ex)
                    {
                        base.HandleException(ex, Strings.ErrorTitle);
                    }
                }
            }
        }

        protected override void MoveObjectsUp(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveSymbolsUp(objects.Select(o => (Symbol)o).ToArray());
        }

        protected override void MoveObjectsDown(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveSymbolsDown(objects.Select(o => (Symbol)o).ToArray());
        }

        protected override void DeleteObjects(List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteSymbols(objects.Select(o => (Symbol)o).ToArray());
        }

        protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
        {
            // Objects that are not Symbols are dropped. The rest are cloned, given the new flag
            // and all sent in one update, including ones that already had that state.
            List<Symbol> modify = objects.Where(o => o is Symbol).Select(o => (Symbol)o.Clone()).ToList();
            modify.ForEach(o => o.IsEnabled = enable);
            ApplicationController.Instance.UpdateSymbols(modify.ToArray());
        }

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadSymbols();
        }

        protected override string GetXmlDefaultFileName()
        {
            return "Symbols";
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Symbols");

            foreach (var sym in ApplicationController.Instance.Symbols)
            {
                writer.WriteStartElement("Symbol");
                Aggregator aggregator = ApplicationController.Instance.AllAggregators.FirstOrDefault(a => a.Id == sym.AggregatorId);
                // The connection is written by aggregator name, or as an empty string when none
                // matches. ImportXml maps that name back to an id.
                writer.WriteAttributeString("Connection", aggregator != null ? aggregator.Name : string.Empty);
                writer.WriteAttributeString("Name", sym.Name);
                writer.WriteAttributeString("Currency", sym.Currency);
                // bool.ToString gives "True" or "False", which bool.Parse in ImportXml accepts.
                writer.WriteAttributeString("UseMarkup", sym.UseMarkup.ToString());
                // Invariant culture keeps "0.5" from being written as "0,5" under other locales,
                // matching the invariant parsing on import.
                writer.WriteAttributeString("BidMarkup", sym.BidMarkup.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("AskMarkup", sym.AskMarkup.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MinSpread", sym.MinSpread.ToString(CultureInfo.InvariantCulture));
                writer.WriteAttributeString("MaxSpread", sym.MaxSpread.ToString(CultureInfo.InvariantCulture));               
                writer.WriteAttributeString("Enabled", sym.IsEnabled.ToString());
                writer.WriteAttributeString("PriceBook", sym.PriceBook.ToString());					
                
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        protected override void ImportXml(string fileName)
        {
            // Import runs in two phases. Every Symbol element is parsed first, so an unknown
            // connection, bad number or bad boolean throws before any symbol is added or updated.
            int added = 0;
            int updated = 0;
            List<Symbol> symbols = new List<Symbol>();
            using (XmlReader reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null })
            {
                while (reader.Read())
                {
                    const string xmlElementName = "Symbol";
                    // The root element is named "Symbols" and is skipped here. Symbol elements
                    // written by WriteXml carry only attributes, so they self-close and produce no
                    // separate end node.
                    if (reader.Name != xmlElementName)
                    {
                        continue;
                    }

                    reader.MoveToElement();
                    Symbol symbol = new Symbol();

                    // This calls XmlReader.MoveToAttribute directly. If the attribute is absent
                    // the reader stays on the element, whose Value is empty, so the symbol gets no
                    // connection.
                    reader.MoveToAttribute("Connection");
                    if (!string.IsNullOrWhiteSpace(reader.Value))
                    {
                        Aggregator aggregator = ApplicationController.Instance.AllAggregators.FirstOrDefault(a => a.Name == reader.Value);
                        if(aggregator == null)
                        {
                            throw new ApplicationException(string.Format(Strings.InvalidConnectionName, reader.Value));
                        }
                        symbol.AggregatorId = aggregator.Id;
                    }
                    else
                    {
                        symbol.AggregatorId = null;
                    }

                    MoveToAttribute(reader, "Name");
                    symbol.Name = reader.Value;

                    MoveToAttribute(reader, "Currency");
                    symbol.Currency = reader.Value;

                    MoveToAttribute(reader, "UseMarkup");
                    symbol.UseMarkup = bool.Parse(reader.Value);

                    MoveToAttribute(reader, "BidMarkup");
                    // Numbers are parsed with invariant format, so "0.5" is read as one half
                    // whatever the user's locale is.
                    symbol.BidMarkup = double.Parse(reader.Value, NumberFormatInfo.InvariantInfo);

                    MoveToAttribute(reader, "AskMarkup");
                    symbol.AskMarkup = double.Parse(reader.Value, NumberFormatInfo.InvariantInfo);

                    MoveToAttribute(reader, "MinSpread");
                    symbol.MinSpread = double.Parse(reader.Value, NumberFormatInfo.InvariantInfo);

                    MoveToAttribute(reader, "MaxSpread");
                    symbol.MaxSpread = double.Parse(reader.Value, NumberFormatInfo.InvariantInfo);

                    MoveToAttribute(reader, "Enabled");
                    symbol.IsEnabled = bool.Parse(reader.Value);

                    MoveToAttribute(reader, "PriceBook");
                    symbol.PriceBook = bool.Parse(reader.Value);
                    
                    symbols.Add(symbol);
                }
            }

            foreach (var symbol in symbols)
            {
                // Existing symbols are matched by exact name. A match keeps its Id and Order, so
                // the symbol is updated in place without moving in the list.
                Symbol s = ApplicationController.Instance.Symbols.FirstOrDefault(o => o.Name == symbol.Name);
                if (s == null)
                {
                    ApplicationController.Instance.AddSymbol(symbol);
                    added++;
                }
                else
                {
                    symbol.Id = s.Id;
                    symbol.Order = s.Order;
                    ApplicationController.Instance.UpdateSymbol(symbol);
                    updated++;
                }
            }
            // For example, a file with one existing and one new name reports 2 imported, 1 added
            // and 1 updated.
            MessageBoxEx.Show(this, string.Format(Strings.SymbolsImportedMessage, added + updated, added, updated), Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
