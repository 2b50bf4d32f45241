using System;
using System.Collections.Generic;
using System.Linq;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.UI.Common;

namespace BELRADOR.FreedomBridge.Manager.Forms
{
    /// <summary>
    /// Edits one LP monitoring item: the connection that is watched and the mail list that is told
    /// about it.
    /// </summary>
    public partial class LPMonitoringItemEditForm : EditFormBase
    {
        #region Constructors

        public LPMonitoringItemEditForm()
        {
            InitializeComponent();

            cbConnection.ValueMember = "Value";
            cbConnection.DisplayMember = "Description";
            cbConnection.DataSource = ApplicationController.Instance.Connections
                .Select(c => new ComboBoxItem<long> { Value = c.Id, Description = c.Name })
                .ToList();

            RegisterRequiredControls(cbConnection, tbMailList);
        }

        #endregion

        #region Properties

        public LPMonitoringItem Item
        {
            get { return (LPMonitoringItem)Object; }
            set
            {
                Object = value;
                itemBindingSource.DataSource = value;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A new item has no mail list yet, which must show as an error at once.
            ValidateAll();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            OnOKClicked();
        }

        #endregion
    }
}
