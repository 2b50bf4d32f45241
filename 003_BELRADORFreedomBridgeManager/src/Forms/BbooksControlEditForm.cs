/*
 * Provides a dialog for editing one B-Books control rule. The constructor fills the type and
 * action lists from their enums, the group list from the application controller, and the
 * connection list from all aggregations. Assigning Rule loads the rule's values into the controls
 * with the change handlers detached, then reattaches them. From then on, each handler writes one
 * control's value back to the rule, and most of them rerun UpdateControls. UpdateControls enables
 * fields by rule type, keeps the group and account filters apart, and sets which fields are
 * required. OK drops the connection unless the action is RouteTo.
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
    using UI.Common.Controls;

    /// <summary>
    /// Defines the edit form for the B-Books control rule.
    /// </summary>
    public class BbooksControlEditForm : EditFormBase
    {
        #region Fields

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private TextBox tbName;
        private Label label2;
        private Label label3;
        private ComboBox cbType;
        private TextBox tbAccounts;
        private Label label4;
        private Label label5;
        private Label label6;
        private ComboBox cbAction;
        private Label label7;
        private RoundedNumericUpDown nudValue;
        private CheckBox chkEnabled;
        private ComboBox cbGroups;
        private ComboBox cbSymbols;
        private Label lblConnection;
        private ComboBox cbConnection;
        /// <summary>
        /// Supplies cbConnection's item list, showing each aggregation's Name and using its Id as
        /// the value.
        /// </summary>
        private BindingSource aggregationBindingSource;
        /// <summary>
        /// Binds cbConnection.SelectedValue to the rule's AggregationId; no other field of the rule
        /// goes through data binding.
        /// </summary>
        private BindingSource bbooksControlRuleBindingSource;
        private Label label8;
        private TextBox tbZipCodes;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BbooksControlEditForm"/> class.
        /// </summary>
        public BbooksControlEditForm()
        {
            InitializeComponent();

            // Each enum value becomes an item, so cbType.SelectedValue yields the enum value that
            // cbType_SelectedIndexChanged casts back.
            var types = new List<ComboBoxItem<BbooksControlRuleType>>();

            foreach (BbooksControlRuleType type in Enum.GetValues(typeof(BbooksControlRuleType)))
            {
                types.Add(new ComboBoxItem<BbooksControlRuleType>
                {
                    Value = type,
                    Description = type.DisplayName()
                });
            }

            cbType.ValueMember = "Value";
            cbType.DisplayMember = "Description";
            cbType.DataSource = types;

            var actions = new List<ComboBoxItem<BbooksControlActionType>>();

            foreach (BbooksControlActionType action in Enum.GetValues(typeof(BbooksControlActionType)))
            {
                // None is left out, so the user cannot pick it as an action.
                if (action != BbooksControlActionType.None)
                {
                    actions.Add(new ComboBoxItem<BbooksControlActionType>
                    {
                        Value = action,
                        Description = action.DisplayName()
                    });
                }
            }

            cbAction.ValueMember = "Value";
            cbAction.DisplayMember = "Description";
            cbAction.DataSource = actions;

            // "*" is added before the try, so it remains the only entry if loading group names
            // throws.
            cbGroups.Items.Add("*");

            try
            {
                cbGroups.Items.AddRange(ApplicationController.Instance.GetGroupNames().ToArray());
            }
            catch (Exception ex)
            {
                // The error is reported and construction continues, leaving the group list with
                // just "*".
                HandleException(ex, Strings.ErrorTitle);
            }

            aggregationBindingSource.DataSource = ApplicationController.Instance.AllAggregations;

            RegisterUniqueControl(tbName);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the B-Books control rule.
        /// </summary>
        public BbooksControlRule Rule
        {
            // Casts the base form's Object, so it throws if Object holds anything other than a
            // BbooksControlRule.
            get { return (BbooksControlRule)Object; }
            set
            {
                // Handlers are detached first because filling the controls would otherwise fire
                // them. A half-loaded rule would then be written back; for example, setting
                // cbGroups would run UpdateControls, which could clear tbAccounts and the new
                // rule's AccountFilter before that value was loaded.
                OnRuleChanging();
                Object = value;
                OnRuleChanged();
            }
        }

        #endregion

        #region Methods

        private void OnRuleChanging()
        {
            tbName.TextChanged -= tbName_TextChanged;
            cbType.SelectedIndexChanged -= cbType_SelectedIndexChanged;
            cbGroups.TextChanged -= cbGroups_TextChanged;
            tbAccounts.TextChanged -= tbAccounts_TextChanged;
            cbSymbols.TextChanged -= cbSymbols_TextChanged;
            nudValue.ValueChanged -= nudValue_ValueChanged;
            cbAction.SelectedIndexChanged -= cbAction_SelectedIndexChanged;
            chkEnabled.CheckedChanged -= chkEnabled_CheckedChanged;
            tbZipCodes.TextChanged -= tbZipCodes_TextChanged;
        }

        private void OnRuleChanged()
        {
            // Points the binding source at the new rule so cbConnection reads and writes its
            // AggregationId.
            bbooksControlRuleBindingSource.DataSource = Rule;
            tbName.Text = Rule.Name;
            cbType.SelectedValue = Rule.Type;
            cbGroups.Text = Rule.GroupFilter;
            tbAccounts.Text = Rule.AccountFilter;
            cbSymbols.Text = Rule.SymbolFilter;
            // Clamps the value into the spinner's range, because assigning an out-of-range Value
            // to a NumericUpDown throws. With the designer's Maximum of 999999, a rule value of
            // 1500000 shows as 999999. The rule itself keeps 1500000 until the user edits the
            // field.
            nudValue.Value = Math.Min(nudValue.Maximum, Math.Max(nudValue.Minimum, Convert.ToDecimal(Rule.Value)));
            cbAction.SelectedValue = Rule.Action;
            tbZipCodes.Text = Rule.ZipCodeFilter;
            chkEnabled.Checked = Rule.IsEnabled;

            // Reattached only after every control holds the rule's value.
            tbName.TextChanged += tbName_TextChanged;
            cbType.SelectedIndexChanged += cbType_SelectedIndexChanged;
            cbGroups.TextChanged += cbGroups_TextChanged;
            tbAccounts.TextChanged += tbAccounts_TextChanged;
            cbSymbols.TextChanged += cbSymbols_TextChanged;
            nudValue.ValueChanged += nudValue_ValueChanged;
            cbAction.SelectedIndexChanged += cbAction_SelectedIndexChanged;
            chkEnabled.CheckedChanged += chkEnabled_CheckedChanged;
            tbZipCodes.TextChanged += tbZipCodes_TextChanged;

            // Runs after the group and account text is set, since the symbol list is built from
            // them; UpdateControls comes last so it sees the finished state.
            InitSymbolsComboBox();
            UpdateControls();            
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The view appends a copy's name suffix after setting the rule, so the name is shown
            // again here.
            tbName.Text = Rule.Name;

            // Under Mono the bindings write back what the controls show (a list's first entry for
            // no connection), so the unchanged state is taken again here.
            Object = Object;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A connection picked while the action was RouteTo is discarded when any other action
            // is confirmed.
            if (Rule.Action != BbooksControlActionType.RouteTo)
            {
                Rule.AggregationId = null;
            }

            OnOKClicked();
        }

        /// <summary>
        /// Rebuilds the symbol choices: symbols of the typed group if there is one, otherwise
        /// symbols of the typed account, otherwise just "*". The text is then restored from the
        /// rule, because clearing the items can change what the box shows.
        /// </summary>
        private void InitSymbolsComboBox()
        {
            try
            {
                cbSymbols.Items.Clear();
                cbSymbols.Items.Add("*");

                if (!string.IsNullOrEmpty(cbGroups.Text))
                {
                    cbSymbols.Items.AddRange(ApplicationController.Instance.GetSymbolNamesByGroup(cbGroups.Text).ToArray());
                }
                else if (!string.IsNullOrEmpty(tbAccounts.Text))
                {
                    cbSymbols.Items.AddRange(ApplicationController.Instance.GetSymbolNamesByAccount(tbAccounts.Text).ToArray());
                }

                cbSymbols.Text = Rule.SymbolFilter;
            }
            catch (Exception ex)
            {
                HandleException(ex, Strings.ErrorTitle);
            }
        }

        private void UpdateControls()
        {
            if (Rule == null)
            {
                return;
            }

            // TradingDisabledTimePeriod locks nearly every field and also disables OK below, so
            // such a rule cannot be saved from here.
            tbName.Enabled = Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;

            // Accounts are editable only with no group filter and for types other than Delay or
            // TradingDisabledTimePeriod.
            tbAccounts.Enabled = string.IsNullOrEmpty(Rule.GroupFilter) &&
                                 Rule.Type != BbooksControlRuleType.Delay &&
                                 Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod
                ;

            if (!tbAccounts.Enabled && Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod)
            {
                // Clearing the text fires tbAccounts_TextChanged when handlers are attached. That
                // empties AccountFilter and reenters UpdateControls; for example, switching to
                // Delay with account "A1" set clears it and reruns this method with an empty
                // filter.
                tbAccounts.Text = string.Empty;
            }

            // Groups stay editable for Delay even with an account filter. Otherwise a non-empty
            // account filter locks them, so group and account filters exclude each other.
            cbGroups.Enabled =
                (string.IsNullOrEmpty(Rule.AccountFilter) || Rule.Type == BbooksControlRuleType.Delay) &&
                Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;

            if (!cbGroups.Enabled && Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod)
            {
                cbGroups.Text = string.Empty;
            }


            cbSymbols.Enabled = Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;
            nudValue.Enabled = Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;
            cbAction.Enabled = Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;
            chkEnabled.Enabled = Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;
            cbConnection.Enabled = Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;
            btnOk.Enabled = Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod;

            // The connection row appears only for RouteTo.
            lblConnection.Visible = cbConnection.Visible = Rule.Action == BbooksControlActionType.RouteTo;

            if (Rule.Action == BbooksControlActionType.RouteTo && Rule.Type != BbooksControlRuleType.TradingDisabledTimePeriod)
            {
                // Connection is required only when it is visible and the type is not
                // TradingDisabledTimePeriod.
                RegisterRequiredControl(cbConnection);
            }
            else
            {
                UnregisterRequiredControl((cbConnection));
            }

            // Each filter field and the name are required only while enabled, so disabled fields
            // do not count against validation.
            if (cbGroups.Enabled)
            {
                RegisterRequiredControl(cbGroups);
            }
            else
            {
                UnregisterRequiredControl(cbGroups);
            }

            if (tbAccounts.Enabled)
            {
                RegisterRequiredControl(tbAccounts);
            }
            else
            {
                UnregisterRequiredControl(tbAccounts);
            }

            if (cbSymbols.Enabled)
            {
                RegisterRequiredControl(cbSymbols);
            }
            else
            {
                UnregisterRequiredControl(cbSymbols);
            }

            if (tbName.Enabled)
            {
                RegisterRequiredControl(tbName);
            }
            else
            {
                UnregisterRequiredControl(tbName);
            }

            // Runs after the required set is updated so the result matches the current state.
            ValidateAll();
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            Rule.Name = tbName.Text;
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the enum value from the item list built in the constructor.
            Rule.Type = (BbooksControlRuleType)cbType.SelectedValue;
            UpdateControls();
        }

        private void cbGroups_TextChanged(object sender, EventArgs e)
        {
            Rule.GroupFilter = cbGroups.Text;
            // A new group changes the symbol choices and whether accounts are editable.
            InitSymbolsComboBox();
            UpdateControls();
        }

        private void tbAccounts_TextChanged(object sender, EventArgs e)
        {
            Rule.AccountFilter = tbAccounts.Text;
            InitSymbolsComboBox();     
            UpdateControls();       
        }

        private void cbSymbols_TextChanged(object sender, EventArgs e)
        {
            Rule.SymbolFilter = cbSymbols.Text;
            UpdateControls();
        }

        private void nudValue_ValueChanged(object sender, EventArgs e)
        {
            // Converts the spinner's decimal to the rule's double; the range is bounded by the
            // spinner.
            Rule.Value = Convert.ToDouble(nudValue.Value);
        }

        private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            Rule.Action = (BbooksControlActionType)cbAction.SelectedValue;
            UpdateControls();
        }

        private void chkEnabled_CheckedChanged(object sender, EventArgs e)
        {
            Rule.IsEnabled = chkEnabled.Checked;
        }

        private void tbZipCodes_TextChanged(object sender, EventArgs e)
        {
            Rule.ZipCodeFilter = tbZipCodes.Text;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two binding sources created in InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls. OK has no DialogResult, so confirming goes through
        /// btnOk_Click, while Cancel closes with DialogResult.Cancel. The spinner allows two
        /// decimals up to 999999, which bounds the clamp in OnRuleChanged.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            btnOk = new Button();
            btnCancel = new Button();
            label1 = new Label();
            tbName = new TextBox();
            label2 = new Label();
            label3 = new Label();
            cbType = new ComboBox();
            tbAccounts = new TextBox();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            cbAction = new ComboBox();
            label7 = new Label();
            nudValue = new RoundedNumericUpDown();
            chkEnabled = new CheckBox();
            cbGroups = new ComboBox();
            cbSymbols = new ComboBox();
            lblConnection = new Label();
            cbConnection = new ComboBox();
            bbooksControlRuleBindingSource = new BindingSource(components);
            aggregationBindingSource = new BindingSource(components);
            label8 = new Label();
            tbZipCodes = new TextBox();
            ((ISupportInitialize)nudValue).BeginInit();
            ((ISupportInitialize)bbooksControlRuleBindingSource).BeginInit();
            ((ISupportInitialize)aggregationBindingSource).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(312, 267);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 20;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(393, 267);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 21;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(38, 13);
            label1.TabIndex = 2;
            label1.Text = "Name:";
            // 
            // tbName
            // 
            tbName.Location = new Point(82, 12);
            tbName.MaxLength = 256;
            tbName.Name = "tbName";
            tbName.Size = new Size(375, 20);
            tbName.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 41);
            label2.Name = "label2";
            label2.Size = new Size(34, 13);
            label2.TabIndex = 4;
            label2.Text = "Type:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 173);
            label3.Name = "label3";
            label3.Size = new Size(37, 13);
            label3.TabIndex = 6;
            label3.Text = "Value:";
            // 
            // cbType
            // 
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.FormattingEnabled = true;
            cbType.Items.AddRange(new object[] { "Exposure", "Order size", "Manual" });
            cbType.Location = new Point(82, 38);
            cbType.Name = "cbType";
            cbType.Size = new Size(375, 21);
            cbType.TabIndex = 2;
            // 
            // tbAccounts
            // 
            tbAccounts.Location = new Point(82, 92);
            tbAccounts.MaxLength = 256;
            tbAccounts.Name = "tbAccounts";
            tbAccounts.Size = new Size(375, 20);
            tbAccounts.TabIndex = 4;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 95);
            label4.Name = "label4";
            label4.Size = new Size(55, 13);
            label4.TabIndex = 9;
            label4.Text = "Accounts:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 68);
            label5.Name = "label5";
            label5.Size = new Size(44, 13);
            label5.TabIndex = 11;
            label5.Text = "Groups:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(12, 121);
            label6.Name = "label6";
            label6.Size = new Size(49, 13);
            label6.TabIndex = 14;
            label6.Text = "Symbols:";
            // 
            // cbAction
            // 
            cbAction.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAction.FormattingEnabled = true;
            cbAction.Location = new Point(82, 197);
            cbAction.Name = "cbAction";
            cbAction.Size = new Size(375, 21);
            cbAction.TabIndex = 8;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(12, 200);
            label7.Name = "label7";
            label7.Size = new Size(40, 13);
            label7.TabIndex = 16;
            label7.Text = "Action:";
            // 
            // nudValue
            // 
            nudValue.DecimalPlaces = 2;
            nudValue.Location = new Point(82, 171);
            nudValue.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudValue.Name = "nudValue";
            nudValue.Size = new Size(375, 20);
            nudValue.TabIndex = 7;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.Location = new Point(82, 251);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(65, 17);
            chkEnabled.TabIndex = 10;
            chkEnabled.Text = "Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // cbGroups
            // 
            cbGroups.FormattingEnabled = true;
            cbGroups.Location = new Point(82, 65);
            cbGroups.MaxLength = 256;
            cbGroups.Name = "cbGroups";
            cbGroups.Size = new Size(375, 21);
            cbGroups.TabIndex = 3;
            // 
            // cbSymbols
            // 
            cbSymbols.FormattingEnabled = true;
            cbSymbols.Location = new Point(82, 118);
            cbSymbols.MaxLength = 256;
            cbSymbols.Name = "cbSymbols";
            cbSymbols.Size = new Size(375, 21);
            cbSymbols.TabIndex = 5;
            // 
            // lblConnection
            // 
            lblConnection.AutoSize = true;
            lblConnection.Location = new Point(12, 227);
            lblConnection.Name = "lblConnection";
            lblConnection.Size = new Size(64, 13);
            lblConnection.TabIndex = 17;
            lblConnection.Text = "Connection:";
            // 
            // cbConnection
            // 
            cbConnection.DataBindings.Add(new Binding("SelectedValue", bbooksControlRuleBindingSource, "AggregationId", true));
            cbConnection.DataSource = aggregationBindingSource;
            cbConnection.DisplayMember = "Name";
            cbConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            cbConnection.FormattingEnabled = true;
            cbConnection.Location = new Point(82, 224);
            cbConnection.Name = "cbConnection";
            cbConnection.Size = new Size(375, 21);
            cbConnection.TabIndex = 9;
            cbConnection.ValueMember = "Id";
            // 
            // bbooksControlRuleBindingSource
            // 
            bbooksControlRuleBindingSource.DataSource = typeof(BbooksControlRule);
            // 
            // aggregationBindingSource
            // 
            aggregationBindingSource.DataSource = typeof(Aggregation);
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(12, 148);
            label8.Name = "label8";
            label8.Size = new Size(57, 13);
            label8.TabIndex = 22;
            label8.Text = "Zip codes:";
            // 
            // tbZipCodes
            // 
            tbZipCodes.Location = new Point(82, 145);
            tbZipCodes.MaxLength = 256;
            tbZipCodes.Name = "tbZipCodes";
            tbZipCodes.Size = new Size(375, 20);
            tbZipCodes.TabIndex = 6;
            // 
            // BbooksControlEditForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(480, 302);
            Controls.Add(tbZipCodes);
            Controls.Add(label8);
            Controls.Add(cbConnection);
            Controls.Add(lblConnection);
            Controls.Add(cbSymbols);
            Controls.Add(cbGroups);
            Controls.Add(chkEnabled);
            Controls.Add(nudValue);
            Controls.Add(label7);
            Controls.Add(cbAction);
            Controls.Add(label6);
            Controls.Add(label5);
            Controls.Add(tbAccounts);
            Controls.Add(label4);
            Controls.Add(cbType);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "BbooksControlEditForm";
            Text = "B-Books control rule";
            ((ISupportInitialize)nudValue).EndInit();
            ((ISupportInitialize)bbooksControlRuleBindingSource).EndInit();
            ((ISupportInitialize)aggregationBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
