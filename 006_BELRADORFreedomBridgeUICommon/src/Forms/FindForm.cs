/*
 * A search dialog that reports requests instead of searching: Find Next raises FindNextClicked,
 * and the listener reads What, MatchCase and Up. Find Next is enabled only while there is search
 * text. Enter presses Find Next and Escape presses Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Forms
{
    /// <summary>
    /// The modeless search box of the grid views. Find Next raises FindNextClicked with What,
    /// MatchCase and Up as set; closing only hides the form, so the view can show it again with
    /// the last search.
    /// </summary>
    public class FindForm : Form
    {
        private Label _lbWhat;
        private TextBox _tbWhat;
        private CheckBox _cbMatchCase;
        private GroupBox _gbDirection;
        private RadioButton _rbUp;
        private RadioButton _rbDown;
        private Button _btnFindNext;
        private Button _btnClose;

        public FindForm()
        {
            InitializeComponent();
            UpdateControls();
        }

        public event EventHandler FindNextClicked;

        public string What
        {
            get { return _tbWhat.Text; }
        }

        public bool MatchCase
        {
            get { return _cbMatchCase.Checked; }
        }

        public bool Up
        {
            get { return _rbUp.Checked; }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only a user close, such as the title-bar X or Alt+F4, becomes a hide. Closes for
            // other reasons, such as the owner closing or the application exiting, go ahead and
            // dispose the form.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }

            base.OnFormClosing(e);
        }

        private void UpdateControls()
        {
            // No trim is applied here, so a search for spaces alone is allowed.
            _btnFindNext.Enabled = What.Length > 0;
        }

        private void What_TextChanged(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void FindNext_Click(object sender, EventArgs e)
        {
            if (FindNextClicked != null)
            {
                FindNextClicked(this, EventArgs.Empty);
            }
        }

        private void Close_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void InitializeComponent()
        {
            _lbWhat = new Label();
            _tbWhat = new TextBox();
            _cbMatchCase = new CheckBox();
            _gbDirection = new GroupBox();
            _rbUp = new RadioButton();
            _rbDown = new RadioButton();
            _btnFindNext = new Button();
            _btnClose = new Button();
            _gbDirection.SuspendLayout();
            SuspendLayout();

            _lbWhat.AutoSize = true;
            _lbWhat.Location = new Point(12, 15);
            _lbWhat.Name = "_lbWhat";
            _lbWhat.Text = "Find what:";

            _tbWhat.Location = new Point(80, 12);
            _tbWhat.Name = "_tbWhat";
            _tbWhat.Size = new Size(200, 20);
            _tbWhat.TabIndex = 0;
            _tbWhat.TextChanged += What_TextChanged;

            _cbMatchCase.AutoSize = true;
            _cbMatchCase.Location = new Point(12, 60);
            _cbMatchCase.Name = "_cbMatchCase";
            _cbMatchCase.TabIndex = 1;
            _cbMatchCase.Text = "Match case";

            _gbDirection.Controls.Add(_rbUp);
            _gbDirection.Controls.Add(_rbDown);
            _gbDirection.Location = new Point(130, 40);
            _gbDirection.Name = "_gbDirection";
            _gbDirection.Size = new Size(150, 45);
            _gbDirection.TabIndex = 2;
            _gbDirection.TabStop = false;
            _gbDirection.Text = "Direction";

            _rbUp.Location = new Point(10, 18);
            _rbUp.Name = "_rbUp";
            _rbUp.Size = new Size(50, 20);
            _rbUp.Text = "Up";

            _rbDown.Checked = true;
            _rbDown.Location = new Point(70, 18);
            _rbDown.Name = "_rbDown";
            _rbDown.Size = new Size(60, 20);
            _rbDown.Text = "Down";

            _btnFindNext.Location = new Point(292, 10);
            _btnFindNext.Name = "_btnFindNext";
            _btnFindNext.Size = new Size(75, 23);
            _btnFindNext.TabIndex = 3;
            _btnFindNext.Text = "Find Next";
            _btnFindNext.Click += FindNext_Click;

            _btnClose.Location = new Point(292, 39);
            _btnClose.Name = "_btnClose";
            _btnClose.Size = new Size(75, 23);
            _btnClose.TabIndex = 4;
            _btnClose.Text = "Close";
            _btnClose.Click += Close_Click;

            AcceptButton = _btnFindNext;
            CancelButton = _btnClose;
            ClientSize = new Size(379, 97);
            Controls.Add(_lbWhat);
            Controls.Add(_tbWhat);
            Controls.Add(_cbMatchCase);
            Controls.Add(_gbDirection);
            Controls.Add(_btnFindNext);
            Controls.Add(_btnClose);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "FindForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Find";
            _gbDirection.ResumeLayout(false);
            _gbDirection.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
