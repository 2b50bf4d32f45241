namespace BELRADOR.FreedomBridge.Manager.Forms
{
    using Common.Objects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Defines the edit form for an additional processing item.
    /// </summary>
    public class AdditionalProcessingItemEditForm : EditFormBase
    {
        #region Fields

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private TextBox tbGroups;
        private Label label2;
        private TextBox tbAccounts;
        private Label label3;
        private TextBox tbZipCodes;
        private CheckBox chkCloseAllOrdersOnStopout;
        private CheckBox chkEnabled;
        private BindingSource itemBindingSource;

        #endregion

        #region Constructors

        public AdditionalProcessingItemEditForm()
        {
            InitializeComponent();

            RegisterRequiredControl(tbGroups);
        }

        #endregion

        #region Properties

        public AdditionalProcessingItem Item
        {
            get { return (AdditionalProcessingItem)Object; }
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
            tbGroups = new TextBox();
            label2 = new Label();
            tbAccounts = new TextBox();
            label3 = new Label();
            tbZipCodes = new TextBox();
            chkCloseAllOrdersOnStopout = new CheckBox();
            chkEnabled = new CheckBox();
            itemBindingSource = new BindingSource(components);
            ((ISupportInitialize)itemBindingSource).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(232, 145);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 6;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 145);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 7;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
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
            tbGroups.DataBindings.Add(new Binding("Text", itemBindingSource, "GroupFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbGroups.Location = new Point(108, 12);
            tbGroups.MaxLength = 256;
            tbGroups.Name = "tbGroups";
            tbGroups.Size = new Size(280, 20);
            tbGroups.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 41);
            label2.Name = "label2";
            label2.Size = new Size(55, 13);
            label2.Text = "Accounts:";
            // 
            // tbAccounts
            // 
            tbAccounts.DataBindings.Add(new Binding("Text", itemBindingSource, "AccountFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbAccounts.Location = new Point(108, 38);
            tbAccounts.MaxLength = 256;
            tbAccounts.Name = "tbAccounts";
            tbAccounts.Size = new Size(280, 20);
            tbAccounts.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 67);
            label3.Name = "label3";
            label3.Size = new Size(57, 13);
            label3.Text = "Zip codes:";
            // 
            // tbZipCodes
            // 
            tbZipCodes.DataBindings.Add(new Binding("Text", itemBindingSource, "ZipCodeFilter", true, DataSourceUpdateMode.OnPropertyChanged));
            tbZipCodes.Location = new Point(108, 64);
            tbZipCodes.MaxLength = 256;
            tbZipCodes.Name = "tbZipCodes";
            tbZipCodes.Size = new Size(280, 20);
            tbZipCodes.TabIndex = 3;
            // 
            // chkCloseAllOrdersOnStopout
            // 
            chkCloseAllOrdersOnStopout.AutoSize = true;
            chkCloseAllOrdersOnStopout.DataBindings.Add(new Binding("Checked", itemBindingSource, "CloseAllOrdersOnStopout", true, DataSourceUpdateMode.OnPropertyChanged));
            chkCloseAllOrdersOnStopout.Location = new Point(108, 90);
            chkCloseAllOrdersOnStopout.Name = "chkCloseAllOrdersOnStopout";
            chkCloseAllOrdersOnStopout.Size = new Size(155, 17);
            chkCloseAllOrdersOnStopout.TabIndex = 4;
            chkCloseAllOrdersOnStopout.Text = "Close all orders on stopout";
            chkCloseAllOrdersOnStopout.UseVisualStyleBackColor = true;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.DataBindings.Add(new Binding("Checked", itemBindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            chkEnabled.Location = new Point(108, 113);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(65, 17);
            chkEnabled.TabIndex = 5;
            chkEnabled.Text = "Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // itemBindingSource
            // 
            itemBindingSource.DataSource = typeof(AdditionalProcessingItem);
            // 
            // AdditionalProcessingItemEditForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 180);
            Controls.Add(chkEnabled);
            Controls.Add(chkCloseAllOrdersOnStopout);
            Controls.Add(tbZipCodes);
            Controls.Add(label3);
            Controls.Add(tbAccounts);
            Controls.Add(label2);
            Controls.Add(tbGroups);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "AdditionalProcessingItemEditForm";
            Text = "Additional processing";
            ((ISupportInitialize)itemBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
