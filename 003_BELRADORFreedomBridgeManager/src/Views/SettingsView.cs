using System;
using System.Collections.Generic;
using System.ComponentModel;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.UI.Common;

namespace BELRADOR.FreedomBridge.Manager.Views
{
    /// <summary>
    /// The server's common settings, edited in place on the controller's CommonSettings. Any edit
    /// marks the view changed; Save sends the settings back and Refresh reloads them.
    /// </summary>
    public partial class SettingsView : ManagerViewBase
    {
        #region Constructors

        public SettingsView()
        {
            InitializeComponent();

            var levels = new List<ComboBoxItem<DebugLevel>>();
            foreach (DebugLevel level in Enum.GetValues(typeof(DebugLevel)))
            {
                levels.Add(new ComboBoxItem<DebugLevel> { Value = level, Description = level.DisplayName() });
            }

            cbDebugLogLevel.ValueMember = "Value";
            cbDebugLogLevel.DisplayMember = "Description";
            cbDebugLogLevel.DataSource = levels;

            bindingSource.DataSource = ApplicationController.Instance.CommonSettings;

            // The controller also writes the settings while connecting and disconnecting; only
            // edits made while connected count as changes.
            ApplicationController.Instance.CommonSettings.PropertyChanged += CommonSettings_PropertyChanged;
        }

        #endregion

        #region Methods

        public override void LoadData()
        {
            ApplicationController.Instance.LoadCommonSettings();

            // Copying the loaded values raises PropertyChanged, which is not an edit.
            IsChanged = false;

            base.LoadData();
        }

        public override void Save()
        {
            // Pending edits of the focused control are written to the settings first.
            ValidateChildren();

            ApplicationController.Instance.SaveCommonSettings();

            IsChanged = false;
        }

        private void CommonSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (ApplicationController.Instance.IsConnected)
                IsChanged = true;
        }

        #endregion
    }
}
