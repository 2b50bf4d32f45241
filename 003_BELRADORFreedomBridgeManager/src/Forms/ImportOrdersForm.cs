/*
 * Loads the server's orders for the group and account filters into a grid, lets the user pick an
 * import action for each row, sends all rows in one call and follows progress through two
 * controller events. Each load replaces the BindingList behind the grid. The Orders property reads
 * the current list back, the status handler updates its rows in place, and cell formatting fills
 * the connection column from the aggregations. Load and Import stay off while an import runs and
 * come back when the controller reports it done or the call throws.
 */
namespace BELRADOR.FreedomBridge.Manager.Forms
{
    using Common.Enums;
    using Common.Extensions;
    using Common.Objects;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using UI.Common;
    using UI.Common.Forms;

    /// <summary>
    /// Lists the server's orders of the given groups and accounts, imports them with the action
    /// chosen for each, and shows each order's status as the server reports it.
    /// </summary>
    public class ImportOrdersForm : FormBase
    {
        #region Fields

        private IContainer components;
        private Label label1;
        private TextBox tbGroups;
        private Label label2;
        private TextBox tbAccounts;
        private Button btnLoad;
        private DataGridView dataGridView;
        private DataGridViewTextBoxColumn ticketColumn;
        private DataGridViewTextBoxColumn accountColumn;
        private DataGridViewTextBoxColumn groupColumn;
        private DataGridViewTextBoxColumn symbolColumn;
        private DataGridViewTextBoxColumn sideColumn;
        private DataGridViewTextBoxColumn volumeColumn;
        private DataGridViewTextBoxColumn connectionColumn;
        private DataGridViewComboBoxColumn actionColumn;
        private DataGridViewTextBoxColumn statusColumn;
        /// <summary>
        /// Its DataSource is replaced by a new BindingList on each load, so code reads the current
        /// list through Orders rather than keeping its own reference.
        /// </summary>
        private BindingSource bindingSource;
        private Button btnImport;
        private Button btnClose;

        #endregion

        #region Constructors

        public ImportOrdersForm()
        {
            InitializeComponent();

            var actions = new List<ComboBoxItem<ImportOrdersAction>>();

            // Adds one combo entry per enum value, shown by its display name, while the cell
            // itself stores the enum value.
            foreach (ImportOrdersAction action in Enum.GetValues(typeof(ImportOrdersAction)))
            {
                actions.Add(new ComboBoxItem<ImportOrdersAction> { Value = action, Description = action.DisplayName() });
            }

            actionColumn.ValueMember = "Value";
            actionColumn.DisplayMember = "Description";
            actionColumn.DataSource = actions;

            // Replaces the type the designer set, so Orders can cast DataSource to a list from the
            // start; a cast before this line would fail.
            bindingSource.DataSource = new BindingList<ImportOrder>();
        }

        #endregion

        #region Properties

        private BindingList<ImportOrder> Orders
        {
            get { return (BindingList<ImportOrder>)bindingSource.DataSource; }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Subscribed on load and removed on close, so the shared controller does not keep
            // calling into a closed form.
            ApplicationController.Instance.ImportOrderStatusChangedEvent += Controller_ImportOrderStatusChanged;
            ApplicationController.Instance.ImportOrdersDone += Controller_ImportOrdersDone;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ApplicationController.Instance.ImportOrderStatusChangedEvent -= Controller_ImportOrderStatusChanged;
            ApplicationController.Instance.ImportOrdersDone -= Controller_ImportOrdersDone;

            base.OnFormClosed(e);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            try
            {
                // Both filter texts go to the server unchanged and default to "*". If the call
                // throws, the message is shown and the previous list stays in the grid.
                bindingSource.DataSource = new BindingList<ImportOrder>(ApplicationController.Instance.GetImportOrders(tbGroups.Text, tbAccounts.Text).ToList());
                btnImport.Enabled = Orders.Count > 0;
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(this, ex.Message, Strings.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Commits an action still being edited in a combo cell, so the chosen value is in the
            // order before the array is built.
            dataGridView.EndEdit();

            // The buttons stay disabled until the server reports that the import is done.
            btnLoad.Enabled = btnImport.Enabled = false;

            try
            {
                ApplicationController.Instance.ImportOrders(Orders.ToArray());
            }
            catch (Exception ex)
            {
                btnLoad.Enabled = btnImport.Enabled = true;
                MessageBoxEx.Show(this, ex.Message, Strings.ImportTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Controller_ImportOrderStatusChanged(object sender, ImportOrderStatusChangedEventArgs e)
        {
            for (int i = 0; i < Orders.Count; i++)
            {
                // Matches by ticket and updates every row with that ticket. ResetItem raises a
                // list change for that index so the grid redraws the row.
                if (Orders[i].Ticket == e.Order.Ticket)
                {
                    Orders[i].Status = e.Order.Status;
                    Orders.ResetItem(i);
                }
            }
        }

        private void Controller_ImportOrdersDone(object sender, EventArgs e)
        {
            btnLoad.Enabled = btnImport.Enabled = true;
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Header cells arrive with row index -1, and indexes past the list are skipped as
            // well.
            if (e.RowIndex < 0 || e.RowIndex >= Orders.Count)
            {
                return;
            }

            if (e.ColumnIndex == connectionColumn.Index)
            {
                // The connection column has no bound property. Its text is the name of the
                // aggregation whose Id equals the order's AggregationId, or empty when none
                // matches.
                e.Value = ApplicationController.Instance.AllAggregations.Where(a => a.Id == Orders[e.RowIndex].AggregationId).Select(a => a.Name).FirstOrDefault();
            }
            else if (e.ColumnIndex == statusColumn.Index && e.Value is ImportOrderStatus)
            {
                e.Value = ((ImportOrderStatus)e.Value).DisplayName();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new Container();
            label1 = new Label();
            tbGroups = new TextBox();
            label2 = new Label();
            tbAccounts = new TextBox();
            btnLoad = new Button();
            dataGridView = new DataGridView();
            ticketColumn = new DataGridViewTextBoxColumn();
            accountColumn = new DataGridViewTextBoxColumn();
            groupColumn = new DataGridViewTextBoxColumn();
            symbolColumn = new DataGridViewTextBoxColumn();
            sideColumn = new DataGridViewTextBoxColumn();
            volumeColumn = new DataGridViewTextBoxColumn();
            connectionColumn = new DataGridViewTextBoxColumn();
            actionColumn = new DataGridViewComboBoxColumn();
            statusColumn = new DataGridViewTextBoxColumn();
            bindingSource = new BindingSource(components);
            btnImport = new Button();
            btnClose = new Button();
            ((ISupportInitialize)dataGridView).BeginInit();
            ((ISupportInitialize)bindingSource).BeginInit();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(44, 13);
            label1.Text = "Groups:";
            // 
            // tbGroups
            // 
            tbGroups.Location = new Point(70, 12);
            tbGroups.Name = "tbGroups";
            tbGroups.Size = new Size(200, 20);
            tbGroups.TabIndex = 1;
            tbGroups.Text = "*";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(285, 15);
            label2.Name = "label2";
            label2.Size = new Size(55, 13);
            label2.Text = "Accounts:";
            // 
            // tbAccounts
            // 
            tbAccounts.Location = new Point(346, 12);
            tbAccounts.Name = "tbAccounts";
            tbAccounts.Size = new Size(200, 20);
            tbAccounts.TabIndex = 2;
            tbAccounts.Text = "*";
            // 
            // btnLoad
            // 
            btnLoad.Location = new Point(560, 10);
            btnLoad.Name = "btnLoad";
            btnLoad.Size = new Size(75, 23);
            btnLoad.TabIndex = 3;
            btnLoad.Text = "Load";
            btnLoad.UseVisualStyleBackColor = true;
            btnLoad.Click += btnLoad_Click;
            // 
            // dataGridView
            // 
            dataGridView.AllowUserToAddRows = false;
            dataGridView.AllowUserToDeleteRows = false;
            dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView.AutoGenerateColumns = false;
            dataGridView.Columns.AddRange(new DataGridViewColumn[] { ticketColumn, accountColumn, groupColumn, symbolColumn, sideColumn, volumeColumn, connectionColumn, actionColumn, statusColumn });
            dataGridView.DataSource = bindingSource;
            dataGridView.Location = new Point(12, 42);
            dataGridView.Name = "dataGridView";
            dataGridView.Size = new Size(776, 360);
            dataGridView.TabIndex = 4;
            dataGridView.CellFormatting += dataGridView_CellFormatting;
            // 
            // ticketColumn
            // 
            ticketColumn.DataPropertyName = "Ticket";
            ticketColumn.HeaderText = "Ticket";
            ticketColumn.Name = "ticketColumn";
            ticketColumn.ReadOnly = true;
            // 
            // accountColumn
            // 
            accountColumn.DataPropertyName = "Account";
            accountColumn.HeaderText = "Account";
            accountColumn.Name = "accountColumn";
            accountColumn.ReadOnly = true;
            // 
            // groupColumn
            // 
            groupColumn.DataPropertyName = "Group";
            groupColumn.HeaderText = "Group";
            groupColumn.Name = "groupColumn";
            groupColumn.ReadOnly = true;
            // 
            // symbolColumn
            // 
            symbolColumn.DataPropertyName = "Symbol";
            symbolColumn.HeaderText = "Symbol";
            symbolColumn.Name = "symbolColumn";
            symbolColumn.ReadOnly = true;
            // 
            // sideColumn
            // 
            sideColumn.DataPropertyName = "Side";
            sideColumn.HeaderText = "Side";
            sideColumn.Name = "sideColumn";
            sideColumn.ReadOnly = true;
            // 
            // volumeColumn
            // 
            volumeColumn.DataPropertyName = "Volume";
            volumeColumn.HeaderText = "Volume";
            volumeColumn.Name = "volumeColumn";
            volumeColumn.ReadOnly = true;
            // 
            // connectionColumn
            // 
            connectionColumn.HeaderText = "Connection";
            connectionColumn.Name = "connectionColumn";
            connectionColumn.ReadOnly = true;
            // 
            // actionColumn
            // 
            actionColumn.DataPropertyName = "Action";
            actionColumn.HeaderText = "Action";
            actionColumn.Name = "actionColumn";
            // 
            // statusColumn
            // 
            statusColumn.DataPropertyName = "Status";
            statusColumn.HeaderText = "Status";
            statusColumn.Name = "statusColumn";
            statusColumn.ReadOnly = true;
            // 
            // bindingSource
            // 
            bindingSource.DataSource = typeof(ImportOrder);
            // 
            // btnImport
            // 
            btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnImport.Enabled = false;
            btnImport.Location = new Point(632, 412);
            btnImport.Name = "btnImport";
            btnImport.Size = new Size(75, 23);
            btnImport.TabIndex = 5;
            btnImport.Text = "Import";
            btnImport.UseVisualStyleBackColor = true;
            btnImport.Click += btnImport_Click;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(713, 412);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 6;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // ImportOrdersForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(800, 447);
            Controls.Add(btnClose);
            Controls.Add(btnImport);
            Controls.Add(dataGridView);
            Controls.Add(btnLoad);
            Controls.Add(tbAccounts);
            Controls.Add(label2);
            Controls.Add(tbGroups);
            Controls.Add(label1);
            MinimizeBox = false;
            Name = "ImportOrdersForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Import orders";
            ((ISupportInitialize)dataGridView).EndInit();
            ((ISupportInitialize)bindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
