/*
 * Shows a fixed-size dialog whose three text boxes are bound to an LPMonitoringSMTPSettings
 * object, so each keystroke is written into that object; OK closes the dialog with an OK result.
 */
using System;
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Manager.Forms
{
    /// <summary>
    /// Edits the SMTP server that LP monitoring sends its mails through.
    /// </summary>
    public partial class LPMonitoringSMTPSettingsForm : FormBase
    {
        #region Constructors

        public LPMonitoringSMTPSettingsForm()
        {
            InitializeComponent();

            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            ShowInTaskbar = false;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The getter casts the binding source's data source, which the designer sets to the type
        /// itself, so read this only after a value has been assigned.
        /// </summary>
        public LPMonitoringSMTPSettings Settings
        {
            get { return (LPMonitoringSMTPSettings)settingsBindingSource.DataSource; }
            set { settingsBindingSource.DataSource = value; }
        }

        #endregion

        #region Methods

        private void btnOk_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        #endregion
    }
}
