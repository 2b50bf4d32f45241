namespace BELRADOR.FreedomBridge.Manager.Forms
{
    using Common.Enums;
    using Common.Extensions;
    using Common.Objects;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using UI.Common;
    using UI.Common.Controls;

    /// <summary>
    /// Defines the edit form for an orders control profile: the delay and the slippage, each with
    /// the order types and actions it applies to.
    /// </summary>
    public class OrdersControlProfileEditForm : EditFormBase
    {
        #region Fields

        private IContainer components;
        private Button btnOk;
        private Button btnCancel;
        private Label label1;
        private TextBox tbName;
        private Label label2;
        private RoundedNumericUpDown nudDelayValue;
        private CheckedListBox clbDelayType;
        private CheckedListBox clbDelayAction;
        private Label label3;
        private RoundedNumericUpDown nudSlipValue;
        private CheckedListBox clbSlipType;
        private CheckedListBox clbSlipAction;
        private CheckBox chkEnabled;
        private BindingSource profileBindingSource;

        #endregion

        #region Constructors

        public OrdersControlProfileEditForm()
        {
            InitializeComponent();

            RegisterRequiredControl(tbName);
            RegisterUniqueControl(tbName);
        }

        #endregion

        #region Properties

        public OrdersControlProfile Profile
        {
            get { return (OrdersControlProfile)Object; }
            set
            {
                Object = value;
                profileBindingSource.DataSource = value;
            }
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The view may change the profile after setting it (a copy's name suffix), so the
            // controls are read again here.
            profileBindingSource.ResetBindings(false);

            LoadFlags<OrdersControlType>(clbDelayType, (int)Profile.DelayType);
            LoadFlags<ActionType>(clbDelayAction, (int)Profile.DelayAction);
            LoadFlags<OrdersControlType>(clbSlipType, (int)Profile.SlipType);
            LoadFlags<ActionType>(clbSlipAction, (int)Profile.SlipAction);

            clbDelayType.ItemCheck += (s, a) => Profile.DelayType = (OrdersControlType)GetFlags<OrdersControlType>(clbDelayType, a);
            clbDelayAction.ItemCheck += (s, a) => Profile.DelayAction = (ActionType)GetFlags<ActionType>(clbDelayAction, a);
            clbSlipType.ItemCheck += (s, a) => Profile.SlipType = (OrdersControlType)GetFlags<OrdersControlType>(clbSlipType, a);
            clbSlipAction.ItemCheck += (s, a) => Profile.SlipAction = (ActionType)GetFlags<ActionType>(clbSlipAction, a);

            ValidateAll();
        }

        private static void LoadFlags<T>(CheckedListBox list, int flags) where T : struct
        {
            foreach (T value in Enum.GetValues(typeof(T)))
            {
                int flag = Convert.ToInt32(value);
                list.Items.Add(new ComboBoxItem<T> { Value = value, Description = ((Enum)(object)value).DisplayName() }, (flags & flag) == flag);
            }
        }

        /// <summary>
        /// ItemCheck is raised before the item changes, so the changing item counts with its new
        /// state.
        /// </summary>
        private static int GetFlags<T>(CheckedListBox list, ItemCheckEventArgs e) where T : struct
        {
            int flags = 0;

            for (int i = 0; i < list.Items.Count; i++)
            {
                if (i == e.Index ? e.NewValue == CheckState.Checked : list.GetItemChecked(i))
                {
                    flags |= Convert.ToInt32(((ComboBoxItem<T>)list.Items[i]).Value.Value);
                }
            }

            return flags;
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
            nudDelayValue = new RoundedNumericUpDown();
            clbDelayType = new CheckedListBox();
            clbDelayAction = new CheckedListBox();
            label3 = new Label();
            nudSlipValue = new RoundedNumericUpDown();
            clbSlipType = new CheckedListBox();
            clbSlipAction = new CheckedListBox();
            chkEnabled = new CheckBox();
            profileBindingSource = new BindingSource(components);
            ((ISupportInitialize)nudDelayValue).BeginInit();
            ((ISupportInitialize)nudSlipValue).BeginInit();
            ((ISupportInitialize)profileBindingSource).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Location = new Point(232, 300);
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
            btnCancel.Location = new Point(313, 300);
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
            tbName.DataBindings.Add(new Binding("Text", profileBindingSource, "Name", true, DataSourceUpdateMode.OnPropertyChanged));
            tbName.Location = new Point(88, 12);
            tbName.MaxLength = 256;
            tbName.Name = "tbName";
            tbName.Size = new Size(300, 20);
            tbName.TabIndex = 1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 41);
            label2.Name = "label2";
            label2.Size = new Size(37, 13);
            label2.Text = "Delay:";
            // 
            // nudDelayValue
            // 
            nudDelayValue.DataBindings.Add(new Binding("Value", profileBindingSource, "DelayValue", true, DataSourceUpdateMode.OnPropertyChanged));
            nudDelayValue.Location = new Point(88, 39);
            nudDelayValue.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudDelayValue.Name = "nudDelayValue";
            nudDelayValue.Size = new Size(300, 20);
            nudDelayValue.TabIndex = 2;
            // 
            // clbDelayType
            // 
            clbDelayType.CheckOnClick = true;
            clbDelayType.DisplayMember = "Description";
            clbDelayType.Location = new Point(88, 65);
            clbDelayType.Name = "clbDelayType";
            clbDelayType.Size = new Size(147, 94);
            clbDelayType.TabIndex = 3;
            // 
            // clbDelayAction
            // 
            clbDelayAction.CheckOnClick = true;
            clbDelayAction.DisplayMember = "Description";
            clbDelayAction.Location = new Point(241, 65);
            clbDelayAction.Name = "clbDelayAction";
            clbDelayAction.Size = new Size(147, 94);
            clbDelayAction.TabIndex = 4;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(12, 170);
            label3.Name = "label3";
            label3.Size = new Size(50, 13);
            label3.Text = "Slippage:";
            // 
            // nudSlipValue
            // 
            nudSlipValue.DataBindings.Add(new Binding("Value", profileBindingSource, "SlipValue", true, DataSourceUpdateMode.OnPropertyChanged));
            nudSlipValue.Location = new Point(88, 168);
            nudSlipValue.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            nudSlipValue.Name = "nudSlipValue";
            nudSlipValue.Size = new Size(300, 20);
            nudSlipValue.TabIndex = 5;
            // 
            // clbSlipType
            // 
            clbSlipType.CheckOnClick = true;
            clbSlipType.DisplayMember = "Description";
            clbSlipType.Location = new Point(88, 194);
            clbSlipType.Name = "clbSlipType";
            clbSlipType.Size = new Size(147, 94);
            clbSlipType.TabIndex = 6;
            // 
            // clbSlipAction
            // 
            clbSlipAction.CheckOnClick = true;
            clbSlipAction.DisplayMember = "Description";
            clbSlipAction.Location = new Point(241, 194);
            clbSlipAction.Name = "clbSlipAction";
            clbSlipAction.Size = new Size(147, 94);
            clbSlipAction.TabIndex = 7;
            // 
            // chkEnabled
            // 
            chkEnabled.AutoSize = true;
            chkEnabled.DataBindings.Add(new Binding("Checked", profileBindingSource, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            chkEnabled.Location = new Point(12, 304);
            chkEnabled.Name = "chkEnabled";
            chkEnabled.Size = new Size(65, 17);
            chkEnabled.TabIndex = 9;
            chkEnabled.Text = "Enabled";
            chkEnabled.UseVisualStyleBackColor = true;
            // 
            // profileBindingSource
            // 
            profileBindingSource.DataSource = typeof(OrdersControlProfile);
            // 
            // OrdersControlProfileEditForm
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(400, 335);
            Controls.Add(chkEnabled);
            Controls.Add(clbSlipAction);
            Controls.Add(clbSlipType);
            Controls.Add(nudSlipValue);
            Controls.Add(label3);
            Controls.Add(clbDelayAction);
            Controls.Add(clbDelayType);
            Controls.Add(nudDelayValue);
            Controls.Add(label2);
            Controls.Add(tbName);
            Controls.Add(label1);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Name = "OrdersControlProfileEditForm";
            Text = "Orders control profile";
            ((ISupportInitialize)nudDelayValue).EndInit();
            ((ISupportInitialize)nudSlipValue).EndInit();
            ((ISupportInitialize)profileBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
