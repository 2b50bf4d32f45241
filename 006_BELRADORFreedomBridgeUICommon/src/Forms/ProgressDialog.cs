using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Forms
{
    /// <summary>
    /// Shows Description while Operation runs on a background thread, then closes itself. An
    /// exception thrown by the operation is kept in Error for the caller to rethrow.
    /// </summary>
    public class ProgressDialog : Form
    {
        private Label _lbDescription;
        private ProgressBar _progressBar;
        private bool _done;

        public ProgressDialog()
        {
            InitializeComponent();
        }

        public string Description
        {
            get { return _lbDescription.Text; }
            set { _lbDescription.Text = value; }
        }

        public Action Operation { get; set; }

        public Exception Error { get; private set; }

        /// <summary>
        /// The operation starts once the dialog is shown, so its end can always be marshalled back
        /// to the dialog's thread.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            var operation = Operation;
            var thread = new Thread(() =>
            {
                try
                {
                    if (operation != null)
                    {
                        operation();
                    }
                }
                catch (Exception ex)
                {
                    Error = ex;
                }

                BeginInvoke((MethodInvoker)OnOperationDone);
            });
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// The dialog stays open until the operation has ended, so the caller never goes on while
        /// it still runs.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!_done)
            {
                e.Cancel = true;
            }

            base.OnFormClosing(e);
        }

        private void OnOperationDone()
        {
            _done = true;
            DialogResult = Error == null ? DialogResult.OK : DialogResult.Abort;
        }

        private void InitializeComponent()
        {
            _lbDescription = new Label();
            _progressBar = new ProgressBar();
            SuspendLayout();

            _lbDescription.AutoEllipsis = true;
            _lbDescription.Location = new Point(12, 12);
            _lbDescription.Name = "_lbDescription";
            _lbDescription.Size = new Size(300, 20);
            _lbDescription.TabIndex = 0;
            _lbDescription.TextAlign = ContentAlignment.MiddleLeft;

            _progressBar.Location = new Point(12, 38);
            _progressBar.MarqueeAnimationSpeed = 50;
            _progressBar.Name = "_progressBar";
            _progressBar.Size = new Size(300, 20);
            _progressBar.Style = ProgressBarStyle.Marquee;
            _progressBar.TabIndex = 1;

            ControlBox = false;
            Controls.Add(_lbDescription);
            Controls.Add(_progressBar);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProgressDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Please wait";
            ClientSize = new Size(324, 70);
            ResumeLayout(false);
        }
    }
}
