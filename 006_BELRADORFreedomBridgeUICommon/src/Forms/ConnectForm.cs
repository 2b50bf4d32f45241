/*
 * Collects server, login and password in a two-column table. OK is enabled only while the trimmed
 * server and login are non-empty, and this is rechecked on each edit of either box. The password
 * box is not wired to that check, so it may stay empty. AddField shifts every existing row down
 * one and puts the new field at row 0, so each call places its field topmost.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Forms
{
    /// <summary>
    /// Asks for the server, the login and the password. OK is enabled only with a host and a
    /// login. A subclass adds a field of its own (a platform selector, say) with AddField.
    /// </summary>
    public class ConnectForm : Form
    {
        private TableLayoutPanel _layout;
        private Label _lbHost;
        private Label _lbLogin;
        private Label _lbPassword;
        private TextBox _tbHost;
        private TextBox _tbLogin;
        private TextBox _tbPassword;
        private FlowLayoutPanel _buttonsPanel;
        private Button _btnOK;
        private Button _btnCancel;

        public ConnectForm()
        {
            InitializeComponent();
            // Runs before any text is set, so OK starts disabled; a caller that later sets Host
            // and Login fires TextChanged, which rechecks.
            UpdateControls();
        }

        public string Host
        {
            get { return _tbHost.Text; }
            set { _tbHost.Text = value; }
        }

        public string Login
        {
            get { return _tbLogin.Text; }
            set { _tbLogin.Text = value; }
        }

        public string Password
        {
            get { return _tbPassword.Text; }
        }

        /// <summary>
        /// Puts a labelled field above the others; the form grows to fit it.
        /// </summary>
        protected void AddField(string caption, Control field)
        {
            _layout.SuspendLayout();
            // Growing RowCount first gives the last row, the buttons, a row to move into.
            _layout.RowCount++;
            // From the bottom up, so that no two controls ever share a cell.
            foreach (var control in _layout.Controls.Cast<Control>().OrderByDescending(c => _layout.GetRow(c)).ToList())
            {
                _layout.SetRow(control, _layout.GetRow(control) + 1);
            }

            field.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            _layout.Controls.Add(field, 1, 0);
            _layout.ResumeLayout();
        }

        /// <summary>
        /// With the server and the login already filled in, the password is the field to type.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // An enabled OK means host and login are already filled in, for example preset by the
            // caller before showing the form.
            if (_btnOK.Enabled)
            {
                _tbPassword.Focus();
            }
        }

        private void UpdateControls()
        {
            // Trim makes a box holding only spaces count as empty, so "   " keeps OK disabled.
            _btnOK.Enabled = Host.Trim().Length > 0 && Login.Trim().Length > 0;
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void InitializeComponent()
        {
            _layout = new TableLayoutPanel();
            _lbHost = new Label();
            _lbLogin = new Label();
            _lbPassword = new Label();
            _tbHost = new TextBox();
            _tbLogin = new TextBox();
            _tbPassword = new TextBox();
            _buttonsPanel = new FlowLayoutPanel();
            _btnOK = new Button();
            _btnCancel = new Button();
            _layout.SuspendLayout();
            _buttonsPanel.SuspendLayout();
            SuspendLayout();

            _layout.AutoSize = true;
            _layout.ColumnCount = 2;
            _layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            _layout.Controls.Add(_lbHost, 0, 0);
            _layout.Controls.Add(_tbHost, 1, 0);
            _layout.Controls.Add(_lbLogin, 0, 1);
            _layout.Controls.Add(_tbLogin, 1, 1);
            _layout.Controls.Add(_lbPassword, 0, 2);
            _layout.Controls.Add(_tbPassword, 1, 2);
            _layout.Controls.Add(_buttonsPanel, 0, 3);
            _layout.SetColumnSpan(_buttonsPanel, 2);
            _layout.Location = new Point(12, 12);
            _layout.Name = "_layout";
            _layout.RowCount = 4;

            _lbHost.Anchor = AnchorStyles.Left;
            _lbHost.AutoSize = true;
            _lbHost.Name = "_lbHost";
            _lbHost.Text = "Server:";

            _lbLogin.Anchor = AnchorStyles.Left;
            _lbLogin.AutoSize = true;
            _lbLogin.Name = "_lbLogin";
            _lbLogin.Text = "Login:";

            _lbPassword.Anchor = AnchorStyles.Left;
            _lbPassword.AutoSize = true;
            _lbPassword.Name = "_lbPassword";
            _lbPassword.Text = "Password:";

            _tbHost.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _tbHost.Name = "_tbHost";
            _tbHost.TabIndex = 0;
            _tbHost.TextChanged += TextBox_TextChanged;

            _tbLogin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _tbLogin.Name = "_tbLogin";
            _tbLogin.TabIndex = 1;
            _tbLogin.TextChanged += TextBox_TextChanged;

            _tbPassword.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _tbPassword.Name = "_tbPassword";
            _tbPassword.TabIndex = 2;
            _tbPassword.UseSystemPasswordChar = true;

            _buttonsPanel.Anchor = AnchorStyles.Right;
            _buttonsPanel.AutoSize = true;
            _buttonsPanel.Controls.Add(_btnOK);
            _buttonsPanel.Controls.Add(_btnCancel);
            _buttonsPanel.Margin = new Padding(0, 8, 0, 0);
            _buttonsPanel.Name = "_buttonsPanel";
            _buttonsPanel.TabIndex = 3;

            _btnOK.DialogResult = DialogResult.OK;
            _btnOK.Name = "_btnOK";
            _btnOK.Text = "OK";

            _btnCancel.DialogResult = DialogResult.Cancel;
            _btnCancel.Name = "_btnCancel";
            _btnCancel.Text = "Cancel";

            AcceptButton = _btnOK;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = _btnCancel;
            Controls.Add(_layout);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConnectForm";
            Padding = new Padding(12);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = Strings.ConnectTitle;
            _buttonsPanel.ResumeLayout(false);
            _layout.ResumeLayout(false);
            _layout.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
