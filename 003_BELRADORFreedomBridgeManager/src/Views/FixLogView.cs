/*
 * Shows the FIX log that the controller loads into its FixLogItems list, which is bound to the
 * grid once in the constructor. LoadData passes the connection filter, the picked period, the
 * message text, the exceptions switch and a row limit to the controller, then rebuilds the
 * connection drop-down from the controller's connections. RefreshData calls the base refresh, then
 * checks FixLogHasMoreItems and warns when the result was cut at the limit. Every editing command
 * is switched off, so the view only reads.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BELRADOR.FreedomBridge.Manager.Properties;
using BELRADOR.FreedomBridge.UI.Common;
using BELRADOR.FreedomBridge.UI.Common.Controls;
using BELRADOR.FreedomBridge.UI.Common.Forms;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    /// <summary>
    /// Read-only grid of the FIX messages the server logged, filtered by connection, period and
    /// message text, optionally with the logged exceptions.
    /// </summary>
    public partial class FixLogView : ManagerViewBase
    {
        #region Constants

        /// <summary>
        /// Upper bound on rows per load, whatever the FixLogLimit setting says: a setting of 10000
        /// loads 4000 rows, a setting of 500 loads 500.
        /// </summary>
        private const int _maxItemsCount = 4000;

        #endregion

        #region Fields

        /// <summary>
        /// Built in code rather than by the designer and hosted in the tool strip; their values are
        /// the period bounds passed to LoadFixLog.
        /// </summary>
        private DateTimePicker _startDateTimePicker;
        private DateTimePicker _endDateTimePicker;

        #endregion

        #region Constructors

        public FixLogView()
        {
            InitializeComponent();

            dateTimeColumn.DefaultCellStyle = new DataGridViewCellStyle { Format = LogDateTimeFormat };

            DataGridView = dataGridView;
            BindingSource = bindingSource;

            // The default period is the current UTC day.
            var today = DateTime.UtcNow.Date;
            _startDateTimePicker = new AutoResizedDateTimePicker() { Value = today };
            // The end is the next midnight, so the default period runs from today 00:00 to
            // tomorrow 00:00.
            _endDateTimePicker = new AutoResizedDateTimePicker() { Value = today.AddDays(1) };

            // Each picker takes the place of its designer placeholder.
            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbStartDate), new ToolStripControlHost(_startDateTimePicker));
            // The host is inserted before the placeholder is removed, because its position is read
            // from the placeholder; after removal IndexOf would return -1.
            toolStrip.Items.Remove(tbStartDate);
            toolStrip.Items.Insert(toolStrip.Items.IndexOf(tbEndDate), new ToolStripControlHost(_endDateTimePicker));
            toolStrip.Items.Remove(tbEndDate);

            bindingSource.DataSource = ApplicationController.Instance.FixLogItems;

            // Starting on All means the first load has no connection filter.
            cbConnection.Text = Strings.AllString;
        }

        #endregion

        #region Properties

        public override bool IsAddEnabled { get { return false; } }
        public override bool IsEditEnabled { get { return false; } }
        public override bool IsDeleteEnabled { get { return false; } }
        public override bool IsCopyEnabled { get { return false; } }
        public override bool IsEnabledEnabled { get { return false; } }
        public override bool IsEnabledChecked { get { return false; } }
        /// <summary>
        /// Automatic column resizing is turned off for rows being added or deleted.
        /// </summary>
        protected override bool AutoresizeOnRowsAdded { get { return false; } }
        protected override bool AutoresizeOnRowsDeleted { get { return false; } }

        #endregion

        #region Methods

        public override void LoadData()
        {
            // All is sent as an empty connection name, meaning no connection filter.
            var connection = cbConnection.Text == Strings.AllString ? string.Empty : cbConnection.Text;

            // The load uses the text chosen before the list below is rebuilt.
            ApplicationController.Instance.LoadFixLog(GetRefreshLimit(), connection, _startDateTimePicker.Value,
                _endDateTimePicker.Value, tbMessage.Text, btnIncludeExceptions.Checked);

            // The connection names come from the LP connections the controller holds.
            string text = cbConnection.Text;
            // The current text is saved before Clear and put back afterwards, so the user's choice
            // survives the rebuild.
            cbConnection.Items.Clear();
            cbConnection.Items.Add(Strings.AllString);
            cbConnection.Items.AddRange(ApplicationController.Instance.Connections.Select(c => (object)c.Name).ToArray());
            cbConnection.Text = text;
            AutoResizeToolStripComboBox(cbConnection, 75);

            base.LoadData();
        }

        public override void RefreshData()
        {
            try
            {
                base.RefreshData();

                // The log is cut at the limit, which the user is told about.
                if (ApplicationController.Instance.FixLogHasMoreItems)
                {
                    // The message shows the effective limit, after the cap, not the raw setting.
                    MessageBoxEx.Show(this, string.Format(Strings.ToManyRecordsInSelectResultMessage, GetRefreshLimit()),
                        Header, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.RefreshTitle);
            }
        }

        private static int GetRefreshLimit()
        {
            // The user setting, capped at _maxItemsCount.
            return Math.Min(Settings.Default.FixLogLimit, _maxItemsCount);
        }

        #endregion

        #region Event Handlers

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
        }

        #endregion
    }
}
