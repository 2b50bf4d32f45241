using System;
using System.Collections.Generic;
using System.Linq;
using BELRADOR.FreedomBridge.Common.Enums;
using BELRADOR.FreedomBridge.Common.Extensions;
using BELRADOR.FreedomBridge.Common.Objects;
using BELRADOR.FreedomBridge.Manager.Models;
using BELRADOR.FreedomBridge.UI.Common;

namespace BELRADOR.FreedomBridge.Manager.Forms
{
    /// <summary>
    /// Edits one LP connection through a ConnectionModel, so the controls write straight into the
    /// connection that the form was given.
    /// </summary>
    public partial class LPConnectionEditForm : EditFormBase
    {
        #region Constructors

        public LPConnectionEditForm()
        {
            InitializeComponent();

            InitEnumComboBox<ConnectionType>(cbType);
            InitEnumComboBox<MsgSeqNumResetingType>(cbMsgSeqNumResetingType);
            InitEnumComboBox<MsgSeqNumResetingDay>(cbMsgSeqNumResetingDay);
            InitEnumComboBox<PricingMethod>(cbPricingMethod);

            RegisterUniqueControl(tbName);
            RegisterRequiredControls(tbName, tbHost, nudPort, tbSender, tbTarget);
        }

        #endregion

        #region Properties

        public Connection Connection
        {
            get { return (Connection)Object; }
            set
            {
                Object = value;
                Model = new ConnectionModel(value);
                OnConnectionChanged();
            }
        }

        private ConnectionModel Model { get; set; }

        #endregion

        #region Methods

        private static void InitEnumComboBox<T>(System.Windows.Forms.ComboBox comboBox) where T : struct
        {
            var items = new List<ComboBoxItem<T>>();
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                items.Add(new ComboBoxItem<T> { Value = value, Description = ((Enum)(object)value).DisplayName() });
            }

            comboBox.ValueMember = "Value";
            comboBox.DisplayMember = "Description";
            comboBox.DataSource = items;
        }

        private void OnConnectionChanged()
        {
            // A market connection may route its orders through one of the trade connections;
            // -1 stands for none.
            var tradeConnections = new List<ComboBoxItem<long>> { new ComboBoxItem<long> { Value = -1, Description = string.Empty } };
            tradeConnections.AddRange(ApplicationController.Instance.TradeConnections
                .Where(c => c.Id != Connection.Id)
                .Select(c => new ComboBoxItem<long> { Value = c.Id, Description = c.Name }));

            cbTradeConnectionId.ValueMember = "Value";
            cbTradeConnectionId.DisplayMember = "Description";
            cbTradeConnectionId.DataSource = tradeConnections;

            connectionBindingSource.DataSource = Model;
            symbolsBindingSource.DataSource = Model.Symbols;

            // The model reports which fields apply only when it is read again.
            cbType.SelectedValueChanged += (s, e) => connectionBindingSource.ResetCurrentItem();
            cbPricingMethod.SelectedValueChanged += (s, e) => connectionBindingSource.ResetCurrentItem();
            cbMsgSeqNumResetingType.SelectedValueChanged += (s, e) => connectionBindingSource.ResetCurrentItem();
            cbMsgSeqNumResetingDay.SelectedValueChanged += (s, e) => connectionBindingSource.ResetCurrentItem();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // A new connection has no name yet, which must show as an error at once.
            ValidateAll();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The trade connection link applies only to market connections.
            if (!Connection.IsMarketOnly)
                Connection.TradeConnectionId = null;

            OnOKClicked();
        }

        #endregion
    }
}
