using System;
using System.Drawing;
using System.Windows.Forms;

namespace BELRADOR.FreedomBridge.UI.Common.Forms
{
    /// <summary>
    /// A message box owned by the form of the given window (a view or any control will do) and
    /// centred on it. It returns the DialogResult of the button that closed it.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(IWin32Window owner, string text)
        {
            return Show(owner, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var form = new MessageForm(text, caption, buttons, icon))
            {
                var control = owner as Control;
                var ownerForm = control != null ? (control as Form ?? control.FindForm()) : null;

                if (ownerForm != null && ownerForm.Visible)
                {
                    return form.ShowDialog(ownerForm);
                }

                form.StartPosition = FormStartPosition.CenterScreen;
                return form.ShowDialog();
            }
        }

        /// <summary>
        /// The dialog itself: the icon and the text above a row of buttons, sized to its text.
        /// </summary>
        internal class MessageForm : Form
        {
            public MessageForm(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, RowCount = 2, Dock = DockStyle.Fill };
                var buttonsPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Anchor = AnchorStyles.Right, Margin = new Padding(0, 12, 0, 0) };
                var label = new Label { AutoSize = true, MaximumSize = new Size(400, 0), Text = text, Anchor = AnchorStyles.Left, Margin = new Padding(8, 8, 8, 8), Name = "_lbText" };
                var image = GetIcon(icon);

                if (image != null)
                {
                    layout.Controls.Add(new PictureBox { Image = image.ToBitmap(), Size = new Size(32, 32), Margin = new Padding(0, 4, 8, 0) }, 0, 0);
                }

                layout.Controls.Add(label, 1, 0);
                layout.Controls.Add(buttonsPanel, 0, 1);
                layout.SetColumnSpan(buttonsPanel, 2);

                // The buttons flow right to left, so the last one is added first.
                var results = GetResults(buttons);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var button = new Button { DialogResult = results[i], Text = GetText(results[i]), Name = "_btn" + results[i] };
                    buttonsPanel.Controls.Add(button);

                    if (i == 0)
                    {
                        AcceptButton = button;
                    }

                    if (results[i] == DialogResult.Cancel || (results[i] == DialogResult.No && Array.IndexOf(results, DialogResult.Cancel) < 0) || results.Length == 1)
                    {
                        CancelButton = button;
                    }
                }

                Controls.Add(layout);
                AutoSize = true;
                AutoSizeMode = AutoSizeMode.GrowAndShrink;
                FormBorderStyle = FormBorderStyle.FixedDialog;
                MaximizeBox = false;
                MinimizeBox = false;
                Padding = new Padding(12);
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.CenterParent;
                Text = caption;
            }

            private static DialogResult[] GetResults(MessageBoxButtons buttons)
            {
                switch (buttons)
                {
                    case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                    case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                    case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                    default: return new[] { DialogResult.OK };
                }
            }

            private static string GetText(DialogResult result)
            {
                return result == DialogResult.OK ? "OK" : "&" + result;
            }

            private static Icon GetIcon(MessageBoxIcon icon)
            {
                switch (icon)
                {
                    case MessageBoxIcon.Error: return SystemIcons.Error;
                    case MessageBoxIcon.Question: return SystemIcons.Question;
                    case MessageBoxIcon.Warning: return SystemIcons.Warning;
                    case MessageBoxIcon.Information: return SystemIcons.Information;
                    default: return null;
                }
            }
        }
    }
}
