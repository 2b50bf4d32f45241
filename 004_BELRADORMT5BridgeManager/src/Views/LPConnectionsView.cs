/*
 * Lists LP connections from ApplicationController.Instance.Connections and fills the host, sender,
 * target and pricing cells from each connection's main session when a cell is formatted. Add, Edit
 * and Copy each build a working Connection and reopen the edit form until the controller accepts
 * it or the user cancels. Moves and deletes cast the selected objects and pass them on, and enable
 * toggles pass clones. XML export writes each connection with its sessions, symbols, custom tags
 * and times, taking session settings by reflection over Session. Import reads the same layout back
 * and then adds or updates each connection by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;
using BELRADOR.FixGateway.FixBridge.Common.Objects;
using BELRADOR.MT5Bridge.Manager.Controls;
using BELRADOR.MT5Bridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common.Enums;
using BELRADOR.MT5Bridge.Manager.Properties;

namespace BELRADOR.MT5Bridge.Manager.Views
{
    /// <summary>
    /// List of the LP connections. Add, Edit and Copy open LPConnectionEditForm; every change goes
    /// through ApplicationController, and the list follows the server's callbacks.
    /// </summary>
    public class LPConnectionsView : ObjectsViewBase
    {
        private IContainer components;
        private DataGridView dataGridView;
        private ImportButton importButton;
        private ExportButton exportButton;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn hostColumn;
        private DataGridViewTextBoxColumn senderColumn;
        private DataGridViewTextBoxColumn targetColumn;
        private DataGridViewTextBoxColumn pricingMethodColumn;
        private DataGridViewCheckBoxColumn tradingSessionColumn;
        private DataGridViewTextBoxColumn stateColumn;

        public LPConnectionsView()
        {
            InitializeComponent();
            DataGridView = dataGridView;
            DataSource = ApplicationController.Instance.Connections;
        }

        private IList<Connection> DataSource
        {
            get { return (IList<Connection>)BindingSource.DataSource; }
            set { BindingSource.DataSource = value; }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Row indexes outside the bound list, including negative ones, are left to default
            // formatting.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                var connection = DataSource[e.RowIndex];
                var session = connection.MainSession;

                // State is filled on every row, but the session columns only when MainSession is
                // set; otherwise they keep their default value.
                if (e.ColumnIndex == stateColumn.Index)
                {
                    e.Value = connection.State.DisplayName();
                }
                else if (session != null)
                {
                    if (e.ColumnIndex == hostColumn.Index)
                    {
                        // Host and port are joined with a colon, so a host lp1 on port 443 shows
                        // as lp1:443.
                        e.Value = session.Host + ":" + session.Port;
                    }
                    else if (e.ColumnIndex == senderColumn.Index)
                    {
                        e.Value = session.Sender;
                    }
                    else if (e.ColumnIndex == targetColumn.Index)
                    {
                        e.Value = session.Target;
                    }
                    else if (e.ColumnIndex == pricingMethodColumn.Index)
                    {
                        e.Value = session.PricingMethod.DisplayName();
                    }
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
            // Edit and Copy need a Connection as the first selected object, while Add runs with no
            // selection at all.
            if ((objects == null || objects.Length < 1 || !(objects[0] is Connection)) && mode != ShowEditFormMode.Add)
                return;

            var item = mode == ShowEditFormMode.Add ? null : (Connection)objects[0];

            using (var form = new LPConnectionEditForm())
            {
                // The form edits a copy, so Cancel leaves the listed connection unchanged.
                var connection = mode == ShowEditFormMode.Add ? new Connection() { MainSession = new Session() } : new Connection(item);
                if (mode == ShowEditFormMode.Copy)
                {
                    // Id 0 makes the server add a new connection with new sessions.
                    connection.Id = 0;
                    // Copying a connection named LP1 gives LP1 followed by Strings.CopyString.
                    connection.Name += Strings.CopyString;
                    // The trading session may be null, so only the sessions that exist are reset.
                    foreach (var session in new[] { connection.MainSession, connection.TradingSession }.Where(s => s != null))
                    {
                        session.Id = 0;
                        session.ConnectionId = 0;
                    }
                }
                form.Connection = connection;

                // Connections and aggregators share one set of names (see LPAggregatorsView).
                form.UniqueNameValidationFunc = name =>
                    !DataSource.Any(c => c.Name == name && !(mode == ShowEditFormMode.Edit && ReferenceEquals(c, item)))
                    && !ApplicationController.Instance.NonAutomaticAggregators.Any(a => a.Name == name);

                // An exception from the controller shows an error and reopens the dialog with the
                // user's edits. The loop therefore ends only on success or Cancel.
                while (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // If the result equals the original item, nothing is sent and the dialog
                        // still closes.
                        if (!form.Connection.Equals(item))
                        {
                            // Copy goes through AddConnection, just as Add does.
                            if (mode != ShowEditFormMode.Edit)
                                ApplicationController.Instance.AddConnection(form.Connection);
                            else
                                ApplicationController.Instance.UpdateConnection(form.Connection);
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

        protected override void MoveObjectsUp(List<ObjectBase> objects)
        {
            // Each selected object is cast to Connection and the controller gets them as one
            // array.
            ApplicationController.Instance.MoveConnectionsUp(objects.Select(o => (Connection)o).ToArray());
        }

        protected override void MoveObjectsDown(List<ObjectBase> objects)
        {
            ApplicationController.Instance.MoveConnectionsDown(objects.Select(o => (Connection)o).ToArray());
        }

        protected override void DeleteObjects(List<ObjectBase> objects)
        {
            ApplicationController.Instance.DeleteConnections(objects.Select(o => (Connection)o).ToArray());
        }

        protected override void ToggleEnableObjects(List<ObjectBase> objects, bool enable)
        {
            // Clones are changed, so the shown objects keep their state until the server's
            // callback applies the update.
            var result = objects.Where(o => o is Connection).Select(o => (Connection)o.Clone()).ToList();
            result.ForEach(o => o.IsEnabled = enable);
            ApplicationController.Instance.UpdateConnections(result.ToArray());
        }

        protected override void LoadData()
        {
            ApplicationController.Instance.LoadConnections();
        }

        #region XML

        protected override string GetXmlDefaultFileName()
        {
            return "Connections";
        }

        /// <summary>
        /// The session settings that are written as attributes: every public settable property of
        /// a plain type. Ids, the owner and the lists are left out; symbols go by name.
        /// </summary>
        private static IEnumerable<PropertyInfo> GetSessionSettings()
        {
            // A bool or enum property is kept and a List property is not; TimeSpan? is the one
            // generic type that is kept.
            return typeof(Session).GetProperties().Where(p => p.CanWrite && p.Name != "Id" && p.Name != "ConnectionId" && p.Name != "ConnectionName"
                && p.Name != "Order" && (!p.PropertyType.IsGenericType || p.PropertyType == typeof(TimeSpan?)));
        }

        protected override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement("Connections");
            foreach (var connection in ApplicationController.Instance.Connections)
            {
                writer.WriteStartElement("Connection");
                writer.WriteAttributeString("Name", connection.Name);
                writer.WriteAttributeString("IgnorePricesMissing", connection.IgnorePricesMissing.ToString());
                writer.WriteAttributeString("Enabled", connection.IsEnabled.ToString());

                // The main session is written before the trading session, but the import places
                // them by Type, not by order.
                foreach (var session in new[] { connection.MainSession, connection.TradingSession }.Where(s => s != null))
                {
                    writer.WriteStartElement("Session");
                    foreach (var property in GetSessionSettings())
                    {
                        var value = property.GetValue(session, null);
                        // A null value gets no attribute, so on import that property keeps the
                        // value a new Session gives it.
                        if (value != null)
                        {
                            // Values go through the type's TypeConverter with the invariant
                            // culture, and the import reverses this with
                            // ConvertFromInvariantString.
                            writer.WriteAttributeString(property.Name, TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value));
                        }
                    }

                    foreach (var symbol in session.Symbols)
                    {
                        writer.WriteStartElement("ConnectionSymbol");
                        // The symbol Id is turned into a name through the controller's Symbols
                        // list, and FirstOrDefault gives null when no symbol has that Id.
                        writer.WriteAttributeString("Symbol", ApplicationController.Instance.Symbols.Where(s => s.Id == symbol.SymbolId).Select(s => s.Name).FirstOrDefault());
                        writer.WriteAttributeString("Code", symbol.SymbolCode);
                        // The multiplier is written with the invariant culture so that
                        // double.Parse on import reads 0.5 rather than 0,5.
                        writer.WriteAttributeString("Multiplier", symbol.ContractMultiplier.ToString(System.Globalization.CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("SecurityType", symbol.SecurityType);
                        writer.WriteAttributeString("FoK", symbol.TimeInForceFoK);
                        writer.WriteAttributeString("IoC", symbol.TimeInForceIoC);
                        writer.WriteAttributeString("Return", symbol.TimeInForceReturn);
                        writer.WriteEndElement();
                    }

                    foreach (var tag in session.CustomTags)
                    {
                        writer.WriteStartElement("ConnectionCustomTag");
                        writer.WriteAttributeString("TagId", tag.TagId.ToString());
                        writer.WriteAttributeString("Value", tag.Value);
                        // Enums are written by name and read back with Enum.Parse.
                        writer.WriteAttributeString("MessageType", tag.MessageType.ToString());
                        writer.WriteAttributeString("PositionInMessage", tag.PositionInMessage.ToString());
                        writer.WriteAttributeString("Comment", tag.Comment);
                        writer.WriteEndElement();
                    }

                    foreach (var time in session.Times)
                    {
                        writer.WriteStartElement("SessionTime");
                        writer.WriteAttributeString("Day", time.Day.ToString());
                        // TimeSpan.ToString gives a form such as 09:30:00, which TimeSpan.Parse
                        // reads back.
                        writer.WriteAttributeString("FromTime", time.FromTime.ToString());
                        writer.WriteAttributeString("ToTime", time.ToTime.ToString());
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// Every connection is read before any is sent, so an unknown symbol or a bad value stops
        /// the import with nothing changed. Connections are matched by name.
        /// </summary>
        protected override void ImportXml(string fileName)
        {
            var connections = new List<Connection>();
            var document = new XmlDocument() { XmlResolver = null };
            // With DTD processing prohibited, a file that contains a DOCTYPE fails to load and no
            // connection is read.
            using (var reader = new XmlTextReader(fileName) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
            {
                document.Load(reader);
            }

            // GetElementsByTagName searches all descendants, so Connection elements at any depth
            // are read.
            foreach (XmlElement element in document.GetElementsByTagName("Connection"))
            {
                var connection = new Connection();
                connection.Name = GetAttribute(element, "Name");
                // bool.Parse accepts True or False in any case; anything else throws
                // FormatException and ends the import before anything is sent.
                connection.IgnorePricesMissing = bool.Parse(GetAttribute(element, "IgnorePricesMissing"));
                connection.IsEnabled = bool.Parse(GetAttribute(element, "Enabled"));

                foreach (XmlElement sessionElement in element.GetElementsByTagName("Session"))
                {
                    var session = new Session();
                    foreach (var property in GetSessionSettings())
                    {
                        // A missing attribute is skipped, which leaves that setting at its Session
                        // default.
                        if (sessionElement.HasAttribute(property.Name))
                        {
                            property.SetValue(session, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(sessionElement.GetAttribute(property.Name)), null);
                        }
                    }

                    foreach (XmlElement symbolElement in sessionElement.GetElementsByTagName("ConnectionSymbol"))
                    {
                        var name = GetAttribute(symbolElement, "Symbol");
                        var symbol = ApplicationController.Instance.Symbols.FirstOrDefault(s => s.Name == name);
                        // Throwing here ends the whole import, because no connection has been sent
                        // yet.
                        if (symbol == null)
                            throw new ApplicationException(string.Format("Invalid symbol name: {0}", name));

                        session.Symbols.Add(new SessionSymbol()
                        {
                            SymbolId = symbol.Id,
                            SymbolCode = GetAttribute(symbolElement, "Code"),
                            ContractMultiplier = double.Parse(GetAttribute(symbolElement, "Multiplier"), System.Globalization.CultureInfo.InvariantCulture),
                            SecurityType = symbolElement.GetAttribute("SecurityType"),
                            TimeInForceFoK = symbolElement.GetAttribute("FoK"),
                            TimeInForceIoC = symbolElement.GetAttribute("IoC"),
                            TimeInForceReturn = symbolElement.GetAttribute("Return")
                        });
                    }

                    foreach (XmlElement tagElement in sessionElement.GetElementsByTagName("ConnectionCustomTag"))
                    {
                        session.CustomTags.Add(new SessionCustomTag()
                        {
                            TagId = int.Parse(GetAttribute(tagElement, "TagId")),
                            Value = GetAttribute(tagElement, "Value"),
                            MessageType = (FixMessageType)Enum.Parse(typeof(FixMessageType), GetAttribute(tagElement, "MessageType")),
                            PositionInMessage = (CustomTagPositionInMessage)Enum.Parse(typeof(CustomTagPositionInMessage), GetAttribute(tagElement, "PositionInMessage")),
                            Comment = tagElement.GetAttribute("Comment")
                        });
                    }

                    foreach (XmlElement timeElement in sessionElement.GetElementsByTagName("SessionTime"))
                    {
                        session.Times.Add(new SessionTime()
                        {
                            Day = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), GetAttribute(timeElement, "Day")),
                            FromTime = TimeSpan.Parse(GetAttribute(timeElement, "FromTime")),
                            ToTime = TimeSpan.Parse(GetAttribute(timeElement, "ToTime"))
                        });
                    }

                    // The setters stamp the session type.
                    if (session.Type == SessionType.Trading)
                        connection.TradingSession = session;
                    else
                        connection.MainSession = session;
                }

                connections.Add(connection);
            }

            int added = 0, updated = 0;
            foreach (var connection in connections)
            {
                // Names are compared exactly and case-sensitively, so LP1 and lp1 count as two
                // connections.
                var existing = ApplicationController.Instance.Connections.FirstOrDefault(c => c.Name == connection.Name);
                if (existing == null)
                {
                    ApplicationController.Instance.AddConnection(connection);
                    added++;
                }
                else
                {
                    // The existing connection keeps its Id and place in the list.
                    connection.Id = existing.Id;
                    connection.Order = existing.Order;
                    ApplicationController.Instance.UpdateConnection(connection);
                    updated++;
                }
            }

            // For example, three imported connections, two new and one existing, are reported as
            // 3, 2 and 1.
            MessageBoxEx.Show(this, string.Format(Strings.ConnectionsImportedMessage, added + updated, added, updated),
                Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private static string GetAttribute(XmlElement element, string attribute)
        {
            // A required attribute that is missing throws FormatException naming it, while one
            // that is present but empty returns an empty string.
            if (!element.HasAttribute(attribute))
            {
                throw new FormatException(string.Format(Strings.AttributeNotFound, attribute));
            }

            return element.GetAttribute(attribute);
        }

        #endregion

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
            this.dataGridView = new DataGridView();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.hostColumn = new DataGridViewTextBoxColumn();
            this.senderColumn = new DataGridViewTextBoxColumn();
            this.targetColumn = new DataGridViewTextBoxColumn();
            this.pricingMethodColumn = new DataGridViewTextBoxColumn();
            this.tradingSessionColumn = new DataGridViewCheckBoxColumn();
            this.stateColumn = new DataGridViewTextBoxColumn();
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
                this.hostColumn,
                this.senderColumn,
                this.targetColumn,
                this.pricingMethodColumn,
                this.tradingSessionColumn,
                this.stateColumn});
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
            // hostColumn
            // 
            this.hostColumn.HeaderText = "Host";
            this.hostColumn.Name = "hostColumn";
            // 
            // senderColumn
            // 
            this.senderColumn.HeaderText = "Sender";
            this.senderColumn.Name = "senderColumn";
            // 
            // targetColumn
            // 
            this.targetColumn.HeaderText = "Target";
            this.targetColumn.Name = "targetColumn";
            // 
            // pricingMethodColumn
            // 
            this.pricingMethodColumn.HeaderText = "Pricing method";
            this.pricingMethodColumn.Name = "pricingMethodColumn";
            // 
            // tradingSessionColumn
            // 
            this.tradingSessionColumn.DataPropertyName = "UseTradingSession";
            this.tradingSessionColumn.HeaderText = "Trading session";
            this.tradingSessionColumn.Name = "tradingSessionColumn";
            // 
            // stateColumn
            // 
            this.stateColumn.DataPropertyName = "State";
            this.stateColumn.HeaderText = "State";
            this.stateColumn.Name = "stateColumn";
            // 
            // exportButton
            // 
            this.exportButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.exportButton.ExportToHtmlVisible = false;
            this.exportButton.ExportToXmlVisible = true;
            this.exportButton.Image = Resources.export;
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
            this.importButton.Image = Resources.import;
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
            // LPConnectionsView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView);
            this.Name = "LPConnectionsView";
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
