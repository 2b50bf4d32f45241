namespace BELRADOR.FreedomBridge.Manager.Forms
{
    using Common.Objects;
    using Models;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UI.Common.Controls;

    /// <summary>
    /// Defines the edit form for one symbol, or for several at once through a SymbolModel.
    /// </summary>
    public class SymbolModelEditForm : ModelEditFormBase
    {
        #region Fields

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private TextBox tbName;
        private Label label2;
        private TextBox tbLPSymbolName;
        private Label label3;
        private ComboBox cbConnection;
        private CheckBox chkUseMarkup;
        private Label label4;
        private RoundedNumericUpDown nudBidMarkup;
        private Label label5;
        private RoundedNumericUpDown nudAskMarkup;
        private Label label6;
        private RoundedNumericUpDown nudMinSpread;
        private Label label7;
        private RoundedNumericUpDown nudMaxSpread;
        private CheckBox chkEnabled;
        private BindingSource symbolModelBindingSource;
        private BindingSource aggregationBindingSource;

        #endregion

        #region Constructors

        public SymbolModelEditForm()
        {
            InitializeComponent();

            aggregationBindingSource.DataSource = ApplicationController.Instance.AllAggregations;

            RegisterRequiredControl(tbName);
            RegisterUniqueControl(tbName);
        }

        #endregion

        #region Properties

        public SymbolModel SymbolModel
        {
            get { return (SymbolModel)Model; }
            set
            {
                Model = value;

                // Several symbols are edited together by all fields but the name, which shows
                // the joined names and is not written back.
                tbName.ReadOnly = !value.IsNameEditable;
                tbName.DataBindings[0].DataSourceUpdateMode = value.IsNameEditable ? DataSourceUpdateMode.OnPropertyChanged : DataSourceUpdateMode.Never;
                if (!value.IsNameEditable)
                {
                    UnregisterRequiredControl(tbName);
                }

                symbolModelBindingSource.DataSource = value;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            // The view may change the symbol after setting it (a copy's name suffix), so the
            // controls are read again before the base validates them.
            symbolModelBindingSource.ResetBindings(false);

            base.OnLoad(e);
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
            tbLPSymbolName = new TextBox();
            label3 = new Label();
            cbConnection = new ComboBox();
            chkUseMarkup = new CheckBox();
            label4 = new Label();
            nudBidMarkup = new RoundedNumericUpDown();
            label5 = new Label();
            nudAskMarkup = new RoundedNumericUpDown();
            label6 = new Label();
            nudMinSpread = new RoundedNumericUpDown();
            label7 = new Label();
            nudMaxSpread = new RoundedNumericUpDown();
            chkEnabled = new CheckBox();
            symbolModelBindingSource = new BindingSource(components);
            aggregationBindingSource = new BindingSource(components);
            ((ISupportInitialize)nudBidMarkup).BeginInit();
            ((ISupportInitialize)nudAskMarkup).BeginInit();
            ((ISupportInitialize)nudMinSpread).BeginInit();
            ((ISupportInitialize)nudMaxSpread).BeginInit();
            ((ISupportInitialize)symbolModelBindingSource).BeginInit();
            ((ISupportInitialize)aggregationBindingSource).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(232, 255);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 10;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 255);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 11;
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
            tbName.DataBindings.Add(new Binding("Text", symbolModelBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            tbName.Location = new Point(88, 12);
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
            label2.Size = new Size(56, 13);
            label2.Text = "LP symbol:";
            // 
            // tbLPSymbolName
            // 
            tbLPSymbolName.DataBindings.Add(new Binding("Text", symbolModelBindingSource, "LPSymbolName", true, DataSourceUpdateMode.OnPropertyChanged));
            tbLPSymbolName.Location = new Point(88, 38);
            tbLPSymbolName.MaxLength = 256;
            tbLPSymbolName.Name = "tbLPSymbolName";
            tbLPSymbolName.Size = new Size(280, 20);
            tbLPSymbolName.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 67);
            label3.Name = "label3";
            label3.Size = new Size(64, 13);
            label3.Text = "Connection:";
            // 
            // cbConnection
            // 
            cbConnection.DataBindings.Add(new Binding("SelectedValue", symbolModelBindingSource, "AggregationId", true, DataSourceUpdateMode.OnPropertyChanged));
            cbConnection.DataSource = aggregationBindingSource;
            cbConnection.DisplayMember = "Name";
            cbConnection.DropDownStyle = ComboBoxStyle.DropDownList;
            cbConnection.FormattingEnabled = true;
            cbConnection.Location = new Point(88, 64);
            cbConnection.Name = "cbConnection";
            cbConnection.Size = new Size(280, 21);
            cbConnection.TabIndex = 3;
            cbConnection.ValueMember = "Id";
            // 
            // chkUseMarkup
            // 
            chkUseMarkup.AutoSize = true;
            chkUseMarkup.DataBindings.Add(new Binding("Checked", symbolModelBindingSource, "UseMarkup", true, DataSourceUpdateMode.OnPropertyChanged));
            chkUseMarkup.Location = new Point(88, 91);
            chkUseMarkup.Name = "chkUseMarkup";
            chkUseMarkup.Size = new Size(80, 17);
            chkUseMarkup.TabIndex = 4;
            chkUseMarkup.Text = "Use markup";
            chkUseMarkup.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 117);
            label4.Name = "label4";
            label4.Size = new Size(60, 13);
            label4.Text = "Bid markup:";
            // 
            // nudBidMarkup
            // 
            nudBidMarkup.DataBindings.Add(new Binding("Value", symbolModelBindingSource, "BidMarkup", true, DataSourceUpdateMode.OnPropertyChanged));
            nudBidMarkup.DecimalPlaces = 5;
            nudBidMarkup.Location = new Point(88, 115);
            nudBidMarkup.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudBidMarkup.Minimum = new decimal(new int[] { 999999, 0, 0, -2147483648 });
            nudBidMarkup.Name = "nudBidMarkup";
            nudBidMarkup.Size = new Size(280, 20);
            nudBidMarkup.TabIndex = 5;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(12, 143);
            label5.Name = "label5";
            label5.Size = new Size(62, 13);
            label5.Text = "Ask markup:";
            // 
            // nudAskMarkup
            // 
            nudAskMarkup.DataBindings.Add(new Binding("Value", symbolModelBindingSource, "AskMarkup", true, DataSourceUpdateMode.OnPropertyChanged));
            nudAskMarkup.DecimalPlaces = 5;
            nudAskMarkup.Location = new Point(88, 141);
            nudAskMarkup.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudAskMarkup.Minimum = new decimal(new int[] { 999999, 0, 0, -2147483648 });
            nudAskMarkup.Name = "nudAskMarkup";
            nudAskMarkup.Size = new Size(280, 20);
            nudAskMarkup.TabIndex = 6;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(12, 169);
            label6.Name = "label6";
            label6.Size = new Size(61, 13);
            label6.Text = "Min spread:";
            // 
            // nudMinSpread
            // 
            nudMinSpread.DataBindings.Add(new Binding("Value", symbolModelBindingSource, "MinSpread", true, DataSourceUpdateMode.OnPropertyChanged));
            nudMinSpread.DecimalPlaces = 5;
            nudMinSpread.Location = new Point(88, 167);
            nudMinSpread.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudMinSpread.Name = "nudMinSpread";
            nudMinSpread.Size = new Size(280, 20);
            nudMinSpread.TabIndex = 7;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(12, 195);
            label7.Name = "label7";
            label7.Size = new Size(64, 13);
            label7.Text = "Max spread:";
            // 
            // nudMaxSpread
            // 
            nudMaxSpread.DataBindings.Add(new Binding("Value", symbolModelBindingSource, "MaxSpread", true, DataSourceUpdateMode.OnPropertyChanged));
            nudMaxSpread.DecimalPlaces = 5;
            nudMaxSpread.Location = new Point(88, 193);
            nudMaxSpread.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudMaxSpread.Name = "nudMaxSpread";
            nudMaxSpread.Size = new Size(280, 20);
            nudMaxSpread.TabIndex = 8;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.DataBindings.Add(new Binding("Checked", symbolModelBindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            chkEnabled.Location = new Point(88, 222);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(65, 17);
            chkEnabled.TabIndex = 9;
            chkEnabled.Text = "Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // symbolModelBindingSource
            // 
            symbolModelBindingSource.DataSource = typeof(SymbolModel);
            // 
            // aggregationBindingSource
            // 
            aggregationBindingSource.DataSource = typeof(Aggregation);
            // 
            // SymbolModelEditForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 290);
            Controls.Add(chkEnabled);
            Controls.Add(nudMaxSpread);
            Controls.Add(label7);
            Controls.Add(nudMinSpread);
            Controls.Add(label6);
            Controls.Add(nudAskMarkup);
            Controls.Add(label5);
            Controls.Add(nudBidMarkup);
            Controls.Add(label4);
            Controls.Add(chkUseMarkup);
            Controls.Add(cbConnection);
            Controls.Add(label3);
            Controls.Add(tbLPSymbolName);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "SymbolModelEditForm";
            Text = "Symbol";
            ((ISupportInitialize)nudBidMarkup).EndInit();
            ((ISupportInitialize)nudAskMarkup).EndInit();
            ((ISupportInitialize)nudMinSpread).EndInit();
            ((ISupportInitialize)nudMaxSpread).EndInit();
            ((ISupportInitialize)symbolModelBindingSource).EndInit();
            ((ISupportInitialize)aggregationBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
