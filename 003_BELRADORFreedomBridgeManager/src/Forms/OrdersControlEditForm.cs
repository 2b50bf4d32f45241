namespace BELRADOR.FreedomBridge.Manager.Forms
{
    using Common.Objects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Defines the edit form for an orders control rule.
    /// </summary>
    public class OrdersControlEditForm : EditFormBase
    {
        #region Fields

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private TextBox tbName;
        private Label label2;
        private ComboBox cbProfile;
        private Label label3;
        private TextBox tbGroups;
        private Label label4;
        private TextBox tbAccounts;
        private Label label5;
        private TextBox tbSymbols;
        private Label label6;
        private TextBox tbZipCodes;
        private CheckBox chkEnabled;
        private BindingSource ruleBindingSource;
        private BindingSource profileBindingSource;

        #endregion

        #region Constructors

        public OrdersControlEditForm()
        {
            InitializeComponent();

            profileBindingSource.DataSource = ApplicationController.Instance.OrdersControlProfiles;

            RegisterRequiredControl(tbName);
            RegisterUniqueControl(tbName);
        }

        #endregion

        #region Properties

        public OrdersControlRule Rule
        {
            get { return (OrdersControlRule)Object; }
            set
            {
                Object = value;
                ruleBindingSource.DataSource = value;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The view may change the rule after setting it (a copy's name suffix), so the
            // controls are read again here.
            ruleBindingSource.ResetBindings(false);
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
            cbProfile = new ComboBox();
            label3 = new Label();
            tbGroups = new TextBox();
            label4 = new Label();
            tbAccounts = new TextBox();
            label5 = new Label();
            tbSymbols = new TextBox();
            label6 = new Label();
            tbZipCodes = new TextBox();
            chkEnabled = new CheckBox();
            ruleBindingSource = new BindingSource(components);
            profileBindingSource = new BindingSource(components);
            ((ISupportInitialize)ruleBindingSource).BeginInit();
            ((ISupportInitialize)profileBindingSource).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(232, 200);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 8;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 200);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 9;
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
            tbName.DataBindings.Add(new Binding("Text", ruleBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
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
            label2.Text = "Profile:";
            // 
            // cbProfile
            // 
            cbProfile.DataBindings.Add(new Binding("SelectedValue", ruleBindingSource, "ProfileId", true, DataSourceUpdateMode.OnPropertyChanged));
            cbProfile.DataSource = profileBindingSource;
            cbProfile.DisplayMember = "Name";
            cbProfile.DropDownStyle = ComboBoxStyle.DropDownList;
            cbProfile.FormattingEnabled = true;
            cbProfile.Location = new Point(108, 38);
            cbProfile.Name = "cbProfile";
            cbProfile.Size = new Size(280, 21);
            cbProfile.TabIndex = 2;
            cbProfile.ValueMember = "Id";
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
            tbGroups.DataBindings.Add(new Binding("Text", ruleBindingSource, "GroupFilter", true, DataSourceUpdateMode.OnPropertyChanged));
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
            tbAccounts.DataBindings.Add(new Binding("Text", ruleBindingSource, "AccountFilter", true, DataSourceUpdateMode.OnPropertyChanged));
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
            tbSymbols.DataBindings.Add(new Binding("Text", ruleBindingSource, "SymbolFilter", true, DataSourceUpdateMode.OnPropertyChanged));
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
            tbZipCodes.DataBindings.Add(new Binding("Text", ruleBindingSource, "ZipCodeFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbZipCodes.Location = new Point(108, 143);
            tbZipCodes.MaxLength = 256;
            tbZipCodes.Name = "tbZipCodes";
            tbZipCodes.Size = new Size(280, 20);
            tbZipCodes.TabIndex = 6;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.DataBindings.Add(new Binding("Checked", ruleBindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            chkEnabled.Location = new Point(108, 170);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(65, 17);
            chkEnabled.TabIndex = 7;
            chkEnabled.Text = "Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // ruleBindingSource
            // 
            ruleBindingSource.DataSource = typeof(OrdersControlRule);
            // 
            // profileBindingSource
            // 
            profileBindingSource.DataSource = typeof(OrdersControlProfile);
            // 
            // OrdersControlEditForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 235);
            Controls.Add(chkEnabled);
            Controls.Add(tbZipCodes);
            Controls.Add(label6);
            Controls.Add(tbSymbols);
            Controls.Add(label5);
            Controls.Add(tbAccounts);
            Controls.Add(label4);
            Controls.Add(tbGroups);
            Controls.Add(label3);
            Controls.Add(cbProfile);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "OrdersControlEditForm";
            Text = "Orders control rule";
            ((ISupportInitialize)ruleBindingSource).EndInit();
            ((ISupportInitialize)profileBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
