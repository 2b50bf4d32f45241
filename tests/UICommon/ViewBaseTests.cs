/*
 * Exercises the shared behaviour of ViewBase through SymbolsTestView, a subclass that binds a
 * BindingList of Symbol to its own grid and supplies the delete, XML and error hooks. WithView
 * creates a form, shows a view on it and disposes the form afterwards, all through UiThread.Run,
 * while each test body runs on the test thread. Calls that open a message box, file dialog or find
 * form are started with UiThread.RunAsync so the test can answer them. UiThread.Wait then lets the
 * call finish before assertions read the view.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FreedomBridge.Common;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.FreedomBridge.UI.Common.Forms;
using BELRADOR.FreedomBridge.UI.Common.Views;
using BELRADOR.Tests.Support;
using Xunit;

namespace BELRADOR.Tests.UICommon
{
    public class ViewBaseTests
    {
        /// <summary>
        /// A view wired as 003's views are: its own grid and BindingSource handed to the base.
        /// </summary>
        private class SymbolsTestView : ViewBase
        {
            public readonly DataGridView Grid = new DataGridView();
            public readonly BindingSource Source = new BindingSource();
            public readonly BindingList<Symbol> Symbols = new BindingList<Symbol>();
            /// <summary>
            /// Stays null until the base calls OnDeleteSelected, which lets the delete test tell a
            /// cancelled confirmation from an accepted one.
            /// </summary>
            public List<object> Deleted;

            public SymbolsTestView(params string[] names)
            {
                foreach (var name in names)
                {
                    Symbols.Add(new Symbol { Name = name });
                }
                // With column generation off, the grid shows only the Name column added next,
                // bound by DataPropertyName.
                Grid.AutoGenerateColumns = false;
                Grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", Name = "nameColumn" });
                Grid.Dock = DockStyle.Fill;
                Grid.DataSource = Source;
                Controls.Add(Grid);
                Source.DataSource = Symbols;
                // The base receives the grid and BindingSource through these properties. The tests
                // then act only through base members such as DeleteSelected, Find and the
                // Is...Enabled flags.
                DataGridView = Grid;
                BindingSource = Source;
            }

            /// <summary>
            /// A write-only switch onto the protected IsMoveItemsSupport, so the selection test can
            /// turn move support on.
            /// </summary>
            public bool MoveSupport { set { IsMoveItemsSupport = value; } }

            /// <summary>
            /// Clears first so the given row indexes become the whole selection, as the selection
            /// and delete tests assume.
            /// </summary>
            public void Select(params int[] rows)
            {
                Grid.ClearSelection();
                foreach (var row in rows)
                {
                    Grid.Rows[row].Selected = true;
                }
            }

            public void Export() { ExportToXml(); }

            public void Import() { ImportFromXml(); }

            public void Show(Exception ex) { HandleException(ex, "Caption"); }

            protected override void OnDeleteSelected(List<object> items) { Deleted = items; }

            protected override string GetXmlDefaultFileName() { return "Symbols"; }

            /// <summary>
            /// Writes a Symbols root with one Symbol element per item and its name in a Name
            /// attribute, which is the shape ImportXml reads back.
            /// </summary>
            protected override void WriteXml(XmlWriter writer)
            {
                writer.WriteStartElement("Symbols");
                foreach (var symbol in Symbols)
                {
                    writer.WriteStartElement("Symbol");
                    writer.WriteAttributeString("Name", symbol.Name);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            /// <summary>
            /// Appends to Symbols without clearing it, so the round-trip test empties the list
            /// before importing.
            /// </summary>
            protected override void ImportXml(string fileName)
            {
                using (var reader = new XmlTextReader(fileName))
                {
                    while (reader.Read())
                    {
                        if (reader.Name == "Symbol")
                        {
                            // The base helper places the reader on the attribute so Value is its
                            // text. When the attribute is missing, the import ends with the
                            // AttributeNotFound message and the Add below is not reached, as the
                            // missing-attribute test shows.
                            MoveToAttribute(reader, "Name");
                            Symbols.Add(new Symbol { Name = reader.Value });
                        }
                    }
                }
            }
        }

        private static SymbolsTestView ShowView(Form form, params string[] names)
        {
            var view = new SymbolsTestView(names) { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            return view;
        }

        private static void WithView(Action<SymbolsTestView> test, params string[] names)
        {
            var form = UiThread.Run(() => new Form());
            try
            {
                // The view is built on the UI thread, but the test body runs here so it can start
                // modal calls with RunAsync and answer them.
                test(UiThread.Run(() => ShowView(form, names)));
            }
            finally
            {
                // Disposed in finally, so the window goes away even when an assertion fails.
                UiThread.Run(() => form.Dispose());
            }
        }

        [Fact]
        public void DeleteSelected_HandsTheSelectedRowsToOnDeleteSelected_OnlyAfterOK()
        {
            WithView(view =>
            {
                // Rows 0 and 2 hold EURUSD and USDJPY; GBPUSD between them stays unselected.
                UiThread.Run(() => view.Select(0, 2));

                var cancelled = UiThread.RunAsync(() => view.DeleteSelected());
                UiThread.Click(UiThread.WaitForMessageBox(), DialogResult.Cancel);
                UiThread.Wait(cancelled);
                // Cancel on the confirmation leaves OnDeleteSelected uncalled, so Deleted is still
                // null.
                Assert.Null(view.Deleted);

                var deleting = UiThread.RunAsync(() => view.DeleteSelected());
                var box = UiThread.WaitForMessageBox();
                Assert.Equal(Strings.DeleteItemsQuestion, UiThread.MessageText(box));
                UiThread.Click(box, DialogResult.OK);
                UiThread.Wait(deleting);

                // Sorted because only which items arrive is asserted, not their order.
                Assert.Equal(new[] { "EURUSD", "USDJPY" }, view.Deleted.Cast<Symbol>().Select(s => s.Name).OrderBy(n => n));
            }, "EURUSD", "GBPUSD", "USDJPY");
        }

        [Fact]
        public void ShowEditFormMode_TheSpellingsOfOneModeAreEqual()
        {
            // Each alias compares equal to its main value, while Add differs from Edit and Edit
            // differs from Copy.
            Assert.Equal(ShowEditFormMode.Add, ShowEditFormMode.New);
            Assert.Equal(ShowEditFormMode.Add, ShowEditFormMode.AddNew);
            Assert.Equal(ShowEditFormMode.Add, ShowEditFormMode.AddMode);
            Assert.Equal(ShowEditFormMode.Add, ShowEditFormMode.Create);
            Assert.Equal(ShowEditFormMode.Edit, ShowEditFormMode.Update);
            Assert.Equal(ShowEditFormMode.Edit, ShowEditFormMode.EditMode);
            Assert.Equal(ShowEditFormMode.Copy, ShowEditFormMode.CopyCurrent);
            Assert.NotEqual(ShowEditFormMode.Add, ShowEditFormMode.Edit);
            Assert.NotEqual(ShowEditFormMode.Edit, ShowEditFormMode.Copy);
        }

        [Fact]
        public void ExportToXml_ThenImportFromXml_ReadsBackWhatWasWritten()
        {
            // A fresh GUID in the name keeps runs from sharing a file, and finally deletes it.
            var path = Path.Combine(Path.GetTempPath(), "uicommon-" + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                WithView(view =>
                {
                    var exporting = UiThread.RunAsync(() => view.Export());
                    // The same path answers both the save and the open dialog, so the import reads
                    // exactly what was exported.
                    UiThread.AnswerFileDialog(path);
                    UiThread.Wait(exporting);

                    UiThread.Run(() => view.Symbols.Clear());
                    var importing = UiThread.RunAsync(() => view.Import());
                    UiThread.AnswerFileDialog(path);
                    UiThread.Wait(importing);

                    Assert.Equal(new[] { "EURUSD", "GBPUSD" }, view.Symbols.Select(s => s.Name));
                }, "EURUSD", "GBPUSD");
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ImportFromXml_AMissingAttribute_IsShownAsAnError()
        {
            var path = Path.Combine(Path.GetTempPath(), "uicommon-" + Guid.NewGuid().ToString("N") + ".xml");
            // The single Symbol element carries a Currency attribute but no Name.
            File.WriteAllText(path, "<Symbols><Symbol Currency='USD'/></Symbols>");
            try
            {
                WithView(view =>
                {
                    var importing = UiThread.RunAsync(() => view.Import());
                    UiThread.AnswerFileDialog(path);
                    var box = UiThread.WaitForMessageBox();
                    Assert.Equal(string.Format(Strings.AttributeNotFound, "Name"), UiThread.MessageText(box));
                    UiThread.Click(box, DialogResult.OK);
                    UiThread.Wait(importing);
                    // The failed import added nothing, and the view was built without names.
                    Assert.Empty(view.Symbols);
                });
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void FindNext_SelectsTheNextMatchingRow_AndSaysSoWhenThereIsNone()
        {
            WithView(view =>
            {
                // With row 0 selected, searching "usd" selects row 2, EURUSD, so the match ignores
                // case.
                UiThread.Run(() => { view.Select(0); view.Find(); });
                var find = UiThread.WaitForForm<FindForm>();
                UiThread.Run(() => UiThread.Find<TextBox>(find, "_tbWhat").Text = "usd");
                UiThread.Click(find, "_btnFindNext");
                Assert.Equal(new[] { 2 }, UiThread.Run(() => view.Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToArray()));

                // FindNext reuses the last search text: row 3, USDJPY, is the next match.
                UiThread.Run(() => view.FindNext());
                Assert.Equal(new[] { 3 }, UiThread.Run(() => view.Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToArray()));

                // After row 3 there is no match, and the search does not wrap back to row 2;
                // instead, a message names the text not found.
                var searching = UiThread.RunAsync(() => view.FindNext());
                var box = UiThread.WaitForMessageBox();
                Assert.Equal(string.Format(Strings.CanNotFind, "usd"), UiThread.MessageText(box));
                UiThread.Click(box, DialogResult.OK);
                UiThread.Wait(searching);
            }, "EURGBP", "EURJPY", "EURUSD", "USDJPY");
        }

        [Fact]
        public void Selection_DrivesTheCommandsAndTheirEvents()
        {
            WithView(view =>
            {
                var raised = new List<string>();
                UiThread.Run(() =>
                {
                    // Handlers are attached on the UI thread, and raised is read only after each
                    // Run has returned.
                    view.MoveSupport = true;
                    view.IsEditEnabledChanged += (s, e) => raised.Add("Edit");
                    view.IsMoveUpEnabledChanged += (s, e) => raised.Add("MoveUp");
                    view.IsMoveDownEnabledChanged += (s, e) => raised.Add("MoveDown");
                    view.Select(0);
                });

                // With row 0 of two selected, the row can be edited and moved down but not up,
                // since it is first.
                Assert.True(UiThread.Run(() => view.IsEditEnabled && !view.IsMoveUpEnabled && view.IsMoveDownEnabled));

                raised.Clear();
                UiThread.Run(() => view.Select(1));
                Assert.Contains("MoveUp", raised);
                // Row 1 is last, so only moving up is allowed, and MoveUp's changed event fired.
                Assert.True(UiThread.Run(() => view.IsMoveUpEnabled && !view.IsMoveDownEnabled));

                raised.Clear();
                UiThread.Run(() => view.Select(0, 1));
                Assert.Contains("Edit", raised);
                // With two rows selected, edit, copy and move up are off, while delete stays on.
                Assert.True(UiThread.Run(() => !view.IsEditEnabled && !view.IsCopyEnabled && !view.IsMoveUpEnabled && view.IsDeleteEnabled));

                UiThread.Run(() => { view.Symbols[0].IsEnabled = false; });
                // Clearing IsEnabled on a selected symbol turns IsEnabledChecked false.
                Assert.False(UiThread.Run(() => view.IsEnabledChecked));
            }, "EURUSD", "GBPUSD");
        }

        [Fact]
        public void ParentView_IsTheViewOfTheParentTreeNode()
        {
            var form = UiThread.Run(() => new Form());
            try
            {
                UiThread.Run(() =>
                {
                    var parent = new SymbolsTestView();
                    var child = new SymbolsTestView();
                    var tree = new TreeView();
                    var node = tree.Nodes.Add("Risk Management");
                    node.Tag = parent;
                    node.Nodes.Add("B-Books Control").Tag = child;
                    // Each view sits in the Tag of its tree node, and child's node is nested under
                    // parent's.
                    form.Controls.AddRange(new Control[] { tree, parent, child });

                    Assert.Same(parent, child.ParentView);
                    // The parent view's node is at the root, so it has no parent view.
                    Assert.Null(parent.ParentView);
                });
            }
            finally
            {
                UiThread.Run(() => form.Dispose());
            }
        }

        [Fact]
        public void HandleException_ShowsTheServiceFaultMessage_AndServerNotAvailableForOtherCommunicationErrors()
        {
            WithView(view =>
            {
                // FaultException derives from CommunicationException, yet its case expects the
                // fault's own text rather than ServerNotAvailable. Any other exception shows its
                // Message.
                var cases = new Dictionary<Exception, string>
                {
                    { new FaultException<ServiceFaultInfo>(new ServiceFaultInfo("Name is taken")), "Name is taken" },
                    { new CommunicationException("socket"), Strings.ServerNotAvailable },
                    { new InvalidOperationException("plain"), "plain" }
                };
                foreach (var c in cases)
                {
                    // Each box is answered and its call waited on before the next case starts.
                    var handling = UiThread.RunAsync(() => view.Show(c.Key));
                    var box = UiThread.WaitForMessageBox();
                    Assert.Equal(c.Value, UiThread.MessageText(box));
                    UiThread.Click(box, DialogResult.OK);
                    UiThread.Wait(handling);
                }
            });
        }
    }
}
