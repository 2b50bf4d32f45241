namespace BELRADOR.FreedomBridge.Manager.Forms
{
    using Common.Objects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UI.Common.Controls;

    /// <summary>
    /// Defines the edit form for an execution routing rule.
    /// </summary>
    public class ExecutionRoutingEditForm : EditFormBase
    {
        #region Fields

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private TextBox tbName;
        private Label label2;
        private ComboBox cbConnection;
        private Label label3;
        private TextBox tbGroups;
        private Label label4;
        private TextBox tbAccounts;
        private Label label5;
        private TextBox tbSymbols;
        private Label label6;
        private TextBox tbZipCodes;
        private Label label7;
        private RoundedNumericUpDown nudBufferValue;
        private Label label8;
        private RoundedNumericUpDown nudProcessingDelay;
        private Label label9;
        private RoundedNumericUpDown nudMultiplier;
        private CheckBox chkReverse;
        private CheckBox chkLPExecution;
        private CheckBox chkEnabled;
        private BindingSource routingBindingSource;
        private BindingSource aggregationBindingSource;

        #endregion

        #region Constructors

        public ExecutionRoutingEditForm()
        {
            InitializeComponent();

            aggregationBindingSource.DataSource = ApplicationController.Instance.AllAggregations;

            RegisterRequiredControl(tbName);
            RegisterUniqueControl(tbName);
        }

        #endregion

        #region Properties

        public ExecutionRouting Routing
        {
            get { return (ExecutionRouting)Object; }
            set
            {
                Object = value;
                routingBindingSource.DataSource = value;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The view may change the routing after setting it (a copy's name suffix), so the
            // controls are read again here.
            routingBindingSource.ResetBindings(false);
            ValidateAll();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            OnOKClicked();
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
            btnOk = new Button();
            btnCancel = new Button();
            label1 = new Label();
            tbName = new TextBox();
            label2 = new Label();
            cbConnection = new ComboBox();
            label3 = new Label();
            tbGroups = new TextBox();
            label4 = new Label();
            tbAccounts = new TextBox();
            label5 = new Label();
            tbSymbols = new TextBox();
            label6 = new Label();
            tbZipCodes = new TextBox();
            label7 = new Label();
            nudBufferValue = new RoundedNumericUpDown();
            label8 = new Label();
            nudProcessingDelay = new RoundedNumericUpDown();
            label9 = new Label();
            nudMultiplier = new RoundedNumericUpDown();
            chkReverse = new CheckBox();
            chkLPExecution = new CheckBox();
            chkEnabled = new CheckBox();
            routingBindingSource = new BindingSource(components);
            aggregationBindingSource = new BindingSource(components);
            ((ISupportInitialize)nudBufferValue).BeginInit();
            ((ISupportInitialize)nudProcessingDelay).BeginInit();
            ((ISupportInitialize)nudMultiplier).BeginInit();
            ((ISupportInitialize)routingBindingSource).BeginInit();
            ((ISupportInitialize)aggregationBindingSource).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(232, 325);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 13;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 325);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 14;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(38, 13);
            label1.Text = "Name:";
            // 
            // tbName
            // 
            tbName.DataBindings.Add(new Binding("Text", routingBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            tbName.Location = new Point(108, 12);
            tbName.MaxLength = 256;
            tbName.Name = "tbName";
            tbName.Size = new Size(280, 20);
            tbName.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 41);
            label2.Name = "label2";
            label2.Size = new Size(64, 13);
            label2.Text = "Connection:";
            // 
            // cbConnection
            // 
            cbConnection.DataBindings.Add(new Binding("SelectedValue", routingBindingSource, "AggregationId", true, DataSourceUpdateMode.OnPropertyChanged));
            cbConnection.DataSource = aggregationBindingSource;
            cbConnection.DisplayMember = "Name";
            cbConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            cbConnection.FormattingEnabled = true;
            cbConnection.Location = new Point(108, 38);
            cbConnection.Name = "cbConnection";
            cbConnection.Size = new Size(280, 21);
            cbConnection.TabIndex = 2;
            cbConnection.ValueMember = "Id";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 68);
            label3.Name = "label3";
            label3.Size = new Size(44, 13);
            label3.Text = "Groups:";
            // 
            // tbGroups
            // 
            tbGroups.DataBindings.Add(new Binding("Text", routingBindingSource, "GroupFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbGroups.Location = new Point(108, 65);
            tbGroups.MaxLength = 256;
            tbGroups.Name = "tbGroups";
            tbGroups.Size = new Size(280, 20);
            tbGroups.TabIndex = 3;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 94);
            label4.Name = "label4";
            label4.Size = new Size(55, 13);
            label4.Text = "Accounts:";
            // 
            // tbAccounts
            // 
            tbAccounts.DataBindings.Add(new Binding("Text", routingBindingSource, "AccountFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbAccounts.Location = new Point(108, 91);
            tbAccounts.MaxLength = 256;
            tbAccounts.Name = "tbAccounts";
            tbAccounts.Size = new Size(280, 20);
            tbAccounts.TabIndex = 4;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 120);
            label5.Name = "label5";
            label5.Size = new Size(49, 13);
            label5.Text = "Symbols:";
            // 
            // tbSymbols
            // 
            tbSymbols.DataBindings.Add(new Binding("Text", routingBindingSource, "SymbolFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbSymbols.Location = new Point(108, 117);
            tbSymbols.MaxLength = 256;
            tbSymbols.Name = "tbSymbols";
            tbSymbols.Size = new Size(280, 20);
            tbSymbols.TabIndex = 5;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(12, 146);
            label6.Name = "label6";
            label6.Size = new Size(57, 13);
            label6.Text = "Zip codes:";
            // 
            // tbZipCodes
            // 
            tbZipCodes.DataBindings.Add(new Binding("Text", routingBindingSource, "ZipCodeFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbZipCodes.Location = new Point(108, 143);
            tbZipCodes.MaxLength = 256;
            tbZipCodes.Name = "tbZipCodes";
            tbZipCodes.Size = new Size(280, 20);
            tbZipCodes.TabIndex = 6;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(12, 172);
            label7.Name = "label7";
            label7.Size = new Size(68, 13);
            label7.Text = "Buffer value:";
            // 
            // nudBufferValue
            // 
            nudBufferValue.DataBindings.Add(new Binding("Value", routingBindingSource, "BufferValue", true, DataSourceUpdateMode.OnPropertyChanged));
            nudBufferValue.Location = new Point(108, 170);
            nudBufferValue.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudBufferValue.Name = "nudBufferValue";
            nudBufferValue.Size = new Size(280, 20);
            nudBufferValue.TabIndex = 7;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(12, 198);
            label8.Name = "label8";
            label8.Size = new Size(90, 13);
            label8.Text = "Processing delay:";
            // 
            // nudProcessingDelay
            // 
            nudProcessingDelay.DataBindings.Add(new Binding("Value", routingBindingSource, "ProcessingDelay", true, DataSourceUpdateMode.OnPropertyChanged));
            nudProcessingDelay.Location = new Point(108, 196);
            nudProcessingDelay.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudProcessingDelay.Name = "nudProcessingDelay";
            nudProcessingDelay.Size = new Size(280, 20);
            nudProcessingDelay.TabIndex = 8;
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new Point(12, 224);
            label9.Name = "label9";
            label9.Size = new Size(51, 13);
            label9.Text = "Multiplier:";
            // 
            // nudMultiplier
            // 
            nudMultiplier.DataBindings.Add(new Binding("Value", routingBindingSource, "Multiplier", true, DataSourceUpdateMode.OnPropertyChanged));
            nudMultiplier.DecimalPlaces = 2;
            nudMultiplier.Location = new Point(108, 222);
            nudMultiplier.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudMultiplier.Name = "nudMultiplier";
            nudMultiplier.Size = new Size(280, 20);
            nudMultiplier.TabIndex = 9;
            // 
            // chkReverse
            // 
            chkReverse.AutoSize = true;
            chkReverse.DataBindings.Add(new Binding("Checked", routingBindingSource, "Reverse", true, DataSourceUpdateMode.OnPropertyChanged));
            chkReverse.Location = new Point(108, 250);
            chkReverse.Name = "chkReverse";
            chkReverse.Size = new Size(66, 17);
            chkReverse.TabIndex = 10;
            chkReverse.Text = "Reverse";
            chkReverse.UseVisualStyleBackColor = true;
            // 
            // chkLPExecution
            // 
            chkLPExecution.AutoSize = true;
            chkLPExecution.DataBindings.Add(new Binding("Checked", routingBindingSource, "LPExecution", true, DataSourceUpdateMode.OnPropertyChanged));
            chkLPExecution.Location = new Point(108, 273);
            chkLPExecution.Name = "chkLPExecution";
            chkLPExecution.Size = new Size(86, 17);
            chkLPExecution.TabIndex = 11;
            chkLPExecution.Text = "LP execution";
            chkLPExecution.UseVisualStyleBackColor = true;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.DataBindings.Add(new Binding("Checked", routingBindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            chkEnabled.Location = new Point(108, 296);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(65, 17);
            chkEnabled.TabIndex = 12;
            chkEnabled.Text = "Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // routingBindingSource
            // 
            routingBindingSource.DataSource = typeof(ExecutionRouting);
            // 
            // aggregationBindingSource
            // 
            aggregationBindingSource.DataSource = typeof(Aggregation);
            // 
            // ExecutionRoutingEditForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 360);
            Controls.Add(chkEnabled);
            Controls.Add(chkLPExecution);
            Controls.Add(chkReverse);
            Controls.Add(nudMultiplier);
            Controls.Add(label9);
            Controls.Add(nudProcessingDelay);
            Controls.Add(label8);
            Controls.Add(nudBufferValue);
            Controls.Add(label7);
            Controls.Add(tbZipCodes);
            Controls.Add(label6);
            Controls.Add(tbSymbols);
            Controls.Add(label5);
            Controls.Add(tbAccounts);
            Controls.Add(label4);
            Controls.Add(tbGroups);
            Controls.Add(label3);
            Controls.Add(cbConnection);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "ExecutionRoutingEditForm";
            Text = "Execution routing";
            ((ISupportInitialize)nudBufferValue).EndInit();
            ((ISupportInitialize)nudProcessingDelay).EndInit();
            ((ISupportInitialize)nudMultiplier).EndInit();
            ((ISupportInitialize)routingBindingSource).EndInit();
            ((ISupportInitialize)aggregationBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
