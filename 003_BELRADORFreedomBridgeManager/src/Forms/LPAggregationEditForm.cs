namespace BELRADOR.FreedomBridge.Manager.Forms
{
    using Common.Enums;
    using Common.Extensions;
    using Common.Objects;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UI.Common;

    /// <summary>
    /// Defines the edit form for an LP aggregation: its name, type and market connections.
    /// </summary>
    public class LPAggregationEditForm : EditFormBase
    {
        #region Fields

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private TextBox tbName;
        private Label label2;
        private ComboBox cbType;
        private Label label3;
        private CheckedListBox clbConnections;
        private CheckBox chkEnabled;
        private BindingSource aggregationBindingSource;

        #endregion

        #region Constructors

        public LPAggregationEditForm()
        {
            InitializeComponent();

            var types = new List<ComboBoxItem<AggregationType>>();

            foreach (AggregationType type in Enum.GetValues(typeof(AggregationType)))
            {
                types.Add(new ComboBoxItem<AggregationType> { Value = type, Description = type.DisplayName() });
            }

            cbType.ValueMember = "Value";
            cbType.DisplayMember = "Description";
            cbType.DataSource = types;

            clbConnections.DisplayMember = "Name";
            clbConnections.Items.AddRange(ApplicationController.Instance.MarketConnections.ToArray());

            RegisterRequiredControl(tbName);
            RegisterUniqueControl(tbName);
        }

        #endregion

        #region Properties

        public Aggregation Aggregation
        {
            get { return (Aggregation)Object; }
            set
            {
                Object = value;
                aggregationBindingSource.DataSource = value;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The view may change the aggregation after setting it (a copy's name suffix), so the
            // controls are read again here.
            aggregationBindingSource.ResetBindings(false);

            clbConnections.ItemCheck -= clbConnections_ItemCheck;
            for (int i = 0; i < clbConnections.Items.Count; i++)
            {
                clbConnections.SetItemChecked(i, Aggregation.ConnectionIds.Contains(((Connection)clbConnections.Items[i]).Id));
            }
            clbConnections.ItemCheck += clbConnections_ItemCheck;

            ValidateAll();
        }

        private void clbConnections_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            long id = ((Connection)clbConnections.Items[e.Index]).Id;

            Aggregation.ConnectionIds.Remove(id);
            if (e.NewValue == CheckState.Checked)
            {
                Aggregation.ConnectionIds.Add(id);
            }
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
            cbType = new ComboBox();
            label3 = new Label();
            clbConnections = new CheckedListBox();
            chkEnabled = new CheckBox();
            aggregationBindingSource = new BindingSource(components);
            ((ISupportInitialize)aggregationBindingSource).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(232, 240);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 5;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 240);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 6;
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
            tbName.DataBindings.Add(new Binding("Text", aggregationBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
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
            label2.Size = new Size(34, 13);
            label2.Text = "Type:";
            // 
            // cbType
            // 
            cbType.DataBindings.Add(new Binding("SelectedValue", aggregationBindingSource, "Type", true, DataSourceUpdateMode.OnPropertyChanged));
            cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbType.FormattingEnabled = true;
            cbType.Location = new Point(88, 38);
            cbType.Name = "cbType";
            cbType.Size = new Size(280, 21);
            cbType.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 68);
            label3.Name = "label3";
            label3.Size = new Size(69, 13);
            label3.Text = "Connections:";
            // 
            // clbConnections
            // 
            clbConnections.CheckOnClick = true;
            clbConnections.FormattingEnabled = true;
            clbConnections.Location = new Point(88, 65);
            clbConnections.Name = "clbConnections";
            clbConnections.Size = new Size(280, 124);
            clbConnections.TabIndex = 3;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.DataBindings.Add(new Binding("Checked", aggregationBindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            chkEnabled.Location = new Point(88, 200);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(65, 17);
            chkEnabled.TabIndex = 4;
            chkEnabled.Text = "Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // aggregationBindingSource
            // 
            aggregationBindingSource.DataSource = typeof(Aggregation);
            // 
            // LPAggregationEditForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 275);
            Controls.Add(chkEnabled);
            Controls.Add(clbConnections);
            Controls.Add(label3);
            Controls.Add(cbType);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "LPAggregationEditForm";
            Text = "LP aggregation";
            ((ISupportInitialize)aggregationBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
