/*
 * Manages the LP connections held in the controller's Connections list, which is bound to the grid
 * once; LoadData asks the controller to reload that list. Add, Edit and Copy open
 * LPConnectionEditForm on a new or copied Connection and send the result to the controller. Delete
 * and enable toggling are also sent to the controller. Cell painting greys out disabled
 * connections, and cell formatting shows the display name of the type and the name of the linked
 * trade connection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Forms;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Enums;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    /// <summary>
    /// The LP connections of the bridge. Loading them also fills the controller's Connections
    /// list that the aggregations, LP monitoring and FIX log views read.
    /// </summary>
    public partial class LPConnectionsView : ManagerViewBase
    {
        #region Constructors

        public LPConnectionsView()
        {
            InitializeComponent();

            IsMoveItemsSupport = false;

            DataGridView = dataGridView;
            BindingSource = bindingSource;

            DataSource = ApplicationController.Instance.Connections;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The setter resets the bindings so the grid reads the new list at once; the getter casts
        /// back, so the source must stay an IList&lt;Connection&gt;.
        /// </summary>
        private IList<Connection> DataSource
        {
            get { return (IList<Connection>)bindingSource.DataSource; }
            set
            {
                bindingSource.DataSource = value;
                bindingSource.ResetBindings(false);
            }
        }

        private Connection Current
        {
            // Null when no row is current.
            get { return bindingSource.Current as Connection; }
        }

        #endregion

        #region Methods

        public override void LoadData()
        {
            ApplicationController.Instance.LoadConnections();

            base.LoadData();
        }

        public override void ShowEditForm(ShowEditFormMode mode)
        {
            // Edit and Copy need a selected row; Add does not.
            if (mode != ShowEditFormMode.Add && Current == null)
                return;

            using (var form = new LPConnectionEditForm())
            {
                // The form edits a copy, so Cancel leaves the bound row as it was.
                var connection = mode == ShowEditFormMode.Add ? new Connection() : new Connection(Current);

                // A copy is sent to AddConnection like a new one: its Id is cleared to 0 and its
                // name gets the copy suffix.
                if (mode == ShowEditFormMode.Copy)
                {
                    connection.Id = 0;
                    connection.Name += Strings.CopyString;
                }

                form.Connection = connection;

                // Names are unique across connections and aggregations; in Edit mode the edited
                // connection's own name is not a clash.
                form.UniqueNameValidationFunc = name =>
                    !DataSource.Any(c => (mode != ShowEditFormMode.Edit || !ReferenceEquals(c, Current)) && c.Name == name) &&
                    !ApplicationController.Instance.NonAutomaticAggregations.Any(a => a.Name == name);

                // A failed add or update reopens the dialog with the entered values.
                while (form.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // An edit that leaves the connection equal to Current sends nothing; Add
                        // and Copy always call AddConnection.
                        if (mode != ShowEditFormMode.Edit)
                            ApplicationController.Instance.AddConnection(form.Connection);
                        else if (!form.Connection.Equals(Current))
                            ApplicationController.Instance.UpdateConnection(form.Connection);

                        // The loop is left only after a successful call; after an exception the
                        // error is shown and the dialog opens again, still holding the entered
                        // values.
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
                // Only the Connection items of the selection are deleted.
                ApplicationController.Instance.DeleteConnections(itemsToDelete.OfType<Connection>().ToArray());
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
                // Clones are sent, so a failed update leaves the rows unchanged. If any selected
                // connection is disabled all are enabled, otherwise all are disabled.
                var connections = items.OfType<Connection>().Select(c => (Connection)c.Clone()).ToList();
                // Example: with A enabled and B disabled, enable is true, so only B is changed and
                // sent; with both enabled, both are sent disabled.
                bool enable = connections.Any(c => !c.IsEnabled);

                // Connections already in the target state are dropped and not sent.
                connections = connections.Where(c => c.IsEnabled != enable).ToList();
                connections.ForEach(c => c.IsEnabled = enable);

                ApplicationController.Instance.UpdateConnections(connections.ToArray());
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        #endregion

        private void dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // A row index of -1 (the header) and rows past the end of the list are skipped.
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                e.CellStyle.BackColor = DataSource[e.RowIndex].IsEnabled ? Color.White : Color.LightGray;
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (DataSource != null && DataSource.Count > e.RowIndex && e.RowIndex >= 0)
            {
                if (e.ColumnIndex == typeColumn.Index && e.Value is ConnectionType)
                {
                    e.Value = ((ConnectionType)e.Value).DisplayName();
                }
                else if (e.ColumnIndex == tradeConnectionColumn.Index)
                {
                    // A market connection may send its orders through a trade connection.
                    long? id = DataSource[e.RowIndex].TradeConnectionId;
                    // A null id, or one that matches no connection, gives null and so an empty
                    // cell.
                    e.Value = DataSource.Where(c => c.Id == id).Select(c => c.Name).FirstOrDefault();
                }
            }
        }
    }
}
